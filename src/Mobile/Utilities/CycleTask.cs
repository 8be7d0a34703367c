using VideoOS.Platform.Client;

namespace VideoOS.Platform.Mobile.Utilities
{
    /// <summary>
    /// Very simple repeated task class. Only one thread execute the task, and the interval is very long. 
    /// Just a wrapper of system thread capability. Because calling OnTaskStart will suspend 
    /// main thread execution. Just inherit this class to do a repeated user defined task.
    /// </summary>
    public abstract class CycleTask
    {
        /// <summary>
        /// Null until StartTask runs; the stop and wait methods dereference it and throw if called
        /// before StartTask.
        /// </summary>
        private CycleTaskMember _task;

        /// <summary>
        /// To do the work
        /// </summary>
        public abstract void TaskFunc();

        /// <summary>
        /// Override if any initialization or other actions are needed when task starts. 
        /// The task will wait to really start till OnTaskStart has returned.
        /// </summary>
        public virtual void OnTaskStart() { }

        /// <summary>
        /// Override if any clean up or other actions are needed when task is stopped. 
        /// Note that there is no guarantee that the task will be stopped at the time StopTask is called in the super class.
        /// </summary>
        public virtual void OnTaskStop() { }

        /// <summary>
        /// The start, stop and run wrappers are handed to CycleTaskMember as delegates so that
        /// subclasses' overrides are called.
        /// </summary>
        private void TaskStartFunc()
        {
            OnTaskStart();
        }

        private void TaskStopFunc()
        {
            OnTaskStop();
        }

        private void TaskRunFunc()
        {
            TaskFunc();
        }

        /// <summary>
        /// Start the repeated task
        /// </summary>
        public void StartTask(int msDelay)
        {
            // Calling StartTask again replaces the reference without stopping the task that is
            // already running.
            _task = new CycleTaskMember(TaskRunFunc, TaskStartFunc, TaskStopFunc, msDelay);
            _task.StartTask();
        }

        /// <summary>
        /// Signal that task should stop. There is no guarantee that the task have stopped when
        /// this method returns. Use WaitTaskToStop if you really need to wait for the task to stop.
        /// </summary>
        public void SignalTaskToStop()
        {
            // Returns without waiting; call WaitTaskToStop after this when the stop must be
            // complete.
            _task.SignalTaskToStop();
        }

        /// <summary>
        /// Wait for task to stop. If task could not be stopped, a warning message is output.
        /// </summary>
        /// <param name="nTimeOutMs">Maximum ms waited before returing anyway</param>
        public void WaitTaskToStop(int nTimeOutMs)
        {
            _task.WaitTaskToStop(nTimeOutMs);
        }
    }
}
