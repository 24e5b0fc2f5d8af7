/*
 * Loads a package of screenshots into a visual log, one entry per package part. Load resets the
 * file and creates empty meta info, properties and entry list. It then decodes each part as an
 * image and labels it with a line number taken from the part's name. Errors are not thrown: the
 * exception message is returned, and an empty string means every part loaded.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Drawing;

namespace Automation.Core.CommonFiles.VisualLog
{
    public sealed class VisualLogFile : AbstractFile
    {
        /// <summary>
        /// The meta info.
        /// </summary>
        private VisualLogMetaInfo e_MetaInfo;

        /// <summary>
        /// Gets or sets the meta info.
        /// </summary>
        /// <value>
        /// The meta info.
        /// </value>
        public VisualLogMetaInfo MetaInfo
        {
            get { return e_MetaInfo; }
            set { e_MetaInfo = value; }
        }

        /// <summary>
        /// The properties.
        /// </summary>
        private VisualLogProperties e_Properties;

        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public VisualLogProperties Properties
        {
            get { return e_Properties; }
            set { e_Properties = value; }
        }

        /// <summary>
        /// The logs.
        /// </summary>
        private VisualLogs e_Logs;

        /// <summary>
        /// Gets or sets the logs.
        /// </summary>
        /// <value>
        /// The logs.
        /// </value>
        public VisualLogs Logs
        {
            get { return e_Logs; }
            set { e_Logs = value; }
        }

        /// <summary>
        /// Loads the specified file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        /// <summary>
        /// Loads the visual log of screenshots in the package at the path.
        /// </summary>
        public VisualLogFile(string fileName)
            : base("VisualLogFile")
        {
            string message = Load(fileName);
            if (!string.IsNullOrEmpty(message))
            {
                throw new IOException(message);
            }
        }

        private string Load(string fileName)
        {
            Package p = null;
            string message = string.Empty;

            try
            {
                // Resetting first and replacing all three fields means a reload starts from a
                // fresh list rather than appending to the previous one.
                Close();
                New("VisualLogFile");
                e_MetaInfo = new VisualLogMetaInfo(this, null);
                e_Properties = new VisualLogProperties(this, null);
                e_Logs = new VisualLogs(this);

                p = Package.Open(fileName, FileMode.Open, FileAccess.Read);
                PackagePartCollection parts = p.GetParts();

                foreach (PackagePart part in parts)
                {
                    // Every part must decode as an image. One that does not throws, which ends the
                    // loop and leaves the entries already added in e_Logs.
                    Image imageObject = Image.FromStream(part.GetStream());

                    string lineNo = "Unknown";
                    string tmp = string.Empty;
                    string extension = ".png";
                    if (part.Uri != null)
                    {
                        // For a part named shot_007.png, the name splits on '_' into shot and
                        // 007.png, and the text before the first dot, 007, becomes lineNo. Only
                        // the second segment is used, so a_12_b.png gives 12, while a name without
                        // '_' keeps Unknown.
                        tmp = Path.GetFileName(part.Uri.ToString());
                        extension = Path.GetExtension(tmp);
                        string[] temp = tmp.Split('_');
                        if (temp.Length > 1)
                        {
                            lineNo = temp[1].Split('.')[0];
                        }
                    }

                    int seqNo = 0;
                    
                    // Numeric text is normalised, so 007 becomes 7 and the label reads Line#7.png.
                    // Unknown or other non-numeric text is kept as it is.
                    if(int.TryParse(lineNo, out seqNo))
                    {
                        lineNo = seqNo.ToString();
                    }
                    
                    tmp = "Line#" + lineNo + extension;

                    VisualLog log;
                    VisualLog v = new VisualLog(this, null);

                    v.VisualImage = imageObject;
                    v.LineNumber = tmp;
                    log = v;

                    e_Logs.Add(log);
                    // The Image is disposed right after the assignment, so the entry's setter must
                    // already have taken what it needs from it.
                    imageObject.Dispose();
                }
            }
            catch (Exception e)
            {
                message = e.Message;
            }

            // The package is closed whether or not the loop threw, since the catch swallows the
            // exception.
            if(p != null)
                p.Close();

            return message;
        }
    }
}
