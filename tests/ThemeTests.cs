using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Automation.Theme;
using Xunit;

namespace Tests
{
    public class ThemeTests
    {
        class StyledForm : Form { }

        // The job of 011: a stylesheet beside the executable, loaded by Theme and applied by
        // ThemeManager, sets the properties it names on the form and on the child it addresses.
        [Fact]
        public void StylesheetSetsNamedPropertiesOnControlTree()
        {
            string name = "themetest.xml";
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), name),
                "<StyleSheet><Form><Property><Text>Styled</Text></Property>" +
                "<Button ID=\"btnOk\"><Property><Text>OK</Text><Width>120</Width><Enabled>False</Enabled></Property></Button>" +
                "</Form></StyleSheet>");
            var form = new StyledForm { Name = "StyledForm" };
            var ok = new Button { Name = "btnOk" };
            var other = new Button { Name = "btnOther", Text = "keep" };
            form.Controls.Add(ok);
            form.Controls.Add(other);

            var theme = new Theme();
            theme.LoadFile(name);
            var manager = new ThemeManager();
            manager.SetTheme(theme);
            manager.ApplyTheme(form);

            Assert.Equal("Styled", form.Text);
            Assert.Equal("OK", ok.Text);
            Assert.Equal(120, ok.Width);
            Assert.False(ok.Enabled);
            Assert.Equal("keep", other.Text);
        }
    }
}
