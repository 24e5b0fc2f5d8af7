/*
 * Builds one setting definition from an XML node: LoadData reads its name, caption, hint and
 * index, then parses each CAT child into a LicensedXmlItem. Before a parsed category is kept,
 * CheckforExsistingProductCapFileCategory uses FindCategory to look for a same-named category in
 * the definitions held in Product.Types, and merges the new groups into it instead of adding a
 * second copy. Product must therefore be set before LoadData runs. Errors come back as a message
 * string, and an empty string means success.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XmlConfig;
using Automation.Core.Shared;
using Automation.Xml.Licensed;
using App.Menus;
using Automation.UiTree;
using Products;
namespace App.Settings
{
    [Serializable]
    internal class SettingDefinition
    {
        #region Attiributes
        private string _fileIndex;
        private string _fileCap;
        private string _fileName;
        private string _hint;
        private List<LicensedXmlItem> _filecategories;
        /// <summary>
        /// Product index from the constructor; LoadData puts it in front of the INDX attribute, so
        /// "P1" and "3" give Index "P1.3".
        /// </summary>
        private string _prodIndex;
        string errmsg;
        private Product _product;
        internal static Dictionary<string, string> lookup = new Dictionary<string, string>();
        #endregion
        #region Constructor
        public SettingDefinition(string pIndex)
        {

            _prodIndex = pIndex;

        }
        #endregion
        #region Properties
        internal string Index
       { get { return _fileIndex; } set { _fileIndex = value; } }
        internal string GetCaption() { return _fileCap; }
        internal void SetCaption(string value) { _fileCap = value; }
        internal string Name { get {  return _fileName ; } set {  _fileName = value ; } }
    internal string GetHint() { return _hint; }
    internal void SetHint(string value) { _hint = value; }
     internal List<LicensedXmlItem> GetCategories() { return _filecategories; }
     internal void SetCategories(List<LicensedXmlItem> value) { _filecategories = value; }
        internal  Product Product 
        { get { return _product; } set { _product = value; } }
        #endregion
        #region Methods
        internal string LoadData (XmlNode pCapNode)
 {
     try{
Name = XmlConfigReader.GetStringAttribute(pCapNode, Enums.BaseXmlAttribs.NAM.ToString(), "");
Index = _prodIndex + '.' + XmlConfigReader.GetStringAttribute(pCapNode, Enums.BaseXmlAttribs.INDX.ToString(), "");
SetCaption(XmlConfigReader.GetStringAttribute(pCapNode, Enums.BaseXmlAttribs.CAP.ToString(), ""));
SetHint(XmlConfigReader.GetStringAttribute(pCapNode, Enums.BaseXmlAttribs.HINT.ToString(), ""));
 // Enum.Parse throws when Name is not a CertificateTypes member, and the catch below turns that
 // into a "Failed to load" message.
 Enums.CertificateTypes pFileNames = (Enums.CertificateTypes)Enum.Parse(typeof(Enums.CertificateTypes), Name);

 foreach (XmlNode node in pCapNode.ChildNodes)
                {
if (node.Name.Equals(Enums.BaseXmlNodes.CAT.ToString()))
                                {
                                    LicensedXmlItem pCat = new LicensedXmlItem(Index);
                                    errmsg = pCat.ParseXmlNode(node, pFileNames);
                                    // The first category that fails to parse stops the load, and
                                    // categories added before it stay in the list.
                                    if (errmsg != "")
                                    {
                                        return "Failed to load CapFileNameCategory -  Attributes for CapFileName." + Name + " : " + errmsg;
                                    }
                                    else
                                    {
                                        if (GetCategories() == null)
                                        {
                                            SetCategories(new List<LicensedXmlItem>());
                                        }
                                        // A category merged into another definition is not added
                                        // here, so the list stays null if every category is
                                        // merged.
                                        if(CheckforExsistingProductCapFileCategory(pCat)==false)
                                        {
                                        GetCategories().Add(pCat);
                                        }
                                    }

                                }


                }
                return "";
     }
              catch (Exception ex)
   {
       return "Failed to load  CapFileName." + Name  + " : " + ex.Message;
   }
 }
private bool CheckforExsistingProductCapFileCategory(LicensedXmlItem newfilecat)
        {
            // A null Product throws here, which LoadData reports as a failure; a null or empty
            // Types list leaves nothing to merge into, so the category counts as new.
            if (Product.Types!=null&& Product.Types.Count>0)
            {
                foreach (SettingDefinition fname in Product.Types)
                {
                    // Only the first definition holding the name is merged into, because the
                    // method returns true right after.
                    LicensedXmlItem pExistingcat = fname.FindCategory(newfilecat.Name);
                    if(pExistingcat!=null)
                    {
                        foreach(XmlMenuItem filetestattrib in newfilecat.GetGroups())
                        {
                            XmlMenuItem pexistingfileattrib = pExistingcat.FindGroupByName(filetestattrib.Name);
                            if(pexistingfileattrib != null)
                            {
    // Entries are appended with no duplicate check, so loading the same category twice doubles
    // them; a missing entry list on the existing group is created first.
    if(filetestattrib.GetEntries() != null)
    {
        if(pexistingfileattrib.GetEntries() == null)
            pexistingfileattrib.SetEntries(new List<UiNode>());
    foreach(UiNode nonexisitingsign in filetestattrib.GetEntries())
    {
        pexistingfileattrib.GetEntries().Add(nonexisitingsign);

    }
    }
                            }
                            else
                            {
                                pExistingcat.GetGroups().Add(filetestattrib);
                            }
                        }
                        return true;
                    }
                }
                     
                
            }
            return false;
        }
        internal LicensedXmlItem FindCategory(string pName)
        {
            if (_filecategories == null)
            {
                return null;
            }
            foreach(LicensedXmlItem cat in _filecategories)
            {
                // Names are compared lower-cased, so "Sign" matches "SIGN", and the first match in
                // list order wins.
                if(cat.Name.ToLower().Equals(pName.ToLower()))
                {
                    return cat;
                }
            }
            
            return null;
        }
        
        #endregion
    }
}
