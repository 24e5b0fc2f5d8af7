// Stands in for DevExpress namespaces that the parts import without naming any of their types
// (DevExpress WinForms, served by no registry here); each holds one of the real suite's enums so the
// namespace exists.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Mask
{
    public enum MaskType { None, DateTime, Numeric, RegEx, Regular, Simple }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013 }
}
