namespace TALRETRA.EditorX.Controller
{
    /// <summary>
    /// Texts and keys shared by the variable manager and the add-variable dialog.
    /// </summary>
    public static class ControllerConstants
    {
        public static string ElveRoTitle = Automation.Common.Routines.GetProductTitle();
        public const string SavingCancelled = "Saving cancelled";

        public const string Txt_Array = "Array";
        public const string Txt_File = "File";
        public const string Txt_ArrayFile = "Array File";
        public const string Txt_DB = "Database";
        public const string Txt_Filebrowse_Extension = ".txt";
        public const string TextFileExtension = ".txt";

        public const string Rb_Row = "Row";
        public const string Rb_Column = "Column";
        public const string Rb_Area = "Area";

        // resource keys read through the form's resource manager
        public const string Csv_RowCol = "Csv_RowCol";
        public const string Csv_ColumnName = "Csv_ColumnName";
        public const string Csv_RowName = "Csv_RowName";
        public const string Csv_EntireWorksheet = "Csv_EntireWorksheet";
        public const string Text_ValType = "Text_ValType";
        public const string File_ValType = "File_ValType";
        public const string Folder_ValType = "Folder_ValType";
        public const string Manual_Entry_ValType = "Manual_Entry_ValType";
        public const string Excel_CSV_ValType = "Excel_CSV_ValType";
        public const string EXCEL_CSV_Database_ValType = "EXCEL_CSV_Database_ValType";
        public const string Database_Valtype = "Database_Valtype";
        public const string Random_Number = "Random_Number";
        public const string Random_String = "Random_String";

        public const string AddListVariableMessage = "Add at least one value to the list.";
        public const string TextFileNameInfo = "Select a text file (.txt).";
        public const string FileLocationRequiredMessage = "Select the file location.";
        public const string ActionInvalidFilePath = "The file path is not valid.";
        public const string OriginalFilePathDoesntExist = "The original file path does not exist.";
        public const string msg_NoArrayData = "Enter the array values.";
        public const string msg_ConfirmArraySize = "The array has {0} rows and {1} columns; resizing it to {2} rows and {3} columns loses values. Continue?";
        public const string msg_InvalidTextFile = "Select a valid text file.";
        public const string msg_NoTextFileSelected = "Select a text file.";
        public const string msg_InvalidArrayVariableFile = "Select an Excel or CSV file.";
        public const string msg_NoArrayVariableSelected = "Select the Excel or CSV file.";
        public const string msg_EnterCell = "Enter the cell.";
        public const string msg_EnterDBConnString = "Enter the connection string.";
        public const string msg_EnterDBSelectQry = "Enter the SELECT query.";
        public const string msg_DBSelectQryInvalid = "Only a SELECT query is allowed.";
        public const string msg_ReplaceVariable = "{0}Variable '{1}' already exists. Replace it?";
    }
}
