using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>The band at the bottom of a dialog with its Save and Cancel buttons.</summary>
    public class AAFooterPanel : UserControl
    {
        public AACommandButton aabtnSave = new AACommandButton();
        public AACommandButton aabtnCancel = new AACommandButton();
        private MouseSymbol mousePointer;

        public event EventHandler OnSaveClick;
        public event EventHandler OnCancelClick;

        public enum MouseSymbol
        {
            Normal,
            Hand,
            Default = Normal,
            Arrow = Normal
        }

        public AAFooterPanel()
        {
            Height = 40;
            aabtnSave.ButtonText = "Save";
            aabtnCancel.ButtonText = "Cancel";
            aabtnCancel.DialogResult = DialogResult.Cancel;
            aabtnSave.Anchor = aabtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            aabtnCancel.Location = new Point(Width - aabtnCancel.Width - 8, 6);
            aabtnSave.Location = new Point(aabtnCancel.Left - aabtnSave.Width - 8, 6);
            aabtnSave.OnButtonClick += (sender, e) => { if (OnSaveClick != null) OnSaveClick(sender, e); };
            aabtnCancel.OnButtonClick += (sender, e) => { if (OnCancelClick != null) OnCancelClick(sender, e); };
            Controls.Add(aabtnSave);
            Controls.Add(aabtnCancel);
        }

        public int SaveTabIndex { get { return aabtnSave.TabIndex; } set { aabtnSave.TabIndex = value; } }
        public int CancelTabIndex { get { return aabtnCancel.TabIndex; } set { aabtnCancel.TabIndex = value; } }

        public MouseSymbol MousePointer
        {
            get { return mousePointer; }
            set
            {
                mousePointer = value;
                aabtnSave.MousePointer = aabtnCancel.MousePointer =
                    value == MouseSymbol.Hand ? AACommandButton.MouseSymbol.Hand : AACommandButton.MouseSymbol.Normal;
            }
        }
    }
}
