/*
 * Reads one menu element from XML configuration into a menu item and builds its list of UI
 * entries. ParseXmlNode first copies the element's attributes into fields, then walks the child
 * nodes: each CMD child becomes one UiNode, while REF and REFSWT children go to parsers that add
 * to the same entries list by reference. Errors come back as strings, with an empty string meaning
 * success, and parsing stops at the first failing child. GetCommandNames and FindEntry read the
 * entries afterwards, and both return null while entries is null.
 */
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.UiTree;
using CommandTree;
using ReferenceSwitches;
using XmlConfig;
using CommandLicenseProvider;
using Integrity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security;
using System.Xml;

namespace App.Menus
{
	[Serializable]
	[LicenseProvider(typeof(LicenseKeyProvider))]
	internal class XmlMenuItem
	{
		private string caption;

		private bool enabled;

		private string eventData;

		private string index;

		private int imageId;

		private string name;

		private string hint;

		private string visibility;

		/// <summary>
		/// Created on demand by the first CMD child, and passed by ref to the REF and REFSWT
		/// parsers, which can fill or assign it; it stays null if no child produced it.
		/// </summary>
		private List<UiNode> entries;

		/// <summary>
		/// Set only by the constructor; it is the prefix of Index.
		/// </summary>
		private string parentIndex;

		/// <summary>
		/// Result of the most recent child parse; an empty string means that child succeeded.
		/// </summary>
		private string lastError;

		private string expectedWord;

		private bool addOn;

		public XmlMenuItem(string e)
		{
			parentIndex = e;
		}

		[SpecialName]
		internal string GetCaption()
		{
			return caption;
		}

		[SpecialName]
		internal void SetCaption(string e)
		{
			caption = e;
		}

		[SpecialName]
		internal bool GetEnabled()
		{
			return enabled;
		}

		[SpecialName]
		internal void SetEnabled(bool e)
		{
			enabled = e;
		}

		[SpecialName]
		internal string GetEventData()
		{
			return eventData;
		}

		[SpecialName]
		internal void SetEventData(string e)
		{
			eventData = e;
		}

		internal string Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		[SpecialName]
		internal int GetImageId()
		{
			return imageId;
		}

		[SpecialName]
		internal void SetImageId(int e)
		{
			imageId = e;
		}

		internal string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		[SpecialName]
		internal string GetHint()
		{
			return hint;
		}

		[SpecialName]
		internal void SetHint(string e)
		{
			hint = e;
		}

		[SpecialName]
		internal string GetVisibility()
		{
			return visibility;
		}

		[SpecialName]
		internal void SetVisibility(string e)
		{
			visibility = e;
		}

		[SpecialName]
		internal string GetExpectedWord()
		{
			return expectedWord;
		}

		[SpecialName]
		internal void SetExpectedWord(string e)
		{
			expectedWord = e;
		}

		[SpecialName]
		internal List<UiNode> GetEntries()
		{
			return entries;
		}

		[SpecialName]
		internal void SetEntries(List<UiNode> value)
		{
			entries = value;
		}

		[SpecialName]
		public bool GetAddOn()
		{
			return addOn;
		}

		[SpecialName]
		public void SetAddOn(bool e)
		{
			addOn = e;
		}

		/// <summary>
		/// Returns "" on success, otherwise message text that includes Name. A null node returns
		/// the name of CoreErrors.InvalidDataSupplied, and any exception is caught and turned into
		/// a message. The argument p is passed unchanged to every child parser.
		/// </summary>
		internal string ParseXmlNode(XmlNode e, CertificateTypes p)
		{
			if (e == null)
			{
				return CoreErrors.InvalidDataSupplied.ToString();
			}
			UiNode uiNode;
			CommandNode commandNode;
			SwitchReferenceParser switchParser;
			string text;
			try
			{
				Name = XmlConfigReader.GetStringAttribute(e, BaseXmlAttribs.NAM.ToString(), "");
				SetCaption(XmlConfigReader.GetStringAttribute(e, BaseXmlAttribs.CAP.ToString(), ""));
				SetEnabled(XmlConfigReader.GetBoolAttribute(e, BaseXmlAttribs.ENA.ToString(), true));
				// For example, a parent index "1" with an INDX of "3" gives "1.3"; when INDX is
				// missing, a string-table default is used.
				Index = string.Concat(parentIndex, '.', XmlConfigReader.GetStringAttribute(e, BaseXmlAttribs.INDX.ToString(), StringTable.GetString(60446)));
				SetHint(XmlConfigReader.GetStringAttribute(e, BaseXmlAttribs.HINT.ToString(), ""));
				SetVisibility(XmlConfigReader.GetStringAttribute(e, BaseXmlAttribs.VISI.ToString(), ""));
				SetEventData(XmlConfigReader.GetStringAttribute(e, BaseXmlAttribs.EVTDAT.ToString(), ""));
				SetImageId(XmlConfigReader.GetIntAttribute(e, BaseXmlAttribs.IMGID.ToString(), 0));
				SetExpectedWord(XmlConfigReader.GetStringAttribute(e, BaseXmlAttribs.EXPWRD.ToString(), ""));
				SetAddOn(XmlConfigReader.GetBoolAttribute(e, BaseXmlAttribs.ADDON.ToString(), false));
				// Attributes must already be read, because children inherit Index, Name, ImageId
				// and EventData. Children with other names are skipped, and entries keep document
				// order.
				foreach (XmlNode childNode in e.ChildNodes)
				{
					if (childNode.Name.Equals(BaseXmlNodes.CMD.ToString()))
					{
						uiNode = new UiNode(Index);
						uiNode.SetParentName(Name);
						uiNode.SetImageId(GetImageId());
						uiNode.SetEventData(GetEventData());
						lastError = uiNode.LoadFromXml(childNode, p);
						if (lastError != "")
						{
							text = StringTable.GetString(60452) + Name + StringTable.GetString(60470) + lastError;
							return text;
						}
						if (GetEntries() == null)
						{
							SetEntries(new List<UiNode>());
						}
						GetEntries().Add(uiNode);
						continue;
					}
					if (childNode.Name.Equals(BaseXmlNodes.REF.ToString()))
					{
						commandNode = new CommandNode(Index, Name);
						commandNode.SetOwner(Name);
						commandNode.SetLevel(GetImageId());
						// The entries field itself is passed by ref, so the parser works on the
						// same list as the CMD branch; ImageId is passed as the command node's
						// level.
						lastError = commandNode.ParseCommands(childNode, ref entries, p);
						if (!(lastError != ""))
						{
							continue;
						}
						text = StringTable.GetString(60476) + Name + StringTable.GetString(60494) + lastError;
						return text;
					}
					if (childNode.Name.Equals(BaseXmlNodes.REFSWT.ToString()))
					{
						switchParser = new SwitchReferenceParser();
						lastError = switchParser.ParseSwitchCommands(childNode, ref entries, Name, Index, GetEventData(), GetImageId(), p);
						if (lastError != "")
						{
							text = StringTable.GetString(60500) + Name + StringTable.GetString(60518) + lastError;
							return text;
						}
					}
				}
				// Reached only when every child parsed without error.
				text = "";
			}
			catch (Exception ex)
			{
				text = StringTable.GetString(60524) + Name + StringTable.GetString(60544) + ex.Message;
			}
			return text;
		}

		internal string[] GetCommandNames()
		{
			if (GetEntries() != null)
			{
				// Unless Common.IsAddonSourceTechSupport is set, an add-on item exposes no command
				// names, which the caller sees as the same null as having no entries.
				if (!Common.IsAddonSourceTechSupport && GetAddOn())
				{
					return null;
				}
				List<string> list = new List<string>();
				foreach (UiNode item in GetEntries())
				{
					// An entry is kept only if its command name is non-empty, it is enabled, and
					// its colon-separated visibility list contains the string-table value,
					// ignoring case.
					if (item.GetCommandName() != "" && item.GetEnabled() && Common.ColonListContainsIgnoreCase(item.GetVisibility(), StringTable.GetString(60552)))
					{
						list.Add(item.GetCommandName());
					}
				}
				return list.ToArray();
			}
			return null;
		}

		/// <summary>
		/// Asks each entry in turn to FindNode with both arguments and returns the first non-null
		/// match, or null when there are no entries or none match.
		/// </summary>
		internal UiNode FindEntry(string e, string p)
		{
			if (entries == null)
			{
				return null;
			}
			foreach (UiNode item in entries)
			{
				UiNode found = item.FindNode(e, p);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs once, before the type is first used, and validates the license through the
		/// LicenseKeyProvider named on the class; if validation throws, the type initializer fails
		/// and the class can't be used.
		/// </summary>
		static XmlMenuItem()
		{
			LicenseManager.Validate(typeof(XmlMenuItem));
		}
	}
}
