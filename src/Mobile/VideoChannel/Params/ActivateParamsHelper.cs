using System;
using VideoOS.Platform.Mobile.Common;

namespace VideoOS.Platform.Mobile.VideoChannel.Params
{
    //================================================================================
    /// <summary>
    /// Class description for more elegant params handling of activation requests.
    /// </summary>
    //================================================================================
    public class ActivateParamsHelper
    {
        #region EnumsAndDesc
        /// <summary>
        /// Type of trigger.
        /// </summary>
        public enum TriggerType : uint
        {
            /// <summary>
            /// Trigger an output
            /// </summary>
            [Description("TriggerOutput")]
            // ReSharper disable once InconsistentNaming - because of enum naming style - consistency is more important
            TriggerOutput = 0x00,
            /// <summary>
            /// Trigger an event
            /// </summary>
            [Description("TriggerEvent")]
            TriggerEvent = 0x01
        };

        /// <summary>
        /// Activate params flags
        /// </summary>
        public enum ParamMask : uint
        {
            /// <summary>
            /// No input parameters are set
            /// </summary>
            Nothing = 0,

            /// <summary>
            /// Object Id set
            /// </summary>
            [Description("ObjectId")]
            ObjectId = (1 << 0),

            /// <summary>
            /// Trigger Type set
            /// </summary>
            [Description("TriggerType")]
            TriggerType = (1 << 1),

            /// <summary>
            /// All ActivateParams are set
            /// </summary>
            All = (1 << 0) + (1 << 1),
        };
        #endregion EnumsAndDesc
    }
}
