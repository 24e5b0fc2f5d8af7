using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Automation.Core.Shared
{
    /// <summary>
    /// MyTreeNode is used to describe the command/interface in which the command is placed. 
    /// </summary>
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class MyTreeNode
    {
        /// <summary>
        /// The key used to identify the command/interface based on the language selected
        /// </summary>
        public string Name;
        /// <summary>
        /// The text used to identify the command/interface based on the language selected
        /// </summary>
        public string Text;
        /// <summary>
        /// The index of image to be used for command/interface
        /// </summary>
        public int ImageIndex;
        /// <summary>
        /// The index of image to be used when command/interface is selected on the UI
        /// </summary>
        public int SelectedImageIndex;
        /// <summary>
        /// The optional description of command/interface
        /// </summary>
        public string Tag;
        /// <summary>
        /// The list of child nodes sub interface under a main interface
        /// </summary>
        public List<MyTreeNode> Nodes;
        /// <summary>
        /// The instance of parent node interface of the command
        /// </summary>
        public MyTreeNode ParentNode;

        static MyTreeNode()
        {
            LicenseManager.Validate(typeof(MyTreeNode));
        }

        /// <summary>
        /// Constructor accepting key and text used to identify the command
        /// </summary>
        /// <param name="name">Key</param>
        /// <param name="caption">Text</param>
        public MyTreeNode(string name, string caption)
        {    
            Bootstrap.Initializer.StartMethod();          
            Name = name;
            Text = caption;
            Nodes = new List<MyTreeNode>();
            ParentNode = null;
        }
        /// <summary>
        /// Constructor accepting key, text and the index of image 
        /// </summary>
        /// <param name="name">Key</param>
        /// <param name="caption">Text</param>
        /// <param name="imageIndex">Index of Image</param>
        public MyTreeNode(string name, string caption, int imageIndex)
        {
            Bootstrap.Initializer.StartMethod();      
            Name = name;
            Text = caption;
            ImageIndex = imageIndex;
            Nodes = new List<MyTreeNode>();
            ParentNode = null;
        }
        /// <summary>
        /// Invoking AddChildNode function to add a sub interface under a main interface.
        /// </summary>
        /// <param name="name">The virtual key for the sub interface</param>
        /// <param name="caption">The caption for the sub interface</param>
        /// <returns>The instance of sub interface node is returned</returns>
        public MyTreeNode AddChildNode(string name, string caption)
        {
            MyTreeNode node = new MyTreeNode(name, caption);
            node.ParentNode = this;
            this.Nodes.Add(node);
            return Nodes[Nodes.Count - 1];
        }

        /// <summary>
        /// Invoking AddChildNode function to add a sub interface under a main interface.
        /// </summary>
        /// <param name="name">Key</param>
        /// <param name="caption">The caption for the sub interface</param>
        /// <param name="imageIndex">The index of image</param>
        /// <returns>The instance of sub interface node is returned</returns>
        public MyTreeNode AddChildNode(string name, string caption, int imageIndex)
        {
            MyTreeNode node = new MyTreeNode(name, caption, imageIndex);
            node.ParentNode = this;
            this.Nodes.Add(node);
            return Nodes[Nodes.Count - 1];
        }
        /// <summary>
        /// Removes node from tree hierarchy
        /// </summary>
        public void Remove()
        {
            if (ParentNode != null)
            {
                ParentNode.Nodes.Remove(this);
            }
        }
    }
}
