/*
 * Holds a named group of system variables with a description and an add-on flag. When a name is
 * not among the task variables, VariableValidator scans each category's Variables list.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace Automation.Core.SystemVariables
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class Category
    {
        static Category()
        {
            LicenseManager.Validate(typeof(Category));
        }

        public Category()
        {
            Bootstrap.Initializer.StartMethod();
        }

        private String _name;
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private String _description;
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private Boolean _addOn = false;
        public Boolean AddOn
        {
            get { return _addOn; }
            set { _addOn = value; }
        }

        /// <summary>
        /// The constructor does not create this list, so it stays null until assigned. A null list
        /// would throw when VariableValidator iterates it.
        /// </summary>
        private List<SystemVariable> _variables;
        public List<SystemVariable> Variables
        {
            get { return _variables; }
            set { _variables = value; }
        }
    }
}
