using System;
using System.Xml;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using Integrity;
using TaskFileStorage;

namespace Automation.Core.Arrays
{
    /// <summary>
    /// A base object that holds a two-dimensional array of strings.
    /// </summary>
    internal class ArrayObject : IBaseObject
    {
        private Array array;

        /// <summary>
        /// Creates a new ArrayObject.
        /// </summary>
        /// <param name="array">The array to hold.</param>
        public ArrayObject(Array array)
        {
            this.array = array;
        }

        /// <summary>
        /// The type of this object.
        /// </summary>
        public Enums.BaseObjectsTypes Type
        {
            get { return Enums.BaseObjectsTypes.Array; }
        }

        /// <summary>
        /// The held array.  A string value is parsed from its XML form.
        /// </summary>
        public object Value
        {
            get { return this.array; }
            set
            {
                if (value != null && value.GetType().ToString().Equals(StringTable.eP6ceQ9J7g(0)))
                {
                    this.array = this.ParseArray(Convert.ToString(value));
                    return;
                }
                this.array = (Array)value;
            }
        }

        /// <summary>
        /// Creates an ArrayObject from its XML form.
        /// </summary>
        /// <param name="xml">The XML to parse.</param>
        /// <returns>The new ArrayObject.</returns>
        public static ArrayObject Parse(string xml)
        {
            try
            {
                ArrayObject result = new ArrayObject(null);
                if (!string.IsNullOrEmpty(xml))
                {
                    result.array = result.ParseArray(xml);
                }
                return result;
            }
            catch (Exception ex)
            {
                Common.Log(StringTable.eP6ceQ9J7g(30) + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Reads a string array from its XML form.  Cells not listed stay empty.
        /// </summary>
        /// <param name="xml">The XML to read.</param>
        /// <returns>The array, or null if it could not be read.</returns>
        private Array ParseArray(string xml)
        {
            Array result = null;
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(xml);
                if (document.ChildNodes.Count > 0)
                {
                    int rows = Convert.ToInt32(document.DocumentElement.Attributes[StringTable.eP6ceQ9J7g(66)].InnerText);
                    int columns = Convert.ToInt32(document.DocumentElement.Attributes[StringTable.eP6ceQ9J7g(72)].InnerText);
                    int row = 0;
                    int column = 0;
                    if (rows > 0 && columns > 0)
                    {
                        result = new string[rows, columns];
                        for (int i = 0; i < rows; i++)
                        {
                            for (int j = 0; j < columns; j++)
                            {
                                result.SetValue(string.Empty, i, j);
                            }
                        }
                        if (document.DocumentElement.ChildNodes != null)
                        {
                            for (int k = 0; k < document.DocumentElement.ChildNodes.Count; k++)
                            {
                                XmlNode cell = document.DocumentElement.ChildNodes[k];
                                if (!cell.InnerText.Equals(string.Empty))
                                {
                                    row = Convert.ToInt32(cell.Attributes[StringTable.eP6ceQ9J7g(78)].InnerText);
                                    column = Convert.ToInt32(cell.Attributes[StringTable.eP6ceQ9J7g(84)].InnerText);
                                    result.SetValue(cell.InnerText, row, column);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Log(StringTable.eP6ceQ9J7g(90) + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Writes the array as a child of the given node.  Empty cells are not written.
        /// </summary>
        /// <param name="store">The store that builds the XML.</param>
        /// <param name="parent">The node to append the array to.</param>
        /// <returns>An empty string, or an error name if the store is missing.</returns>
        internal string WriteToXml(TaskFileStore store, XmlNode parent)
        {
            if (store == null)
            {
                return Enums.CoreErrors.InvalidScriptManagerObject.ToString();
            }
            if (this.array != null)
            {
                XmlNode arrayNode = store.CreateElement(StringTable.eP6ceQ9J7g(126));
                store.AddAttribute(arrayNode, StringTable.eP6ceQ9J7g(140), this.array.GetLength(0).ToString());
                store.AddAttribute(arrayNode, StringTable.eP6ceQ9J7g(146), this.GetColumnCount().ToString());
                int columns = this.GetColumnCount();
                for (int row = 0; row < this.array.GetLength(0); row++)
                {
                    for (int column = 0; column < columns; column++)
                    {
                        if (Convert.ToString(this.array.GetValue(row, column)).Equals(string.Empty))
                        {
                            continue;
                        }
                        XmlNode cellNode = store.CreateElement(StringTable.eP6ceQ9J7g(152));
                        store.AddAttribute(cellNode, StringTable.eP6ceQ9J7g(158), row.ToString());
                        store.AddAttribute(cellNode, StringTable.eP6ceQ9J7g(164), column.ToString());
                        store.SetText(cellNode, Convert.ToString(this.array.GetValue(row, column)));
                        store.AppendNode(arrayNode, cellNode);
                    }
                }
                store.AppendNode(parent, arrayNode);
            }
            return "";
        }

        /// <summary>
        /// Gets the number of columns, or 1 if the array has no second dimension.
        /// </summary>
        /// <returns>The number of columns.</returns>
        public int GetColumnCount()
        {
            try
            {
                return this.array.GetLength(1);
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Converts the array to its text form.
        /// </summary>
        /// <returns>The text form of the array.</returns>
        public string ConvertToString()
        {
            string text = StringTable.eP6ceQ9J7g(170);
            if (this.array != null)
            {
                for (int row = 0; row < this.array.GetLength(0); row++)
                {
                    text += StringTable.eP6ceQ9J7g(188);
                    for (int column = 0; column < this.array.GetLength(1); column++)
                    {
                        text += StringTable.eP6ceQ9J7g(202);
                        text += Convert.ToString(this.array.GetValue(row, column));
                        text += StringTable.eP6ceQ9J7g(216);
                    }
                    text += StringTable.eP6ceQ9J7g(232);
                }
            }
            text += StringTable.eP6ceQ9J7g(248);
            return text;
        }

        /// <summary>
        /// Gets the held array.
        /// </summary>
        /// <returns>The array.</returns>
        public object GetArray()
        {
            return this.array;
        }
    }
}
