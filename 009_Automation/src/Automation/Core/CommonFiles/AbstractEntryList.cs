using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace Automation.Core.CommonFiles
{
    /// <summary>
    /// This is the base class for a collection of entries stored as nodes in an XmlNode.
    /// </summary>
    public abstract class AbstractEntryList : ICollection <AbstractEntry>
    {
        private AbstractFile containerFile;
        protected XmlNode node;
        protected List <AbstractEntry> collection;

        internal abstract AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node);

        /// <summary>
        /// The entries stored under the given node (a new Logs node when none is given).
        /// </summary>
        protected AbstractEntryList(AbstractFile containerFile, XmlNode node)
        {
            this.containerFile = containerFile;
            if (node == null)
            {
                node = containerFile.Document.CreateElement("Logs");
                containerFile.Document.DocumentElement.AppendChild(node);
            }
            this.node = node;
            this.collection = new List<AbstractEntry>();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    this.collection.Add(CreateEntryObject(containerFile, child));
                }
            }
        }

        protected AbstractEntryList(AbstractFile containerFile)
            : this(containerFile, null)
        {
        }

        #region ICollection<AbstractEntry> Members

        /// <summary>
        /// Adds an AbstractEntry to the end of the collection, as a new child node of this
        /// XmlNode.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public void Add(AbstractEntry item)
        {
            this.collection.Add(item);
            this.node.AppendChild(item.Node);
        }

        /// <summary>
        /// Determines if an AbstractEntry exists in this collection.
        /// </summary>
        /// <param name="item">The item to check.</param>
        /// <returns>True if contained, otherwise false.</returns>
        public bool Contains(AbstractEntry item)
        {
            return this.collection.Contains(item);
        }

        /// <summary>
        /// Copies this collection to an array.
        /// </summary>
        /// <param name="array">The destination array to copy to.</param>
        /// <param name="arrayIndex">The starting position in the array to copy to.</param>
        public void CopyTo(AbstractEntry[] array, int arrayIndex)
        {
            this.collection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Removes an item from this container.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        /// <returns>True if the item was removed, otherwise false.</returns>
        public bool Remove(AbstractEntry item)
        {
            bool removed = this.collection.Remove(item);
            if (removed) this.node.RemoveChild(item.Node);
            return removed;
        }
        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            if (this.collection != null)
            {
                return this.collection.GetEnumerator();
            }
            return null;
        }

        #endregion

        #region IEnumerable<AbstractEntry> Members

        System.Collections.Generic.IEnumerator<AbstractEntry> System.Collections.Generic.IEnumerable<AbstractEntry>.GetEnumerator()
        {
           return this.collection.GetEnumerator() as IEnumerator<AbstractEntry>;
        }

        #endregion
        #region utility methods
        /// <summary>
        /// Removes all of the elements from this collection.
        /// </summary>
        public void Clear()
        {
            while (this.node.FirstChild != null) this.node.RemoveChild(this.node.FirstChild);
            this.collection.Clear();
        }
        #endregion

        #region properties
        #region Count

        /// <summary>
        /// The number of entries in this collection.
        /// </summary>
        public int Count
        {
            get { return this.collection.Count; }
        }
        #endregion
        /// <summary>
        /// Returns false.  This collection is never read only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// Gets an item.
        /// </summary>
        /// <param name="index">The item to get.</param>
        /// <returns>The requested item.</returns>
        public AbstractEntry this[int index]
        {
            get { return this.collection[index]; }
        }
        #endregion
    }
}
