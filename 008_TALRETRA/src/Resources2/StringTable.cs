// Hidden-string look-ups of 008 (Resources2.StringTable and the global StringTable): the text behind an id is
// not known, so every id reads as the fixed token "S" + id, the same everywhere; flags answer from the table below.
using System.Collections.Generic;

namespace Resources2
{
    public static class StringTable
    {
        // Hidden flags: the value under which the code around each one does its work
        // (a guard "if (flag) return;" is false, a guard "if (!flag) return;" or a wrapped body is true).
        private static readonly Dictionary<int, bool> Flags = new Dictionary<int, bool>
        {
            { 80, true },    // MigrationChecker.RunMigrationIfNeeded body
            { 92, false },   // ApplicationInstaller.WriteDefaultConfiguration guard
            { 96, false },   // ApplicationInstaller.DeleteTask guard
            { 100, false },  // ApplicationInstaller.ChangeTaskPath guard
            { 104, true },   // ApplicationInstaller.CopyDefaultFiles guard
            { 148, true },   // frmOSRestrictionDialog.DisableOSRestrictScript body
            { 1068, true },  // TriggerUIControl.InitializeComponent body
            { 1420, false }, // frmHotkey.BuildHotKeyList guard
            { 1424, true },  // frmHotkey.FillHotKeyList guard
            { 1428, false }, // frmHotkey.InitializeComponent guard
            { 1756, true },  // frmMain.InitializeComponent body
            { 1828, true }, { 1832, true }, { 1836, true }, { 1840, false }, { 1844, false }, { 1848, false },
            { 1852, true }, { 1856, false }, { 1860, false }, { 1864, true }, { 1868, true }, // frmOptions.6 handlers
            { 1872, true },  // frmOptions.InitializeComponent body
            { 2372, false }, // TaskFileSaver.WriteSystemLog guard
            { 2376, true },  // FrmIEStartURL.FillURLComboBox guard
            { 2380, true },  // FrmIEStartURL.InitializeComponent body
            { 2488, false }, // NviHelpers.InvokeMarkedMethods guard
        };

        public static string GetString(int id) { return "S" + id; }
        public static string GetText(int id) { return GetString(id); }
        public static string e1tGXC4dm57(int id) { return GetString(id); }

        public static bool etbGwzCsr0j(int id) { bool value; return Flags.TryGetValue(id, out value) ? value : true; }
        public static bool GetFlag(int id) { return etbGwzCsr0j(id); }
        public static bool CheckFlag(int id) { return etbGwzCsr0j(id); }
        public static bool IsFlagSet(int id) { return etbGwzCsr0j(id); }
    }
}
