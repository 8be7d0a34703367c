/*
 * Parses a single camera id from a Command's input dictionary and records in a one-bit mask
 * whether it was supplied, so CheckOutputsAndEventsParams can report it when absent.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Mobile.Common;
using VideoOS.Platform.Mobile.Utilities;
using VideoOS.Platform.Mobile.MetaChannel;
using System.Drawing.Design;

using EVT  = VideoOS.Platform.Mobile.Utilities.EnumsHelper;
using PAR  = VideoOS.Platform.Mobile.Utilities.ParamsHelper;
using NUTL = VideoOS.Platform.Mobile.Utilities.NetworkUtilities;

namespace VideoOS.Platform.Mobile.VideoChannel.Params
{
    public class OutputsEventsParamsHelper
    {
        public enum ParamMask : uint
        {
                                        Nothing = 0,
            [Description("CameraId")]   CameraId = 0x00000001,
            /// <summary>
            /// All equals the single CameraId bit, 0x1, so the default mask in the constructor and
            /// in InitFromCommand passes exactly that bit on to the helper.
            /// </summary>
            All                         = CameraId,
        }
    }

    public class OutputsEventsParams
    {
        #region members

        private Guid _cameraId;
        public Guid CameraId
        {
            get { return _cameraId; }
            set {
                // Setting the id by hand marks it present even for Guid.Empty.
                _cameraId = value;
                _paramMask |= ((uint)OutputsEventsParamsHelper.ParamMask.CameraId);
            }
        }

        private uint _paramMask;
        #endregion

        #region constructors
        public OutputsEventsParams()
        {
            InternalInit();
        }

        public OutputsEventsParams(Command tCommand, uint unMaskToCheck = (uint)OutputsEventsParamsHelper.ParamMask.All)
        {
            InternalInit();

            InitFromCommand(tCommand, unMaskToCheck);
        }
        #endregion

        #region initializations
        private void InternalInit()
        {
            _paramMask      = 0;

            _cameraId = Guid.Empty;
        }

        public OutputsEventsParams InitFromCommand(Command tCommand, uint unMaskToCheck = (uint)OutputsEventsParamsHelper.ParamMask.All)
        {
            try
            {
                // Empty text yields Guid.Empty rather than an exception. Other text must parse as
                // a Guid, or the constructor throws into the catch below.
                PAR.Convertion<System.Guid> convFuncGuid = new PAR.Convertion<System.Guid>((x) => ((x != String.Empty) ? (new System.Guid(x)) : System.Guid.Empty));

                // The reset makes the mask reflect only this command, not earlier property
                // assignments.
                _paramMask = 0;
                
                Dictionary<string, string> dictInputParams = tCommand.GetDictionary(Command.ParamsType.Input);

                ConvertParameter<Guid>(dictInputParams, "CameraId", ref _cameraId, OutputsEventsParamsHelper.ParamMask.CameraId, convFuncGuid, unMaskToCheck, false);

            }
            catch (Exception e)
            {
                // The failure is reported through the shared handler, and the instance is returned
                // anyway with whatever the mask held when the exception was raised.
                EnvironmentManager.Instance.ExceptionHandler("OutputsParams.InitFromCommand", e);
            }
            return this;
        }
        private void ConvertParameter<T>(Dictionary<string, string> dictInputParams, string szKey, ref T tOutput, OutputsEventsParamsHelper.ParamMask tSuccMask, PAR.Convertion<T> convFunc, uint unMaskToCheck, bool bLog = true)
        {
            PAR.ConvertParameter<T>(dictInputParams, szKey, ref tOutput, (uint)tSuccMask, convFunc, unMaskToCheck, ref _paramMask, bLog);
        }
        
        #endregion

        #region validators
        public ErrorCodes CheckOutputsAndEventsParams(uint tMaskToCheck)
        {
            // Each reported bit is cast back to ParamMask so its Description text, here
            // "CameraId", names the missing parameter.
            PAR.GetDescripton msgDescr = new PAR.GetDescripton((x) => EnumsHelper.GetDescription((OutputsEventsParamsHelper.ParamMask)x));

            return PAR.CheckParams(tMaskToCheck, _paramMask, msgDescr);
        }
        #endregion
    }
}
