using System;
using System.Windows.Forms;

namespace TALRETRA.CustomControls
{
    /// <summary>A dialog's panel with its header band at the top and its Save/Cancel footer at the bottom.</summary>
    public class AACompletePanel : AAPanel
    {
        public AAHeaderPanel aaHeaderPanel1 = new AAHeaderPanel();
        public AAFooterPanel aaFooterPanel = new AAFooterPanel();
        private MouseSymbol mousePointer;

        public enum MouseSymbol
        {
            Normal,
            Hand,
            Arrow = Normal
        }

        public AACompletePanel()
        {
            aaHeaderPanel1.Dock = DockStyle.Top;
            aaFooterPanel.Dock = DockStyle.Bottom;
            Controls.Add(aaHeaderPanel1);
            Controls.Add(aaFooterPanel);
        }

        public event EventHandler OnSaveClick { add { aaFooterPanel.OnSaveClick += value; } remove { aaFooterPanel.OnSaveClick -= value; } }
        public event EventHandler OnCancelClick { add { aaFooterPanel.OnCancelClick += value; } remove { aaFooterPanel.OnCancelClick -= value; } }
        public int SaveTabIndex { get { return aaFooterPanel.SaveTabIndex; } set { aaFooterPanel.SaveTabIndex = value; } }
        public int CancelTabIndex { get { return aaFooterPanel.CancelTabIndex; } set { aaFooterPanel.CancelTabIndex = value; } }
        public string HeaderText { get { return aaHeaderPanel1.HeaderText; } set { aaHeaderPanel1.HeaderText = value; } }
        public string VersionText { get { return aaHeaderPanel1.VersionText; } set { aaHeaderPanel1.VersionText = value; } }
        public bool VersionTextVisible { get { return aaHeaderPanel1.VersionTextVisible; } set { aaHeaderPanel1.VersionTextVisible = value; } }
        public bool HowToUseVisible { get { return aaHeaderPanel1.HowToUseVisible; } set { aaHeaderPanel1.HowToUseVisible = value; } }
        public bool ExampleVisible { get { return aaHeaderPanel1.ExampleVisible; } set { aaHeaderPanel1.ExampleVisible = value; } }
        public bool RoundedHelp { get { return aaHeaderPanel1.RoundedHelp; } set { aaHeaderPanel1.RoundedHelp = value; } }
        public uint HelpIndexHowToUse { get { return aaHeaderPanel1.HelpIndexHowToUse; } set { aaHeaderPanel1.HelpIndexHowToUse = value; } }
        public uint HelpIndexExample { get { return aaHeaderPanel1.HelpIndexExample; } set { aaHeaderPanel1.HelpIndexExample = value; } }
        public uint HelpIndexRounded { get { return aaHeaderPanel1.HelpIndexRounded; } set { aaHeaderPanel1.HelpIndexRounded = value; } }

        public MouseSymbol MousePointer
        {
            get { return mousePointer; }
            set
            {
                mousePointer = value;
                aaFooterPanel.MousePointer = value == MouseSymbol.Hand ? AAFooterPanel.MouseSymbol.Hand : AAFooterPanel.MouseSymbol.Normal;
            }
        }
    }
}
