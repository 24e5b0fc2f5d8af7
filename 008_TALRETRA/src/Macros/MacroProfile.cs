/*
 * Holds one macro profile's descriptive settings as plain in-memory values, with no validation,
 * persistence or change notification. A caller creates it with a label and then fills the other
 * values through paired Set/Get methods or through properties. Every setter stores its argument
 * exactly as given, and every getter returns the stored value unchanged, so whatever a caller
 * writes, including null or an empty string, is what later readers see.
 */
using System.Windows.Forms;

namespace Macros
{
    /// <summary>
    /// All values are instance fields, so each profile is separate from every other, and nothing
    /// here checks whether text values such as HotKey, ReplaySpeed or Repeat are well-formed.
    /// </summary>
    class MacroProfile
    {
        private string fileName;
        /// <summary>
        /// Starts at 0 and changes only through SetIndex.
        /// </summary>
        private int index = 0;
        private string description;
        private string title;
        private string category;
        /// <summary>
        /// Starts at 0 and changes only through SetSortOrder; nothing in this class orders profiles
        /// by it.
        /// </summary>
        private int sortOrder = 0;
        private string source;
        /// <summary>
        /// Kept as text; neither this value nor Repeat is parsed into a number here.
        /// </summary>
        private string replaySpeed;
        private string hotKey;
        private string author;
        private string version;
        private string repeat;
        private string createdBy;
        private string lastModified;
        private string label;
        /// <summary>
        /// A new profile starts disabled and unlocked; both flags change only through their
        /// setters.
        /// </summary>
        private bool enabled = false;
        private bool locked = false;

        /// <summary>
        /// Only the label is set here, so every other string field stays null until its setter or
        /// property is assigned.
        /// </summary>
        internal MacroProfile(string profileLabel)
        {
            label = profileLabel;
        }

        internal void SetEnabled(bool value)
        {
            enabled = value;
        }

        internal bool GetEnabled()
        {
            return enabled;
        }

        internal void SetLocked(bool value)
        {
            locked = value;
        }

        internal bool GetLocked()
        {
            return locked;
        }

        /// <summary>
        /// Replaces the label passed to the constructor; null is stored as given.
        /// </summary>
        internal void SetLabel(string value)
        {
            label = value;
        }

        internal string GetLabel()
        {
            return label;
        }

        internal string FileName
        {
            set { fileName = value; }
            get { return fileName; }
        }

        internal void SetIndex(int value)
        {
            index = value;
        }

        internal int GetIndex()
        {
            return index;
        }

        internal string Description
        {
            set { description = value; }
            get { return description; }
        }

        internal void SetTitle(string value)
        {
            title = value;
        }

        internal string GetTitle()
        {
            return title;
        }

        internal void SetCategory(string value)
        {
            category = value;
        }

        internal string GetCategory()
        {
            return category;
        }

        internal void SetSortOrder(int value)
        {
            sortOrder = value;
        }

        internal int GetSortOrder()
        {
            return sortOrder;
        }

        internal void SetSource(string value)
        {
            source = value;
        }

        internal string GetSource()
        {
            return source;
        }

        internal string ReplaySpeed
        {
            set { replaySpeed = value; }
            get { return replaySpeed; }
        }

        internal string HotKey
        {
            set { hotKey = value; }
            get { return hotKey; }
        }

        internal void SetAuthor(string value)
        {
            author = value;
        }

        internal string GetAuthor()
        {
            return author;
        }

        internal void SetVersion(string value)
        {
            version = value;
        }

        internal string GetVersion()
        {
            return version;
        }

        internal string Repeat
        {
            set { repeat = value; }
            get { return repeat; }
        }

        internal void SetCreatedBy(string value)
        {
            createdBy = value;
        }

        internal string GetCreatedBy()
        {
            return createdBy;
        }

        internal void SetLastModified(string value)
        {
            lastModified = value;
        }

        internal string GetLastModified()
        {
            return lastModified;
        }
    }
}
