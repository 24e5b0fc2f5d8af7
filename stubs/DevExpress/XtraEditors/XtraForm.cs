// Stands in for DevExpress.XtraEditors.XtraForm (DevExpress WinForms, served by no registry here): a Form
// carrying a LookAndFeel and an Appearance whose colours and font the form takes.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly AppearanceObject appearance = new AppearanceObject();

        public XtraForm()
        {
            appearance.Changed += (s, e) => AppearanceToForm();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get { return appearance; } }

        private void AppearanceToForm()
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont && appearance.Font != null) Font = appearance.Font;
        }
    }
}
