/*
 * Carries a pan-tilt-zoom request, a movement direction and a preset name, in both directions:
 * InitFromCommand reads them from a Command's input dictionary, and ConvertToCommand writes them
 * back into one. A bit mask, fed by the property setters and by the read path, records which of
 * the two values are present. The write path hands that mask to the shared helper along with each
 * key. CheckForMask lets callers test for one or both values before acting.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Mobile.Common;
using VideoOS.Platform.Mobile.Utilities;
using VideoOS.Platform.Mobile.MetaChannel;
using System.Drawing.Design;

using EVT = VideoOS.Platform.Mobile.Utilities.EnumsHelper;
using PAR = VideoOS.Platform.Mobile.Utilities.ParamsHelper;
using NUTL = VideoOS.Platform.Mobile.Utilities.NetworkUtilities;

namespace VideoOS.Platform.Mobile.VideoChannel.Params
{
    public class PtzParamsHelper
    {
        public enum ParamMask : uint
        {
            Nothing     = 0x00000000,
            PtzMove     = 0x00000001,
            PtzPreset   = 0x00000002,
            All = PtzMove | PtzPreset,
        }

        /// <summary>
        /// Unknown, 0, has no Description and is the value InternalInit sets, while every real move
        /// has a Description matching its name.
        /// </summary>
        public enum PtzMoves
        {
                                      Unknown   = 0x00,
            [Description("Up")]       Up        = 0x01,
            [Description("Down")]     Down      = 0x02,
            [Description("Left")]     Left      = 0x03,
            [Description("Right")]    Right     = 0x04,
            [Description("UpLeft")]   UpLeft    = 0x05,
            [Description("UpRight")]  UpRight   = 0x06,
            [Description("DownLeft")] DownLeft  = 0x07,
            [Description("DownRight")]DownRight = 0x08,
            [Description("ZoomIn")]   ZoomIn    = 0x09,
            [Description("ZoomOut")]  ZoomOut   = 0x0A,
            [Description("Home")]     Home      = 0x0B,
        }
    }

    public class PtzParams
    {
        #region members
        /// <summary>
        /// Holds one bit per ParamMask member. The public ParamMask property exposes it read-only
        /// so callers can inspect presence.
        /// </summary>
        private uint _paramMask;

        private Params.PtzParamsHelper.PtzMoves _ptzMove;
        public Params.PtzParamsHelper.PtzMoves PtzMove
        {
            get { return _ptzMove; }
            set { 
                _ptzMove = value; 
                _paramMask |= ((uint)Params.PtzParamsHelper.ParamMask.PtzMove);
            }
        }

        private string _ptzPreset;
        public string PtzPreset
        {
            get { return _ptzPreset; }
            set
            {
                _ptzPreset = value;
                _paramMask |= ((uint)Params.PtzParamsHelper.ParamMask.PtzPreset);
            }
        }


        public uint ParamMask
        {
            get
            {
                return _paramMask;
            }
        }
        #endregion

        #region constructors
        public PtzParams()
        {
            InternalInit();
        }

        public PtzParams(Command tCommand, uint unMaskToCheck = (uint)Params.PtzParamsHelper.ParamMask.All)
        {
            InternalInit();

            InitFromCommand(tCommand, unMaskToCheck);
        }
        #endregion

        #region initializations
        private void InternalInit()
        {
            _paramMask = 0;

            // _ptzPreset is not assigned here and stays null until a setter or the read path fills
            // it.
            _ptzMove  = Params.PtzParamsHelper.PtzMoves.Unknown;
        }

        private void ConvertParameter<T>(Dictionary<string, string> dictInputParams, string szKey, ref T tOutput, Params.PtzParamsHelper.ParamMask tSuccMask, PAR.Convertion<T> convFunc, uint unMaskToCheck, bool bLog = true)
        {
            PAR.ConvertParameter<T>(dictInputParams, szKey, ref tOutput, (uint)tSuccMask, convFunc, unMaskToCheck, ref _paramMask, bLog);
        }
        
        public PtzParams InitFromCommand(Command tCommand, uint unMaskToCheck = (uint)Params.PtzParamsHelper.ParamMask.All)
        {
            try
            {
                PAR.Convertion<System.String> convFuncString = new PAR.Convertion<string>((x) => x);

                // Clearing here discards bits set by earlier property assignments, so the mask
                // tells only what this command held.
                _paramMask = 0;

                Dictionary<string, string> dictInputParams = tCommand.GetDictionary(Command.ParamsType.Input);
                
                // Logging is off for both keys. The move text goes through the shared enum
                // converter, and the preset text is taken as is.
                ConvertParameter<Params.PtzParamsHelper.PtzMoves>(dictInputParams, "PtzMove", ref _ptzMove, Params.PtzParamsHelper.ParamMask.PtzMove, new PAR.Convertion<Params.PtzParamsHelper.PtzMoves>(Utilities.EnumsHelper.EnumConverter<Params.PtzParamsHelper.PtzMoves>), unMaskToCheck, false);
                ConvertParameter<System.String>(dictInputParams, "PtzPreset", ref _ptzPreset, Params.PtzParamsHelper.ParamMask.PtzPreset, convFuncString, unMaskToCheck, false);

            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("PtzParams.InitFromCommand", e);
            }
            return this;
        }

        private void ConvertParameterTo<T>(Dictionary<string, string> dictInputParams, string szKey, T input, Params.PtzParamsHelper.ParamMask eCheckMask, PAR.ConvToString<T> converter = null)
        {
            PAR.ConvertParameterTo<T>(dictInputParams, szKey, input, (uint)eCheckMask, _paramMask, converter);
        }

        /// <summary>
        /// Order matters here. The Command's input is first unpacked into a dictionary, the entries
        /// are then written into it, and the final ConvertFromDictionary packs the filled
        /// dictionary back into the Command's input, so new writes belong between those calls.
        /// </summary>
        public PtzParams ConvertToCommand(ref Command tCommand)
        {
            try
            {
                // Moves are written as their Description text, so ZoomIn goes out as "ZoomIn". The
                // preset passes no converter and is left to the helper's default.
                PAR.ConvToString<Params.PtzParamsHelper.PtzMoves> convToMove = new PAR.ConvToString<Params.PtzParamsHelper.PtzMoves>((x) => EnumsHelper.GetDescription(x));

                tCommand.ConvertToDictionary(Command.ParamsType.Input);

                Dictionary<string, string> dictInputParams = tCommand.GetDictionary(Command.ParamsType.Input);

                ConvertParameterTo(dictInputParams, "PtzMove", _ptzMove, Params.PtzParamsHelper.ParamMask.PtzMove, convToMove);
                ConvertParameterTo(dictInputParams, "PtzPreset", _ptzPreset, Params.PtzParamsHelper.ParamMask.PtzPreset);

                tCommand.ConvertFromDictionary(Command.ParamsType.Input);
            }
            catch (Exception e)
            {
                // Errors go to the shared handler, and the instance is returned either way, so the
                // return value does not show whether the Command was updated.
                EnvironmentManager.Instance.ExceptionHandler("PtzParams.ConvertToCommand", e);
            }
            return this;
        }
        #endregion

        #region validators

        public bool CheckForMask(Params.PtzParamsHelper.ParamMask tMask)
        {
            // This is true only when every bit of tMask is present. With only PtzMove set (0x1),
            // All (0x3) gives 0x1 & 0x3 = 0x1, not 0x3, so the result is false; Nothing (0) always
            // gives true.
            return ((ParamMask & (uint)tMask) == (uint)tMask);
        }
        #endregion
    }
}
