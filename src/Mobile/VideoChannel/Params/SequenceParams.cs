/*
 * Describes a sequence request: a camera, a sequence type, a reference time, and before and after
 * limits each given as a time span and a count. Each field has a bit in a mask, set by its
 * property setter, by InitFromCommand when reading a Command's input dictionary, or by
 * InitFromAnother when copying from another instance. ConvertToCommand writes the fields back out,
 * and CheckParams and CheckForMask test the mask. Instances also compare field by field in a fixed
 * order for sorting, and clone as copies that share no state.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Mobile.Common;
using VideoOS.Platform.Mobile.Utilities;
using VideoOS.Platform.Mobile.MetaChannel;
using System.Drawing.Design;

using EVT  = VideoOS.Platform.Mobile.Utilities.EnumsHelper;
using PAR  = VideoOS.Platform.Mobile.Utilities.ParamsHelper;
using CONV = VideoOS.Platform.Mobile.Utilities.TimeConverter;
using NUTL = VideoOS.Platform.Mobile.Utilities.NetworkUtilities;

namespace VideoOS.Platform.Mobile.VideoChannel.Params
{
    public class SequenceParamsHelper
    {
        public enum ParamMask : uint
        {
            Nothing           = 0x00000000,
            SeqType           = 0x00000001,
            Time              = 0x00000002,
            BeforeTime        = 0x00000004,
            BeforeCount       = 0x00000008,
            AfterTime         = 0x00000010,
            AfterCount        = 0x00000020,
            CameraId          = 0x00000040,

            /// <summary>
            /// RequestMandatory is 0x01 | 0x40 | 0x02 = 0x43, that is type, camera and time.
            /// </summary>
            RequestMandatory                                   = SeqType | CameraId | Time,

            BeforeAll                                          = BeforeTime | BeforeCount,
            AfterAll                                           = AfterTime | AfterCount,

            /// <summary>
            /// RequestPosible ORs every defined bit, 0x43 | 0x0C | 0x30 = 0x7F, and All has the
            /// same value, so the Command constructor and the one-argument CompareTo both cover all
            /// seven fields.
            /// </summary>
            RequestPosible                                     = RequestMandatory | BeforeAll | AfterAll,
            All = RequestPosible,
        }

        public enum SequenceType
        {
                                                /// <summary>
                                                /// Unknown, 0, carries no Description and is the
                                                /// value InternalInit gives a fresh instance.
                                                /// </summary>
                                                Unknown                = 0,
            [Description("Motion")]             Motion                 = 1,
            [Description("Recording")]          Recording              = 2,
            [Description("RecordingWithTrigger")] RecordingWithTrigger = 3,
        }
    }

    public class SequenceParams : IComparable<SequenceParams>, System.IComparable, System.ICloneable
    {
        #region members
        /// <summary>
        /// Holds the presence bits. They are set through the properties, InitFromCommand and
        /// InitFromAnother, and read through ParamMask by CheckParams, CheckForMask, SetField and
        /// callers.
        /// </summary>
        private uint _paramMask;
        private Params.SequenceParamsHelper.SequenceType _type;

        public Params.SequenceParamsHelper.SequenceType Type
        {
            get { return _type; }
            set { 
                _type = value; 
                _paramMask |= ((uint)Params.SequenceParamsHelper.ParamMask.SeqType); 
            }
        }

        private DateTime _time;

        public DateTime Time
        {
            get { return _time; }
            set
            {
                _time = value;
                _paramMask |= ((uint)Params.SequenceParamsHelper.ParamMask.Time);
            }
        }

        private TimeSpan _beforeTime;

        public TimeSpan BeforeTime
        {
            get { return _beforeTime; }
            set
            {
                _beforeTime = value;
                _paramMask |= ((uint)Params.SequenceParamsHelper.ParamMask.BeforeTime);
            }
        }

        private int _beforeCount;

        public int BeforeCount
        {
            get { return _beforeCount; }
            set
            {
                _beforeCount = value;
                _paramMask |= ((uint)Params.SequenceParamsHelper.ParamMask.BeforeCount);
            }
        }

        private TimeSpan _afterTime;

        public TimeSpan AfterTime
        {
            get { return _afterTime; }
            set
            {
                _afterTime = value;
                _paramMask |= ((uint)Params.SequenceParamsHelper.ParamMask.AfterTime);
            }
        }

        private int _afterCount;

        public int AfterCount
        {
            get { return _afterCount; }
            set
            {
                _afterCount = value;
                _paramMask |= ((uint)Params.SequenceParamsHelper.ParamMask.AfterCount);
            }
        }

        private System.Guid _cameraId;
        public  System.Guid CameraId
        {
            get { return _cameraId; }
            set { 
                _cameraId   = value; 
                _paramMask |= ((uint)Params.SequenceParamsHelper.ParamMask.CameraId); 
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
        public SequenceParams()
        {
            InternalInit();
        }

        public SequenceParams(Command tCommand)
        {
            InternalInit();

            InitFromCommand(tCommand, (uint)Params.SequenceParamsHelper.ParamMask.All);
        }
        #endregion

        #region initializations
        private void InternalInit()
        {
            _paramMask = 0;

            _cameraId   = System.Guid.Empty;
            _type       = Params.SequenceParamsHelper.SequenceType.Unknown;
            // Time starts at the local clock reading taken at construction rather than a fixed
            // value, yet its bit is clear, so an unset Time still holds a real-looking date.
            _time       = DateTime.Now;
            _beforeTime = new TimeSpan(0);
            _beforeCount= 0;
            _afterTime  = new TimeSpan(0);
            _afterCount = 0;
        }

        private void ConvertParameter<T>(Dictionary<string, string> dictInputParams, string szKey, ref T tOutput, Params.SequenceParamsHelper.ParamMask tSuccMask, PAR.Convertion<T> convFunc, uint unMaskToCheck, bool bLog = true)
        {
            PAR.ConvertParameter<T>(dictInputParams, szKey, ref tOutput, (uint)tSuccMask, convFunc, unMaskToCheck, ref _paramMask, bLog);
        }

        public SequenceParams InitFromCommand(Command tCommand, uint unMaskToCheck = (uint)Params.SequenceParamsHelper.ParamMask.All)
        {
            try
            {
                PAR.Convertion<System.TimeSpan> convFuncTimeSpan = new PAR.Convertion<System.TimeSpan>((x) => System.TimeSpan.FromSeconds(System.Convert.ToDouble(x)));

                // Clearing here drops bits set by earlier property assignments, so after the call
                // the mask reflects only this command's keys.
                _paramMask = 0;

                Dictionary<string, string> dictInputParams = tCommand.GetDictionary(Command.ParamsType.Input);

                // Keys are read in a fixed order with logging on. If one conversion throws, the
                // keys after it keep their previous values, and their bits stay clear since the
                // mask was just reset.
                ConvertParameter<System.Guid>              (dictInputParams, "CameraId"     , ref _cameraId     , Params.SequenceParamsHelper.ParamMask.CameraId     , new PAR.Convertion<System.Guid>(PAR.GuidConvertion)                , unMaskToCheck, true);
                
                ConvertParameter<System.DateTime>          (dictInputParams, "Time"         , ref _time         , Params.SequenceParamsHelper.ParamMask.Time        , new PAR.Convertion<System.DateTime>    (CONV.FromString)               , unMaskToCheck, true);
                ConvertParameter<SequenceParamsHelper.SequenceType>(dictInputParams, "SeqType", ref _type         , Params.SequenceParamsHelper.ParamMask.SeqType     , new PAR.Convertion<SequenceParamsHelper.SequenceType>(EVT.EnumConverter<SequenceParamsHelper.SequenceType>), unMaskToCheck, true);
                
                ConvertParameter<System.TimeSpan>          (dictInputParams, "BeforeTime"   , ref _beforeTime   , Params.SequenceParamsHelper.ParamMask.BeforeTime  , convFuncTimeSpan                                           , unMaskToCheck, true);
                // Counts go through Convert.ToInt32, so text such as "2.5" or a value beyond the
                // Int32 range throws into the catch below.
                ConvertParameter<System.Int32>             (dictInputParams, "BeforeCount"  , ref _beforeCount  , Params.SequenceParamsHelper.ParamMask.BeforeCount , new PAR.Convertion<System.Int32>(System.Convert.ToInt32)       , unMaskToCheck, true);
                ConvertParameter<System.TimeSpan>          (dictInputParams, "AfterTime"    , ref _afterTime    , Params.SequenceParamsHelper.ParamMask.AfterTime   , convFuncTimeSpan                                           , unMaskToCheck, true);
                ConvertParameter<System.Int32>             (dictInputParams, "AfterCount"   , ref _afterCount   , Params.SequenceParamsHelper.ParamMask.AfterCount  , new PAR.Convertion<System.Int32>(System.Convert.ToInt32)       , unMaskToCheck, true);

            }
            catch (Exception e)
            {
                // The exception is reported and the instance is returned partly filled, so
                // CheckParams is how a caller learns which fields arrived.
                EnvironmentManager.Instance.ExceptionHandler("SequenceParams.InitFromCommand", e);
            }
            return this;
        }

        private void ConvertParameterTo<T>(Dictionary<string, string> dictInputParams, string szKey, T input, Params.SequenceParamsHelper.ParamMask eCheckMask, PAR.ConvToString<T> converter = null)
        {
            PAR.ConvertParameterTo<T>(dictInputParams, szKey, input, (uint)eCheckMask, _paramMask, converter);
        }

        /// <summary>
        /// The Command's input is unpacked into a dictionary, the fields are written into it, and
        /// the last call packs the dictionary back into the Command's input, so any new write
        /// belongs between the first and last calls.
        /// </summary>
        public SequenceParams ConvertToCommand(ref Command tCommand)
        {
            try
            {
                PAR.ConvToString<SequenceParamsHelper.SequenceType > convToString = new PAR.ConvToString<SequenceParamsHelper.SequenceType>((x) => EnumsHelper.GetDescription(x));
                PAR.ConvToString<System.TimeSpan> convToTimeSpan = new PAR.ConvToString<System.TimeSpan>((System.TimeSpan x) =>
                {
                    // Outgoing spans are written as total milliseconds, so a 2.5 second BeforeTime
                    // goes out as "2500", while InitFromCommand reads its text as seconds.
                    return x.TotalMilliseconds.ToString();
                });
                tCommand.ConvertToDictionary(Command.ParamsType.Input);

                Dictionary<string, string> dictInputParams = tCommand.GetDictionary(Command.ParamsType.Input);
                
                // The Guid and the two counts pass no converter and are left to the helper's
                // default formatting.
                ConvertParameterTo<System.Guid>(dictInputParams, "CameraId", _cameraId, Params.SequenceParamsHelper.ParamMask.CameraId);
                ConvertParameterTo<System.DateTime>(dictInputParams, "Time", _time, Params.SequenceParamsHelper.ParamMask.Time, new PAR.ConvToString<System.DateTime>(CONV.ToMilisecString));
                ConvertParameterTo<SequenceParamsHelper.SequenceType>(dictInputParams, "SeqType", _type, Params.SequenceParamsHelper.ParamMask.SeqType, convToString);

                ConvertParameterTo<System.TimeSpan>(dictInputParams, "BeforeTime", _beforeTime, Params.SequenceParamsHelper.ParamMask.BeforeTime, convToTimeSpan);
                ConvertParameterTo<System.Int32>(dictInputParams, "BeforeCount", _beforeCount, Params.SequenceParamsHelper.ParamMask.BeforeCount);           
                ConvertParameterTo<System.TimeSpan>(dictInputParams, "AfterTime", _afterTime, Params.SequenceParamsHelper.ParamMask.AfterTime, convToTimeSpan);
                ConvertParameterTo<System.Int32>(dictInputParams, "AfterCount", _afterCount, Params.SequenceParamsHelper.ParamMask.AfterCount);

                tCommand.ConvertFromDictionary(Command.ParamsType.Input);
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionHandler("SequenceParams.ConvertToCommand", e);
            }
            return this;
        }
        #endregion

        #region validators
        /// <summary>
        /// Missing bits come back from the helper as uints, which the lambda casts to ParamMask to
        /// look up a description for the error.
        /// </summary>
        public ErrorCodes CheckParams(uint tMaskToCheck)
        {
            PAR.GetDescripton msgDescr = new PAR.GetDescripton((x) => EnumsHelper.GetDescription((SequenceParamsHelper.ParamMask)x));

            return PAR.CheckParams(tMaskToCheck, ParamMask, msgDescr);
        }
        #endregion

        #region InitFromAnother
        /// <summary>
        /// This runs on the source object, so the ParamMask it hands on is the source's presence
        /// mask, while tSetMask is the destination's mask to update.
        /// </summary>
        private void SetField<T>(ref T tToSet, ref T tField, Params.SequenceParamsHelper.ParamMask tCheckMask, ref uint tSetMask, PAR.CopyMethod<T> copyFunc = null)
        {
            PAR.SetField<T>(ref tToSet, ref tField, ParamMask, (uint)tCheckMask, ref tSetMask, copyFunc);
        }
        /// <summary>
        /// Every call runs on tAnother, so the source's bits are what the helper checks for each
        /// field, and this._paramMask is the mask it may change. No copy function is given for any
        /// field. A null tAnother throws NullReferenceException, which is not caught here.
        /// </summary>
        public SequenceParams InitFromAnother(SequenceParams tAnother)
        {
            tAnother.SetField<System.Guid>                (ref this._cameraId,      ref tAnother._cameraId    , Params.SequenceParamsHelper.ParamMask.CameraId,       ref this._paramMask, null); 

            tAnother.SetField<Params.SequenceParamsHelper.SequenceType>(ref this._type,     ref tAnother._type, Params.SequenceParamsHelper.ParamMask.SeqType,          ref this._paramMask, null);
            tAnother.SetField<System.DateTime>            (ref this._time,          ref tAnother._time        , Params.SequenceParamsHelper.ParamMask.Time,           ref this._paramMask, null);        
            tAnother.SetField<System.TimeSpan>            (ref this._beforeTime,    ref tAnother._beforeTime  , Params.SequenceParamsHelper.ParamMask.BeforeTime,     ref this._paramMask, null);
            tAnother.SetField<System.Int32>               (ref this._beforeCount,   ref tAnother._beforeCount , Params.SequenceParamsHelper.ParamMask.BeforeCount,    ref this._paramMask, null); 
            tAnother.SetField<System.TimeSpan>            (ref this._afterTime,     ref tAnother._afterTime   , Params.SequenceParamsHelper.ParamMask.AfterTime,      ref this._paramMask, null); 
            tAnother.SetField<System.Int32>               (ref this._afterCount,    ref tAnother._afterCount  , Params.SequenceParamsHelper.ParamMask.AfterCount,     ref this._paramMask, null); 

            return this;
        }
        #endregion

        #region Compares
        private void CompareCheck<T>(ref int nResult, T first, T second, PAR.CompareFunc<T> func, uint unMaskToCheck, Params.SequenceParamsHelper.ParamMask tMask)
        {
            PAR.CompareCheck<T>(ref nResult, first, second, func, unMaskToCheck, (uint)tMask);
        }

        /// <summary>
        /// Both types are cast to int so the enum can use Math.CompareE's integer comparison;
        /// Motion against Recording compares as 1 against 2.
        /// </summary>
        static private void CompareTypeE(ref int nResult, Params.SequenceParamsHelper.SequenceType first, Params.SequenceParamsHelper.SequenceType second)
        {
            VideoOS.Platform.Mobile.Utilities.Math.CompareE(ref nResult, (int)first, (int)second);
        }


        /// <summary>
        /// Fields are compared in the order CameraId, Type, Time, BeforeTime, BeforeCount,
        /// AfterTime, AfterCount, and the first non-zero result is returned, so CameraId dominates
        /// the order. The mask passed in, not either object's presence bits, goes to the helper
        /// with each field.
        /// </summary>
        public int CompareTo(SequenceParams other, uint unMaskToCheck)
        {
            // Any instance sorts after null.
            if (other == null) return 1;

            int nResult = 0;

            CompareCheck<Guid>                  (ref nResult, this.CameraId     , other.CameraId     , VideoOS.Platform.Mobile.Utilities.Math.CompareE, unMaskToCheck, Params.SequenceParamsHelper.ParamMask.CameraId);
            if (nResult != 0) return nResult;
            CompareCheck<Params.SequenceParamsHelper.SequenceType> (ref nResult, this.Type     , other.Type     , CompareTypeE                   , unMaskToCheck, Params.SequenceParamsHelper.ParamMask.SeqType);
            if (nResult != 0) return nResult;
            CompareCheck<System.DateTime>       (ref nResult, this.Time         , other.Time         , VideoOS.Platform.Mobile.Utilities.Math.CompareE, unMaskToCheck, Params.SequenceParamsHelper.ParamMask.Time);
            if (nResult != 0) return nResult;
            CompareCheck<System.TimeSpan>       (ref nResult, this.BeforeTime   , other.BeforeTime   , VideoOS.Platform.Mobile.Utilities.Math.CompareE, unMaskToCheck, Params.SequenceParamsHelper.ParamMask.BeforeTime);
            if (nResult != 0) return nResult;
            CompareCheck<System.Int32>          (ref nResult, this.BeforeCount  , other.BeforeCount  , VideoOS.Platform.Mobile.Utilities.Math.CompareE, unMaskToCheck, Params.SequenceParamsHelper.ParamMask.BeforeCount);
            if (nResult != 0) return nResult;
            CompareCheck<System.TimeSpan>       (ref nResult, this.AfterTime    , other.AfterTime    , VideoOS.Platform.Mobile.Utilities.Math.CompareE, unMaskToCheck, Params.SequenceParamsHelper.ParamMask.AfterTime);
            if (nResult != 0) return nResult;
            CompareCheck<System.Int32>          (ref nResult, this.AfterCount   , other.AfterCount   , VideoOS.Platform.Mobile.Utilities.Math.CompareE, unMaskToCheck, Params.SequenceParamsHelper.ParamMask.AfterCount);

            return nResult;
        }

        public int CompareTo(SequenceParams other)
        {
            // RequestPosible carries all seven bits, so the plain comparison hands every field to
            // the helper.
            return CompareTo(other, (uint)Params.SequenceParamsHelper.ParamMask.RequestPosible);
        }

        public int CompareTo(object obj)
        {
            // An argument that is not a SequenceParams becomes null through the as cast and yields
            // 1 rather than an exception.
            return CompareTo(obj as SequenceParams);
        }
        #endregion

        public object Clone()
        {
            // A shallow copy is complete here because every field, the mask included, is a value
            // type, so the clone and the original share no state.
            return MemberwiseClone() as SequenceParams;
        }

        public bool CheckForMask(Params.SequenceParamsHelper.ParamMask tMask)
        {
            // This is true only when all bits of tMask are present. With CameraId and SeqType set
            // (0x41), RequestMandatory 0x43 gives 0x41 & 0x43 = 0x41, not 0x43, so the result
            // stays false until Time is also set.
            return ((ParamMask & (uint)tMask) == (uint)tMask);
        }
    }
}
