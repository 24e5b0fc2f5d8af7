using System;
using System.IO.Packaging;
using System.Xml;
using Automation.Core.Shared;

namespace Automation.Core.CommonFiles.Report71
{
    [Serializable()]
    /// <summary>
    /// A class that represents the properties of a report.
    /// </summary>
    public class ReportProperties
    {
        string intDescription;
        string intCreated;
        string intFileSize;
        string intLastModified;
        string intLastRunTime;
        string intIsNotifyEmail;
        string intEmail;
        string intStatus;
        string intSchedule;

        /// <summary>
        /// Description of the Report71
        /// </summary>
        [System.Xml.Serialization.XmlElement("Description")]
        public string Description
        {
            get
            {
                return intDescription;
            }
            set
            {
                intDescription = value;
            }
        }

        /// <summary>
        /// Creation details of the Report71
        /// </summary>
        [System.Xml.Serialization.XmlElement("Created")]
        public string Created
        {
            get
            {
                return intCreated;
            }
            set
            {
                intCreated = value;
            }
        }

        /// <summary>
        /// Report Size at the time of publish
        /// </summary>
        [System.Xml.Serialization.XmlElement("FileSize")]
        public string FileSize
        {
            get
            {
                return intFileSize;
            }
            set
            {
                intFileSize = value;
            }
        }

        /// <summary>
        /// Last modified details of the Report71
        /// </summary>
        [System.Xml.Serialization.XmlElement("LastModified")]
        public string LastModified
        {
            get
            {
                return intLastModified;
            }
            set
            {
                intLastModified = value;
            }
        }

        /// <summary>
        /// Last executed time of the report
        /// </summary>
        [System.Xml.Serialization.XmlElement("LastRunTime")]
        public string LastRunTime
        {
            get
            {
                return intLastRunTime;
            }
            set
            {
                intLastRunTime = value;
            }
        }

        /// <summary>
        /// Should email notification to be sent to recipient email
        /// </summary>
        [System.Xml.Serialization.XmlElement("IsNotifyEmail")]
        public string IsNotifyEmail
        {
            get
            {
                return intIsNotifyEmail;
            }
            set
            {
                intIsNotifyEmail = value;
            }
        }

        /// <summary>
        /// Recipient email address to be notified for this report
        /// </summary>
        [System.Xml.Serialization.XmlElement("Email")]
        public string Email
        {
            get
            {
                return intEmail;
            }
            set
            {
                intEmail = value;
            }
        }

        /// <summary>
        /// Status of the report
        /// </summary>
        [System.Xml.Serialization.XmlElement("Status")]
        public string Status
        {
            get
            {
                return intStatus;
            }
            set
            {
                intStatus = value;
            }
        }

        /// <summary>
        /// Schedule settings like running time for the report
        /// </summary>
        [System.Xml.Serialization.XmlElement("Schedule")]
        public string Schedule
        {
            get
            {
                return intSchedule;
            }
            set
            {
                intSchedule = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportProperties()
        {
            intDescription = String.Empty;
            intCreated = String.Empty;
            intFileSize = String.Empty;
            intLastModified = String.Empty;
            intLastRunTime = String.Empty;
            intIsNotifyEmail = String.Empty;
            intEmail = String.Empty;
            intStatus = String.Empty;
            intSchedule = String.Empty;
        }
    }
}
