/*
 * Keeps the task manager's column settings as "Key|value" strings and moves them between a
 * caller's list and the user configuration section "DisplayTaskManager". AddColumnSetting picks
 * the thirteen known keys out of a list, writes each value part to the configuration and mirrors
 * the whole entry in columnlist. GetColurmList reads the same thirteen keys back and rebuilds the
 * "Key|value" strings. CheckAndCreateSettingsXMLFile seeds default values when the ID key is
 * empty, so a later GetColurmList returns a full set. Matching relies on two static fields that
 * the predicate CheckColumnID reads and writes, so each lookup must set s_Id just before calling
 * Exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace TALRETRA.Main
{
    /// <summary>
    /// Each instance owns its own columnlist, while the two static matching fields below are shared
    /// by all instances.
    /// </summary>
    public class DisplayColumns
    {
        /// <summary>
        /// Key the predicate looks for. AddColumnSetting sets it before each Exists call because a
        /// Predicate&lt;string&gt; receives only the element, not the key.
        /// </summary>
        private static string s_Id = "";
        /// <summary>
        /// Entry matched by the last CheckColumnID call, or "" after a call that did not match. It
        /// is read right after Exists returns true, when it holds the first matching entry.
        /// </summary>
        private static string s_ColumnName = "";
        /// <summary>
        /// Full "Key|value" entries added by AddColumnSetting or CheckAndCreateSettingsXMLFile.
        /// AddColumnSetting appends without clearing, so repeated calls add more entries; the
        /// default seeding clears the list first.
        /// </summary>
        public List<string> columnlist;

        /// <summary>
        /// Starts with an empty column list and reads nothing from configuration.
        /// </summary>
        public DisplayColumns()
        {
            columnlist = new List<string>();
        }

        /// <summary>
        /// For the thirteen keys in a fixed order, stores the value part of the first entry with
        /// that key and appends that entry to columnlist. The order follows the fixed key list, not
        /// the input: ["Name|250@0$2", "ID|150@0$1"] writes ID, then Name, and adds the ID entry
        /// first. Entries with other keys, entries without '|', and later duplicates of a key are
        /// ignored. Absent keys leave their stored value untouched. A null list throws at the first
        /// Exists call.
        /// </summary>
        public void AddColumnSetting(List<string> ac)
        {
            // Must come before the Exists call below, because CheckColumnID compares against this
            // static field.
            s_Id = "ID";
            // Exists stops at the first entry for which the predicate returns true, so
            // s_ColumnName holds that entry when the branch is entered.
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                // The value is everything after the first '|': "ID|a|b" stores "a|b", and "ID|"
                // stores an empty string, which GetColurmList later treats as no setting.
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ID", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                // The entry is added whole, key included, in the same shape GetColurmList returns.
                columnlist.Add(s_ColumnName);
            }
            // The same set-key, find, store and append step repeats for each remaining key; only
            // the key text differs.
            s_Id = "Name";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Name", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "Status";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Status", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "DevLastEdit";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevLastEdit", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "Phase";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Phase", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "IsLabel";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsLabel", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "DevVersion";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevVersion", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "DevUser";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevUser", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "IsEdited";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsEdited", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "FolderId";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "FolderId", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }          
            s_Id = "Description";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Description", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "CreatedOn";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "CreatedOn", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                columnlist.Add(s_ColumnName);
            }
            s_Id = "ModifiedOn";
            if (ac.Exists(new Predicate<string>(CheckColumnID)))
            {
                Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ModifiedOn", s_ColumnName.Substring(s_ColumnName.IndexOf('|') + 1));
                // After this last key, s_Id stays "ModifiedOn" until the next lookup sets it
                // again.
                columnlist.Add(s_ColumnName);
            }
        }

        /// <summary>
        /// Rebuilds "Key|value" strings from configuration for the thirteen keys, in the same fixed
        /// order AddColumnSetting uses. It returns a new list on each call and leaves columnlist
        /// alone. Keys whose stored value is empty are left out, so with nothing stored the result
        /// is empty. After the defaults from CheckAndCreateSettingsXMLFile, all thirteen come back,
        /// including those stored as "0".
        /// </summary>
        public List<string> GetColurmList()
        {
            List<string> ls;
            
            
            
            ls= new List<string>();
            // GetValue is passed "" as its last argument and the result is compared with "", so a
            // missing or empty value skips the key. The value is read a second time when the entry
            // is built.
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ID", "") != "")
            {
                // The key and a '|' are put in front of the value so the entry has the form
                // CheckColumnID splits; for example, a stored "150@0$1" gives "ID|150@0$1".
                ls.Add("ID|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ID", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Name", "") != "")
            {
                ls.Add("Name|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Name", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Status", "") != "")
            {
                ls.Add("Status|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Status", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevLastEdit", "") != "")
            {
                ls.Add("DevLastEdit|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevLastEdit", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Phase", "") != "")
            {
                ls.Add("Phase|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Phase", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsLabel", "") != "")
            {
                ls.Add("IsLabel|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsLabel", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevVersion", "") != "")
            {
                ls.Add("DevVersion|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevVersion", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevUser", "") != "")
            {
                ls.Add("DevUser|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevUser", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsEdited", "") != "")
            {
                ls.Add("IsEdited|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsEdited", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "FolderId", "") != "")
            {
                ls.Add("FolderId|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "FolderId", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Description", "") != "")
            {
                ls.Add("Description|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Description", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "CreatedOn", "") != "")
            {
                ls.Add("CreatedOn|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "CreatedOn", ""));
            }
            if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ModifiedOn", "") != "")
            {
                ls.Add("ModifiedOn|" + Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ModifiedOn", ""));
            }
            return ls;
        }

 

        /// <summary>
        /// Predicate for List.Exists. Returns true when the text before the first '|' equals s_Id
        /// exactly, using an ordinal, case-sensitive comparison. For example, "Status|130@0$3"
        /// matches s_Id "Status", but "status|x" does not, and neither does "Status" with no '|'. A
        /// null element throws on IndexOf.
        /// </summary>
        private static bool CheckColumnID( string e)
        {
            if (e.IndexOf("|") >= 0 && (e.Substring(0, e.IndexOf("|"))) == s_Id)
            {
                // Records the matched entry for the caller, since the predicate can return only a
                // bool.
                s_ColumnName = e;
                return true;
            }
            // Cleared on each miss, so when Exists finds nothing, the last miss leaves the field
            // empty.
            s_ColumnName = "";
            return false;

        }
        /// <summary>
        /// Seeds default values for all thirteen keys and mirrors them in columnlist, but only when
        /// the ID key reads back empty. If ID already has a value, nothing is written, even when
        /// other keys are empty. Any exception during seeding is logged and swallowed, so
        /// configuration and columnlist may hold only the keys written before the failure.
        /// </summary>
        public void CheckAndCreateSettingsXMLFile(string applicationPath)
        {            
            try
            {
                if (Automation.Common.Configuration.UserConfiguration.GetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ID", "") == "")
                {
                    // Drops entries from earlier AddColumnSetting calls so columnlist holds
                    // exactly the defaults written below.
                    columnlist.Clear();
                    // ID is written first. It is the key tested above, so once it reads back
                    // non-empty, later calls skip seeding.
                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ID", "150@0$1");
                    columnlist.Add("ID|150@0$1");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Name", "250@0$2");
                    columnlist.Add("Name|250@0$2");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Status", "130@0$3");
                    columnlist.Add("Status|130@0$3");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevLastEdit", "150@0$4");
                    columnlist.Add("DevLastEdit|150@0$4");

                    // Phase and several later keys get "0" instead of a composite value. Since "0"
                    // is non-empty, GetColurmList still returns them, for example as "Phase|0".
                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Phase", "0");
                    columnlist.Add("Phase|0");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsLabel", "0");
                    columnlist.Add("IsLabel|0");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevVersion", "0");
                    columnlist.Add("DevVersion|0");

                    // DevUser is the fifth and last key seeded with a composite value, after ID,
                    // Name, Status and DevLastEdit.
                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "DevUser", "150@0$5");
                    columnlist.Add("DevUser|150@0$5");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "IsEdited", "0");
                    columnlist.Add("IsEdited|0");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "FolderId", "0");
                    columnlist.Add("FolderId|0");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "Description", "0");
                    columnlist.Add("Description|0");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "CreatedOn", "0");
                    columnlist.Add("CreatedOn|0");

                    Automation.Common.Configuration.UserConfiguration.SetValue(Automation.Common.Configuration.ProductComponents.Common, "DisplayTaskManager", "ModifiedOn", "0");
                    columnlist.Add("ModifiedOn|0");


                }

            }
            catch (Exception exception)
            {
                // Errors are written to the log under "Display Column" and are not rethrown, so
                // callers get no signal that seeding stopped early.
                Automation.Common.Log.Write(Automation.Common.Log.Modules.All, Automation.Common.Log.LogTypes.Error, "Display Column", string.Empty, exception);
            }

        }

        #region XML generation


        /// <summary>
        /// Builds a "Variable" element owned by the given document and sets its Name, Type and
        /// Package attributes from the arguments, in that order. The node is returned without being
        /// appended anywhere, so the caller must insert it into the document's tree.
        /// </summary>
        private XmlNode VariableXml(string name, string type, string package, XmlDocument document)
        {
            XmlNode node = document.CreateElement("Variable");

            XmlAttribute nameAttribute = document.CreateAttribute("Name");
            // Setting InnerText on an attribute sets its value to the given text.
            nameAttribute.InnerText = name;
            node.Attributes.Append(nameAttribute);

            XmlAttribute typeAttribute = document.CreateAttribute("Type");
            typeAttribute.InnerText = type;
            node.Attributes.Append(typeAttribute);

            XmlAttribute packageAttribute = document.CreateAttribute("Package");
            packageAttribute.InnerText = package;
            node.Attributes.Append(packageAttribute);
            return node;
        }

        #endregion

    }
}
