/*
 * Describes one system variable by name, display name, description, type and date format, all kept
 * as plain strings with no conversion. The static constructor checks the license once, when the
 * type is first used.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Automation.Core.SystemVariables
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class SystemVariable
    {
        static SystemVariable()
        {
            LicenseManager.Validate(typeof(SystemVariable));
        }

        public SystemVariable()
        {
            Bootstrap.Initializer.StartMethod();
        }

        /// <summary>
        /// VariableValidator compares this value, ignoring case, against a reference that still
        /// carries its surrounding '$' characters, so only a Name stored in that form can match.
        /// </summary>
        private String _name;
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private String _displayName;
        public String DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        private String _description;
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private String _type;
        public String Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private String _dateFormat;
        public String DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }
    }
}
