/*
 * Loads a product, setting, category, group and command hierarchy from an XML resource embedded in
 * the executing assembly, and answers lookups against it. Load parses the resource into a list of
 * Product objects. Most other methods walk that list from product to setting definition to
 * category to group to UiNode entries, usually keeping only products named Common.ProductName and
 * using visibility lists as filters. Path lookups split a dot-separated path: the first segment
 * selects a group by its expected word, and the rest is followed down the command children.
 * Searches store the caption of the group being scanned in a shared field and stamp it onto
 * matched nodes, which the command searches return as deep copies. Load must run before the
 * product-based lookups return anything, while GetAllGroupsList and GetAllCommandsList reread the
 * resource themselves.
 */
using App.Menus;
using App.Settings;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.UiTree;
using Automation.Xml.Licensed;
using Integrity;
using ObjectModel;
using ParameterValues;
using Products;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using XmlConfig;

namespace Automation.Core.BaseXML
{
  /// <summary>
  /// Holds the parsed product list plus scratch state that the recursive helpers share, so searches
  /// on one instance depend on fields written during the same call.
  /// </summary>
  [Serializable]
  public class XMLMap
  {
    public string innerEventData;
    public static string FilePath;
    /// <summary>
    /// Static and shared by every instance; it is assigned only inside Load and cleared in its
    /// finally block, so it is null outside a Load call.
    /// </summary>
    internal static XmlDocument CurrentDocument;
    /// <summary>
    /// Accumulates the expected-word path that ConvertNodeNameToExp builds; ConvertNameToExp resets
    /// it before trying each top-level entry.
    /// </summary>
    private string expPathBuffer;
    /// <summary>
    /// Stays null until Load finds its first product element, which is why every walker checks
    /// GetProducts() for null first.
    /// </summary>
    private List<Product> products;
    /// <summary>
    /// An empty string means the last product parsed without error.
    /// </summary>
    private string productLoadError;
    private string selectedProductName;
    private string version;
    /// <summary>
    /// Written by the search methods just before they scan a group's entries, and copied onto any
    /// node the recursive helpers match, so it must be set before recursion starts.
    /// </summary>
    private string currentGroupCaption;
    public readonly string GroupExpert_AAAgents = "AAAgents";
    public readonly string GroupExpert_AAExpAssembly = "AAExpAssembly";
    public readonly string GroupExpert_AAMatlab = "AAMatlab";
    public readonly string GroupExpert_AAOffice = "AAOffice";
    public readonly string GroupExpert_AASystem = "AASystem";
    public readonly string GroupExpert_AAWindows = "AAWindows";

    public string Version
    {
      get
      {
        return this.version;
      }
      set
      {
        this.version = value;
      }
    }

    public string SelectedProductName
    {
      get
      {
        return this.selectedProductName;
      }
      set
      {
        this.selectedProductName = value;
      }
    }

    internal List<Product> GetProducts()
    {
      return this.products;
    }

    internal void SetProducts(List<Product> value)
    {
      this.products = value;
    }

    /// <summary>
    /// Returns an empty string on success or a string-table message followed by the error text;
    /// exceptions never escape because the catch turns them into a message. Products are appended
    /// to any existing list, so a second call adds to the earlier results instead of replacing
    /// them.
    /// </summary>
    public string Load()
    {
      try
      {
        XMLMap.CurrentDocument = new XmlDocument();
        // Any failure while opening or parsing the embedded resource ends up in the catch block
        // below.
        using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(EnvironmentVariables.BaseXmlResourceName))
          XMLMap.CurrentDocument.Load(manifestResourceStream);
        if (XMLMap.CurrentDocument.DocumentElement != null)
        {
          // Both the attribute name and the second argument are string-table entries, so the
          // version text depends entirely on that table.
          this.Version = XmlConfigReader.GetStringAttribute(XMLMap.CurrentDocument.DocumentElement, StringTable.GetString(60558), StringTable.GetString(60576));
          foreach (XmlNode childNode in XMLMap.CurrentDocument.DocumentElement.ChildNodes)
          {
            // Only root children whose element name equals BaseXmlNodes.PRD become products; all
            // other children are ignored.
            if (childNode.Name.Equals(BaseXmlNodes.PRD.ToString()))
            {
              Product product = new Product();
              this.productLoadError = product.LoadFromXml(childNode);
              // The first product that reports an error stops the load; products added before it
              // stay in the list.
              if (this.productLoadError != "")
                return StringTable.GetString(60586) + this.productLoadError;
              if (this.GetProducts() == null)
                this.SetProducts(new List<Product>());
              this.GetProducts().Add(product);
            }
          }
          // Success is reported even when the root has no product elements, in which case the
          // product list stays null.
          return "";
        }
        else
        {
          return StringTable.GetString(60608);
        }
      }
      catch (Exception ex)
      {
        return StringTable.GetString(60672) + ex.Message + StringTable.GetString(60694);
      }
      finally
      {
        // Runs after the return value has been computed, on success and failure alike, so the
        // static document never outlives the call.
        XMLMap.CurrentDocument = null;
      }
    }

    /// <summary>
    /// Queries a freshly loaded copy of the resource with an XPath taken from the string table. The
    /// array is sized for every matched node and then trimmed to the number of entries actually
    /// filled; for example, 5 matches of which 3 pass the attribute check give an array of length
    /// 3. Returns null when the document has no root element.
    /// </summary>
    public string[] GetAllGroupsList()
    {
      XmlDocument xmlDocument = new XmlDocument();
      using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(EnvironmentVariables.BaseXmlResourceName))
        xmlDocument.Load(manifestResourceStream);
      if (xmlDocument.DocumentElement != null)
      {
        XmlNodeList xmlNodeList = xmlDocument.SelectNodes(StringTable.GetString(60700));
        string[] strArray = new string[xmlNodeList.Count];
        int index = 0;
        foreach (XmlNode node in xmlNodeList)
        {
          if (node.Attributes[StringTable.GetString(60714)] != null)
            strArray[index++] = node.Attributes[StringTable.GetString(60730)].Value;
        }
        Array.Resize(ref strArray, index);
        return strArray;
      }
      else
        return null;
    }

    /// <summary>
    /// Works like GetAllGroupsList with its own XPath and attribute keys: it fills an array for the
    /// matched nodes that pass the attribute check, trims it, and returns null when there is no
    /// root element.
    /// </summary>
    public string[] GetAllCommandsList()
    {
      XmlDocument xmlDocument = new XmlDocument();
      using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(EnvironmentVariables.BaseXmlResourceName))
        xmlDocument.Load(manifestResourceStream);
      if (xmlDocument.DocumentElement != null)
      {
        XmlNodeList xmlNodeList = xmlDocument.SelectNodes(StringTable.GetString(60746));
        string[] strArray = new string[xmlNodeList.Count];
        int index = 0;
        foreach (XmlNode node in xmlNodeList)
        {
          if (node.Attributes[StringTable.GetString(60760)] != null)
            strArray[index++] = node.Attributes[StringTable.GetString(60776)].Value;
        }
        Array.Resize(ref strArray, index);
        return strArray;
      }
      else
        return null;
    }

    /// <summary>
    /// Clears and rebuilds the tree from the loaded products; if Load has not produced any
    /// products, the tree is simply left empty. Categories and groups are included only when their
    /// visibility lists contain the string-table token. Add-on groups appear only when
    /// Common.IsAddonSourceTechSupport is set.
    /// </summary>
    public void LoadTreeView(MyTreeNode treeView, XMLMap.Level level)
    {
      treeView.Nodes.Clear();
      if (this.GetProducts() == null)
        return;
      foreach (Product product in this.GetProducts())
      {
        foreach (SettingDefinition setting in product.Types)
        {
          foreach (LicensedXmlItem category in setting.GetCategories())
          {
            if (Common.ColonListContainsIgnoreCase(category.GetVisible(), StringTable.GetString(60792)))
            {
              MyTreeNode myTreeNode1 = null;
              // In Category mode, groups go under a category node, and an existing category node
              // found by a case-insensitive name match is reused. In any other mode the category
              // node stays null and groups attach directly to the root.
              if (level == XMLMap.Level.Category)
              {
                List<MyTreeNode> nodes = treeView.Nodes;
                MyTreeNode myTreeNode2 = nodes.Find(node => node.Name.ToLower().Equals(StringTable.GetString(77210) + category.Name.ToLower()));
                if (myTreeNode2 != null)
                  myTreeNode1 = myTreeNode2;
                else
                  myTreeNode1 = treeView.AddChildNode(StringTable.GetString(60798) + category.Name, category.GetCaption());
              }
              foreach (XmlMenuItem group in category.GetGroups())
              {
                if (Common.ColonListContainsIgnoreCase(group.GetVisibility(), StringTable.GetString(60810)) && (Common.IsAddonSourceTechSupport || !group.GetAddOn()))
                {
                  MyTreeNode child;
                  if (myTreeNode1 != null)
                  {
                    child = myTreeNode1.AddChildNode(StringTable.GetString(60816) + group.Name, group.GetCaption(), group.GetImageId());
                    child.SelectedImageIndex = group.GetImageId();
                  }
                  else
                  {
                    child = treeView.AddChildNode(StringTable.GetString(60828) + group.Name, group.GetCaption(), group.GetImageId());
                    child.SelectedImageIndex = group.GetImageId();
                    child.Tag = null;
                  }
                  // Commands whose visibility excludes them add nothing, so the node count checked
                  // next reflects only visible commands.
                  if (group.GetEntries() != null)
                  {
                    foreach (UiNode cmd in group.GetEntries())
                      this.AddCommandNode(child, cmd);
                  }
                  if (child != null)
                  {
                    // A group with exactly one visible command is collapsed into that command. The
                    // node keeps the group's name in Tag, takes the command's name and text, and
                    // drops the child; for example, a group "G" with a single command "C" becomes
                    // one node showing "C" with Tag "G". A group with no visible commands is
                    // removed.
                    if (child.Nodes.Count == 1)
                    {
                      child.Tag = child.Name;
                      child.Name = child.Nodes[0].Name;
                      child.Text = child.Nodes[0].Text;
                      child.Nodes.RemoveAt(0);
                    }
                    else if (child.Nodes.Count == 0)
                      child.Remove();
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds one command node with fixed image index 53 and then recurses into its children. A
    /// command with an empty visibility string, or one missing the string-table token, is skipped
    /// together with its whole subtree.
    /// </summary>
    private void AddCommandNode(MyTreeNode parentNode, UiNode command)
    {
      if (command == null || command.GetVisibility().Equals("") || !Common.ColonListContainsIgnoreCase(command.GetVisibility(), StringTable.GetString(60840)))
        return;
      MyTreeNode child;
      if (parentNode == null)
      {
        child = parentNode.AddChildNode(StringTable.GetString(60846) + command.Name, command.GetCaption(), 53);
        child.SelectedImageIndex = 53;
      }
      else
      {
        child = parentNode.AddChildNode(StringTable.GetString(60858) + command.Name, command.GetCaption(), 53);
        child.SelectedImageIndex = 53;
      }
      if (command.GetChildren() == null)
        return;
      foreach (UiNode subCommand in command.GetChildren())
        this.AddCommandNode(child, subCommand);
    }

    /// <summary>
    /// Resolves the command by its expert path, then searches each top-level parameter depth-first
    /// for a matching expand word and returns the first match's type. Empty arguments, no match and
    /// any exception all fall back to BaseObjectsTypes.String.
    /// </summary>
    public BaseObjectsTypes GetParameterType(string path, string parameterExpWord)
    {
      try
      {
        if (!string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(parameterExpWord))
        {
          UiNode commandsNodesByFunctionPath = this.FindCommandByPath(path);
          if (commandsNodesByFunctionPath != null && commandsNodesByFunctionPath.GetParameters() != null)
          {
            foreach (BaseObject parameter in commandsNodesByFunctionPath.GetParameters())
            {
              BaseObject expertWord = this.FindParameterByExpWord(parameter, parameterExpWord);
              if (expertWord != null)
                return expertWord.Type;
            }
          }
        }
      }
      catch
      {
      }
      return BaseObjectsTypes.String;
    }

    /// <summary>
    /// The comparison is an exact, case-sensitive match on ExpandWord. The parameter itself is
    /// checked before the parameters nested under each of its switches, and the first hit anywhere
    /// in that order wins.
    /// </summary>
    private BaseObject FindParameterByExpWord(
      BaseObject parameter,
      string expWord)
    {
      if (parameter.ExpandWord.Equals(expWord))
        return parameter;
      if (parameter.Switches != null)
      {
        foreach (ParameterNode parameterNode in parameter.Switches)
        {
          if (parameterNode.GetParameters() != null)
          {
            foreach (BaseObject subParameter in parameterNode.GetParameters())
            {
              BaseObject expertWordRecursive = this.FindParameterByExpWord(subParameter, expWord);
              if (expertWordRecursive != null)
                return expertWordRecursive;
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Builds a value-to-text map from the switches of the parameter found by key with expert-word
    /// lookup enabled. It returns null when the path is empty, the command or parameter is missing,
    /// or the parameter has no switches.
    /// </summary>
    public Dictionary<string, string> GetParameterEnumsByExpWord(
      string path,
      string parameterName)
    {
      if (!string.IsNullOrEmpty(path))
      {
        UiNode commandsNodesByFunctionPath = this.FindCommandByPath(path);
        if (commandsNodesByFunctionPath != null)
        {
          BaseObject parameter = commandsNodesByFunctionPath.FindByKey(parameterName, true);
          if (parameter != null && parameter.Switches != null && parameter.Switches.Count > 0)
          {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (ParameterNode parameterNode in parameter.Switches)
            {
              // A switch whose lowercased value equals the string-table token is never added. If
              // the map then holds 1 or 2 entries and one of them has an empty key, the method
              // returns null; otherwise the switch is skipped. For example, switches "", "a",
              // token give null, while "a", "b", "c", token give a map of three entries.
              if (parameterNode.Value.ToLower().Equals(StringTable.GetString(60870)))
              {
                int count = dictionary.Count;
                if (!count.Equals(1))
                {
                  count = dictionary.Count;
                  if (!count.Equals(2))
                    continue;
                }
                if (!dictionary.ContainsKey(""))
                  continue;
                dictionary.Clear();
                return null;
              }
              // A repeated switch value makes Dictionary.Add throw, and nothing in this method
              // catches it.
              dictionary.Add(parameterNode.Value, parameterNode.Text);
            }
            return dictionary;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Collects candidate commands by group and command name, with an optional filter on API name.
    /// The first candidate whose named parameter has a non-null switch list decides the result. An
    /// empty switch list returns null. When isAstrictRequired is false and a switch value equals
    /// the string-table token, an empty map is returned.
    /// </summary>
    public Dictionary<string, string> GetParameterEnums(
      string groupName,
      string commandName,
      string parameterName,
      string API = "",
      bool isAstrictRequired = true)
    {
      if (!string.IsNullOrEmpty(groupName) && !string.IsNullOrEmpty(commandName))
      {
        List<UiNode> list = new List<UiNode>();
        this.CollectCommands(groupName, commandName, ref list);
        if (list != null)
        {
          for (int index = 0; index < list.Count; ++index)
          {
            if (string.IsNullOrEmpty(API) || list[index].GetApiName().Equals(API))
            {
              BaseObject expertWord = list[index].FindByName(parameterName);
              if (expertWord != null && expertWord.Switches != null)
              {
                // The break leaves the candidate loop, so the method falls through to return null
                // instead of trying later candidates.
                if (expertWord.Switches.Count <= 0)
                  break;
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (ParameterNode parameterNode in expertWord.Switches)
                {
                  if (!isAstrictRequired && parameterNode.Value.Equals(StringTable.GetString(60876)))
                  {
                    dictionary.Clear();
                    break;
                  }
                  dictionary.Add(parameterNode.Value, parameterNode.Text);
                }
                return dictionary;
              }
            }
          }
          return null;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the Extension of the named parameter in the first candidate command that has it,
    /// with optional lookup by expert word and an optional API filter. If no candidate has the
    /// parameter, or if the group or command name is empty, it returns a different string-table
    /// text in each case.
    /// </summary>
    public string GetFileFilter(
      string groupName,
      string commandName,
      string parameterName,
      bool searchByExpertWord = false,
      string API = "")
    {
      if (!string.IsNullOrEmpty(groupName) && !string.IsNullOrEmpty(commandName))
      {
        List<UiNode> list = new List<UiNode>();
        this.CollectCommands(groupName, commandName, ref list);
        if (list != null)
        {
          for (int index = 0; index < list.Count; ++index)
          {
            if (string.IsNullOrEmpty(API) || list[index].GetApiName().Equals(API))
            {
              BaseObject parameter = list[index].FindByKey(parameterName, searchByExpertWord);
              if (parameter != null)
                return parameter.Extension;
            }
          }
          return StringTable.GetString(60882);
        }
      }
      return StringTable.GetString(60924);
    }

    /// <summary>
    /// Returns the DefaultValue of the first candidate command that has the named parameter, or an
    /// empty string when nothing matches or an argument is empty.
    /// </summary>
    public string GetDefaultText(
      string groupName,
      string commandName,
      string parameterName,
      bool returnDefaultValue)
    {
      if (!string.IsNullOrEmpty(groupName) && !string.IsNullOrEmpty(commandName))
      {
        List<UiNode> list = new List<UiNode>();
        this.CollectCommands(groupName, commandName, ref list);
        if (list != null)
        {
          for (int index = 0; index < list.Count; ++index)
          {
            BaseObject expertWord = list[index].FindByName(parameterName);
            if (expertWord != null)
            {
              if (returnDefaultValue)
                return expertWord.DefaultValue;
              else
                return expertWord.DefaultValue;
            }
          }
          return string.Empty;
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Searches only products named Common.ProductName and returns the first node, depth-first
    /// through each group's entries, whose group name and API name match case-insensitively. The
    /// result is a deep copy stamped with the caption of its group; visibility and enabled state
    /// are not checked.
    /// </summary>
    internal UiNode FindCommand(string groupName, string apiName)
    {
      if (this.GetProducts() != null)
      {
        foreach (Product product in this.GetProducts())
        {
          if (product.Name.Equals(Common.ProductName) && product.Types != null)
          {
            foreach (SettingDefinition setting in product.Types)
            {
              if (setting.GetCategories() != null)
              {
                foreach (LicensedXmlItem category in setting.GetCategories())
                {
                  if (category.GetGroups() != null)
                  {
                    foreach (XmlMenuItem group in category.GetGroups())
                    {
                      if (group.GetEntries() != null)
                      {
                        // The caption must be stored before the recursive scan so a match in this
                        // group is stamped with it.
                        this.currentGroupCaption = group.GetCaption();
                        foreach (UiNode command in group.GetEntries())
                        {
                          UiNode recursiveGroupByName = this.FindCommandRecursive(command, groupName, apiName);
                          if (recursiveGroupByName != null)
                            return recursiveGroupByName;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Appends matches from every group of the current product to the caller's list rather than
    /// stopping at the first. A blank command name collects every node in the tree regardless of
    /// group name.
    /// </summary>
    internal void CollectCommands(
      string groupName,
      string commandName,
      ref List<UiNode> availableCommands)
    {
      if (this.GetProducts() == null)
        return;
      foreach (Product product in this.GetProducts())
      {
        if (product.Name.Equals(Common.ProductName) && product.Types != null)
        {
          foreach (SettingDefinition setting in product.Types)
          {
            if (setting.GetCategories() != null)
            {
              foreach (LicensedXmlItem category in setting.GetCategories())
              {
                if (category.GetGroups() != null)
                {
                  foreach (XmlMenuItem group in category.GetGroups())
                  {
                    if (group.GetEntries() != null)
                    {
                      this.currentGroupCaption = group.GetCaption();
                      foreach (UiNode subGroup in group.GetEntries())
                        this.CollectCommandsRecursive(subGroup, groupName, commandName, ref availableCommands);
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// The first path segment must equal a group's expected word exactly; for example, for
    /// "Grp.Cmd" only the group whose expected word is "Grp" is searched, with the root segment
    /// removed from the path. A blank path matches nothing and returns null.
    /// </summary>
    internal UiNode FindCommandByPath(string path)
    {
      if (this.GetProducts() != null)
      {
        foreach (Product product in this.GetProducts())
        {
          if (product.Name.Equals(Common.ProductName) && product.Types != null)
          {
            foreach (SettingDefinition setting in product.Types)
            {
              if (setting.GetCategories() != null)
              {
                foreach (LicensedXmlItem category in setting.GetCategories())
                {
                  if (category.GetGroups() != null)
                  {
                    foreach (XmlMenuItem group in category.GetGroups())
                    {
                      if (path.Trim().Length > 0)
                      {
                        if (group.GetExpectedWord().Equals(path.Split('.')[0]))
                        {
                          this.currentGroupCaption = group.GetCaption();
                          if (group.GetEntries() != null)
                          {
                            foreach (UiNode commandsNodesByGroup in group.GetEntries())
                            {
                              UiNode commandsNodesByFunctionPath = this.FindCommandByPathRecursive(commandsNodesByGroup, Common.GetNameWithoutRootSegment(path));
                              if (commandsNodesByFunctionPath != null)
                                return commandsNodesByFunctionPath;
                            }
                            // When this group's entries contain no match, the next group is tried.
                            continue;
                          }
                          else if (path.Split('.').Length == 1)
                          {
                            UiNode groupNode = new UiNode(StringTable.GetString(60966));
                            groupNode.SetExpectedWord(path.Split('.')[0]);
                            groupNode.SetEventData(group.GetEventData());
                            groupNode.Name = "";
                            return groupNode;
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Fills a completion map from expected word to image id. A blank path lists every visible
    /// group that has an expected word. A one-segment path lists the enabled, visible entries of
    /// the matching group, and a longer path is followed down through FillCollectionRecursive.
    /// Duplicate expected words make Dictionary.Add throw.
    /// </summary>
    internal void FillCollection(
      string path,
      ref Dictionary<string, int> dictionary)
    {
      if (this.GetProducts() == null)
        return;
      foreach (Product product in this.GetProducts())
      {
        if (product.Name.Equals(Common.ProductName) && product.Types != null)
        {
          foreach (SettingDefinition setting in product.Types)
          {
            if (setting.GetCategories() != null)
            {
              foreach (LicensedXmlItem category in setting.GetCategories())
              {
                if (category.GetGroups() != null)
                {
                  foreach (XmlMenuItem group in category.GetGroups())
                  {
                    // Groups that have no expected word, or whose visibility lacks the token, are
                    // skipped in every mode.
                    if (!string.IsNullOrEmpty(group.GetExpectedWord()) && Common.ColonListContainsIgnoreCase(group.GetVisibility(), StringTable.GetString(60972)))
                    {
                      if (path.Trim().Length > 0)
                      {
                        if (group.GetExpectedWord().Equals(path.Split('.')[0]) && group.GetEntries() != null)
                        {
                          this.currentGroupCaption = group.GetCaption();
                          foreach (UiNode command in group.GetEntries())
                          {
                            if (path.Split('.').Length == 1)
                            {
                              if (command.GetExpectedWord() != "" && command.IsEnabled() && Common.ColonListContainsIgnoreCase(command.GetVisibility(), StringTable.GetString(60978)))
                                dictionary.Add(command.GetExpectedWord(), command.GetImageId());
                            }
                            else
                              this.FillCollectionRecursive(command, Common.GetNameWithoutRootSegment(path), ref dictionary);
                          }
                        }
                      }
                      else if (group.GetExpectedWord() != "")
                        dictionary.Add(group.GetExpectedWord(), group.GetImageId());
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Each call starts from an empty map, so results never carry over between paths.
    /// </summary>
    public Dictionary<string, int> GetNewCollection(string path)
    {
      Dictionary<string, int> dictionary = new Dictionary<string, int>();
      this.FillCollection(path, ref dictionary);
      return dictionary;
    }

    /// <summary>
    /// Returns the resolved node's name list, or an empty string when the path is empty, no
    /// products are loaded or no command matches.
    /// </summary>
    public string GetCommandSignature(string path)
    {
      if (string.IsNullOrEmpty(path))
        return "";
      if (this.GetProducts() != null)
      {
        UiNode commandsNodesByFunctionPath = this.FindCommandByPath(path);
        if (commandsNodesByFunctionPath != null)
          return commandsNodesByFunctionPath.BuildNameList();
      }
      return "";
    }

    /// <summary>
    /// With withCommandName set, the result wraps the event list in the path, for example
    /// "Grp.Cmd(" + events + ")"; without it, only the event list is returned.
    /// </summary>
    public string GetInputText(string path, bool withCommandName)
    {
      if (string.IsNullOrEmpty(path))
        return "";
      UiNode commandsNodesByFunctionPath = this.FindCommandByPath(path);
      if (commandsNodesByFunctionPath != null)
      {
        if (withCommandName)
          return path + '(' + commandsNodesByFunctionPath.BuildEventList() + ')';
        else
          return commandsNodesByFunctionPath.BuildEventList();
      }
      else
        return "";
    }

    /// <summary>
    /// Locates the command by group name and API name, then rebuilds its expert path. For example,
    /// a group whose expected word is "g", a command whose expected word is "run" and event list
    /// "x" give "g.run(x)". If ConvertNameToExp finds no group, the result starts with just "."
    /// before the command word.
    /// </summary>
    public string GetInputText(
      string groupName,
      string commandAPI,
      bool withCommandName)
    {
      if (this.GetProducts() == null)
        return "";
      UiNode commandsNodesByGroup = this.FindCommand(groupName, commandAPI);
      if (commandsNodesByGroup == null)
        return "";
      if (!withCommandName)
        return commandsNodesByGroup.BuildEventList();
      object[] objArray = new object[6];
      objArray[0] = this.ConvertNameToExp(groupName);
      objArray[1] = '.';
      objArray[2] = commandsNodesByGroup.GetExpectedWord();
      objArray[3] = '(';
      objArray[4] = commandsNodesByGroup.BuildEventList();
      objArray[5] = ')';
      return string.Concat(objArray);
    }

    /// <summary>
    /// Scans every product, not only Common.ProductName, and returns the first group whose name
    /// matches exactly.
    /// </summary>
    private XmlMenuItem FindGroup(string groupName)
    {
      if (this.GetProducts() != null)
      {
        foreach (Product product in this.GetProducts())
        {
          foreach (SettingDefinition setting in product.Types)
          {
            foreach (LicensedXmlItem category in setting.GetCategories())
            {
              foreach (XmlMenuItem group in category.GetGroups())
              {
                if (group.Name.Equals(groupName))
                  return group;
              }
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// A null, empty or whitespace name counts as valid. A name containing the string-table token
    /// is split on '.' and checked segment by segment against an accumulated prefix: "A.B.C" needs
    /// group "A", then FindCommand("A", "B"), then FindCommand("A.B", "C"). A name without the
    /// token only needs a matching group.
    /// </summary>
    public bool IsValidGroup(string groupName)
    {
      if (string.IsNullOrEmpty(groupName) || groupName.Trim().Length.Equals(0))
        return true;
      if (groupName.Contains(StringTable.GetString(60984)))
      {
        string[] strArray = groupName.Split('.');
        if (strArray == null || strArray.Length <= 0 || this.FindGroup(strArray[0]) == null)
          return false;
        string groupName1 = strArray[0];
        for (int index = 1; index < strArray.Length; ++index)
        {
          if (!this.IsValidFunction(groupName1, strArray[index]))
            return false;
          groupName1 = groupName1 + "." + strArray[index];
        }
      }
      else if (this.FindGroup(groupName) == null)
        return false;
      return true;
    }

    /// <summary>
    /// Uses FindCommand, so the command name is compared with the API name, case-insensitively, and
    /// visibility is not considered.
    /// </summary>
    public bool IsValidFunction(string groupName, string commandName)
    {
      if (this.FindCommand(groupName, commandName) != null)
        return true;
      else
        return false;
    }

    public string GetCommandToolTip(string p)
    {
      return "";
    }

    /// <summary>
    /// Returns whatever Load read from the root element, or null if Load has not run.
    /// </summary>
    public string GetBaseXMLVersion()
    {
      return this.Version;
    }

    public string ConvertExpToName(string expPath)
    {
      return expPath;
    }

    /// <summary>
    /// Translates a name path, made of the group name followed by command API names, into an
    /// expected-word path. For example, "G.Api1.Api2", with group expected word "g" and nodes "c1"
    /// and "c2", gives "g.c1.c2". The first group with that name decides the result: when only the
    /// group segment resolves, its expected word alone is returned, and when no group matches, an
    /// empty string is returned.
    /// </summary>
    public string ConvertNameToExp(string namedPath)
    {
      string str1 = "";
      if (this.GetProducts() != null)
      {
        foreach (Product product in this.GetProducts())
        {
          foreach (SettingDefinition setting in product.Types)
          {
            foreach (LicensedXmlItem category in setting.GetCategories())
            {
              foreach (XmlMenuItem group in category.GetGroups())
              {
                if (group.Name.Equals(namedPath.Split('.')[0]))
                {
                  str1 = group.GetExpectedWord();
                  if (namedPath.Split('.').Length > 1 && group.GetEntries() != null)
                  {
                    foreach (UiNode command in group.GetEntries())
                    {
                      // Resetting the buffer for each top-level entry keeps a path built from an
                      // earlier entry out of the next attempt.
                      this.expPathBuffer = "";
                      string str3 = this.ConvertNodeNameToExp(command, Common.GetNameWithoutRootSegment(namedPath));
                      if (!string.IsNullOrEmpty(str3) && str3.Trim().Length > 0)
                        return group.GetExpectedWord() + str3;
                    }
                  }
                  return str1;
                }
              }
            }
          }
        }
      }
      return str1;
    }

    /// <summary>
    /// When the node's API name equals the first segment, it appends '.' and the node's expected
    /// word to the shared buffer. On the last segment it returns the buffer; otherwise it returns
    /// the buffer as soon as any child's recursion returns a non-blank result. A mismatch returns
    /// an empty string.
    /// </summary>
    private string ConvertNodeNameToExp(UiNode node, string namedPath)
    {
      if (node != null && node.GetApiName().Equals(namedPath.Split('.')[0]))
      {
        this.expPathBuffer = this.expPathBuffer + '.' + node.GetExpectedWord();
        if (namedPath.Split('.').Length == 1)
          return this.expPathBuffer;
        if (node.GetChildren() != null)
        {
          foreach (UiNode child in node.GetChildren())
          {
            string str = this.ConvertNodeNameToExp(child, Common.GetNameWithoutRootSegment(namedPath));
            if (str.Trim().Length > 0)
              return this.expPathBuffer;
          }
        }
      }
      return "";
    }

    /// <summary>
    /// The node is tested before its children, and the group name and API name, passed here as
    /// areaName, are compared case-insensitively. The caption is stamped on the tree node itself,
    /// and the copy is taken afterwards.
    /// </summary>
    private UiNode FindCommandRecursive(
      UiNode node,
      string groupName,
      string areaName)
    {
      if (node != null)
      {
        if (node.GetGroupName().ToUpper().Equals(groupName.ToUpper()) && node.GetApiName().ToUpper().Equals(areaName.ToUpper()))
        {
          node.SetGroupCaption(this.currentGroupCaption);
          return node.DeepCopy();
        }
        if (node.GetChildren() != null)
        {
          foreach (UiNode child in node.GetChildren())
          {
            UiNode recursiveGroupByName = this.FindCommandRecursive(child, groupName, areaName);
            if (recursiveGroupByName != null)
              return recursiveGroupByName.DeepCopy();
          }
        }
      }
      return null;
    }

    /// <summary>
    /// With a blank areaName, every node in the subtree is added. Otherwise a node is added when
    /// its group name and Name match case-insensitively. The recursion continues into children even
    /// after a match, so nested matches are collected as well.
    /// </summary>
    private void CollectCommandsRecursive(
      UiNode node,
      string groupName,
      string areaName,
      ref List<UiNode> availableCommands)
    {
      if (node == null)
        return;
      if (areaName.Trim().Length == 0)
      {
        node.SetGroupCaption(this.currentGroupCaption);
        availableCommands.Add(node.DeepCopy());
      }
      else if (node.GetGroupName().ToUpper().Equals(groupName.ToUpper()) && node.Name.ToUpper().Equals(areaName.ToUpper()))
      {
        node.SetGroupCaption(this.currentGroupCaption);
        availableCommands.Add(node.DeepCopy());
      }
      if (node.GetChildren() != null)
      {
        foreach (UiNode recursiveGroup in node.GetChildren())
          this.CollectCommandsRecursive(recursiveGroup, groupName, areaName, ref availableCommands);
      }
    }

    /// <summary>
    /// Follows the path segment by segment through expected words, with case-sensitive comparison.
    /// A node that fails to match the current segment ends that branch. At the last segment, the
    /// node's enabled and visible children that have a non-empty expected word are added to the
    /// map.
    /// </summary>
    private void FillCollectionRecursive(
      UiNode node,
      string path,
      ref Dictionary<string, int> dictionary)
    {
      if (node == null)
        return;
      if (node.GetExpectedWord().Equals(path.Split('.')[0]))
      {
        if (path.Split('.').Length == 1)
        {
          if (node.GetChildren() == null)
            return;
          foreach (UiNode child in node.GetChildren())
          {
            if (child.GetExpectedWord() != "" && child.IsEnabled() && Common.ColonListContainsIgnoreCase(child.GetVisibility(), StringTable.GetString(60990)))
            {
              child.SetGroupCaption(this.currentGroupCaption);
              dictionary.Add(child.GetExpectedWord(), child.GetImageId());
            }
          }
        }
        else
        {
          if (node.GetChildren() == null)
            return;
          foreach (UiNode child in node.GetChildren())
            this.FillCollectionRecursive(child, Common.GetNameWithoutRootSegment(path), ref dictionary);
        }
      }
    }

    /// <summary>
    /// A node is returned only when the path is down to one segment equal to its expected word and
    /// the node is enabled and visible. Otherwise the search descends into its children with the
    /// root segment removed, returning the first deep copy found.
    /// </summary>
    private UiNode FindCommandByPathRecursive(
      UiNode node,
      string path)
    {
      if (node != null && node.GetExpectedWord().Equals(path.Split('.')[0]))
      {
        if (path.Split('.').Length == 1 && node.GetExpectedWord().Equals(path) && (node.IsEnabled() && Common.ColonListContainsIgnoreCase(node.GetVisibility(), StringTable.GetString(60996))))
        {
          node.SetGroupCaption(this.currentGroupCaption);
          return node.DeepCopy();
        }
        if (node.GetChildren() != null)
        {
          foreach (UiNode child in node.GetChildren())
          {
            UiNode commandByFunctionPath = this.FindCommandByPathRecursive(child, Common.GetNameWithoutRootSegment(path));
            if (commandByFunctionPath != null)
              return commandByFunctionPath.DeepCopy();
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Only the string fields are initialised here; the product list stays null until Load fills
    /// it.
    /// </summary>
    public XMLMap()
    {
      this.innerEventData = "";
      this.expPathBuffer = "";
    }

    /// <summary>
    /// Category makes LoadTreeView nest groups under category nodes; any other value attaches
    /// groups directly to the tree root.
    /// </summary>
    public enum Level
    {
      Category,
      Group,
    }
  }
}
