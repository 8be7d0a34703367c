using System;
using VideoOS.Platform.Mobile.Utilities.Rects;

namespace VideoOS.Platform.Mobile.Utilities
{
    /// <summary>
    /// Math common routines.
    /// </summary>
    public class Math
    {
        /// <summary>
        /// Compares doubles (with precision).
        /// </summary>
        /// <param name="first">First value to compare.</param>
        /// <param name="second">Second value to compare.</param>
        /// <param name="precision">Precision of compare - default 0.001</param>
        /// <returns>-1 if first is smaller than second, 1 if first is bigger than second, 0 if they are almost the same (given precission)</returns>
        public static int Compare(double first, double second, double precision = 0.001)
        {
            // Strictly less than precision counts as equal: with 0.001, 1.0 and 1.0009 compare as
            // 0, while 1.0 and 1.001 may not. Any NaN input falls through to -1.
            if ((double)System.Math.Abs(first - second) < precision)
                return 0;
            
            // Reached only when the difference is at least precision, so a plain greater-than
            // check gives the sign.
            if (first > second)
                return 1;

            return -1;
        }

        /// <summary>
        /// Compares two doubles with default precision, if they are equal or not.
        /// </summary>
        /// <param name="doubleA">First value.</param>
        /// <param name="doubleB">Second value.</param>
        /// <returns>True - if they are the same (with required precision) - otherwize false</returns>
        public static bool AreEqual(double doubleA, double doubleB)
        {
            // Tolerant equality is not transitive: 0.0 equals 0.0009 and 0.0009 equals 0.0018, yet
            // 0.0 and 0.0018 differ.
            return 0 == Compare(doubleA, doubleB);
        }

        /// <summary>
        /// Compares two doubles with default precision, if first is less or equal to second.
        /// </summary>
        /// <param name="doubleA">First value.</param>
        /// <param name="doubleB">Second value.</param>
        /// <returns>True - if they are the same or first is smaller than second (with required precision) - otherwize false</returns>
        public static bool IsLessOrEqual(double doubleA, double doubleB)
        {
            int result = Compare(doubleA, doubleB);
            // Values within precision count as equal, so 1.0005 is "less or equal" to 1.0.
            return result <= 0;
        }

        /// <summary>
        /// Compares two doubles with default precision, if first is greater or equal to second.
        /// </summary>
        /// <param name="doubleA">First value.</param>
        /// <param name="doubleB">Second value.</param>
        /// <returns>True - if they are the same or first is bigger than second (with required precision) - otherwize false</returns>
        public static bool IsGreaterOrEqual(double doubleA, double doubleB)
        {
            int result = Compare(doubleA, doubleB);
            return result >= 0;
        }

        /// <summary>
        /// Compares two doubles with default precision, if first is greater to second.
        /// </summary>
        /// <param name="doubleA">First value.</param>
        /// <param name="doubleB">Second value.</param>
        /// <returns>True - if first is bigger than second (with required precision) - otherwize false</returns>
        public static bool IsGreater(double doubleA, double doubleB)
        {
            return Compare(doubleA, doubleB) > 0;
        }

        /// <summary>
        /// Compares two doubles with default precision, if first is smaller to second.
        /// </summary>
        /// <param name="doubleA">First value.</param>
        /// <param name="doubleB">Second value.</param>
        /// <returns>True - if first is smaller than second (with required precision) - otherwize false</returns>
        public static bool IsLess(double doubleA, double doubleB)
        {
            return Compare(doubleA, doubleB) < 0;
        }

        #region Common IComparable interfce methods support
        /// <summary>
        /// Template compare method for int.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="nFirst">First value.</param>
        /// <param name="nSecond">Second value.</param>
        public static void CompareE(ref int nResult, int nFirst, int nSecond)
        {
            nResult = nFirst.CompareTo(nSecond);
        }

        /// <summary>
        /// Template compare method for bool.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        public static void CompareE(ref int nResult, bool first, bool second)
        {
            nResult = first.CompareTo(second);
        }

        /// <summary>
        /// Template compare method for double.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <param name="accuracy">Double accuracy.</param>
        public static void CompareE(ref int nResult, double first, double second, double accuracy)
        {
            nResult = Compare(first, second, accuracy);
        }

        /// <summary>
        /// Template compare method for GUID type.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        public static void CompareE(ref int nResult, Guid first, Guid second)
        {
            nResult = first.CompareTo(second);
        }

        /// <summary>
        /// Template compare method for DateTime value.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        public static void CompareE(ref int nResult, DateTime first, DateTime second)
        {
            nResult = first.CompareTo(second);
        }

        /// <summary>
        /// Template compare method for TimeSpan values.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        public static void CompareE(ref int nResult, TimeSpan first, TimeSpan second)
        {
            nResult = first.CompareTo(second);
        }

        /// <summary>
        /// Template compare method for IntRect values.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        public static void CompareE(ref int nResult, IntRect first, IntRect second)
        {
            // Preset to non-zero so an early return leaves an unequal result.
            nResult = 1; // not equal

            // Order is width, height, X, Y; the first difference decides the sign, so sorting
            // groups by size before position.
            CompareE(ref nResult, first.Width, second.Width);
            if (nResult != 0) return;
            CompareE(ref nResult, first.Height, second.Height);
            if (nResult != 0) return;
            CompareE(ref nResult, first.X, second.X);
            if (nResult != 0) return;
            CompareE(ref nResult, first.Y, second.Y);
        }

        /// <summary>
        /// Template compare method for FloatRect values.
        /// </summary>
        /// <param name="nResult">Compare result.</param>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <param name="accuracy">Double accuracy.</param>
        public static void CompareE(ref int nResult, FloatRect first, FloatRect second, double accuracy)
        {
            // Same early-exit scheme, but by edges in the order left, top, right, bottom.
            nResult = 1; // not equal

            // Every edge is compared with the same tolerance; edges closer than it count as equal.
            CompareE(ref nResult, first.Left, second.Left, accuracy);
            if (nResult != 0) return;
            CompareE(ref nResult, first.Top, second.Top, accuracy);
            if (nResult != 0) return;
            CompareE(ref nResult, first.Right, second.Right, accuracy);
            if (nResult != 0) return;
            CompareE(ref nResult, first.Bottom, second.Bottom, accuracy);
        }
        #endregion

    }
}
