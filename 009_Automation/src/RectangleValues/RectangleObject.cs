/*
 * Holds a System.Drawing.Rectangle tagged BaseObjectsTypes.Rectangle. It is set by a constructor,
 * by the Value setter, or by the static ParseRectangle, and it is written to a TaskFileStore node
 * or a string through Rectangle.ToString. Unlike PointObject's parser, ParseRectangle builds a new
 * object and reports bad input by throwing rather than by returning a message. Cast and parse
 * failures are logged before being passed on. The field is the empty rectangle until set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Linq;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using TaskFileStorage;

namespace RectangleValues
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    internal class RectangleObject : IBaseObject
    {
        #region variables

        private Rectangle rectangle;
        #region Constructors
        static RectangleObject()
        {
            LicenseManager.Validate(typeof(RectangleObject));
        }

        public RectangleObject()   
        {
        }

        public RectangleObject(Rectangle e)
        {
            rectangle = e;
        }
        #endregion     

        #endregion

        #region properties

        /// <summary>
        /// Returns the type of the field.
        /// </summary>
        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Rectangle; }
        }

        /// <summary>
        /// Any type of Value can be passed as an object
        /// </summary>
        public Object Value
        {
            get
            {
                return rectangle;
            }
            set
            {
                try
                {
                    // This is an unboxing cast: anything that is not a boxed Rectangle, including
                    // null, throws here; the error is logged and rethrown, and the stored
                    // rectangle stays as it was.
                    rectangle = ((Rectangle)value);
                }
                catch (Exception e)
                {
                    Common.Log(Integrity.StringTable.eP6ceQ9J7g(59992) + e.Message);
                    throw e;
                }
            }
        }

        #region static methods

        public static RectangleObject ParseRectangle(string str)
        {
            // Null or empty text yields null rather than an object or an exception, so callers
            // must check the result.
            if (!string.IsNullOrEmpty(str))
            {
                RectangleObject returnNode = new RectangleObject();
                // One trailing and then one leading character, each compared with a string from
                // the table, are stripped before splitting.
                if (str.EndsWith(Integrity.StringTable.eP6ceQ9J7g(60034)))
                {
                    str = str.Substring(0, str.Length - 1);
                }
                if (str.StartsWith(Integrity.StringTable.eP6ceQ9J7g(60040)))
                {
                    str = str.Substring(1);
                }

                try
                {
                    string[] strPoints = System.Text.RegularExpressions.Regex.Split(str, Integrity.StringTable.eP6ceQ9J7g(60046));
                    // Blank pieces are dropped, then exactly four must remain, read in Rectangle
                    // constructor order: "10","20","30","40" gives X=10, Y=20, Width=30,
                    // Height=40.
                    strPoints = strPoints.Where(IsNotBlank).ToArray();
                    if (strPoints.Length == 4)
                    {
                        returnNode.rectangle = new Rectangle(int.Parse(strPoints[0]), int.Parse(strPoints[1]), int.Parse(strPoints[2]), int.Parse(strPoints[3]));
                        return returnNode;
                    }
                    else
                    {
                        Common.Log(Integrity.StringTable.eP6ceQ9J7g(60060) + CoreExceptions.InvalidDataSupplied.ToString());
                        // This exception is also caught by the handler below, so it is logged
                        // there too before reaching the caller.
                        throw new Exception(CoreExceptions.InvalidDataSupplied.ToString());
                    }

                }
                catch (Exception ex)
                {
                    Common.Log(Integrity.StringTable.eP6ceQ9J7g(60104) + ex.Message);
                    // Errors from int.Parse, such as non-digits or values beyond Int32, end up
                    // here as well and leave the method.
                    throw ex;
                }
            }
            return null;
        }
        
        #endregion
        #endregion

        #region public methods

        /// <summary>
        /// Writes the rectangle to a right node
        /// </summary>
        internal string SaveToXml(TaskFileStore xmldoc, XmlNode xmlnode)
        {
            if (xmldoc == null)
            {
                return CoreErrors.InvalidScriptManagerObject.ToString();
            }
            // Writes Rectangle.ToString, which includes the position and size, and returns an
            // empty string for success.
            xmldoc.SetText(xmlnode, rectangle.ToString());
            return "";
        }

        /// <summary>
        /// Returns the value as a string.
        /// </summary>
        /// <returns></returns>
        public string ConvertToString()
        {
            return rectangle.ToString();
        }

        #endregion

        #region private methods
        /// <summary>
        /// Treats whitespace-only pieces as blank for the filter in ParseRectangle.
        /// </summary>
        static bool IsNotBlank(String e)
        {
            return e.Trim().Length > 0;
        }
        #endregion
    }
}
