using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Input checks of the add-variable dialog. Row/column counts and names show their own
    /// message when refused; the callers only refocus the box.
    /// </summary>
    public static class VariableValidations
    {
        public static bool ValidateArrayRows(string rows)
        {
            return ValidateCount(rows, "rows");
        }

        public static bool ValidateArrayColumns(string columns)
        {
            return ValidateCount(columns, "columns");
        }

        public static bool ValidateArrayRowName(string rowName)
        {
            return ValidateName(rowName, "row");
        }

        public static bool ValidateArrayColumnName(string columnName)
        {
            return ValidateName(columnName, "column");
        }

        public static bool ValidateArrayVariableFileExtension(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLower();
            return extension == ".xls" || extension == ".xlsx" || extension == ".csv";
        }

        public static bool ValidateSelectQuery(string query)
        {
            return Regex.IsMatch(query, @"^\s*select\s", RegexOptions.IgnoreCase);
        }

        private static bool ValidateCount(string text, string what)
        {
            int count;
            if (int.TryParse(text, out count) && count > 0)
                return true;
            MessageBox.Show("Enter the number of " + what + " (a whole number above 0).", ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        private static bool ValidateName(string text, string what)
        {
            if (!string.IsNullOrEmpty(text))
                return true;
            MessageBox.Show("Enter the " + what + " name.", ControllerConstants.ElveRoTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }
    }
}
