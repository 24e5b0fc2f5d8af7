/*
 * Provides a base XtraForm that can only be used under a license and whose look comes from static
 * state shared by every form. The static constructor checks the license once. Each instance
 * constructor loads the shared theme file if no form has done so yet, builds the designer
 * components and then calls ApplySkin. ApplySkin must come after InitializeComponent because it
 * adds a default look-and-feel to the components container. ApplySkin reads a ThemeEnabled app
 * setting, caches the skin decision for later forms, and the Load and Shown events apply the
 * loaded theme.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Automation.Theme;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using Licensing;
using System.ComponentModel;

namespace TALRETRA.CustomControls
{
    [LicenseProvider(typeof(CipherLicenseProvider))]
    public class AAForm : XtraForm
    {
        /// <summary>
        /// Shared by every instance; whichever constructor runs first loads it from
        /// themes/aawindow.xml under the application base directory.
        /// </summary>
        private static ITheme _theme;
        /// <summary>
        /// Cached skin decision shared by all forms; UNDEFINED makes ApplySkin read the
        /// configuration, after which it holds REQUIRED or NOT_REQUIRED.
        /// </summary>
        private static BORDER_THEME_STATES _border_theme_state = BORDER_THEME_STATES.UNDEFINED;
        private enum BORDER_THEME_STATES
        {
            UNDEFINED,
            REQUIRED,
            NOT_REQUIRED
        }
        private IContainer components;
        bool _FormBorderSkinEnabled = false;
        string _FormBorderSkinName;

        /// <summary>
        /// LicenseProvider does not work with control or forms derived form it.
        /// Alternative is to validate at class init
        /// </summary>
        static AAForm()
        {
            // Runs once, before the type is first used; LicenseManager.Validate throws a
            // LicenseException when no license is granted, so no AAForm can be created without
            // one.
            System.ComponentModel.LicenseManager.Validate(typeof(AAForm)); 
        }
        public AAForm()
        {
            // Only the first form constructed loads the theme; later forms reuse the same
            // instance.
            if (_theme == null)
            {
                _theme = new Automation.Theme.Theme();
                _theme.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "themes", "aawindow.xml"));
            }
            InitializeComponent();
            ApplySkin();
        }

        /// <summary>
        /// Allow for forms derived to disable the border theming
        /// </summary>
        public bool FormBorderSkinEnabled
        {
            get { return _FormBorderSkinEnabled; }
            set { _FormBorderSkinEnabled = value; }
        }

        /// <summary>
        /// Allow dervied forms to use their own skin
        /// </summary>
        public string FormBorderSkinName
        {
            get { return _FormBorderSkinName; }
            set { _FormBorderSkinName = value; }
        }

        private bool IsThemeEnabled()
        {
            bool enabled = false;
            Configuration config = null;
            // GetType() is the runtime type, which may be a derived form, so the folder is taken
            // from that type's assembly; OpenExeConfiguration then reads CustomControls.dll.config
            // in that folder.
            string executablePath = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "CustomControls.dll");
            try
            {
                config = ConfigurationManager.OpenExeConfiguration(executablePath);
            }
            catch
            {
                // A missing or unreadable configuration leaves theming off.
                return false;
            }

            if (config != null)
            {
                string value = ReadSetting(config, "ThemeEnabled");
                if (!String.IsNullOrEmpty(value))
                {
                    enabled = false;
                    // TryParse accepts only true or false, in any letter case; a value such as
                    // "yes" fails to parse and leaves enabled false.
                    Boolean.TryParse(value, out enabled);
                    return enabled;
                }
            }
            return enabled;
        }

        private bool IsBorderSkinned()
        {
            try
            {
                string theme = DevExpress.Skins.SkinManager.Default.GetValidSkinName("KB Office 2013");
                // True only when the skin manager resolves the name "KB Office 2013" to "AASkin";
                // any exception counts as not skinned.
                return theme == "AASkin" ? true : false;
            }
            catch
            {
                return false;
            }
        }

        private void ApplySkin()
        {
            // The setting is read on the first call and again whenever the border is not reported
            // as skinned, so while theming is off each new form checks the configuration again.
            if (_border_theme_state == BORDER_THEME_STATES.UNDEFINED || IsBorderSkinned() == false)
            {
                bool enabled = IsThemeEnabled();
                if (enabled)
                {
                    SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.BonusSkins).Assembly);
                    // Until DevEx fixed this disabling it will not work
                    // http://www.devexpress.com/Support/Center/Question/Details/Q532533
                    SkinManager.EnableFormSkins();
                    this.LookAndFeel.UseDefaultLookAndFeel = true;
                    this.LookAndFeel.UseWindowsXPTheme = false;
                    // Owned by the components container, so it is disposed with this form; it
                    // makes "KB Office 2013" the default skin for controls that use the default
                    // look and feel.
                    DefaultLookAndFeel defaultLookAndFeel = new DefaultLookAndFeel(components);
                    defaultLookAndFeel.LookAndFeel.UseDefaultLookAndFeel = true;
                    defaultLookAndFeel.LookAndFeel.UseWindowsXPTheme = false;
                    defaultLookAndFeel.LookAndFeel.SkinName = "KB Office 2013";
                    _border_theme_state = BORDER_THEME_STATES.REQUIRED;
                }
                else
                {
                    _border_theme_state = BORDER_THEME_STATES.NOT_REQUIRED;
                }
            }
            if (_border_theme_state == BORDER_THEME_STATES.REQUIRED)
            {
                // Replaces the "WXI" skin that InitializeComponent set on this form.
                this.LookAndFeel.SkinName = "AASkin";
            }
            else
            {
                // Turns off skinned form borders for the whole application, not just for this
                // form.
                SkinManager.DisableFormSkins();
            }
        }

        private string ReadSetting(Configuration cfg, string key)
        {
            // Both a missing key and an empty value give String.Empty, which IsThemeEnabled treats
            // as disabled.
            KeyValueConfigurationElement element = cfg.AppSettings.Settings[key];
            if (element != null)
            {
                string value = element.Value;
                if (!String.IsNullOrEmpty(value))
                    return value;
            }
            return String.Empty;
        }

        private void LoadTheme()
        {
            IThemeManager themeManager = new ThemeManager();
            themeManager.SetTheme(_theme);
            themeManager.ApplyTheme(this);
        }

        public AAForm(IContainer container)
        {
            // Adds the form to the given container first; the remaining steps match the
            // parameterless constructor.
            container.Add(this);
            if (_theme == null)
            {
                _theme = new Automation.Theme.Theme();
                _theme.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "themes", "aawindow.xml"));
            }
            InitializeComponent();
            ApplySkin();
        }

        private void AAForm_Load(object sender, EventArgs e)
        {
            LoadTheme();
        }
        private void AAForm_Shown(object sender, EventArgs e)
        {
            // A form whose class name, ignoring case and namespace, is Login or SplashScreen gets
            // the theme applied again after it is first shown; a class named Login matches, but
            // LoginForm does not.
            if(ToBeThemes(GetType().Name)) LoadTheme();
        }

        private bool ToBeThemes(string name)
        {
            bool results = false;
            switch (name.ToLower())
            {
                case "login":
                case "splashscreen":
                    results = true;
                    break;
            }
            return results;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the DefaultLookAndFeel that ApplySkin attached to
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // AAForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.LookAndFeel.SkinName = "WXI";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "AAForm";
            this.Load += new System.EventHandler(this.AAForm_Load);
            this.Shown += new System.EventHandler(this.AAForm_Shown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
