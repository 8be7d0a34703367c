using System;
using System.Collections.Generic;
using System.Globalization;
using VideoOS.Platform.Mobile.MetaChannel;
using VideoOS.Platform.Mobile.Utilities.Rects;

namespace VideoOS.Platform.Mobile.Utilities
{
    /// <summary>
    /// Class for making conversion of incomming and outgoing parameters from/to protocol.
    /// </summary>
    public class ParamsHelper
    {
        #region Delegates
        /// <summary>
        /// Delegate description for making conversions.
        /// </summary>
        /// <typeparam name="T">Parameter type to convert.</typeparam>
        /// <param name="szInput">String to be converted from.</param>
        /// <returns>Parameter converted from string.</returns>
        public delegate T Convertion<T>(string szInput);

        /// <summary>
        /// Convert to string method.
        /// </summary>
        /// <typeparam name="T">Type to convert.</typeparam>
        /// <param name="obj">Object to convert.</param>
        /// <returns>Converted object.</returns>
        public delegate string ConvToString<T>(T obj);

        /// <summary>
        /// Copy method delegate.
        /// </summary>
        /// <typeparam name="T">Type of objects.</typeparam>
        /// <param name="tDestination">Destination to copy to.</param>
        /// <param name="tSource">Source to copy from.</param>
        public delegate void CopyMethod<T>(ref T tDestination, ref T tSource);

        /// <summary>
        /// Compare method delegate.
        /// </summary>
        /// <typeparam name="T">Type of objects to be compared.</typeparam>
        /// <param name="nResult">Comparison result container. -1 first value is smaller than second, +1 if is bigger, 0 if equal</param>
        /// <param name="first">First object to be compared.</param>
        /// <param name="second">Second object to be compared.</param>
        public delegate void CompareFunc<T>(ref int nResult, T first, T second);

        /// <summary>
        /// Descripton method delegate.
        /// </summary>
        /// <param name="index">Index of desctiption.</param>
        /// <returns>String key.</returns>
        public delegate String GetDescripton(uint index);
        #endregion

        /// <summary>
        /// Nondefault method to translate string to parameter.
        /// Sample: ActivateParamsHelper.TriggerType tType;
        /// ParamsHelper.ConvertParameter(dictInputParams, ActivateParamsHelper.TriggerTypeParamString, ref type, (uint)(1 << (int)ActivateParamsHelper.ParamMask.TriggerType), ActivateParamsHelper.GetTriggerFromString, unCoverMyParams, ref paramMask);
        /// </summary>
        /// <typeparam name="T">Parameter to be obtained.</typeparam>
        /// <param name="dictInputParams">Dictionary with input parameters.</param>
        /// <param name="szKey">String key for parameter.</param>
        /// <param name="tOutput">Results are returned through this parameter.</param>
        /// <param name="unSuccMask">Mask to what we write - means success bit.</param>
        /// <param name="convFunc">Convertion function to use.</param>
        /// <param name="unMaskToCheck">Paramter mask to check.</param>
        /// <param name="paramMask">Parameters flags in this container.</param>
        /// <param name="bLog">False in case we are not goind to log exceptions.</param>
        public static void ConvertParameter<T>(Dictionary<string, string> dictInputParams, string szKey, ref T tOutput, uint unSuccMask, Convertion<T> convFunc, uint unMaskToCheck, ref uint paramMask, bool bLog = true)
        {
            try
            {
                // Converts only when every bit of unSuccMask is also in unMaskToCheck and the key
                // exists; otherwise tOutput keeps its old value.
                if (((unMaskToCheck & unSuccMask) == unSuccMask) && (dictInputParams.ContainsKey(szKey)))
                {
                    // If the converter throws, tOutput and paramMask both stay unchanged and the
                    // exception is only logged.
                    tOutput = convFunc(dictInputParams[szKey]);
                    // Addition, not OR: converting the same key twice with one bit adds it twice,
                    // carries into the next bit and corrupts the mask. Example: bit 2 set twice
                    // gives 4, which looks like bit 3.
                    paramMask += unSuccMask;
                }
            }
            catch (Exception exc)
            {
                if (bLog) EnvironmentManager.Instance.ExceptionHandler("ParamsHelper.ConvertParameter<T> : " + szKey + " : " + typeof(T).FullName, exc);
            }
        }

        /// <summary>
        /// String conversion - nothing happens here.
        /// </summary>
        /// <param name="szInput">Input string.</param>
        /// <returns>Output string.</returns>
        public static string StringConvertion(string szInput)
        {
            return szInput;
        }

        /// <summary>
        /// Guid conversion.
        /// </summary>
        /// <param name="szInput">Input guid string.</param>
        /// <returns>Guid value.</returns>
        public static Guid GuidConvertion(string szInput)
        {
            // Throws FormatException for malformed text and ArgumentNullException for null;
            // ConvertParameter catches both.
            return new Guid(szInput);
        }

        /// <summary>
        /// A dot as decimal separator makes parsing independent of the server culture; "1.5" reads
        /// as 1.5 even where a comma is the local separator.
        /// </summary>
        static readonly NumberFormatInfo Provider = new NumberFormatInfo { NumberDecimalSeparator = "." };

        /// <summary>
        /// Double convertion.
        /// </summary>
        /// <param name="szInput">Input double at string.</param>
        /// <returns>Converted double.</returns>
        public static double DoubleConvertion(string szInput)
        {
            return Convert.ToDouble(szInput, Provider);
        }

        /// <summary>
        /// Boolean convertion - be aware that 'True' and 'False' are not valid converted values.
        /// </summary>
        /// <param name="szInput">False in case string cannot be converted - will not be thrown exception.</param>
        /// <returns>Converted bool.</returns>
        public static bool BoolConvertion(string szInput)
        {
            // Only "Yes" in any case is true; "True", "1" or an empty string give false. A null
            // input throws NullReferenceException.
            return szInput.Equals("Yes", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Universal convertion to string - termplates are used to use it easily.
        /// </summary>
        /// <typeparam name="T">Type of converted object.</typeparam>
        /// <param name="dictInputParams">Dictionary where parameter will be set in.</param>
        /// <param name="szKey">Key in dictionary to add.</param>
        /// <param name="input">Value to add in string form in dictionary.</param>
        /// <param name="uCheckMask">Bit to check if parameter should be filled.</param>
        /// <param name="paramMask">Parameter mask flags to be checked.</param>
        /// <param name="converter">Conversion function - if not null used else ToString method is used.</param>
        public static void ConvertParameterTo<T>(Dictionary<string, string> dictInputParams, string szKey, T input, uint uCheckMask, uint paramMask, ConvToString<T> converter = null)
        {
            try
            {
                // Written only when every bit of uCheckMask is in paramMask; with a zero check
                // mask the test always passes.
                if ((paramMask & uCheckMask) == uCheckMask)
                    if (converter != null)
                        dictInputParams[szKey] = converter(input);
                    else
                        dictInputParams[szKey] = input.ToString();
            }
            catch (Exception exc)
            {
                EnvironmentManager.Instance.ExceptionHandler("ParamsHelper.ConvertParameterTo<T> : " + szKey + " : " + typeof(T).FullName, exc);
            }
        }

        /// <summary>
        /// Convertion of boolean to string (what is special here describt above).
        /// </summary>
        /// <param name="value">Value to be converted to string.</param>
        /// <returns>Converted string.</returns>
        public static string BoolConvertionTo(bool value)
        {
            // Mirror of BoolConvertion: writes "Yes" or "No" so a round trip keeps the value.
            if (!value)
                return "No";

            return "Yes";
        }

        /// <summary>
        /// Template field set function - for convenient setting of data - type differences and setting bits are taken into account.
        /// </summary>
        /// <typeparam name="T">Generic type of data.</typeparam>
        /// <param name="tToSet">Destination value.</param>
        /// <param name="tField">Source value.</param>
        /// <param name="paramMask">Input params mask</param>
        /// <param name="tCheckMask">Source value bit to be checked in parameter container.</param>
        /// <param name="tSetMask">Destination value bits to set.</param>
        /// <param name="copyFunc">Copy function - handles the case when only default copiing is not enough to copy data from source to destination. If null - then default copy assign is loaded.</param>
        public static void SetField<T>(ref T tToSet, ref T tField, uint paramMask, uint tCheckMask, ref uint tSetMask, CopyMethod<T> copyFunc = null)
        {
            // With a zero check mask the test passes and the field is always copied.
            if ((paramMask & tCheckMask) == tCheckMask)
            {
                if (copyFunc != null)
                    copyFunc(ref tToSet, ref tField);
                else
                    tToSet = tField;
                // Uses OR, so setting the same field again does not disturb other bits.
                tSetMask |= tCheckMask;
            }
        }

        /// <summary>
        /// Copy function for IntRect type.
        /// </summary>
        /// <param name="tDest">Destination rectangle.</param>
        /// <param name="tSource">Source rectangle.</param>
        public static void CopyRects(ref IntRect tDest, ref IntRect tSource)
        {
            // A new instance is built so the destination does not share the source object; the
            // XYWH constructor re-runs CorrectParams.
            tDest = new IntRect(tSource.X, tSource.Y, tSource.Width, tSource.Height);
        }

        /// <summary>
        /// Copy function for FloatRectExt type.
        /// </summary>
        /// <param name="tDest">Destination rectangle.</param>
        /// <param name="tSource">Source rectangle.</param>
        public static void CopyFloatRects(ref FloatRectExt tDest, ref FloatRectExt tSource)
        {
            tDest = new FloatRectExt(tSource);
        }

        /// <summary>
        /// One step in comparing of two object - with mask check - use where appropriate (for excluding members from the comparison).
        /// </summary>
        /// <typeparam name="T">Type to copy.</typeparam>
        /// <param name="nResult">Result of compare - if not equal to 0 during first argument check is quitting.</param>
        /// <param name="first">First object to compare.</param>
        /// <param name="second">Second object to compare.</param>
        /// <param name="func">Compare function.</param>
        /// <param name="unMaskToCheck">Object parameter to check.</param>
        /// <param name="tMask">Mask of object to check againt.</param>
        public static void CompareCheck<T>(ref int nResult, T first, T second, CompareFunc<T> func, uint unMaskToCheck, uint tMask)
        {
            // Unlike the other helpers, this tests whether all bits of tMask are inside
            // unMaskToCheck, so the argument order matters.
            if ((tMask & unMaskToCheck) == tMask)
                func(ref nResult, first, second);
        }

        /// <summary>
        /// Main param check routine - checkking all the parameters.
        /// </summary>
        /// <param name="tMaskToCheck">Mask that must be present to perform operation - check flags set from mask and give error if not all flags are found.</param>
        /// <param name="paramMask">Flags set from ConvertParameter routines.</param>
        /// <param name="descrFunc">Description to what magic number should be convertable in key names</param>
        /// <returns>ErrorCodes.Ok if all flags are present - in other case error code for wrong input parameters.</returns>
        public static ErrorCodes CheckParams(uint tMaskToCheck, uint paramMask, GetDescripton descrFunc)
        {
            // Passes only if every required bit is present; extra bits in paramMask are ignored.
            if ((paramMask & tMaskToCheck) != tMaskToCheck)
            {
                uint v = tMaskToCheck;
                uint w = paramMask;
                if (v > 0)
                {
                    uint nParam = 0;
                    // Walks up from bit 0 while both masks agree, stopping at the first mismatch
                    // or when either runs out of bits. Example: required 0b11, present 0b01 stops
                    // at bit 1, so the description for value 2 is requested.
                    while ((v > 0) && (w > 0) && ((v & 0x01) == (w & 0x01)) && (nParam < 32))
                    {
                        nParam++;
                        v >>= 1;
                        w >>= 1;
                    }

                    // The returned description is discarded; only the call is made. A null
                    // descrFunc throws here.
                    descrFunc(1u << (int)nParam);
                }

                // Reached for any missing required bit, even when no earlier bit differs.
                return ErrorCodes.WrongInputParameter;
            }
            return ErrorCodes.Ok;
        }
    }
}
