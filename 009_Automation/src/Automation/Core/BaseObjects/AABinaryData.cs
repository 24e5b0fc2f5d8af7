using System;
using System.Xml;
using Automation.Core.Shared;
using Licensing2;
using TaskFileStorage;

namespace Automation.Core.BaseObjects
{
    /// <summary>
    /// A base object that refers to stored binary data by its id.
    /// </summary>
    public class AABinaryData : IBaseObject
    {
        private string data;

        /// <summary>
        /// Creates a new, empty AABinaryData.
        /// </summary>
        public AABinaryData()
        {
            Value = "";
        }

        /// <summary>
        /// Creates a new AABinaryData.
        /// </summary>
        /// <param name="guid">The id of the binary data.</param>
        public AABinaryData(string guid)
        {
            Value = guid;
        }

        /// <summary>
        /// The id of the binary data.
        /// </summary>
        public object Value
        {
            get { return this.data; }
            set { this.data = Convert.ToString(value); }
        }

        /// <summary>
        /// The type of this object.
        /// </summary>
        public Enums.BaseObjectsTypes Type
        {
            get { return Enums.BaseObjectsTypes.BinaryData; }
        }

        /// <summary>
        /// Converts this object to its text form.
        /// </summary>
        /// <returns>The id of the binary data.</returns>
        public string ConvertToString()
        {
            return this.data.ToString();
        }

        /// <summary>
        /// Creates an AABinaryData from its text form.
        /// </summary>
        /// <param name="data">The id of the binary data.</param>
        /// <returns>The new AABinaryData.</returns>
        public static AABinaryData Parse(string data)
        {
            AABinaryData result = new AABinaryData(data);
            return result;
        }

        /// <summary>
        /// Registers the binary data with the store and writes its id into the node.
        /// </summary>
        /// <param name="store">The store that builds the XML.</param>
        /// <param name="node">The node to write the id to.</param>
        /// <returns>An empty string, or an error name if the store is missing.</returns>
        internal string WriteTo(TaskFileStore store, XmlNode node)
        {
            if (store == null)
            {
                return Enums.CoreErrors.InvalidScriptManagerObject.ToString();
            }
            if (Value != null)
            {
                store.Items.Add(new LicenseInfo(Value.ToString()));
                store.SetText(node, Value.ToString());
            }
            return "";
        }
    }
}
