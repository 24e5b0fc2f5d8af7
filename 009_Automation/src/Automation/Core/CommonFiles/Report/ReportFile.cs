/*
 * Represents a report file in three sections: meta info, properties and the Logs list of Report
 * entries. The public constructor opens the file through AbstractFile and binds each section to
 * the document element's "MetaInfo", "Properties" and "Logs" children. LoadXmlFile is a second
 * load path through Report71Class that rebuilds an empty "Report" document with fresh sections,
 * lets Report71Class fill them, and closes the file on any error. Save writes back to FilePath
 * when the file was opened for editing.
 */
using Automation.Core.CommonFiles.Report71;
using Automation.Core.Shared;
using System;
using System.ComponentModel;

namespace Automation.Core.CommonFiles.Report
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public sealed class ReportFile : AbstractFile
    {
        #region IMembers
        private ReportMetaInfo metaInfo;
        private ReportProperties properties;
        private Reports report;

        public ReportMetaInfo MetaInfo
        {
            get
            {
                return this.metaInfo;
            }
            set
            {
                this.metaInfo = value;
            }
        }

        public ReportProperties Properties
        {
            get
            {
                return this.properties;
            }
            set
            {
                this.properties = value;
            }
        }

        public Reports Logs
        {
            get
            {
                return this.report;
            }
            set
            {
                this.report = value;
            }
        }
        #endregion

        /// <summary>
        /// Opens the report file at the path (or a new one to be saved there).
        /// </summary>
        public ReportFile(string filePath)
            : base(filePath, true)
        {
            this.FilePath = filePath;
            // The XmlElement indexer returns the first child element with that name, or null if
            // there is none. The sections then receive null, and ReportProperties creates its
            // default elements in that case.
            this.metaInfo = new ReportMetaInfo(this, this.Document.DocumentElement["MetaInfo"]);
            this.properties = new ReportProperties(this, this.Document.DocumentElement["Properties"]);
            this.report = new Reports(this, this.Document.DocumentElement["Logs"]);
        }

        static ReportFile()
        {
            LicenseManager.Validate(typeof(ReportFile));
        }

        #region IMethods
        private string LoadXmlFile(string filePath)
        {
            string sError = string.Empty;

            try
            {
                Report71Class report71Class = new Report71Class();
                // LoadFile signals success with an empty message; only then is the current
                // document replaced.
                sError = report71Class.LoadFile(filePath);

                if (string.IsNullOrEmpty(sError))
                {
                    // The sections are recreated after New, so none stays bound to a node of the
                    // replaced document.
                    New("Report");
                    this.metaInfo = new ReportMetaInfo(this, null);
                    this.properties = new ReportProperties(this, null);
                    this.report = new Reports(this);

                    sError = report71Class.LoadReportFile(this, filePath);

                    // Even when LoadReportFile returns no message, this flag can still mark the
                    // load as failed, and a generic message replaces the empty one.
                    if (this.IsErrorWhileLoadingPackage)
                    {
                        sError = @"Error while loading the data from file.";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are turned into the returned message instead of propagating to the
                // caller.
                sError = ex.Message;
            }

            // On any error, FilePath is cleared and the file is closed, so the edit branch of Save
            // cannot target that path afterwards.
            if (!string.IsNullOrEmpty(sError))
            {
                this.FilePath = string.Empty;
                this.Close();
            }

            return sError;
        }

        public override void Save()
        {
            // Both conditions must hold; an empty FilePath, such as after a failed LoadXmlFile,
            // falls through to base.Save.
            if (this.Mode == FileOpenedModes.Edit && !string.IsNullOrEmpty(this.FilePath))
            {
                this.Save(this.FilePath);
            }
            else
            {
                base.Save();
            }
        }
        #endregion
    }
}
