// Stand-in for Internet Explorer's favourites picker (TALRETRA.EditorX.UI.WebAutomation): lists the internet
// shortcuts (*.url) of the user's Favorites folder; ShowDialog answers the chosen address, or null.
using System;
using System.IO;
using System.Windows.Forms;

namespace TALRETRA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms
{
    public class FrmIEFavorites : Form
    {
        private readonly ListBox lstFavorites = new ListBox { Dock = DockStyle.Fill };

        public FrmIEFavorites()
        {
            Text = "Favorites";
            Controls.Add(lstFavorites);
            lstFavorites.DoubleClick += (s, e) => { if (lstFavorites.SelectedItem != null) DialogResult = DialogResult.OK; };
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder, "*.url", SearchOption.AllDirectories))
                    foreach (string line in File.ReadAllLines(file))
                        if (line.StartsWith("URL=", StringComparison.OrdinalIgnoreCase))
                            lstFavorites.Items.Add(line.Substring(4));
        }

        public new string ShowDialog()
        {
            return base.ShowDialog() == DialogResult.OK ? (string)lstFavorites.SelectedItem : null;
        }
    }
}
