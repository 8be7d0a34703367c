/*
 * Value converters and a model for playback slider bindings. The speed converter turns slider
 * positions 0 to 8 into rate labels from 0.1x to 32x. The two time span converters map 18 slider
 * positions to minute spans and to localized labels for those spans. Model snaps any positive
 * minute count to one of those same 18 spans and raises PropertyChanged, so a bound value can
 * always be looked up in the converters' tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using VideoOS.Platform;
using VideoOS.Platform.UI;
using VideoOS.Platform.Util;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Client;
using System.Globalization;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Color = System.Drawing.Color;
using Control = System.Windows.Controls.Control;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using IDataObject = System.Windows.IDataObject;
using MessageBox = System.Windows.MessageBox;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Slider value/speed convertor
    /// </summary>
    class SpeedSliderValueConvertor : System.Windows.Data.IValueConverter
    {
        // Slider value/speed dictionaries
        internal static Dictionary<double, double> PositionToSpeed = new Dictionary<double, double>()
        { 
            { 0, 0.1 }, { 1, 0.25 }, { 2, 0.5 }, { 3, 1 }, { 4, 2 }, { 5, 4 }, { 6, 8 }, { 7, 16 }, { 8, 32 } 
        };
        /// <summary>
        /// Inverse of PositionToSpeed, so its pairs must be kept mirrored whenever a speed step is
        /// added or changed.
        /// </summary>
        internal static Dictionary<double, double> SpeedToPosition = new Dictionary<double, double>()
        { 
            { 0.1, 0 }, { 0.25, 1 }, { 0.5, 2 }, { 1, 3 }, { 2, 4 }, { 4, 5 }, { 8, 6 }, { 16, 7 }, { 32, 8 } 
        };

        #region IValueConverter Members

        /// <summary>
        /// The value must be a boxed double that is exactly a key, as from a slider snapped to
        /// whole ticks; a fractional position such as 2.5 is not found in the table. For example,
        /// position 3 gives speed 1 and text "1x", and position 0 gives 0.1 formatted with the
        /// current culture.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert from slider value to speed          
            double speedValue = PositionToSpeed[(double)value];

            // Display the speed to three chars.
            if (speedValue == 0.25)
                return "1/4x";
            else if (speedValue == 0.5)
                return "1/2x";
            else
                return speedValue + "x";
        }

        /// <summary>
        /// The binding is one-way, from slider position to label, so converting back is refused.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Time span text convertor
    /// for the seek slider.
    /// </summary>
    class TimeSpanSliderTextConvertor : System.Windows.Data.IValueConverter
    {
        // TimeSpan/Text dictionaries
        internal static Dictionary<int, string> TimeSpanTotalMinutesToText = new Dictionary<int, string>()
        {
            { 1, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_SingleMinute },
            { 2, string.Format(CultureInfo.CurrentUICulture, Platform.Resources.Strings.PlaybackUserControlMini_MultiMinutes, 2) },
            { 5, string.Format(CultureInfo.CurrentUICulture, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_MultiMinutes, 5) },
            { 10, string.Format(CultureInfo.CurrentUICulture, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_MultiMinutes, 10) },
            { 20, string.Format(CultureInfo.CurrentUICulture, Platform.Resources.Strings.PlaybackUserControlMini_MultiMinutes, 20) },
            { 60, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_SingleHour },
            { 120, string.Format(CultureInfo.CurrentUICulture, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_MultiHours, 2) },
            { 240, string.Format(CultureInfo.CurrentUICulture, Platform.Resources.Strings.PlaybackUserControlMini_MultiHours, 4) },
            { 480, string.Format(CultureInfo.CurrentUICulture, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_MultiHours, 8) },
            { 720, string.Format(CultureInfo.CurrentUICulture, Platform.Resources.Strings.PlaybackUserControlMini_MultiHours, 12) },
            { 960, string.Format(CultureInfo.CurrentUICulture, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_MultiHours, 16) },
            { 1200, string.Format(CultureInfo.CurrentUICulture, Platform.Resources.Strings.PlaybackUserControlMini_MultiHours, 20) },
            { 1440, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_SingleDay },
            { 2880, string.Format(CultureInfo.CurrentUICulture, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_MultiDays, 2) },
            { 5760, string.Format(CultureInfo.CurrentUICulture, Platform.Resources.Strings.PlaybackUserControlMini_MultiDays, 4) },
            { 10080, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_SingleWeek },
            { 20160, string.Format(CultureInfo.CurrentUICulture, VideoOS.Platform.Resources.Strings.PlaybackUserControlMini_MultiWeeks, 2) },
            { 40320, string.Format(CultureInfo.CurrentUICulture, Platform.Resources.Strings.PlaybackUserControlMini_MultiWeeks, 4) }            
        };

        #region IValueConverter Members

        /// <summary>
        /// The value must be a boxed int equal to one of the keys, for example 60 gives the
        /// single-hour label; the labels are formatted once, when the type is first used, with the
        /// UI culture current at that moment.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert from a time span to its display text
            return TimeSpanTotalMinutesToText[(int)value];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }

    /// <summary>
    /// Time span value convertor
    /// for the seek slider.
    /// </summary>
    class TimeSpanSliderValueConvertor : System.Windows.Data.IValueConverter
    {
        // Time span/Slider value dictionaries
        internal static Dictionary<int, int> TimeSpanTotalMinutesToPosition = new Dictionary<int, int>()
        {
            { 1, 0 },
            { 2, 1 },
            { 5, 2 },
            { 10, 3 },
            { 20, 4 },
            { 60, 5 },
            { 120, 6 },
            { 240, 7 },
            { 480, 8 },
            { 720, 9 },
            { 960, 10 },
            { 1200, 11 },
            { 1440, 12 },
            { 2880, 13 },
            { 5760, 14 },
            { 10080, 15 },
            { 20160, 16 },
            { 40320, 17 },
        };

        /// <summary>
        /// Index is the slider position, so element i must be the key that
        /// TimeSpanTotalMinutesToPosition maps to i; for example, index 5 holds 60.
        /// </summary>
        internal static int[] PositionToTimeSpanTotalMinutes = new int[] { 1, 2, 5, 10, 20, 60, 120, 240, 480, 720, 960, 1200, 1440, 2880, 5760, 10080, 20160, 40320 };

        #region IValueConverter Members

        /// <summary>
        /// For example, 60 minutes gives position 5; any minute count that is not a key is not
        /// found, which is why Model snaps values before they reach here.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert from a time span to a slider value
            return TimeSpanTotalMinutesToPosition[(int)value];
        }

        /// <summary>
        /// The slider reports a double, and the cast truncates it, so 5.9 becomes index 5 and 60
        /// minutes; positions outside 0 to 17 fall outside the array.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert from a slider value to a time span
            int totalMinutes = PositionToTimeSpanTotalMinutes[(int)(double)value];

            return totalMinutes;
        }

        #endregion
    }

    class Model : INotifyPropertyChanged    
    {
        /// <summary>
        /// The default of 60 is already one of the table spans, at slider position 5.
        /// </summary>
        private int _timeSpanInMinutes = 60;

        public int TimeSpanInMinutes
        {
            get { return _timeSpanInMinutes; }
            set
            {
                // Every assignment is snapped to a table span, and the change is announced even
                // when the snapped value equals the old one.
                _timeSpanInMinutes = (int)GetNearbyTimeSpanInMinutes(value);
                OnPropertyChanged("TimeSpanInMinutes");
            }
        }

        /// <summary>
        /// Gets the nearby time span.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>Time span.</returns>
        private static double GetNearbyTimeSpanInMinutes(int value)
        {
            // The minute count is wrapped in a TimeSpan so that it can be compared in days and
            // hours in the branches below.
            TimeSpan timeSpan = new TimeSpan(0, value, 0);

            if (timeSpan.TotalDays >= 7.0)
            {
                double weeks = timeSpan.TotalDays / 7.0;
                // Spans of a week or more snap to 7, 14 or 28 days, split at 1.5 and 3 weeks; for
                // example, 10 days is about 1.43 weeks and becomes 7 days.
                if (weeks >= 3)
                    timeSpan = new TimeSpan(28, 0, 0, 0);
                else if (weeks >= 1.5)
                    timeSpan = new TimeSpan(14, 0, 0, 0);
                else
                    timeSpan = new TimeSpan(7, 0, 0, 0);
            }
            else if (timeSpan.TotalDays >= 1.0)
            {
                double days = timeSpan.TotalDays;
                // Spans of one to seven days snap to 1, 2 or 4 days, split at 1.5 and 3.5 days;
                // for example, 3 days becomes 2 days, or 2880 minutes.
                if (days >= 3.5)
                    timeSpan = new TimeSpan(4, 0, 0, 0);
                else if (days >= 1.5)
                    timeSpan = new TimeSpan(2, 0, 0, 0);
                else
                    timeSpan = new TimeSpan(1, 0, 0, 0);
            }
            else if (timeSpan.TotalHours >= 1.0)
            {
                double hours = timeSpan.TotalHours;
                // Spans of one hour to under a day snap to 1, 2, 4, 8, 12, 16 or 20 hours; for
                // example, 5 hours falls in the 3 to 6 range and becomes 240 minutes, and 18 to 23
                // hours all become 20 hours.
                if (hours >= 18.0)
                    timeSpan = new TimeSpan(0, 20, 0, 0);
                else if (hours >= 14.0)
                    timeSpan = new TimeSpan(0, 16, 0, 0);
                else if (hours >= 10.0)
                    timeSpan = new TimeSpan(0, 12, 0, 0);
                else if (hours >= 6.0)
                    timeSpan = new TimeSpan(0, 8, 0, 0);
                else if (hours >= 3.0)
                    timeSpan = new TimeSpan(0, 4, 0, 0);
                else if (hours >= 1.5)
                    timeSpan = new TimeSpan(0, 2, 0, 0);
                else
                    timeSpan = new TimeSpan(0, 1, 0, 0);
            }
            else if (timeSpan.TotalMinutes > 0)
            {
                double minutes = timeSpan.TotalMinutes;
                // Under an hour the largest step is 20 minutes, so anything from 15 to 59 minutes
                // becomes 20; for example, 8 minutes becomes 10.
                if (minutes >= 15)
                    timeSpan = new TimeSpan(0, 0, 20, 0);
                else if (minutes >= 7.5)
                    timeSpan = new TimeSpan(0, 0, 10, 0);
                else if (minutes >= 2.5)
                    timeSpan = new TimeSpan(0, 0, 5, 0);
                else if (minutes >= 1.5)
                    timeSpan = new TimeSpan(0, 0, 2, 0);
                else
                    timeSpan = new TimeSpan(0, 0, 1, 0);
            }

            // For any positive input this is a whole number of minutes that appears in the
            // converter tables, so the int cast in the setter loses nothing.
            return timeSpan.TotalMinutes;        
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
