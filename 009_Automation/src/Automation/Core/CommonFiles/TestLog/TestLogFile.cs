/*
 * Binds a per-test log XML document to typed wrappers. TestLogFile loads the document through its
 * base and attaches meta info, properties and a Logs list of TestLog entries to the root's child
 * elements of those names. Each TestLog in turn builds an ObjectProperties list on its own XML
 * node; its entries are ObjectProperty records with a name, an actual value and an expected value.
 * All values are strings, read and written through the inherited GetElement and SetElement. A
 * second TestLogFile constructor builds only the properties wrapper.
 */
using System.ComponentModel;
using System.Xml;

namespace Automation.Core.CommonFiles.TestLog
{
	#region ObjectProperties
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class ObjectProperties : AbstractEntryList
	{
		/// <summary>
		/// Exposes the inherited node field; the setter only swaps that reference, and entries
		/// already created are not rebuilt here.
		/// </summary>
		public XmlNode Node
		{
			get
			{
				return node;
			}
			set
			{
				node = value;
			}
		} 
		
		/// <summary>
		/// Builds each child entry as an ObjectProperty; a containerFile of another type becomes
		/// null through the as cast.
		/// </summary>
		internal override AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node)
		{
			TestLogFile TestLogFile = containerFile as TestLogFile;
			return new ObjectProperty(TestLogFile,node);
		}

		public ObjectProperties(AbstractFile file, XmlNode node) : base(file, node) { }

		static ObjectProperties()
		{
            LicenseManager.Validate(typeof(ObjectProperties));
		}
	}
	#endregion
	#region ObjectProperty
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class ObjectProperty : AbstractEntry
	{
		public string Name
		{
			get
			{
				return GetElement("Name");
			}
			set
			{
				SetElement("Name", value);
			}
		}
		public string Value
		{
			get
			{
				return GetElement("Value");
			}
			set
			{
				SetElement("Value", value);
			}

		}
		public string ExpectedValue
		{
			get
			{
				return GetElement("ExpectedValue");
			}
			set
			{
				SetElement("ExpectedValue", value);
			}
			
		}
		/// <summary>
		/// Stored as text; nothing here converts it to a bool.
		/// </summary>
		public string HasSearchCriteria
		{
			get
			{
				return GetElement("HasSearchCriteria");
			}
			set
			{
				SetElement("HasSearchCriteria", value);
			}
			
		}
		
		public ObjectProperty(TestLogFile file, XmlNode node) : base(file, node)
		{
		}

		static ObjectProperty()
		{
            LicenseManager.Validate(typeof(ObjectProperty));
		}
	}
	#endregion

	#region TestLog

	/// <summary>
	/// One entry of the Logs list, holding line, group and command names, times, status, error,
	/// warning and two image references as string elements.
	/// </summary>
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class TestLog : AbstractEntry 
	{
		public string Line
		{
			get
			{
				return GetElement("Line");
			}
			set
			{
				SetElement("Line", value);
			}
		}
		public string GroupName
		{
			get
			{
				return GetElement("GroupName");
			}
			set
			{
				SetElement("GroupName", value);
			}
		}
		public string CommandName
		{
			get
			{
				return GetElement("CommandName");
			}
			set
			{
				SetElement("CommandName", value);
			}
		}
		public string EventData
		{
			get
			{
				return GetElement("EventData");
			}
			set
			{
				SetElement("EventData", value);
			}
		}
		public string StartTime
		{
			get
			{
				return GetElement("StartTime");
			}
			set
			{
				SetElement("StartTime", value);
			}
		}
		public string EndTime
		{
			get
			{
				return GetElement("EndTime");
			}
			set
			{
				SetElement("EndTime", value);
			}
		}
		public string Status
		{
			get
			{
				return GetElement("Status");
			}
			set
			{
				SetElement("Status", value);
			}
		}
		public string Error
		{
			get
			{
				return GetElement("Error");
			}
			set
			{
				SetElement("Error", value);
			}
		}

		public string TestRunImage
		{
			get
			{
				return GetElement("TestRunImage");
			}
			set
			{
				SetElement("TestRunImage", value);

			}
		}
		public string RecordedImage
		{
			get
			{
				return GetElement("RecordedImage");
			}
			set
			{
				SetElement("RecordedImage", value);
			}

		}
		private ObjectProperties objectProperty;
		public ObjectProperties ObjectProperty 
		{
			get
			{
				return objectProperty;
			}
			set
			{
				objectProperty = value;
			}
		}
        public string Warning
        {
            get
            {
                return GetElement("Warning");
            }
            set
            {
                SetElement("Warning", value);

            }
        }
        public string SMARTTip
        {
            get
            {
                return GetElement("SMARTTip");
            }
            set
            {
                SetElement("SMARTTip", value);

            }
        }
		/// <summary>
		/// The object-property list shares this entry's own node (the inherited Node), not the
		/// file's Logs node.
		/// </summary>
		public TestLog(TestLogFile file, XmlNode node) : base(file, node)
		{
			objectProperty = new ObjectProperties(file,Node);
		}

		static TestLog()
		{
            LicenseManager.Validate(typeof(TestLog));
		}

	}
	#endregion

	#region TestLogFile
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class TestLogFile : AbstractFile
	{
		private TestLogMetaInfo metaInfo;
		public TestLogMetaInfo MetaInfo
		{
			get
			{
				return metaInfo;
			}
			set
			{
				metaInfo = value;
			}
		}
		private TestLogProperties properties;
		public TestLogProperties Properties
		{
			get
			{
			    return properties;
			}
			set
			{
				properties = value;
			}
		}

		private TestLogs logs;
		public TestLogs Logs 
		{
			get 
			{
				return logs;
			}
			set 
			{
				logs = value;
			}
		}

		/// <summary>
		/// Base construction must load Document first; each wrapper gets the root child of the same
		/// name, or null when that child is missing.
		/// </summary>
		public TestLogFile(string filePath) : base(filePath, true)
		{
			metaInfo = new TestLogMetaInfo(this,Document.DocumentElement["MetaInfo"]);
			properties = new TestLogProperties(this,Document.DocumentElement["Properties"]);
			logs = new TestLogs(this,(XmlNode)Document.DocumentElement["Logs"]);
		}
		
        /// <summary>
        /// The int overload goes to another base constructor and wraps only the inherited
        /// abstractPropertyNode; MetaInfo and Logs stay null, so code using this path must not read
        /// them.
        /// </summary>
        public TestLogFile(string filePath,int flag):base(filePath,flag)
        {
            properties = new TestLogProperties(this,abstractPropertyNode);
        }

		/// <summary>
		/// Runs once before first use; a failed license check makes TestLogFile unusable from then
		/// on.
		/// </summary>
		static TestLogFile()
		{
            LicenseManager.Validate(typeof(TestLogFile));
		}
		
	}
	#endregion
}
