/*
 * Holds one menu item's attributes and its nested groups, filled from an XML node by ParseXmlNode,
 * which reports problems as a returned message rather than throwing. Each GRP child becomes an
 * XmlMenuItem built with this item's Index as its parent, so index paths grow one level per
 * nesting. The static constructor checks the type's license before any instance can be created.
 */
using App.Menus;
using static Automation.Core.Shared.Enums;
using CommandLicenseProvider;
using Integrity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using XmlConfig;

namespace Automation.Xml.Licensed {
    [Serializable]
    [LicenseProvider(typeof(LicenseKeyProvider))]
    internal class LicensedXmlItem {
        private string caption;
        private bool enabled;
        private string index;
        private string name;
        private string hint;
        private string visible;
        /// <summary>
        /// Null until the first GRP child parses successfully, so an item with no groups keeps null
        /// here rather than an empty list.
        /// </summary>
        private List<XmlMenuItem> groups;
        private string parentIndex;

        /// <summary>
        /// The parent index prefixes the Index that ParseXmlNode builds, so pass it before parsing.
        /// </summary>
        public LicensedXmlItem(string parentIndex) {
            this.parentIndex = parentIndex;
        }

        internal string GetCaption() {
            return caption;
        }

        internal void SetCaption(string value) {
            caption = value;
        }

        internal bool IsEnabled() {
            return enabled;
        }

        internal void SetEnabled(bool value) {
            enabled = value;
        }

        internal string Index {
            get {
                return index;
            }
            set {
                index = value;
            }
        }

        internal string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        internal string GetHint() {
            return hint;
        }

        internal void SetHint(string value) {
            hint = value;
        }

        internal string GetVisible() {
            return visible;
        }

        internal void SetVisible(string value) {
            visible = value;
        }

        internal List<XmlMenuItem> GetGroups() {
            return groups;
        }

        internal void SetGroups(List<XmlMenuItem> value) {
            groups = value;
        }

        /// <summary>
        /// Returns an empty string on success, otherwise an error message; a null node yields the
        /// name of CoreErrors.InvalidDataSupplied.
        /// </summary>
        internal string ParseXmlNode(XmlNode node, CertificateTypes certificateType) {
            if (node == null) {
                return CoreErrors.InvalidDataSupplied.ToString();
            }

            XmlMenuItem group;
            string error;
            try {
                Name = XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.NAM.ToString(), "");
                SetCaption(XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.CAP.ToString(), ""));
                SetEnabled(XmlConfigReader.GetBoolAttribute(node, BaseXmlAttribs.ENA.ToString(), true));
                // With parentIndex "1" and an INDX attribute of "3", Index becomes "1.3".
                Index = parentIndex + '.' + XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.INDX.ToString(), StringTable.eP6ceQ9J7g(60186));
                SetHint(XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.HINT.ToString(), ""));
                SetVisible(XmlConfigReader.GetStringAttribute(node, BaseXmlAttribs.VISI.ToString(), StringTable.eP6ceQ9J7g(60192)));
                // Only children named GRP are parsed; all other child nodes are ignored.
                foreach (XmlNode child in node.ChildNodes) {
                    if (child.Name.Equals(BaseXmlNodes.GRP.ToString())) {
                        group = new XmlMenuItem(Index);
                        error = group.ParseXmlNode(child, certificateType);
                        if (error.Equals("")) {
                            if (GetGroups() == null) {
                                SetGroups(new List<XmlMenuItem>());
                            }
                            GetGroups().Add(group);
                        } else {
                            // Parsing stops at the first failing group, but groups added before it
                            // stay in the list.
                            return StringTable.eP6ceQ9J7g(60202) + Name + StringTable.eP6ceQ9J7g(60226) + error;
                        }
                    }
                }
                return "";
            } catch (Exception ex) {
                // Any exception during parsing is turned into a returned message that includes the
                // item's Name.
                return StringTable.eP6ceQ9J7g(60232) + Name + StringTable.eP6ceQ9J7g(60258) + ex.Message;
            }
        }

        /// <summary>
        /// Matches case-insensitively and returns the first match, or null when there are no groups
        /// or no match; groupName must not be null, since ToLower is called on it.
        /// </summary>
        internal XmlMenuItem FindGroupByName(string groupName) {
            if (groups == null) {
                return null;
            }
            foreach (XmlMenuItem group in groups) {
                if (group.Name.ToLower().Equals(groupName.ToLower())) {
                    return group;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs once before the type is first used; if LicenseManager.Validate throws, the type
        /// cannot be used.
        /// </summary>
        static LicensedXmlItem() {
            LicenseManager.Validate(typeof(LicensedXmlItem));
        }
    }
}
