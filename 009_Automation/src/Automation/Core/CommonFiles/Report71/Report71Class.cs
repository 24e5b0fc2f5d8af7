/*
 * Reads a saved report definition whose root element holds encoded inner XML and restores it into
 * this object. It then turns the stored string parameters into a Report entry on an existing
 * ReportFile. LoadFile must run first, or Properties and Parameters must be set directly, because
 * LoadReportFile reads only this instance's Properties and Parameters. LoadFile decodes the root's
 * inner XML through DecryptText, passes the result through a memory stream into XmlSerializer, and
 * copies the resulting fields onto this instance. Both public loaders return an empty string on
 * success and an error message on failure instead of throwing.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Security.Cryptography;
using Automation.Core.CommonFiles.Report;

using System.ComponentModel;

namespace Automation.Core.CommonFiles.Report71
{
    /// <summary>
    /// XmlRoot makes the serializer read and write a root element named Report; ProductVersion sits
    /// on that root as an attribute, while the other product strings are child elements.
    /// </summary>
    [Serializable()]
    [XmlRoot("Report")]
    public class Report71Class
    {
        private string _version;

        private string _product;
        private string _productType;
        private string _productVersion;
        private string _productBuild;

        private ReportProperties _properties;
        private ReportParameters _parameters;

        /// <summary>
        /// Path of the file last given to LoadFile when that file existed; empty for a new report.
        /// </summary>
        private string _saveToPath;

        /// <summary>
        /// New from the constructor, and switched to Edit by LoadFile as soon as the file is found.
        /// </summary>
        private Modes _mode;

        [XmlAttribute("ProductVersion")]
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        [XmlElement("Version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [XmlElement("Product")]
        public string Product
        {
            get { return _product; }
            set { _product = value; }
        }

        [XmlElement("ProductType")]
        public string ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        [XmlElement("ProductBuild")]
        public string ProductBuild
        {
            get { return _productBuild; }
            set { _productBuild = value; }
        }

        /// <summary>
        /// Has no XmlElement attribute, so it serializes as an element named after the property.
        /// </summary>
        public ReportProperties Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        public ReportParameters Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        /// <summary>
        /// Read-only and left out of the XML, so it reflects how this instance was filled rather
        /// than anything stored in the file.
        /// </summary>
        [XmlIgnore]
        public Modes Mode
        {
            get { return _mode; }
        }

        /// <summary>
        /// Every string here starts empty, so when a deserialized copy lacks an element, that field
        /// stays string.Empty rather than null.
        /// </summary>
        public Report71Class()
        {
            _version = string.Empty;

            _product = string.Empty;
            _productType = string.Empty;
            _productVersion = string.Empty;
            _productBuild = string.Empty;

            _properties = new ReportProperties();
            _parameters = new ReportParameters();

            _saveToPath = "";

            _mode = Modes.New;
        }

        public string LoadFile(string ReportFilePath)
        {
            if (System.IO.File.Exists(ReportFilePath) == true)
            {

                // Both are set before the try, so a file that exists but fails to parse still
                // leaves Mode as Edit and the path recorded.
                _saveToPath = ReportFilePath;
                _mode = Modes.Edit;

                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(ReportFilePath);
                    // Only the root's inner XML is decoded; the root element itself and its
                    // ProductVersion attribute are read as plain XML.
                    doc.DocumentElement.InnerXml = DecryptText(doc.DocumentElement.InnerXml);

                    XmlSerializer serializer = new XmlSerializer(typeof(Report71Class));
                    System.IO.MemoryStream mem = new System.IO.MemoryStream();

                    doc.Save(mem);

                    // Rewinds the stream just written so the serializer reads the decoded document
                    // from its start rather than from the end.
                    mem.Seek(0, System.IO.SeekOrigin.Begin);

                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.XmlResolver = null;
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;

                    Report71Class data;
                    // The serializer builds a fresh Report71Class through its constructor, and its
                    // fields are copied onto this instance field by field; Mode and the save path
                    // keep the values set above.
                    data = (Report71Class)serializer.Deserialize(XmlReader.Create(mem, readerSettings));

                    _parameters = data._parameters;

                    _product = data._product;
                    _productBuild = data._productBuild;
                    _productType = data._productType;
                    _productVersion = data._productVersion;
                    _properties = data._properties;
                    _version = data._version;

                    mem.Close();

                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }
            else
            {
                // A missing file returns this message without changing Mode or the path; a
                // successful load falls through to the empty string below.
                return "File could not be found";
            }

            return string.Empty;
        }

        /// <summary>
        /// Passes the whole text and a fixed key string to SecurityMethods.DecryptString; the catch
        /// only rethrows, so any failure reaches LoadFile's handler and becomes its returned
        /// message.
        /// </summary>
        public static string DecryptText(string cipherText)
        {
            try
            {
                Security.SecurityMethods securityMethods = new Security.SecurityMethods();
                return securityMethods.DecryptString(cipherText, "KX0sq9CqcOeprtXb");
            }
            catch 
            {
                throw;
            }
            
        }


        /// <summary>
        /// Copies this report's properties onto the given file, builds one Report from Parameters,
        /// and appends it to the file's Logs. If an exception occurs part-way, properties already
        /// copied stay on the file and the exception message is returned.
        /// </summary>
        public string LoadReportFile(Automation.Core.CommonFiles.Report.ReportFile currentReportFile, string reportFilePath)
        {
            try
            {
                int optionInt = 0;
                currentReportFile.Properties.Created = this.Properties.Created;
                currentReportFile.Properties.Description = this.Properties.Description;
                currentReportFile.Properties.Email = this.Properties.Email;
                currentReportFile.Properties.FileSize = this.Properties.FileSize;
                currentReportFile.Properties.IsNotifyEmail = this.Properties.IsNotifyEmail;
                currentReportFile.Properties.LastModified = this.Properties.LastModified;
                currentReportFile.Properties.LastRunTime = this.Properties.LastRunTime;
                currentReportFile.Properties.Schedule = this.Properties.Schedule;
                currentReportFile.Properties.Status = this.Properties.Status;

                Automation.Core.CommonFiles.Report.Report currentReport = new Automation.Core.CommonFiles.Report.Report(currentReportFile);

                // Only the exact string "1" counts as included; "0", an empty string or "true" all
                // give false.
                currentReport.CreateEntriesIncluded = (this.Parameters.Create == "1" ? true : false);
                currentReport.DeleteEntriesIncluded = (this.Parameters.Delete == "1" ? true : false);
                currentReport.ModifyEntriesIncluded = (this.Parameters.Modify == "1" ? true : false);
                currentReport.RunEntriesIncluded = (this.Parameters.Run == "1" ? true : false);

                optionInt = 0;
                // int.TryParse sets optionInt to 0 on failure, so empty or non-numeric text
                // becomes 0, while a parsed value is shifted down by one; for example "1" gives 0.
                if (int.TryParse(this.Parameters.ReportType, out optionInt))
                    optionInt = optionInt - 1;

                // After the shift, positions 1 and 2 are swapped: "3" becomes 2 and then 1, and
                // "2" becomes 1 and then 2. Other values pass unchanged.
                if (optionInt == 1)
                    optionInt = 2;
                else if (optionInt == 2)
                    optionInt = 1;

                currentReport.ReportType = (Automation.Core.CommonFiles.Report.Report.ReportTypes)optionInt;

                optionInt = 0;
                // Same shift as ReportType but without the swap: "2" becomes 1, and unparseable
                // text becomes 0.
                if (int.TryParse(this.Parameters.OptionType, out optionInt))
                    optionInt = optionInt - 1;
                currentReport.OptionType = (Automation.Core.CommonFiles.Report.Report.OptionTypes)optionInt;

                currentReport.OptionVal = Parameters.OptionVal;

                // DateOption receives the raw DateRange text, while the numeric DateOption
                // parameter drives DateOptionText below.
                currentReport.DateOption = Parameters.DateRange;

                optionInt = 0;
                // The stored number is one less than the enum value, because Yesterday starts at
                // 1: "0" gives Yesterday and "8" gives Last12Months. Unparseable text leaves 0,
                // which matches no named member, so its ToString is "0".
                if (int.TryParse(this.Parameters.DateOption, out optionInt))
                    optionInt++;
                DateRange selectedDateRange = (DateRange)optionInt;
                // Only the two timeline report types keep Last12Months; every other type shows
                // AllTime instead.
                switch (currentReport.ReportType)
                {
                    case Automation.Core.CommonFiles.Report.Report.ReportTypes.TestTimeLine:
                    case Automation.Core.CommonFiles.Report.Report.ReportTypes.WorkflowTimeLine:
                        break;
                    default:
                        if (selectedDateRange == DateRange.Last12Months)
                            selectedDateRange = DateRange.AllTime;
                        break;
                }

                // Stores the enum member name, for example "Last7Days", not its number.
                currentReport.DateOptionText = selectedDateRange.ToString();

                currentReport.StartRangeDate = Parameters.StartDate;
                currentReport.EndRangeDate = Parameters.EndDate;
                currentReport.SelectTime = Parameters.SelectTime;

                // Each call appends one more entry, so calling twice with the same file adds two
                // entries.
                currentReportFile.Logs.Add(currentReport);

                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        #region "Enumerators"
        public enum Modes
        {
            New,
            Edit
        }
        public enum Elements
        {
            ReportType,
            OptionType,
            OptionVal,
            Run,
            Create,
            Modify,
            Delete,
            DateRange,
            DateOption,
            StartDate,
            EndDate,
            SelectDate,
            SelectTime,
            Report,
            Version,
            Product,
            ProdctType,
            ProductVersion,
            ProductBuild,
            Description,
            Created,
            FileSize,
            LastModified,
            LastRunTime,
            IsNotifyEmail,
            Email,
            Status,
            Schedule
        }
        public enum DataNodeType
        {
            Properties,
            Parameters
        }
        /// <summary>
        /// Values run from Yesterday = 1 to AllTime = 10, with None at -1 and no member at 0.
        /// </summary>
        public enum DateRange
        {
            None = -1,
            Yesterday = 1,
            Today,
            Last7Days,
            Last30Days,
            ThisWeek,
            LastWeek,
            ThisMonth,
            LastMonth,
            Last12Months,
            AllTime
        }
        #endregion
    }

}
