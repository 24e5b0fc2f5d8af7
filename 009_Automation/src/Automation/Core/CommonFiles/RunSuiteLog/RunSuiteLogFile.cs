/*
 * Binds a run-suite log XML document to typed wrappers. RunSuiteLogFile loads the document through
 * its base, then attaches three wrappers to child elements of the root: LastRunResult for meta
 * info, Properties for suite-wide totals and settings, and Logs for the list of per-test entries.
 * The list builds each entry as a RunSuiteLog through its CreateEntryObject override. Every string
 * property reads or writes a same-named child element through the inherited GetElement and
 * SetElement, so no value is cached in fields. Each class checks its license in a static
 * constructor before first use.
 */
using System.ComponentModel;
using System.Xml;

namespace Automation.Core.CommonFiles.RunSuiteLog
{
	#region RunSuiteLog
	/// <summary>
	/// One per-test record in the Logs list; every property maps to the child element of its own
	/// name.
	/// </summary>
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class RunSuiteLog : AbstractEntry
	{
		public string Path
		{
			get
			{
				return GetElement("Path");
			}
			set
			{
				SetElement("Path", value);
			}
		}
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
		/// <summary>
		/// Checkpoint counts are kept as text, so callers must parse CPPassed, CPFailed and CPTotal
		/// before computing with them.
		/// </summary>
		public string CPPassed
		{
			get
			{
				return GetElement("CPPassed");
			}
			set
			{
				SetElement("CPPassed", value);
			}
		}
		public string CPFailed
		{
			get
			{
				return GetElement("CPFailed");
			}
			set
			{
				SetElement("CPFailed", value);
			}
		}
		public string CPTotal
		{
			get
			{
				return GetElement("CPTotal");
			}
			set
			{
				SetElement("CPTotal", value);
			}
		}
		public string Source
		{
			get
			{
				return GetElement("Source");
			}
			set
			{
				SetElement("Source", value);
			}
		}
	 
		public string PlayBrowserType
		{
			get
			{
				return GetElement("PlayBrowserType");
			}
			set
			{
				SetElement("PlayBrowserType", value);
			}
		}

		public string MobileIPAddress
		{
			get
			{
				return GetElement("MobileIPAddress");
			}
			set
			{
				SetElement("MobileIPAddress", value);
			}
		}
	        
		/// <summary>
		/// Passes the owning file and the entry's XML node straight to the base; no extra state is
		/// built.
		/// </summary>
		public RunSuiteLog(RunSuiteLogFile file, XmlNode node)
			: base(file, node)
		{
		}

		/// <summary>
		/// Runs once before the type is first used; a failed license check makes the type unusable
		/// for the rest of the application domain.
		/// </summary>
		static RunSuiteLog()
		{
            LicenseManager.Validate(typeof(RunSuiteLog));
		}
	}
	#endregion

	#region RunSuiteLogFile
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class RunSuiteLogFile : AbstractFile
	{
		/// <summary>
		/// These setters only replace the wrapper references; they do not change the loaded XML
		/// document.
		/// </summary>
		private RunSuiteLogMetaInfo metaInfo;
		public RunSuiteLogMetaInfo MetaInfo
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
		private RunSuiteLogProperties properties;
		public RunSuiteLogProperties Properties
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

		private RunSuiteLogs logs;
		public RunSuiteLogs Logs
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
		/// Base construction must finish first, because the wrappers below read
		/// Document.DocumentElement.
		/// </summary>
		public RunSuiteLogFile(string filePath) : base(filePath, true)
		{
			
			// The element indexer returns the first child with that name, or null when it is
			// absent; meta info is read from LastRunResult, not from an element named MetaInfo.
			metaInfo = new RunSuiteLogMetaInfo(this,Document.DocumentElement["LastRunResult"]);
			properties = new RunSuiteLogProperties(this,Document.DocumentElement["Properties"]);
			logs = new RunSuiteLogs(this,Document.DocumentElement["Logs"]);
		}

		static RunSuiteLogFile()
		{
            LicenseManager.Validate(typeof(RunSuiteLogFile));
		}
	}
	#endregion

	#region RunSuiteLogMetaInfo
	/// <summary>
	/// Meta info wrapper bound to the LastRunResult element; it adds nothing to its base beyond the
	/// license check.
	/// </summary>
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class RunSuiteLogMetaInfo : AbstractMetaInfo
	{
		public RunSuiteLogMetaInfo(RunSuiteLogFile containerFile, XmlNode node)
			: base(containerFile, node)
		{
		}

		static RunSuiteLogMetaInfo()
		{
            LicenseManager.Validate(typeof(RunSuiteLogMetaInfo));
		}
	}
	#endregion

	#region RunSuiteLogProperties
	/// <summary>
	/// Suite-level summary: title, suite name, start and stop, status, and the counts of total,
	/// disabled, not-run, passed and failed tests, all stored as strings.
	/// </summary>
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class RunSuiteLogProperties : AbstractProperties
	{
		public string Title
		{
			get
			{
				return GetElement("Title");
			}
			set
			{
				SetElement("Title", value);
			}
		}
		public string RunSuiteName
		{
			get
			{
				return GetElement("RunSuiteName");
			}
			set
			{
				SetElement("RunSuiteName", value);
			}
		}
		public string Start
		{
			get
			{
				return GetElement("Start");
			}
			set
			{
				SetElement("Start", value);
			}
		}
		public string Stop
		{
			get
			{
				return GetElement("Stop");
			}
			set
			{
				SetElement("Stop", value);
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
		public string Total
		{
			get
			{
				return GetElement("Total");
			}
			set
			{
				SetElement("Total", value);
			}
		}
		public string Disabled
		{
			get
			{
				return GetElement("Disabled");
			}
			set
			{
				SetElement("Disabled", value);
			}
		}
		public string NotRun
		{
			get
			{
				return GetElement("NotRun");
			}
			set
			{
				SetElement("NotRun", value);
			}
		}
		public string Passed
		{
			get
			{
				return GetElement("Passed");
			}
			set
			{
				SetElement("Passed", value);
			}
		}
		public string Failed
		{
			get
			{
				return GetElement("Failed");
			}
			set
			{
				SetElement("Failed", value);
			}
		}
		public string FailedDueToCheckpoint
		{
			get
			{
				return GetElement("FailedDueToCheckpoint");
			}
			set
			{
				SetElement("FailedDueToCheckpoint", value);
			}
		}
		public string PlayBrowserType
		{
			get
			{
				return GetElement("PlayBrowserType");
			}
			set
			{
				SetElement("PlayBrowserType", value);
			}
		}

		public string MobileIPAddress
		{
			get
			{
				return GetElement("MobileIPAddress");
			}
			set
			{
				SetElement("MobileIPAddress", value);
			}
		}
        
	        
		public RunSuiteLogProperties(RunSuiteLogFile file, XmlNode node) : base(file, node)
		{
		}

		static RunSuiteLogProperties()
		{
            LicenseManager.Validate(typeof(RunSuiteLogProperties));
		}
	}
	#endregion
	#region RunSuiteLogs
	[System.ComponentModel.LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
	public sealed class RunSuiteLogs : AbstractEntryList 
	{
		public RunSuiteLogs(AbstractFile file, XmlNode node) : base(file, node) { }

		/// <summary>
		/// Wraps each XML node of the list as a RunSuiteLog; if containerFile is not a
		/// RunSuiteLogFile, the as cast yields null and the entry gets a null file.
		/// </summary>
		internal override AbstractEntry CreateEntryObject(AbstractFile containerFile, XmlNode node)
		{
			RunSuiteLogFile runSuiteLogFile = containerFile as RunSuiteLogFile;
			return new RunSuiteLog(runSuiteLogFile,node);
		}

		static RunSuiteLogs()
		{
            LicenseManager.Validate(typeof(RunSuiteLogs));
		}
	}
	#endregion
}
