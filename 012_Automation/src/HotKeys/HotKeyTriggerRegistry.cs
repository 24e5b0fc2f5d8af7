using System;
using System.Collections.Generic;
using System.Linq;
using LocalizedStrings;
using System.IO;

namespace HotKeys
{
    class HotKeyTriggerRegistry
    {
        #region Private

        internal List<Automation.EventWatcherLibrary.Triggers.HotKeyTrigger> hotKeyTriggers;

        #endregion

        #region Public

        /// <summary>
        /// Loads all hotkey triggers from the trigger collection and keeps those whose task file exists.
        /// Triggers whose task file is missing are deleted from the collection and logged.
        /// </summary>
        internal void RefreshHotKeyTriggers()
        {
            if (StringTable.eO3weXQ9iK(228)) return;

            try
            {
                Automation.EventWatcher.App.Global.Logger.writeEventLogEntry(string.Format(Messages.TaskMessages.GetMessageText(52), Automation.EventWatcher.App.Global.GlobalVars.TriggerFilePath), 1);

                //Instantiate our list.
                if (hotKeyTriggers == null)
                {
                    hotKeyTriggers = new List<Automation.EventWatcherLibrary.Triggers.HotKeyTrigger>();
                }
                else
                {
                    hotKeyTriggers.Clear();
                }

                //Get all hotkey tasks.
                Automation.EventWatcherLibrary.Triggers.TriggerCollection oTriggerCollection = new Automation.EventWatcherLibrary.Triggers.TriggerCollection();

                Automation.EventWatcherLibrary.Triggers.ITrigger[] _triggersArray = oTriggerCollection.GetCollection(
                    Automation.EventWatcherLibrary.Triggers.TriggerType.Hotkey);

                if (_triggersArray != null)
                {
                    //Get the current application path to convert the relative path to an absolute path.
                    string _applicationPath = Automation.Common.Routines.GetApplicationPath();

                    //Loop through the array.
                    foreach (Automation.EventWatcherLibrary.Triggers.ITrigger _trigger in _triggersArray)
                    {
                        Automation.EventWatcherLibrary.Triggers.HotKeyTrigger _hotkeyTrigger = (Automation.EventWatcherLibrary.Triggers.HotKeyTrigger)_trigger;

                        //Convert the relative path to an absolute path by prefixing it with the current application path.
                        _hotkeyTrigger.TaskPath = _applicationPath + (_hotkeyTrigger.TaskPath.StartsWith(StringTable.e7owgJ0jhs(33802)) ? _hotkeyTrigger.TaskPath : StringTable.e7owgJ0jhs(33808) + _hotkeyTrigger.TaskPath);

                        //Check if task file exists and if not delete the trigger and log the error.
                        if (!File.Exists(_hotkeyTrigger.TaskPath))
                        {
                            Automation.EventWatcher.App.Global.Logger.writeEventLogEntry(string.Format(
                                Messages.TaskMessages.GetMessageText(85), Path.GetFileName(_hotkeyTrigger.TaskPath), _hotkeyTrigger.TaskPath), 0);

                            oTriggerCollection.Delete(_hotkeyTrigger.Id);
                        }
                        else
                        {
                            //Add to list.
                            hotKeyTriggers.Add(_hotkeyTrigger);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EventWatcher, Automation.Common.Log.LogTypes.Error, StringTable.e7owgJ0jhs(33814), string.Empty, Ex);
                Automation.EventWatcher.App.Global.Logger.writeEventLogEntry(StringTable.e7owgJ0jhs(33844) + Ex.Message, 0);
            }
        }


        /// <summary>
        /// Returns the task path of the hotkey trigger with the given key, or an empty string if there is none.
        /// </summary>
        /// <param name="key"></param>
        public string GetTaskPathByKey(string key)
        {
            //Get hotkey trigger.
            try
            {
                foreach (Automation.EventWatcherLibrary.Triggers.HotKeyTrigger oTrigger in hotKeyTriggers)
                {
                    if (oTrigger.Key.Equals(key))
                    {
                        return oTrigger.TaskPath;
                    }
                }
            }
            catch (Exception Ex)
            {
                Automation.Common.Log.Write(Automation.Common.Log.Modules.EventWatcher, Automation.Common.Log.LogTypes.Error, StringTable.e7owgJ0jhs(33866), string.Empty, Ex);
                Automation.EventWatcher.App.Global.Logger.writeEventLogEntry(StringTable.e7owgJ0jhs(33882) + Ex.Message, 0);
            }

            return "";
        }

        #endregion
    }
}
