using System;
using System.Threading;
using System.Threading.Tasks;

namespace VideoOS.Platform.Mobile.Utilities
{
    /// <summary>
    /// Class for easy creation of cycling tasks.
    /// </summary>
    public class CycleTaskMember : IDisposable
    {
        #region Public Delegates
        /// <summary>
        /// Delegate function type.
        /// </summary>
        public delegate void TaskFunction();

        /// <summary>
        /// Internal task function (cyclic call)
        /// </summary>
        public TaskFunction OnTaskFuncD { get; private set; }

        /// <summary>
        /// Internal task start function.
        /// </summary>
        public TaskFunction OnTaskStartD { get; private set; }

        /// <summary>
        /// Internal task stop function.
        /// </summary>
        public TaskFunction OnTaskStopD { get; private set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// Constructor taking various delegates to create cyclic thread tasks.
        /// </summary>
        /// <param name="taskFunc">Task function (mandatory - will be called cyclicly)</param>
        /// <param name="taskStart">Start task function (optional - will be called once at the beginning of task thread)</param>
        /// <param name="taskStop">Stop task function (optional - will be called once after ending of task thread)</param>
        /// <param name="cycleTime">Cycle time (bigger than 0), in ms.</param>
        public CycleTaskMember(TaskFunction taskFunc, TaskFunction taskStart = null, TaskFunction taskStop = null, int cycleTime = 1)
        {
            // taskFunc is not null-checked here; a null one fails on the first cycle and the
            // exception handler ends the loop.
            OnTaskFuncD = taskFunc;
            OnTaskStartD = taskStart;
            OnTaskStopD = taskStop;
            // A cycle time of 0 makes the wait return at once, so the function is called back to
            // back.
            _nCycleTimeInMs = cycleTime;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CycleTaskMember()
        {
            // Runs on the finalizer thread and only signals the loop to stop and disposes the wait
            // handle; it does not wait for the task.
            Dispose(true);
        }

        /// <summary>
        /// Start task (if not already started).
        /// </summary>
        public void StartTask()
        {
            // A second StartTask while cycling does nothing, so only one worker loop runs per
            // instance.
            if (!_bCycling)
            {
                // A zero timeout on a still running previous task goes straight to cancel and an
                // unbounded Wait, so this can block until the old loop finishes.
                if (_task != null)
                    WaitTaskToStop(0); // whenever start is invoked - try to wait for it (async operation is being processed). 

                _bCycling = true;
                _cancelTokenSource = new CancellationTokenSource();
                // LongRunning asks the scheduler for a dedicated thread, since this loop can
                // occupy it for the object's whole life.
                _task = new Task(ActionFunction, _cancelTokenSource.Token, TaskCreationOptions.LongRunning);

                _task.Start();
            }
        }

        /// <summary>
        /// Stop task (should be stopped now and forever). If OnTaskStopD is defined, it will be called after finishing internal cyctic task OnTaskFuncD.
        /// </summary>
        public void SignalTaskToStop()
        {
            // Only clears the flag; the loop exits after its current call and wait, then runs
            // OnTaskStopD on the worker thread.
            _bCycling = false;
        }

        /// <summary>
        /// Waits that task should signal to stop - wait for specified number of ms.
        /// </summary>
        /// <param name="nTimeOutMs">Waiting timeout.</param>
        public void WaitTaskToStop(int nTimeOutMs)
        {
            // Wait returning false means the timeout passed; only then cancel and wait without a
            // limit.
            if (_task != null && !_task.Wait(nTimeOutMs))
            {
                try
                {
                    _cancelTokenSource.Cancel();
                    // The token was passed only to the Task constructor and ActionFunction does
                    // not check it, so a running loop ends only when _bCycling is false.
                    _task.Wait();
                }
                catch (Exception tmpEx)
                {
                    string msg = tmpEx.Message;
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Cyclic task is here - it first invokes OnTaskStart if set, then in main cycle it invokes OnTaskFunc and then (if not CycleTime is 0) waits for timeout.
        /// When cycling is finished then OnTaskStop is called.
        /// </summary>
        private void ActionFunction()
        {
            try
            {
                // The start callback runs on the worker thread before the first cycle.
                if (OnTaskStartD != null)
                    OnTaskStartD();

                while (_bCycling)
                {
                    OnTaskFuncD();

                    // Waits on an event that is never set, so this acts as a sleep of the cycle
                    // time in milliseconds.
                    _tmpEvent.WaitOne(_nCycleTimeInMs);
                }

                if (OnTaskStopD != null)
                    OnTaskStopD();
            }
            catch (Exception ex)
            {
                // Any exception from start, cycle or stop ends the loop; OnTaskStopD is skipped if
                // the failure came earlier.
                EnvironmentManager.Instance.ExceptionHandler("Mobile.CycleTask", ex);
            }
        }

        #endregion

        #region Data
        // Reference to task (async. method) that is cyclically called.
        private Task _task;

        // Token to cancel/abort task execution if needed.
        private CancellationTokenSource _cancelTokenSource;

        // If task is cycling or should cycle (in this case _task is running)
        private bool _bCycling;

        // Task name, if used for debugging.
        private string _szName;

        // Cycle time in [ms] between OnTaskFuncD invokations.
        private readonly int _nCycleTimeInMs = 1;

        // Evt to wait for. Evt is needed because we cannot sleep for a time and wait infinitelly for abort action from object destructor, therefore we will waiton some eventHandle
        // from which event will be never fired.
        private readonly EventWaitHandle _tmpEvent = new ManualResetEvent(false);
        #endregion

        #region Public Properties
        /// <summary>
        /// Task name - used for debugging
        /// </summary>
        public string Name
        {
            get { return _szName; }
            set { _szName = value; }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose all here in one place.
        /// </summary>
        /// <param name="bDisposing">True to dispose all in memory objects - taken for objects that connects to some hardware.</param>
        protected virtual void Dispose(bool bDisposing)
        {
            // Stop is signalled before the event is disposed; a loop still inside WaitOne can then
            // hit the disposed handle, and that exception goes to the handler above.
            SignalTaskToStop();
            _tmpEvent.Dispose();
        }

        #endregion
    }
}
