/*
 * Walks a control tree and sets properties on each control from the dotted-path dictionaries that
 * an ITheme builds, and it also replaces the font family of every child control. ApplyTheme picks
 * a root key, stores the theme's dictionary in _properties and starts the walk.
 * applyThemeToChildControl and enumerateAllChild then call each other: the first applies the entry
 * for the current path, and the second extends the path for each child. Property names may be
 * dotted paths with list indexes; they are resolved by reflection and converted from text.
 * SetTheme must run before ApplyTheme.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using Automation.Theme.Properties;
using System.IO;

namespace Automation.Theme
{
    public class ThemeManager : IThemeManager
    {
        #region "Fields"

        private ITheme _theme;

        private string _formName = "";

        #endregion
        #region "Methods"

        /// <summary>
        /// To SetTheme
        /// </summary>
        /// <param name="theme"></param>
        public void SetTheme(ITheme theme)
        {
            this._theme = theme;
        }

        /// <summary>
        /// To Apply Theme
        /// </summary>
        /// <param name="control"></param>
        public void ApplyTheme(Control control)
        {
            _formName = control.GetType().Name;

            string controlLocation = string.Empty;
            controlLocation = control.GetType().Name;
            // The root key must match how Theme keys its top-level entries. It is the control's
            // name when a stylesheet element's ID contains it, the base type name for forms and
            // the two user-control bases, and otherwise the type name. For a class MainForm
            // derived from Form with no ID match, the key is "Form".
            if (this._theme.HasCustomProperty(control))
            {
                controlLocation = control.Name;

            }
            else if (control is Form || "AAUserControl".Equals(control.GetType().BaseType.Name) || "AAXtraUserControl".Equals(control.GetType().BaseType.Name))
            {
                controlLocation = control.GetType().BaseType.Name;

            }
            _properties = _theme.GetProperties(control);


            applyThemeToChildControl(control, ref controlLocation);

        }

        /// <summary>
        /// Shared by the whole recursive walk. Each value is cast to Dictionary&lt;string,
        /// string&gt; when used, so every value must be one.
        /// </summary>
        Dictionary<string, object> _properties;

        private void applyThemeToChildControl(Control control, ref string controlLocation)
        {


            // Example: a StyleSheet holds a Form element without an ID, which contains a Button
            // element with ID "btnOk" and a Property child BackColor set to Red. The dictionary
            // then holds "Form" with no properties and "Form.btnOk" with BackColor, so the form
            // matches "Form" and its child btnOk later matches "Form.btnOk".
            if (_properties.ContainsKey(controlLocation))
            {
                Dictionary<string, string> properties = (Dictionary<string, string>)_properties[controlLocation];
                SetControlProperties(control, properties);
                enumerateAllChild(control, ref controlLocation);

            }
            else
            {


                // When the path is missing, the control is looked up alone as if it were a root,
                // so a top-level element for its type can still style it at any depth; the entry
                // is looked up by the same key ApplyTheme uses for a root.
                Dictionary<string, object> tagProperties = _theme.GetProperties(control);
                string rootKey = control.GetType().Name;
                if (_theme.HasCustomProperty(control))
                {
                    rootKey = control.Name;
                }
                else if (control is Form || "AAUserControl".Equals(control.GetType().BaseType.Name) || "AAXtraUserControl".Equals(control.GetType().BaseType.Name))
                {
                    rootKey = control.GetType().BaseType.Name;
                }
                if (tagProperties.ContainsKey(rootKey))
                {

                    Dictionary<string, object> _tprop = _properties;
                    if (_theme.HasCustomProperty(control))
                    {
                        controlLocation = control.Name;
                    }
                    else
                    {
                        controlLocation = rootKey;
                    }
                        
                    
                    // Swapped in for this subtree only, because enumerateAllChild reads
                    // _properties for every descendant.
                    _properties = tagProperties;
                    Dictionary<string, string> properties = (Dictionary<string, string>)tagProperties[rootKey];
                    SetControlProperties(control, properties);
                    enumerateAllChild(control, ref controlLocation);
                    // Restoring the outer dictionary lets the remaining siblings keep matching
                    // paths from the original root.
                    _properties = _tprop;
                }
                else
                {
                    // With no entry, the children are still walked so deeper matches and the font
                    // change are not skipped.
                    enumerateAllChild(control, ref controlLocation);
                }



            }



        }


        /// <summary>
        /// To enumerate All Child
        /// </summary>
        /// <param name="control"></param>
        /// <param name="controlLocation"></param>
        private void enumerateAllChild(Control control, ref string controlLocation)
        {
            Control.ControlCollection controls = control.Controls;
            string tempControlLocation;
            
            foreach (Control con in controls)
            {

                // Each child gets the font change before its own properties are set, so a Font
                // entry in the stylesheet overrides it; the root control passed to ApplyTheme
                // never gets the change.
                setFont(con);
                // The child's segment is its name if that exact path exists, otherwise its base
                // type name for forms and the two user-control bases, otherwise its type name; for
                // example, a TextBox with no named entry under "Form" becomes "Form.TextBox".
                if (_properties.ContainsKey(controlLocation + "." + con.Name))
                {
                    tempControlLocation = controlLocation + "." + con.Name;

                }
                else if (con is Form || "AAUserControl".Equals(con.GetType().BaseType.Name) || "AAXtraUserControl".Equals(con.GetType().BaseType.Name))
                {
                    tempControlLocation = controlLocation + "." + con.GetType().BaseType.Name;
                }

                else
                {

                    tempControlLocation = controlLocation + "." + con.GetType().Name;
                }
                Console.WriteLine(tempControlLocation);


                // Passed by reference and may be reset inside the call; it is rebuilt for the next
                // sibling, so the siblings are unaffected.
                applyThemeToChildControl(con, ref tempControlLocation);

            }
        }

        /// <summary>
        /// Code added to changes the control font.
        /// </summary>
        /// <param name="control"></param>
        private void setFont(Control control)
        {
            try
            {
                // Keeps the size and style and replaces only the family; any failure leaves the
                // current font in place.
                control.Font = new System.Drawing.Font("Arial", control.Font.Size, control.Font.Style);
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        
        /// <summary>
        /// Each entry is set on its own, so an unknown property, a bad path or an unconvertible
        /// value skips only that entry.
        /// </summary>
        private void SetControlProperties(Control control, Dictionary<string, string> properties)
        {
            foreach (KeyValuePair<string, string> item in properties)
            {
                try
                {
                    setProperty(control, item.Key, item.Value);
                }
                catch (Exception)
                {
                    //Do not handle
                    //Do nothing
                }
            }
        }

        /// <summary>
        /// To set the Property
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        private void setProperty(Control control, string propertyName, string propertyValue)
        {

            // A plain name targets the control itself; "FlatAppearance.BorderSize" first walks to
            // the FlatAppearance object and then sets BorderSize on it.
            object obj = getLastObject(control, propertyName);
            string lastpropertyname = getLastPropertyName(propertyName);
            PropertyInfo lastpropertyChild = obj.GetType().GetProperty(lastpropertyname);
            if (lastpropertyChild == null)
            {
                throw new ThemeException(ThemeException.ExceptionType.PropertyNotFound);
            }
            lastpropertyChild.SetValue(obj, getValueFromString(lastpropertyChild.PropertyType, propertyValue), null);


        }


        /// <summary>
        /// To get the Value From String
        /// </summary>
        /// <param name="type"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        private object getValueFromString(Type type, string s)
        {
            // The property type's converter is used, so "Red" becomes a Color and "10" becomes an
            // Int32; text it cannot parse throws, and SetControlProperties catches the exception.
            return TypeDescriptor.GetConverter(type).ConvertFromString(s);
        }

        /// <summary>
        /// To get the Last Object
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyString"></param>
        /// <returns></returns>
        private object getLastObject(Control control, string propertyString)
        {
            // Every segment but the last is resolved in turn, so "Columns[0].Width" ends at the
            // first column and sets Width there. Only these intermediate segments may carry an
            // index.
            if (getLastPropertyName(propertyString).Equals(propertyString))
            {
                return control;
            }
            string[] properties = propertyString.Split('.');
            object curObj = control;
            for (int i = 0; i <= properties.Length - 2; i++)
            {
                curObj = getObject(control, curObj, properties[i]);
            }

            return curObj;

        }

        /// <summary>
        /// To get the object
        /// </summary>
        /// <param name="control"></param>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private object getObject(Control control, object obj, string propertyName)
        {
            int index = -1;
            // For "Columns[0]", start is 7 and end is 9, which gives index 0 and the property name
            // "Columns". A missing or reversed bracket, or text such as "[]" or "[a]", raises
            // IndexedPropertyNotCorrectlyDefined.
            if (propertyName.Contains("["))
            {
                int start = propertyName.IndexOf("[");
                int end = propertyName.IndexOf("]");
                if ((end == -1 | start > end) || end - start < 1)
                {
                    throw new ThemeException(ThemeException.ExceptionType.IndexedPropertyNotCorrectlyDefined);
                }
                try
                {
                    string indexString = propertyName.Substring(start + 1, end - start - 1);

                    index = int.Parse(indexString);
                    propertyName = propertyName.Substring(0, start);

                }
                catch (Exception)
                {
                    throw new ThemeException(ThemeException.ExceptionType.IndexedPropertyNotCorrectlyDefined);
                }

            }


            PropertyInfo objProperty = obj.GetType().GetProperty(propertyName);
            if (objProperty == null)
            {
                throw new ThemeException(ThemeException.ExceptionType.PropertyNotFound);
            }
            obj = objProperty.GetValue(obj, null);

            if (index != -1)
            {
                if (ImplementsIList(obj))
                {
                    obj = ((IList)obj)[index];
                }
                else
                {
                    throw new ThemeException(ThemeException.ExceptionType.IndexedPropertyNotCorrectlyDefined);
                }

            }
            return obj;
        }

        private bool ImplementsIList(object obj)
        {

            bool IsIListImplemented = false;

            //Get all the interface type implemented by calling obj.GetType().GetInterfaces()
            //There are lots of interface specified in the collection returned by GetInterfaces().
            Type[] typeInterfaces = obj.GetType().GetInterfaces();

            // Matches any interface whose simple name is IList, which includes the
            // System.Collections.IList used by the cast in getObject.
            foreach (Type type in typeInterfaces)
            {
                if (type.Name == "IList")
                {
                    IsIListImplemented = true;
                    break;
                }
            }

            return IsIListImplemented;
        }

        /// <summary>
        /// To get the last property name
        /// </summary>
        /// <param name="propertyString"></param>
        /// <returns></returns>
        private string getLastPropertyName(string propertyString)
        {
            string[] properties = propertyString.Split('.');
            return properties[properties.Length - 1];
        }

        /// <summary>
        /// Appends one line to Controllogfile.txt, resolved against the current directory, and
        /// creates the file on first use.
        /// </summary>
        public void LogFile(string strControlPath)
        {
            string strPath = "Controllogfile.txt";

            StreamWriter objSW;

            if (!System.IO.File.Exists(strPath))
            {
                objSW = new StreamWriter(strPath);
            }
            else
            {
                objSW = System.IO.File.AppendText(strPath);

            }
            objSW.WriteLine("Control:   " + strControlPath);
            objSW.Close();

        }
        #endregion
    }
}
