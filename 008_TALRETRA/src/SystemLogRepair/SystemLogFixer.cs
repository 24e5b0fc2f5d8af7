/*
 * Updates the Enterprise system log XML once: ApplyLogFix checks the product type and a
 * configuration marker, Backup copies the log beside itself, and UpdateSystemLog rewrites the file
 * in place. Backup has to run before UpdateSystemLog, because the update saves over the original
 * file. The marker is written after the update whatever the update returned, so later calls return
 * true without touching the file again.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

using Automation.Common;
using Automation.Common.Configuration;

namespace SystemLogRepair
{
    class SystemLogFixer
    {
        /// <summary>
        /// Returns true at once for non-Enterprise products or once the marker holds the expected
        /// value; otherwise returns the result of UpdateSystemLog.
        /// </summary>
        public bool ApplyLogFix()
        {
            if (Routines.GetProductType() != Routines.ProductTypes.Enterprise)
                return true;

            if (ProductConfiguration.GetValue(ProductComponents.Enterprise, CommonConstants.ApplicationConfigurationKey, CommonConstants.SystemLogUpdationKey, string.Empty) == CommonConstants.SystemLogUpdationValue)
                return true;

            Automation.Common.SystemLog.LogXml logXml = new Automation.Common.SystemLog.LogXml();

            string systemLogPath = logXml.SystemLogPath;

            Backup(systemLogPath);

            bool updateStatus = UpdateSystemLog(systemLogPath);

            ProductConfiguration.SetValue(ProductComponents.Enterprise, CommonConstants.ApplicationConfigurationKey, CommonConstants.SystemLogUpdationKey, CommonConstants.SystemLogUpdationValue);

            return updateStatus;

        }

        /// <summary>
        /// A missing file counts as success. Any exception is logged and returns false before Save
        /// runs, so the file on disk keeps its earlier content. Examples are a Log element without
        /// a Date attribute, or a Date that is not three slash-separated numbers.
        /// </summary>
        bool UpdateSystemLog(string systemLogPath)
        {
            try
            {
                if (!System.IO.File.Exists(systemLogPath))
                    return true;

                XmlDocument xmlDocument = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities that the file
                // refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(systemLogPath);

                XmlNode filenode = xmlDocument.SelectSingleNode("SystemLog");
                XmlAttribute xmlAttribute = xmlDocument.CreateAttribute("DBVersion");
                xmlAttribute.Value = "4.0.3.3";
                filenode.Attributes.Append(xmlAttribute);

                XmlAttribute xmlAttribute1 = xmlDocument.CreateAttribute("xmlns:Note", "http://www.w3.org/2000/xmlns/");
                xmlAttribute1.Prefix = "xmlns";
                xmlAttribute1.Value = CommonConstants.SystemLogNoteAttributeValue;
                filenode.Attributes.Append(xmlAttribute1);

                // DoEvents lets the window message loop keep running during the load, loop and
                // save, since all of them happen on the calling thread.
                Application.DoEvents();


                //Changing Log Date Attribute from Date format to String format.
                Application.DoEvents();
                XmlNodeList XmlNodelist = xmlDocument.SelectNodes("/SystemLog/Log");
                Application.DoEvents();
                Application.DoEvents();

                for (int iIndex = 0; iIndex <= XmlNodelist.Count - 1; iIndex++)
                {
                    // Log elements that already carry DateString are skipped, so a second pass
                    // adds no duplicate attributes.
                    if (XmlNodelist[iIndex].Attributes["DateString"] == null)
                    {
                        string logDate = XmlNodelist[iIndex].Attributes["Date"].Value;
                        string[] date = logDate.Split('/');
                        // Date is read as month/day/year: parts [2], [0] and [1] become year,
                        // month and day. The invariant MM/dd/yyyy format pads single digits, so a
                        // month of 3 and a day of 7 come out as 03/07.
                        DateTime loggedDate = new DateTime(Convert.ToInt16(date[2]), Convert.ToInt16(date[0]), Convert.ToInt16(date[1]));
                        string stringDate = loggedDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        XmlAttribute attribute = xmlDocument.CreateAttribute("DateString");
                        attribute.Value = stringDate;
                        XmlNodelist[iIndex].Attributes.Append(attribute);
                    }
                    Application.DoEvents();
                    Application.DoEvents();
                }
                Application.DoEvents();
                Application.DoEvents();

                xmlDocument.Save(systemLogPath);

                Application.DoEvents();
                Application.DoEvents();
                xmlDocument = null;

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Exception, "", string.Empty, ex);
                return false;
            }
        }

        void Backup(string systemLogPath)
        {
            try
            {

                if (!System.IO.File.Exists(systemLogPath))
                    return;

                // The copy sits in the log's folder with a name stamped to the second. File.Copy
                // does not overwrite, so a second backup within the same second throws and is only
                // logged, and ApplyLogFix still goes on to the update.
                string destinationFilePath = string.Format(@"SystemLog_V_4.0.0.0_BackupOn{0}.xml", System.DateTime.Now.ToString("MMddyyyy_HHmmss"));
                destinationFilePath = Path.Combine(Path.GetDirectoryName(systemLogPath), destinationFilePath);
                System.IO.File.Copy(systemLogPath, destinationFilePath);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.Client, Log.LogTypes.Exception, "", string.Empty, ex);
            }
        }

    }
}
