/*
 * Holds a report's parameter values exactly as text, one XML element per property, for
 * XmlSerializer to fill when Report71Class loads a file. Nothing is validated or converted here.
 * Report71Class.LoadReportFile does the interpreting, reading flags as the string "1" and numeric
 * codes through int.TryParse.
 */
using System;
using System.Xml.Serialization;

namespace Automation.Core.CommonFiles.Report71
{
    [Serializable]
    public class ReportParameters
    {
        private string _reportType;
        private string _optionType;
        private string _optionVal;
        private string _run;

        private string _create;
        private string _modify;
        private string _delete;

        private string _dateRange;
        private string _dateOption;
        private string _startDate;
        private string _endDate;

        private string _selectDate;
        private string _selectTime;

        [XmlElement("ReportType")]
        public string ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }
        [XmlElement("OptionType")]
        public string OptionType
        {
            get { return _optionType; }
            set { _optionType = value; }
        }
        [XmlElement("OptionVal")]
        public string OptionVal
        {
            get { return _optionVal; }
            set { _optionVal = value; }
        }
        /// <summary>
        /// Run, Create, Modify and Delete are read as flags, where only "1" means the entries are
        /// included.
        /// </summary>
        [XmlElement("Run")]
        public string Run
        {
            get { return _run; }
            set { _run = value; }
        }
        [XmlElement("Create")]
        public string Create
        {
            get { return _create; }
            set { _create = value; }
        }
        [XmlElement("Modify")]
        public string Modify
        {
            get { return _modify; }
            set { _modify = value; }
        }
        [XmlElement("Delete")]
        public string Delete
        {
            get { return _delete; }
            set { _delete = value; }
        }
        /// <summary>
        /// Passed through as text to the report's DateOption, unlike the DateOption property below,
        /// which is parsed as a number.
        /// </summary>
        [XmlElement("DateRange")]
        public string DateRange
        {
            get { return _dateRange; }
            set { _dateRange = value; }
        }
        /// <summary>
        /// A number one below the DateRange enum value it selects; for example "3" becomes 4, which
        /// is Last30Days.
        /// </summary>
        [XmlElement("DateOption")]
        public string DateOption
        {
            get { return _dateOption; }
            set { _dateOption = value; }
        }
        [XmlElement("StartDate")]
        public string StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        [XmlElement("EndDate")]
        public string EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        [XmlElement("SelectDate")]
        public string SelectDate
        {
            get { return _selectDate; }
            set { _selectDate = value; }
        }
        [XmlElement("SelectTime")]
        public string SelectTime
        {
            get { return _selectTime; }
            set { _selectTime = value; }
        }

        /// <summary>
        /// Every value starts as an empty string, so an element missing from the file leaves that
        /// property empty. LoadReportFile reads an empty flag as not included and an empty numeric
        /// code as 0.
        /// </summary>
        public ReportParameters()
        {
            _reportType = string.Empty;
            _optionType = string.Empty;
            _optionVal = string.Empty;
            _run = string.Empty;
            _create = string.Empty;
            _modify = string.Empty;
            _delete = string.Empty;
            _dateRange = string.Empty;
            _dateOption = string.Empty;
            _startDate = string.Empty;
            _endDate = string.Empty;
            _selectDate = string.Empty;
            _selectTime = string.Empty;
        }
    }
}
