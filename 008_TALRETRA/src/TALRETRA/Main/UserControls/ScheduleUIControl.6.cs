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
            ScheduleManagerSystem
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
            internal int Year;

            internal int Month2;

            internal int Day;

            internal int Hour2;

            /// <summary>
            /// Represent all months
            /// </summary>
            internal int all_months_;

            /// <summary>
            /// initialize all the field dataMember with default values
            /// </summary>
            /// <param name="value">does not wanted to initialize</param>
            public PanelSlot(int value)
            {
                this.Year = 0;
                this.Month2 = 0;
                this.Day = 0;
                this.Hour2 = 0;
                this.all_months_ = 0;
            }

            /// <summary>
            /// Actually this function is used for initialize the dataMembers
            /// </summary>
            internal void SetValues(int year, int month, int day, int hour, int all_months_)
            {
                this.Year = year;
                this.Month2 = month;
                this.Day = day;
                this.Hour2 = hour;
                this.all_months_ = all_months_;
            }
        }

        public delegate void OnSaveButtonClickedHandler();
        public delegate void OnCancelButtonClickedHandler();

        #region Control and text event
        IEnumerable<KeyValuePair<int, string>> GetAllMonths()
        {
            for (int month = 1; month <= 12; month++)
            {
                yield return new KeyValuePair<int, string>(month, DateTimeFormatInfo.CurrentInfo.GetMonthName(month));
            }
        }
        #endregion
    }
}
