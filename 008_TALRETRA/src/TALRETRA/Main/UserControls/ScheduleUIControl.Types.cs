#region Using Namespaces

using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

#endregion

namespace TALRETRA.Main.UserControls
{
    public partial class ScheduleUIControl : UserControl
    {
        /// <summary>
        /// Indicates parent mode
        /// </summary>
        public enum ParentMode
        {
            /// <summary>
            /// The owner of this control is PropertyTab
            /// </summary>
            PropertyTab,

            /// <summary>
            /// The owner of this control is ScheduleManager and this form is displayed to ScheduleManager users
            /// </summary>
            ScheduleManagerDateTime,

            /// <summary>
            /// The owner of this control is ScheduleManager and this form is displayed to ScheduleManager (Run as a Service) users
            /// </summary>
            ScheduleManagerSystem,

            // Other names the pieces use for the task's property panel
            TaskEditor = PropertyTab,
            PackageEditor = PropertyTab,
            ScheduleManager = PropertyTab,
            ScheduleManagerTime = PropertyTab
        }

        /// <summary>
        /// Indicates repeat hours/minutes unit
        /// </summary>
        private enum RepeatHoursMinutes
        {
            /// <summary>
            /// Minutes
            /// </summary>
            Minutes = 0x0,

            /// <summary>
            /// Hours
            /// </summary>
            Hours = 0x1
        }

        /// <summary>
        /// Stores the user inputs on switching between the daily to Weekly/monthly or 
        /// Weekly/monthly to daily
        /// </summary>
        private struct PanelSlot
        {
            internal int Hour;

            internal int Minute2;

            internal int Day2;

            internal int Month;

            internal int Year;

            /// <summary>
            /// initialize all the field dataMember with default values
            /// </summary>
            /// <param name="value">does not wanted to initialize</param>
            public PanelSlot(int value)
            {
                this.Hour = 0;
                this.Minute2 = 0;
                this.Day2 = 0;
                this.Month = 0;
                this.Year = 0;
            }

            /// <summary>
            /// Actually this function is used for initialize the dataMembers
            /// </summary>
            internal void SetValues(int hour, int minute, int day, int month, int year)
            {
                this.Hour = hour;
                this.Minute2 = minute;
                this.Day2 = day;
                this.Month = month;
                this.Year = year;
            }
        }

        public delegate void OnSaveButtonClickedHandler();
        public delegate void OnCancelButtonClickedHandler();

        #region Control and text event
        IEnumerable<KeyValuePair<int, string>> GetAllMonths()
        {
            List<KeyValuePair<int, string>> months = new List<KeyValuePair<int, string>>();
            for (int month = 1; month <= 12; month++)
            {
                months.Add(new KeyValuePair<int, string>(month, DateTimeFormatInfo.CurrentInfo.GetMonthName(month)));
            }
            return months;
        }
        #endregion
    }
}
