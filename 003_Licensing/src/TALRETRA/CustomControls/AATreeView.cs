using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The product's tree view, drawn in the Unicode font when Unicode support is on.</summary>
    public class AATreeView : TreeView
    {
        private bool isUnicodeSupportOn = CustomControlCommon.TURN_ON_UNICODE_SUPPORT;

        public bool IsUnicodeSupportOn
        {
            get { return isUnicodeSupportOn; }
            set { isUnicodeSupportOn = value; }
        }

        /// <summary>Background of the nodes that are not selected.</summary>
        public Color NodeBackColor { get; set; }

        /// <summary>Background of the selected node.</summary>
        public Color NodeSelectionColor { get; set; }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (previousNode != null && !NodeBackColor.IsEmpty)
            {
                previousNode.BackColor = NodeBackColor;
            }
            if (e.Node != null && !NodeSelectionColor.IsEmpty)
            {
                e.Node.BackColor = NodeSelectionColor;
            }
            previousNode = e.Node;
            base.OnAfterSelect(e);
        }

        private TreeNode previousNode;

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
