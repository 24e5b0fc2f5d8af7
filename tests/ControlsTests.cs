using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        class ThemedForm : AAForm { }

        // AAForm (003, on the DevExpress stand-in) passes its licence check with no licence file, opens,
        // and applies themes/aawindow.xml on Load.
        [Fact]
        public void FormOnAAFormOpensWithItsTheme()
        {
            using (var form = new ThemedForm())
            {
                form.Controls.Add(new AALabel { Text = "label" });
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Equal(Color.FromArgb(238, 238, 230).ToArgb(), form.BackColor.ToArgb());
                form.Close();
            }
        }

        // Designer code selects a radio button by its 1-based index; a click selects by the button.
        [Fact]
        public void RadioButtonSelectsByIndex()
        {
            var radio = new AARadioButton { SetRadioCaption = new[] { "32 bit", "64 bit", "Both" } };
            radio.TotalRadioButtons = 3;
            radio.SelectedItemIndex = 2;
            Assert.Equal("64 bit", radio.SelectedValue);
            radio.SelectedItem = "rb3";
            Assert.Equal(3, radio.SelectedItemIndex);
        }

        // Each provider grants with no licence file, and refuses the states its pieces treat as refused.
        [Theory]
        [InlineData("TALRETRA.PlayerControls", "Licensing.LicenseClient", "SetLicenseStatus")]
        [InlineData("TALRETRA.CustomControls", "eEh01SaIioco9XWS2j.LicenseHolder", "erhNThocWV")]
        public void ProviderRefusesRefusedStates(string assemblyName, string holderName, string setStatus)
        {
            Assembly assembly = Assembly.Load(assemblyName);
            Type provider = assembly.GetType(assemblyName == "TALRETRA.PlayerControls" ? "Licensing.ActivatingLicenseProvider" : "Licensing.CipherLicenseProvider");
            Type holderType = assembly.GetType(holderName);
            MethodInfo check = provider.GetMethod("CheckLicense", BindingFlags.Static | BindingFlags.NonPublic);
            Type statusType = holderType.GetMethod(setStatus).GetParameters()[0].ParameterType;
            Func<string, object> licenseFor = status =>
            {
                object holder = Activator.CreateInstance(holderType);
                holderType.GetMethod(setStatus).Invoke(holder, new[] { Enum.Parse(statusType, status) });
                try { return check.Invoke(null, new object[] { holder, typeof(AALabel), null, true }); }
                catch (TargetInvocationException e) { return e.InnerException; }
            };
            Assert.Equal("LicenseFileNotFound", provider.GetMethod("ReadStatusFromDisk", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { typeof(AALabel) }).ToString());
            Assert.IsAssignableFrom<License>(licenseFor("LicenseFileNotFound"));
            foreach (string refused in new[] { "Deactivated", "EvaluationExpired", "InvalidSignature" })
            {
                Assert.IsType<LicenseException>(licenseFor(refused));
            }
        }

        // A status file written by hand grants nothing: a saved "Licensed" leaves each provider at what the disk
        // gives (no licence file: LicenseFileNotFound), while a saved refusal stands. (Validated for an instance, so
        // that the licence is handed back instead of the base types being checked after it.)
        [Theory]
        [InlineData(typeof(AAForm), "TALRETRA.CustomControls")]
        [InlineData(typeof(TALRETRA.PlayerControls.AALabel), "TALRETRA.PlayerControls")]
        [InlineData(typeof(TALRETRA.EditorX.Controller.frmEditValue), "TALRETRA.EditorX.Controller")]
        public void HandWrittenStatusFileGrantsNothing(Type licensed, string assemblyName)
        {
            string status = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Licensing", assemblyName + ".license.status");
            Directory.CreateDirectory(Path.GetDirectoryName(status));
            try
            {
                File.WriteAllText(status, "Licensed");
                Assert.Equal("LicenseFileNotFound", LicenseManager.Validate(licensed, this).LicenseKey);
                File.WriteAllText(status, "EvaluationExpired");
                Assert.Throws<LicenseException>(() => LicenseManager.Validate(licensed, null));
            }
            finally
            {
                File.Delete(status);
            }
        }

        // AADirectoryView reads its image list from its .resx and fills the tree from a folder.
        [Fact]
        public void DirectoryViewFillsTreeFromFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "aadirview" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Tasks"));
            try
            {
                var view = new AADirectoryView { DefaultDirectory = root };
                view.FillTreeView();
                Assert.Equal("Tasks", view.Nodes[0].Nodes[0].Text);
                Assert.Equal(2, view.ImageList.Images.Count);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        // What callers rely on: the line control builds from its resources and takes a colour, a command
        // button takes a tool tip, the footer's Save raises OnSaveClick, the refresh combo fills.
        [Fact]
        public void ControlsDoWhatCallersUse()
        {
            var line = new AALineControl();
            line.FillBackColor(Color.Red);
            Assert.Equal(Color.Red.ToArgb(), line.BackColor.ToArgb());

            new AACommandButton().ToolTip = "Help";

            var footer = new AAFooterPanel();
            bool saved = false;
            footer.OnSaveClick += (s, e) => saved = true;
            footer.aabtnSave.PerformClick();
            Assert.True(saved);

            var combo = new AAComboRefresh();
            combo.FillCombo(new[] { "first", "second" });
            Assert.Equal(0, combo.SelectedIndex);
        }
    }
}
