/*
 * Fetches an XML update descriptor from a configured web link and reads product-specific entries
 * from it. ReadHelpFile must run first, because it fills the shared document. Until it succeeds,
 * the getters find no nodes and return their defaults. Each getter looks under
 * /Product/Version/<product type>/ and turns any error into its default. DownloadHelpFile passes
 * the path from GetHelpFilePath to the download window and reports whether that window closed with
 * OK.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Automation.Common;
using Automation.Util.Configuration;

namespace TALRETRA.Main
{
    public class ReadHelpFileXML
    {
        #region Members
            private string gs_URL;
            private XmlDocument mXmlDoc;
        #endregion

        #region Constructor
            public ReadHelpFileXML()
            {
                // The address comes from the Designer component's ReadHelpFileXML link and is
                // fixed for the life of the object.
                this.gs_URL = WebLinksConfiguration.GetLinkURL(WebLinksConfiguration.ComponentName.Designer,WebLinksConfiguration.LinkName.ReadHelpFileXML);
                this.mXmlDoc = new XmlDocument();
            }
        #endregion


        /// <summary>
        /// Loads with DTD processing ignored; a network, address or parse failure returns false
        /// instead of throwing, and the getters then fall back to defaults.
        /// </summary>
        public bool ReadHelpFile()
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(this.gs_URL, settings))
                {
                    this.mXmlDoc.Load(reader);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region Methods

            public bool IsUpdateAvailable()
            {
                try
                {
                    if (this.mXmlDoc == null)
                    {
                        return false;
                    }
                    XmlNode singleNode = this.mXmlDoc.SelectSingleNode("/Product/Version/" + Routines.GetProductType().ToString() + "/IsUpdated");
                    if (singleNode != null)
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any letter case; any
                        // other text throws and ends as false through the catch.
                        return Convert.ToBoolean(singleNode.InnerText);
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }

            public string GetLastUpdatedVersion()
            {
                // Returned whenever the UpdateNo node is missing or the read fails.
                string str = "9999";
                try
                {
                    if (this.mXmlDoc == null)
                    {
                        return str;
                    }
                    XmlNode singleNode = this.mXmlDoc.SelectSingleNode("/Product/Version/" + Routines.GetProductType().ToString() + "/UpdateNo");
                    if (singleNode != null)
                    {
                        return singleNode.InnerText;
                    }
                    return str;
                }
                catch
                {
                    return str;
                }
            }

            public string GetHelpFilePath()
            {
                try
                {
                    if (this.mXmlDoc == null)
                    {
                        return string.Empty;
                    }
                    // An empty string is returned when the UpdateFilePath node is absent or the
                    // lookup throws.
                    XmlNode singleNode = this.mXmlDoc.SelectSingleNode("/Product/Version/" + Routines.GetProductType().ToString() + "/UpdateFilePath");
                    if (singleNode != null)
                    {
                        return singleNode.InnerText;
                    }
                    return string.Empty;
                }
                catch
                {
                    return string.Empty;
                }
            }

            public bool DownloadHelpFile(string version)
            {
                // The form is disposed when the using block ends; the result is true only when the
                // dialog closed with OK, meaning the download finished without error or
                // cancellation.
                using (FrmDownloadHelpFile agentFile = new FrmDownloadHelpFile(GetHelpFilePath(), version))
                {
                    if (agentFile.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
            }

        #endregion
    }
}
