using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace XmlConfig
{
    /// <summary>
    /// Reads attributes and child values of XML nodes, and seals the sections of task files: a section's content is
    /// stored base64-encoded (UTF-8) and its checksum (SHA-1 of the stored content) is kept in the Checksums node.
    /// </summary>
    internal static class XmlConfigReader
    {
        internal static string GetStringAttribute(this XmlNode node, string name, string defaultValue)
        {
            XmlAttribute attribute = node == null || node.Attributes == null ? null : node.Attributes[name];
            return attribute == null ? defaultValue : attribute.Value;
        }

        internal static bool GetBoolAttribute(this XmlNode node, string name, bool defaultValue)
        {
            return ToBool(GetStringAttribute(node, name, null), defaultValue);
        }

        internal static int GetIntAttribute(this XmlNode node, string name, int defaultValue)
        {
            int value;
            return int.TryParse(GetStringAttribute(node, name, null), out value) ? value : defaultValue;
        }

        internal static string GetChildString(this XmlNode node, string name, string defaultValue)
        {
            XmlNode child = node == null ? null : node[name];
            return child == null ? defaultValue : child.InnerText;
        }

        internal static int GetChildInt(this XmlNode node, string name, int defaultValue)
        {
            int value;
            return int.TryParse(GetChildString(node, name, null), out value) ? value : defaultValue;
        }

        internal static short GetChildShort(this XmlNode node, string name, short defaultValue)
        {
            short value;
            return short.TryParse(GetChildString(node, name, null), out value) ? value : defaultValue;
        }

        internal static bool GetChildBool(this XmlNode node, string name)
        {
            return ToBool(GetChildString(node, name, null), false);
        }

        private static bool ToBool(string text, bool defaultValue)
        {
            if (string.IsNullOrEmpty(text))
            {
                return defaultValue;
            }
            bool value;
            if (bool.TryParse(text, out value))
            {
                return value;
            }
            return text.Trim() == "1" ? true : text.Trim() == "0" ? false : defaultValue;
        }

        /// <summary>Replaces the content of the node by its encoded form.</summary>
        internal static void EncryptNodeContent(XmlNode node)
        {
            if (node == null)
            {
                return;
            }
            string encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(node.InnerXml));
            if (encoded.Length == 0)
            {
                node.InnerXml = string.Empty;
            }
            else
            {
                node.InnerText = encoded;
            }
        }

        /// <summary>Restores the content of an encoded node (in place) and returns it; null if it cannot be decoded.</summary>
        internal static XmlNode DecryptNodeContent(XmlNode node)
        {
            if (node == null || node.ChildNodes.Count == 0 || node.FirstChild.NodeType != XmlNodeType.Text)
            {
                return node;
            }
            try
            {
                node.InnerXml = Encoding.UTF8.GetString(Convert.FromBase64String(node.InnerText));
                return node;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        internal static string ComputeChecksum(XmlNode node)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(node.InnerXml)));
            }
        }

        /// <summary>
        /// Stores the checksum of a section in the Checksums node of its parent: in the entry named after the
        /// section, else in the first entry still empty (the entries follow the order in which sections are written).
        /// </summary>
        internal static void StoreChecksum(XmlNode parent, XmlNode node)
        {
            XmlNode checksums = parent["Checksums"];
            if (checksums == null)
            {
                return;
            }
            bool encoded = checksums.ChildNodes.Count > 0 && checksums.FirstChild.NodeType == XmlNodeType.Text;
            if (encoded)
            {
                DecryptNodeContent(checksums);
            }
            XmlNode entry = checksums[node.Name + "Checksum"];
            if (entry == null)
            {
                foreach (XmlNode child in checksums.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element && child.InnerText.Length == 0)
                    {
                        entry = child;
                        break;
                    }
                }
            }
            if (entry != null)
            {
                entry.InnerText = ComputeChecksum(node);
            }
            if (encoded)
            {
                EncryptNodeContent(checksums);
            }
        }

        /// <summary>An encoded node's content (as read from a file) parsed into a node.</summary>
        internal static XmlNode ParseEncryptedXml(string encodedContent)
        {
            XmlDocument document = new XmlDocument();
            XmlNode node = document.CreateElement("Content");
            node.InnerText = encodedContent;
            return DecryptNodeContent(node);
        }
    }
}
