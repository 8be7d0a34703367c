/*
 * Parses an object id and a trigger type from a Command's input dictionary and records in a bit
 * mask which of them were supplied. The property setters and InitFromCommand both feed that mask,
 * and CheckActivateParams later tests it against the bits a caller requires, so a command is
 * parsed first and checked second.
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
    public class ActivateParams
    {
        #region members
        private System.Guid _objectId;

        public System.Guid ObjectId
        {
            get { return _objectId; }
            // Assigning through the property marks the id as present even when the value is
            // Guid.Empty, so the mask bit says nothing about the value itself.
            set { 
                _objectId = value; 
                _paramMask |= ((uint)Params.ActivateParamsHelper.ParamMask.ObjectId); 
            }
        }

        private Params.ActivateParamsHelper.TriggerType _triggerType;

        public Params.ActivateParamsHelper.TriggerType TriggerType
        {
            get { return _triggerType; }
            set
            {
                _triggerType = value;
                _paramMask |= ((uint)Params.ActivateParamsHelper.ParamMask.TriggerType);
            }
        }

        private uint _paramMask;

        #endregion

        #region constructors
        public ActivateParams()
        {
            InternalInit();
        }

        public ActivateParams(Command tCommand, uint unMaskToCheck = (uint)Params.ActivateParamsHelper.ParamMask.ObjectId)
        {
            InternalInit();

            InitFromCommand(tCommand, unMaskToCheck);
        }
        #endregion

        #region initializations
        private void InternalInit()
        {
            _paramMask = 0;

            _objectId                   = Guid.Empty;
        }

        public ActivateParams InitFromCommand(Command tCommand, uint unMaskToCheck = (uint)Params.ActivateParamsHelper.ParamMask.ObjectId)
        {
            try
            {
                // An empty string maps to Guid.Empty. Any other text goes to the Guid constructor,
                // which throws on text that is not a Guid and sends control to the catch below.
                PAR.Convertion<System.Guid> convFuncGuid = new PAR.Convertion<System.Guid>(  (x) => ((x != String.Empty) ? (new System.Guid(x)) : System.Guid.Empty));

                // Clearing the mask first drops bits set earlier through the properties, so after
                // this call the mask reflects only what this command carried.
                _paramMask = 0;

                Dictionary<string, string> dictInputParams = tCommand.GetDictionary(Command.ParamsType.Input);
#pragma warning disable CS0618
                ConvertParameter<System.Guid>(dictInputParams, "ObjectId"         , ref _objectId     , Params.ActivateParamsHelper.ParamMask.ObjectId  , convFuncGuid             , unMaskToCheck, false);
#pragma warning restore CS0618
                ConvertParameter<ActivateParamsHelper.TriggerType>(dictInputParams, "TriggerType" , ref _triggerType , Params.ActivateParamsHelper.ParamMask.TriggerType, new PAR.Convertion<ActivateParamsHelper.TriggerType>(EVT.EnumConverter<ActivateParamsHelper.TriggerType>), unMaskToCheck, false);

            }
            catch (Exception e)
            {
                // Once a step throws, the keys after it are not read, and the error goes to the
                // shared handler. The partly filled object is still returned, so callers rely on
                // CheckActivateParams to spot missing values.
                EnvironmentManager.Instance.ExceptionHandler("ActivateParams.InitFromCommand", e);
            }
            return this;
        }
        
        private void ConvertParameter<T>(Dictionary<string, string> dictInputParams, string szKey, ref T tOutput, ActivateParamsHelper.ParamMask tSuccMask, PAR.Convertion<T> convFunc, uint unMaskToCheck, bool bLog = true)
        {
            PAR.ConvertParameter<T>(dictInputParams, szKey, ref tOutput, (uint)tSuccMask, convFunc, unMaskToCheck, ref _paramMask, bLog);
        }
        
        #endregion

        #region validators
        public ErrorCodes CheckActivateParams(uint tMaskToCheck)
        {
            // The helper reports a bit as a uint. Casting it back to ParamMask lets its
            // Description attribute name the missing parameter.
            var msgDescr = new PAR.GetDescripton((x) => EnumsHelper.GetDescription((ActivateParamsHelper.ParamMask)x));

            return PAR.CheckParams(tMaskToCheck, _paramMask, msgDescr);
        }
        #endregion
    }
}
