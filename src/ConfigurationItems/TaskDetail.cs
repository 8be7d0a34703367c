using System;
using System.Diagnostics.CodeAnalysis;
namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A Task configuration item
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TaskDetail : IConfigurationItem
    {
        /// <summary>
        /// Construct Task based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="task"><see cref="ConfigurationItem"/></param>
        public TaskDetail(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem task) : base(serverId, task) { }
        /// <summary>
        /// Construct Task based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">path to item</param>
        public TaskDetail(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Progress
        /// </summary>
        public int Progress
        {
            get
            {
                var strProgress = Wrapper.GetProperty("Progress");
                // A missing or unparsable Progress reads as 100, which counts as finished, so
                // UpdateState stops refreshing such a task.
                int progress = 100;
                if (int.TryParse(strProgress, out progress))
                    return progress;
                return 100;
            }
        }

        /// <summary>
        /// State
        /// </summary>
        public StateEnum State
        {
            get
            {
                // An unparsable State reads as Success, so a failed task without readable state
                // text looks successful; check ErrorCode as well.
                StateEnum state = StateEnum.Success;
                if (Enum.TryParse<StateEnum>(Wrapper.GetProperty("State"), out state))
                    return state;
                return StateEnum.Success;
            }
        }

        /// <summary>
        /// Error Code
        /// </summary>
        public string ErrorCode => Wrapper.GetProperty("ErrorCode");

        /// <summary>
        /// Error Text
        /// </summary>
        public string ErrorText => Wrapper.GetProperty("ErrorText");

        /// <summary>
        /// Refresh the item information from the server of this Task<br/>
        /// NOTE: this changes the contents of the Task object
        /// </summary>
        public void UpdateState()
        {
            // Refetches the item only while Progress is not 100. Once a task reads as done, State,
            // ErrorCode and ErrorText keep the values from the last fetch, and each call costs a
            // server round trip until then.
            if (Progress != 100)
                this.Wrapper.ConfigurationItem = this.Wrapper.GetItem(Wrapper.Path);
        }
    }
}
