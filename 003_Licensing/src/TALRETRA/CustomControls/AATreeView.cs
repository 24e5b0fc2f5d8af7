using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>
    /// The product's tree view, drawn in the Unicode font when Unicode support is on. Owner-drawn (DrawMode
    /// OwnerDrawText), it paints each node on NodeBackColor and the selected node on NodeSelectionColor.
    /// </summary>
    public class AATreeView : TreeView
    {
        private bool isUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;

        public bool IsUnicodeSupportOn
        {
            get { return isUnicodeSupportOn; }
            set { isUnicodeSupportOn = value; }
        }

        public Color NodeBackColor { get; set; } = Color.Transparent;

        public Color NodeSelectionColor { get; set; } = SystemColors.Highlight;

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (DrawMode == TreeViewDrawMode.Normal || e.Bounds.IsEmpty)
            {
                base.OnDrawNode(e);
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color back = selected ? NodeSelectionColor : NodeBackColor;
            using (SolidBrush brush = new SolidBrush(back.A == 0 ? BackColor : back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            Color fore = selected ? SystemColors.HighlightText : (e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            base.OnDrawNode(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (isUnicodeSupportOn)
            {
                Font = new Font("Arial Unicode MS", Font.Size, Font.Style);
            }
        }
    }
}
