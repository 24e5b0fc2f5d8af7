/*
 * Holds a System.Drawing.Point tagged BaseObjectsTypes.Point, filled directly, through the Value
 * setter, or by parsing text with ParsePoint, and written out with Point.ToString. ParsePoint and
 * SaveToXml report failure by returning a message string instead of throwing, with an empty string
 * meaning success. The field is (0,0) until something sets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Linq;
using System.Text.RegularExpressions;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using TaskFileStorage;

namespace PointValues
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class PointObject : IBaseObject
    {
        #region variables

        private Point point;
        #region constructors
        static PointObject()
        {
            LicenseManager.Validate(typeof(PointObject));
        }

        public PointObject()   
        {
        }

        public PointObject(Point e)
        {
            point = e;
        }
        #endregion     

        #endregion

        #region properties

        /// <summary>
        /// Returns the type of the field.
        /// </summary>
        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Point; }
        }

        /// <summary>
        /// Any type of Value can be passed as an object
        /// </summary>
        public Object Value
        {
            get
            {
                return point;
            }
            set
            {
                // This is an unboxing cast: a value that is not a boxed Point raises
                // InvalidCastException, and null raises NullReferenceException, leaving the point
                // unchanged.
                point = ((Point)value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Sets the point from a string
        /// </summary>
        public string ParsePoint(string str)
        {
            // Null or empty input returns a message from the string table and leaves the point as
            // it was.
            if (string.IsNullOrEmpty(str)) return Integrity.StringTable.eP6ceQ9J7g(59766);

            // Only one trailing and then one leading character are removed, each checked against a
            // string from the table.
            if (str.EndsWith(Integrity.StringTable.eP6ceQ9J7g(59826)))
            {
                str = str.Substring(0, str.Length - 1);
            }
            if (str.StartsWith(Integrity.StringTable.eP6ceQ9J7g(59832)))
            {
                str = str.Substring(1);
            }

            try
            {
                string[] strpoint = System.Text.RegularExpressions.Regex.Split(str, Integrity.StringTable.eP6ceQ9J7g(59838));
                // Drops blank pieces, so separators next to each other or at the ends do not count
                // as parts; exactly two must remain, for example "5" and "7" give X=5, Y=7.
                strpoint = strpoint.Where(IsNotBlank).ToArray();
                if (strpoint.Length == 2)
                {
                    // int.Parse throws for non-numbers or values outside Int32, and the catch
                    // below turns that into a returned message; the point is replaced only after
                    // both parts parse.
                    point = new Point(int.Parse(strpoint[0]), int.Parse(strpoint[1]));
                }
                else
                {
                    return "Invalid point format: " + str;
                }

                return "";


            }
            catch (Exception e1)
            {
                Common.Log(Integrity.StringTable.eP6ceQ9J7g(59852) + e1.Message);
                return e1.Message;
            }

        }
        /// <summary>
        /// Writes the text to node
        /// </summary>
        internal string SaveToXml(TaskFileStore xmldoc, XmlNode xmlnode)
        {
            if (xmldoc == null)
            {
                // Unlike the sibling value types, the missing-store message here comes from the
                // string table rather than CoreErrors.
                return Integrity.StringTable.eP6ceQ9J7g(59886);
            }

            try
            {
                xmldoc.SetText(xmlnode, point.ToString());
                return "";
            }
            catch (Exception e)
            {
                Common.Log(Integrity.StringTable.eP6ceQ9J7g(59956) + e.Message);
                return e.Message;
            }

        }

        /// <summary>
        /// Returns the value as a string.
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            return point.ToString();
        }

        #endregion

        #region private methods_Helpers

        public Object GetValue()
        {
            return Value;
        }
        /// <summary>
        /// Serves as the LINQ filter above; a whitespace-only piece counts as blank.
        /// </summary>
        static bool IsNotBlank(String e)
        {
            return e.Trim().Length > 0;
        }
        #endregion
    }
}
