/*
 * Windows Forms dialog that shows a server folder tree and a local folder tree, each beside a file
 * list, and lets the user upload, download, delete and compare task files between them.
 * Double-clicking a folder on either side loads its contents and, through ExpandDoubleClickedNode,
 * selects and loads the matching folder on the other side. isServerTreeSelected decides which side
 * leads, so the mirroring stops after one hop. CheckValue then fills each file's status column by
 * comparing names and modified times across both lists. Button enablement follows list selection
 * and the permissions of the last loaded server folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using TALRETRA.CustomControls;
using Automation.Common;
using System.Drawing;
using TALRETRA.Main.cmsServiceRef;
using Helpers;
using Log = Automation.Common.Log;

namespace TALRETRA.Main
{
    /// <summary>
    /// Fields below hold the navigation, permission and sorting state that the event handlers
    /// share.
    /// </summary>
    public class frmServerCommunication : AAForm
    {
        private Font customFont = DiffEngineInformation.customFont;

        /// <summary>
        /// True when the server side leads navigation. A server-tree click or a download sets it,
        /// and a client-tree click or an upload clears it. A server double-click mirrors into the
        /// client tree only while it is true, and a client double-click mirrors into the server
        /// tree only while it is false, which keeps the two handlers from re-triggering each other.
        /// </summary>
        private bool isServerTreeSelected;
        /// <summary>
        /// Set by the list Enter handlers; the Compare button uses it to decide which list's
        /// selection names the file to compare.
        /// </summary>
        private bool isClientListSelected;
        private string strClientDirectoryPath;
        private string strServerDirectoryPath;
        /// <summary>
        /// Shared between the recursion in ExpandDoubleClickedNodeofServer and the loop in
        /// ExpandDoubleClickedNode. The recursive search sets it when a matching node is found so
        /// outer levels stop, and the loop keeps walking up the path until it is true.
        /// </summary>
        private bool isParentNodeFound;
        private TreeNode previousServerTreeSelectedNode;
        private TreeNode previousClientTreeSelectedNode;
        DiffEngineLevel DiffEngineLevelType = DiffEngineLevel.Medium;
        /// <summary>
        /// Cleared at the start of each programmatic expansion and set again, together with
        /// executionComplete, once it finishes.
        /// </summary>
        private bool nodeLoadComplete = false;
        private bool executionComplete = false;
        /// <summary>
        /// Folder details and permissions of the server folder most recently fetched, at startup or
        /// by a server double-click. Its FolderPermissions drive the Upload, Download and Remove
        /// buttons for both lists, so it must be loaded before either list handler reads it.
        /// </summary>
        private Result_of_FolderDetail directoryDetailOfSelectedNode;
        /// <summary>
        /// Together with isServerSideActive, records which side the Remove button acts on; tree
        /// selection, tree clicks and list focus each set exactly one of the pair to true.
        /// </summary>
        private bool isClientSideActive = false;
        private bool isServerSideActive = false;
        /// <summary>
        /// Index of the client list column last sorted, -1 before any sort. The header field next
        /// to it keeps that column's text without the arrow so the text can be restored when
        /// another column is sorted.
        /// </summary>
        private int clientSortColumn = -1;
        private string clientSortColumnHeader = string.Empty;
        private int serverSortColumn = -1;
        private string serverSortColumnHeader = string.Empty;

        private System.ComponentModel.IContainer components;
        private AAPanel pnlServer;
        private AAPanel pnlClient;
        private AAHeaderPanel headerPanel;
        private DirectoryViewControl ServerTreeView;
        private TaskListViewControl serverCommListView;
        private TaskListViewControl clientCommListView;
        private DirectoryViewControl ClientTreeView;
        private AAImageButton btnServerCommUpload;
        private AAImageButton btnServerCommDownload;
        private AAImageButton btnServerCommCompare;
        private AAImageButton btnServerCommRemove;
        private AALabel lblServerDirectoryName;
        private AALabel lblServerTitle;
        private AALabel lblClientDirectoryName;
        private AALabel lblClientTitle;
        private ColumnHeader colServerFileName;
        private ColumnHeader colServerVersion;
        private ColumnHeader colServerModified;
        private ColumnHeader colServerStatus;
        private ColumnHeader colClientFileName;
        private ColumnHeader colClientVersion;
        private ColumnHeader colClientModified;
        private ColumnHeader colClientStatus;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ImageList imlServerTree;
        private ImageList imlClientTree;
        private AAPanel pnlServerList;
        private AAPanel pnlClientList;

        /// <summary>
        /// The client root is the product folder under the application path, while the server root
        /// is the product name alone, matching the relative paths the server calls use. The trees
        /// are filled later, in the Shown handler.
        /// </summary>
        public frmServerCommunication()
        {
            InitializeComponent();
            strClientDirectoryPath = Path.Combine(Routines.GetApplicationPath(), Routines.GetProductName(false));
            strServerDirectoryPath = Routines.GetProductName(false);
            InitializeButtonImages();
        }

        /// <summary>
        /// Marks the server side active for Remove as soon as any server folder is selected,
        /// whether by mouse or by code.
        /// </summary>
        private void ServerTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            isClientSideActive = false;
            isServerSideActive = true;
        }

        private void ClientTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            isServerSideActive = false;
            isClientSideActive = true;
        }

        /// <summary>
        /// Rebuilds the selected server folder's children from the server, fills the server file
        /// list, then mirrors into the client tree when the server side leads. An early return on
        /// failed validation skips all loading but still runs the finally block. The finally block
        /// always closes the communication window and clears both trees' image nodes, even when a
        /// call throws.
        /// </summary>
        private void ServerTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Validation is done against the client tree's currently selected folder before
                // anything is loaded from the server.
                if (!Global.svrCommunication.IsValidClient(ClientTreeView.SelectedNode.Tag.ToString(), ServerCommunication.CommunicationOperartion.None, isServerTreeSelected))
                {
                    return;
                }
                Global.svrCommunication.StartCommunicationWindow();

                // Fetches the folder, its child folders and files, and the combined permissions.
                // The result replaces directoryDetailOfSelectedNode, so from now on the list
                // button permissions follow this folder.
                directoryDetailOfSelectedNode = Global.Proxy.GetUnionofFolderPermissionsWithChildDetails(Global.ClientInfo, ServerTreeView.SelectedNode.Tag.ToString());
                if (directoryDetailOfSelectedNode.Value != null)
                {
                    // Children are cleared and rebuilt on every double-click, so the tree reflects
                    // the server's current folders rather than an earlier copy.
                    ServerTreeView.SelectedNode.Nodes.Clear();

                    string _nodeText;
                    TreeNode _newNodeToAdd;
                    int addingNodeIndex;

                    foreach (FolderInfo _nodeControl in directoryDetailOfSelectedNode.Value.ChildDirectory)
                    {
                        // Strips the parent path plus one separator to get the child's own name.
                        // For a parent path "Root" and a child path "Root\Sub", 4 + 1 = 5
                        // characters are cut, leaving "Sub". The full path stays in Tag for later
                        // server calls.
                        _nodeText = _nodeControl.FolderPath.Substring(directoryDetailOfSelectedNode.Value.FolderInformation.FolderPath.Length + 1);
                        _newNodeToAdd = new TreeNode(_nodeText);
                        _newNodeToAdd.Tag = _nodeControl.FolderPath;
                        _newNodeToAdd.ImageIndex = 1;
                        _newNodeToAdd.SelectedImageIndex = 0;
                        // The insert position is computed against the children already added in
                        // this loop, which keeps the rebuilt level sorted whatever order the
                        // server returns.
                        addingNodeIndex = GetIndextoAddtheNode(ServerTreeView.SelectedNode, _nodeText);

                        if (addingNodeIndex != -1)
                        {
                            ServerTreeView.SelectedNode.Nodes.Insert(addingNodeIndex, _newNodeToAdd);
                        }
                        else
                        {
                            ServerTreeView.SelectedNode.Nodes.Add(_newNodeToAdd);
                        }
                    }
                    // A folder without files clears the list instead of leaving the previous
                    // folder's files on screen.
                    if (directoryDetailOfSelectedNode.Value.Files.RMSFiles != null)
                    {
                        FillServerCommListView(directoryDetailOfSelectedNode.Value.Files.RMSFiles);
                    }
                    else
                    {
                        serverCommListView.Items.Clear();
                    }
                }
                ServerTreeView.SelectedNode.Expand();
                // The server label shows the full server path kept in Tag; Remove and Download
                // later pass this label text as the server folder.
                lblServerDirectoryName.Text = ServerTreeView.SelectedNode.Tag.ToString();

                // Mirror step: selects and loads the same relative path in the client tree. The
                // nested client double-click sees isServerTreeSelected still true and does not
                // mirror back. The Enter handler call then recomputes the button states for the
                // server list.
                if (isServerTreeSelected)
                {
                    ExpandDoubleClickedNode(ClientTreeView.Nodes, ServerTreeView.SelectedNode.Text, Routines.ConvertToRelativePath(ServerTreeView.SelectedNode.Tag.ToString()), true);
                    ServerCommListView_Enter(null, null);
                }
                // Runs after both lists are loaded, so the status column compares the current
                // folders on both sides.
                CheckValue();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ServerTreeView_NodeMouseDoubleClick()\r\n", string.Empty, ex);
            }
            finally
            {
                Global.svrCommunication.StopCommunicationScreen();
                ClientTreeView.RemoveImageNode();
                ServerTreeView.RemoveImageNode();
                ServerTreeView.Focus();
            }
        }

        /// <summary>
        /// Loads the selected local folder's subfolders and files, updates the path label and, when
        /// the client side leads, loads the matching server folder. Like the server handler, it
        /// always closes the communication window and clears image nodes in finally.
        /// </summary>
        private void ClientTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                Global.svrCommunication.StartCommunicationWindow();

                string strText = ClientTreeView.SelectedNode.Text;
                string strFullPath = ClientTreeView.SelectedNode.Tag.ToString();
                // FullPath splits into node texts from the root, so element 1 is the first-level
                // folder. Outside the Tasks folder the list is filtered to task files, with
                // "|{*.atmtp}" appended when MTPCount exceeds 1; for example, MTPCount 2 gives
                // "{*" + task extension + "}|{*.atmtp}". Inside Tasks, or at the root itself, the
                // filter stays empty.
                string[] strTemp = ClientTreeView.SelectedNode.FullPath.Split('\\');
                string strExts = string.Empty;
                if (strTemp.Length > 1 && strTemp[1] != Constants.Tasks)
                {
                    strExts = "{*" + Automation.Common.EnvironmentVariables.EXT_TASKFILE + "}";

                    if (Automation.Common.Routines.MTPCount > 1)
                    {
                        strExts += "|{*.atmtp}";
                    }
                }

                ClientTreeView.FillDoubleClickedNodeofDirectory(strFullPath, strText);
                clientCommListView.FillServerCommListViewItems(strFullPath, strExts);
                // The client label holds the relative path; Compare passes it, with the server
                // label, to CompareTaskFiles.
                lblClientDirectoryName.Text = Routines.ConvertToRelativePath(ClientTreeView.SelectedNode.Tag.ToString());
                // Mirror step in the other direction. With isServerTreeSelected false, the nested
                // server double-click will not mirror back to the client tree.
                if (!isServerTreeSelected)
                {
                    ExpandDoubleClickedNode(ServerTreeView.Nodes, ClientTreeView.SelectedNode.Text, Routines.ConvertToRelativePath(ClientTreeView.SelectedNode.Tag.ToString()), false);
                    ClientCommListView_Enter(null, null);
                }
                CheckValue();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ClientTreeView_NodeMouseDoubleClick()\r\n", string.Empty, ex);
            }
            finally
            {
                Global.svrCommunication.StopCommunicationScreen();
                ClientTreeView.RemoveImageNode();
                ServerTreeView.RemoveImageNode();
                ClientTreeView.Focus();
            }
        }

        /// <summary>
        /// Depth-first search for a node whose text and relative path both match, compared
        /// case-insensitively. isServer true means the caller came from the server side, so the
        /// match is selected in the client tree and loaded by its double-click handler; false does
        /// the reverse. Nodes on the way are expanded while their subtree is searched and collapsed
        /// again if nothing was found there, so only the path to the match stays open.
        /// </summary>
        private void ExpandDoubleClickedNodeofServer(TreeNodeCollection nodes, string nodeText, string nodeFullPath, bool isServer)
        {
            try
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    if ((nodes[i].Text.ToUpper() == nodeText.ToUpper()) && (Routines.ConvertToRelativePath(nodes[i].Tag.ToString()).ToUpper() == nodeFullPath.ToUpper()))
                    {
                        if (isServer)
                        {
                            ClientTreeView.SelectedNode = nodes[i];
                            ClientTreeView.Select();
                            ClientTreeView.SelectedNode.EnsureVisible();
                            ClientTreeView_NodeMouseDoubleClick(null, null);
                        }
                        else
                        {
                            ServerTreeView.SelectedNode = nodes[i];
                            ServerTreeView.Select();
                            ServerTreeView.SelectedNode.EnsureVisible();
                            ServerTreeView_NodeMouseDoubleClick(null, null);
                        }
                        isParentNodeFound = true;
                        nodes[i].Expand();
                        break;
                    }
                    else
                    {
                        // Reset before each subtree search so the flag reports only whether that
                        // subtree held the match.
                        isParentNodeFound = false;
                        nodes[i].Expand();
                        // The path is passed through ConvertToRelativePath again at each level, so
                        // it is compared in the same relative form as each node's Tag.
                        ExpandDoubleClickedNodeofServer(nodes[i].Nodes, nodeText, Routines.ConvertToRelativePath(nodeFullPath), isServer);
                        if (isParentNodeFound)
                        {
                            break;
                        }
                        else
                        {
                            nodes[i].Collapse();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ExpandDoubleClickedNode()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Sets Upload, Download and Remove together; Compare has its own method because it depends
        /// on a single selected task file rather than on folder permissions.
        /// </summary>
        private void ControlFunctionalityofButtons(bool isUploadBtnEnabled, bool isDownloadBtnEnabled, bool isRemoveBtnEnabled)
        {
            try
            {
                btnServerCommUpload.Enabled = isUploadBtnEnabled;
                btnServerCommDownload.Enabled = isDownloadBtnEnabled;
                btnServerCommRemove.Enabled = isRemoveBtnEnabled;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ControlFunctionalityofButtons()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Returns the position of the first child whose text sorts after strText, or -1, which
        /// callers treat as append at the end. For children "Alpha" and "Gamma" and new text
        /// "Beta", Alpha compares as 1 and Gamma as -1, so the result is 1 and Beta is inserted
        /// between them. Comparison uses string.CompareTo.
        /// </summary>
        private int GetIndextoAddtheNode(TreeNode selectedNode, string strText)
        {
            try
            {
                TreeNodeCollection nodeCollection = selectedNode.Nodes;
                int Index = 0;
                if (nodeCollection == null)
                {
                    return -1;
                }
                foreach (TreeNode treeNodeControl in nodeCollection)
                {
                    int siblingNodeText = strText.CompareTo(treeNodeControl.Text);

                    if (siblingNodeText == -1)
                    {
                        return Index;
                    }
                    Index += 1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.GetIndextoAddtheNode()\r\n", string.Empty, ex);
                return -1;
            }
        }

        /// <summary>
        /// Builds both trees on first show: fills the local tree from disk, loads permissions,
        /// fetches the server root with its child folders and files, then picks a starting folder
        /// and loads it through the client double-click handler. Because isServerTreeSelected
        /// starts false, that handler also loads the matching server folder, so both lists and
        /// their statuses are ready when this returns.
        /// </summary>
        private void InitiatingTreeView()
        {
            Global.CloseCommunicationScreen = false;
            try
            {
                ClientTreeView.DefaultDirectory = strClientDirectoryPath;
                ClientTreeView.FillClientDirectory(strClientDirectoryPath, Routines.GetProductName(false));
                ClientTreeView.RemoveImageNode();
                ServerTreeView.DefaultDirectory = strServerDirectoryPath;
                Global.Proxy.GetPermissions(Global.ClientInfo);
                // Same call as the server double-click, rooted at the product name; its result
                // becomes the permission source for the list buttons until another server folder
                // is loaded.
                directoryDetailOfSelectedNode = Global.Proxy.GetUnionofFolderPermissionsWithChildDetails(Global.ClientInfo, Routines.GetProductName(false));
                if (directoryDetailOfSelectedNode.Value != null)
                {
                    // The root node shows the full server path as its text, whereas child nodes
                    // show only their own last segment.
                    TreeNode rootnode = new TreeNode(directoryDetailOfSelectedNode.Value.FolderInformation.FolderPath);
                    rootnode.Tag = directoryDetailOfSelectedNode.Value.FolderInformation.FolderPath;
                    rootnode.ImageIndex = 0;
                    rootnode.SelectedImageIndex = 0;

                    ServerTreeView.Nodes.Add(rootnode);

                    string _nodeText;
                    TreeNode _newNodeToAdd;
                    int addingNodeIndex;
                    foreach (FolderInfo _nodeControl in directoryDetailOfSelectedNode.Value.ChildDirectory)
                    {
                        _nodeText = _nodeControl.FolderPath.Substring(directoryDetailOfSelectedNode.Value.FolderInformation.FolderPath.Length + 1);
                        _newNodeToAdd = new TreeNode(_nodeText);
                        _newNodeToAdd.Tag = _nodeControl.FolderPath;
                        _newNodeToAdd.ImageIndex = 1;
                        _newNodeToAdd.SelectedImageIndex = 0;
                        addingNodeIndex = GetIndextoAddtheNode(ServerTreeView.Nodes[0], _nodeText);
                        if (addingNodeIndex == -1)
                        {
                            ServerTreeView.Nodes[0].Nodes.Add(_newNodeToAdd);
                        }
                        else
                        {
                            ServerTreeView.Nodes[0].Nodes.Insert(addingNodeIndex, _newNodeToAdd);
                        }
                    }
                    if (ServerTreeView.Nodes.Count > 0)
                    {
                        ServerTreeView.Nodes[0].Expand();
                    }
                    if (directoryDetailOfSelectedNode.Value.Files.RMSFiles != null)
                    {
                        FillServerCommListView(directoryDetailOfSelectedNode.Value.Files.RMSFiles);
                    }
                }
                {
                    // Runs whether or not the server returned details. If the local root has
                    // children, the one whose text equals Constants.Tasks is selected, the last
                    // one if repeated. Only when the local root has no children is the server root
                    // selected instead. Either way the client double-click handler then loads the
                    // selection.
                    TreeNodeCollection nodes = ClientTreeView.Nodes[0].Nodes;
                    {
                        if (nodes.Count > 0)
                        {
                            for (int i = 0; i < nodes.Count; i++)
                            {
                                if (nodes[i].Text == Constants.Tasks)
                                {
                                    ClientTreeView.SelectedNode = nodes[i];
                                }
                            }
                        }
                        else if (ServerTreeView.Nodes.Count > 0)
                        {
                            ServerTreeView.SelectedNode = ServerTreeView.Nodes[0];
                        }
                        ClientTreeView_NodeMouseDoubleClick(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.InitiatingTreeView()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Reapplies the stored tree selections, where set, before a button action reads
        /// SelectedNode from either tree.
        /// </summary>
        private void RestorePreviousSelection()
        {
            try
            {
                if (previousServerTreeSelectedNode != null)
                {
                    ServerTreeView.SelectedNode = previousServerTreeSelectedNode;
                }
                if (previousClientTreeSelectedNode != null)
                {
                    ClientTreeView.SelectedNode = previousClientTreeSelectedNode;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.RestorePreviousSelection()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Compares one file present in both lists. The name is taken from whichever list last had
        /// focus and the same name is selected in the other list, then CompareTaskFiles receives
        /// the name and both folder labels. Multi-select is switched off meanwhile so each list
        /// holds a single selection, and finally restores it along with the saved selection and
        /// focus.
        /// </summary>
        private void btnServerCommCompare_Click(object sender, EventArgs e)
        {
            RestorePreviousSelection();
            List<int> previousNodes = null;
            ListView currentSelectedListView = null;
            Global.commType = CommunicationType.CommunicationOperation;
            try
            {
                if (clientCommListView.SelectedItems.Count < 1 && serverCommListView.SelectedItems.Count < 1)
                {
                    MessageBox.Show("Please select file!", Automation.Resources.UiStrings.ProductTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                string selectedFilename = string.Empty;
                serverCommListView.MultiSelect = false;
                clientCommListView.MultiSelect = false;
                // Repaints so the change to single selection is visible before the comparison
                // starts.
                Refresh();

                if (!isClientListSelected)
                {
                    selectedFilename = serverCommListView.SelectedItems[0].Text;
                    clientCommListView.FindItemWithText(selectedFilename).Selected = true;
                    currentSelectedListView = serverCommListView;
                }
                else if (isClientListSelected)
                {
                    selectedFilename = clientCommListView.SelectedItems[0].Text;
                    serverCommListView.FindItemWithText(selectedFilename).Selected = true;
                    currentSelectedListView = clientCommListView;
                }

                // Indices are saved before CompareTaskFiles so the same selection can be put back
                // afterwards.
                previousNodes = GetSelectedListviewItemIndex(currentSelectedListView.SelectedIndices);
                Global.svrCommunication.CompareTaskFiles(selectedFilename, lblClientDirectoryName.Text, lblServerDirectoryName.Text);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.btnServerCommCompare_Click\r\n", string.Empty, ex);
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                UpdateCommListView(previousNodes, currentSelectedListView);
                if (currentSelectedListView != null)
                {
                    currentSelectedListView.Focus();
                }
                serverCommListView.MultiSelect = true;
                clientCommListView.MultiSelect = true;
            }
        }

        /// <summary>
        /// Replaces the server list with the given files, one row each: the name with the server Id
        /// in Tag, then a file-type description, the modified time converted to local time, and an
        /// empty status for CheckValue to fill. Files ending in Constants.TSKEXTENSION are left out
        /// only when MTPCount is exactly 1; with any other count every file is listed.
        /// </summary>
        private void FillServerCommListView(RMSFileInfo[] rmsFiles)
        {
            try
            {
                serverCommListView.Items.Clear();
                foreach (RMSFileInfo RMSFilesList in rmsFiles)
                {
                    if (!RMSFilesList.TaskFileName.ToUpper().EndsWith(Constants.TSKEXTENSION.ToUpper()) || Routines.MTPCount != 1)
                    {
                        ListViewItem FileInfo;
                        FileInfo = new ListViewItem(RMSFilesList.TaskFileName);
                        FileInfo.Tag = RMSFilesList.Id;
                        FileTypeResolver platformVersion = new FileTypeResolver();
                        string xmlPlatformVersion = platformVersion.GetFileTypeDescription(RMSFilesList.TaskFileName);
                        FileInfo.SubItems.Add(xmlPlatformVersion);
                        FileInfo.SubItems.Add(ConvertDateTime(RMSFilesList.DateModified));
                        FileInfo.SubItems.Add("");
                        serverCommListView.Items.Add(FileInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.FillServerCommListView\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Turns the server's date string into local display text in the current culture.
        /// PasreStringToDateTime builds a DateTime of unspecified kind, which ToLocalTime treats as
        /// UTC, so the value is shifted by the local offset. Null or empty input, or any failure,
        /// gives an empty string, which CheckValue cannot parse and replaces with the current time.
        /// </summary>
        private string ConvertDateTime(string strUTCDateTime)
        {
            try
            {
                if (!string.IsNullOrEmpty(strUTCDateTime))
                {
                    DateTime datetime = PasreStringToDateTime(strUTCDateTime);
                    datetime = datetime.ToLocalTime();
                    return datetime.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.ConvertDateTime\r\n", string.Empty, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Finds and loads the folder matching a path in the given tree, walking up to parent
        /// folders until one is found. Each pass searches the whole tree for the current name and
        /// path. If nothing matches, the last Constants.Separator segment is dropped from the path
        /// and the node text becomes the new last segment, so the nearest existing ancestor is
        /// tried next.
        /// </summary>
        private void ExpandDoubleClickedNode(TreeNodeCollection nodes, string nodeText, string nodeFullPath, bool isServer)
        {
            try
            {
                isParentNodeFound = false;
                string folderPath = nodeFullPath;
                string _nodeText = nodeText;
                executionComplete = false;
                nodeLoadComplete = false;

                while (!isParentNodeFound)
                {
                    ExpandDoubleClickedNodeofServer(nodes, _nodeText, folderPath, isServer);
                    int separatorIndex = folderPath.LastIndexOf(Constants.Separator);
                    if (separatorIndex > 0)
                    {
                        folderPath = folderPath.Substring(0, separatorIndex);
                        // After trimming, the new node text is the part after the last backslash
                        // with the backslash removed; when no backslash exists past position 0,
                        // the whole remaining path is used as the text.
                        int splitIndex = folderPath.LastIndexOf(@"\");
                        if (splitIndex > 0)
                        {
                            _nodeText = folderPath.Substring(splitIndex).Trim('\\');
                        }
                        else
                        {
                            _nodeText = folderPath;
                        }
                    }
                    else
                    {
                        _nodeText = folderPath;
                    }
                }
                // once the nodes are loaded, enable the node FocusMouseX & FocusMouseY from mouse down of node expand.
                executionComplete = true;
                nodeLoadComplete = true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ExpandDoubleClickedNode()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Reopens a path one level at a time after an upload or download. The leading
        /// fullTargetPath characters are cut from nodeFullPath, the rest is split on backslashes,
        /// and each prefix is rebuilt with Path.Combine and searched for in turn. For
        /// fullTargetPath "X" and nodeFullPath "X\A\B" the rest is "\A\B", giving segments "", "A"
        /// and "B" and searches for "X", "X\A" and "X\A\B"; each match runs that tree's
        /// double-click load.
        /// </summary>
        private void ExpandDoubleClickedNodeUsingTag(TreeNodeCollection nodes, string nodeText, string nodeFullPath, bool isServer, string fullTargetPath)
        {
            try
            {
                isParentNodeFound = false;
                string folderPath = nodeFullPath;
                string _nodeText = nodeText;
                executionComplete = false;
                nodeLoadComplete = false;

                folderPath = folderPath.Substring(fullTargetPath.Length);
                string[] partialPathsArry = folderPath.Split('\\');
                foreach (string path in partialPathsArry)
                {
                    folderPath = Path.Combine(fullTargetPath, path);
                    fullTargetPath = folderPath;

                    // Each step's node text is what follows the last Constants.Separator, with
                    // backslashes trimmed, so the search matches a node by its own name plus its
                    // full relative path.
                    int separatorIndex = folderPath.LastIndexOf(Constants.Separator);
                    if (separatorIndex > 0)
                    {
                        _nodeText = folderPath.Substring(separatorIndex).Trim('\\');
                    }
                    else
                    {
                        _nodeText = folderPath;
                    }

                    ExpandDoubleClickedNodeofServer(nodes, _nodeText, folderPath, isServer);
                }

                // once the nodes are loaded, enable the node FocusMouseX & FocusMouseY from mouse down of node expand.
                executionComplete = true;
                nodeLoadComplete = true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ExpandDoubleClickedNode()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Copies the selected indices into a list so they survive the list being cleared and
        /// refilled during an operation.
        /// </summary>
        private List<int> GetSelectedListviewItemIndex(ListView.SelectedIndexCollection selectedFilesIndex)
        {
            var files = new List<int>();
            try
            {
                foreach (int selectedfiles in selectedFilesIndex)
                {
                    files.Add(selectedfiles);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.GetSelectedListviewItemIndex()\r\n", string.Empty, ex);
            }
            return files;
        }
        /// <summary>
        /// Reselects saved indices after a refresh and focuses the first one. A null list, as when
        /// an action returns before saving indices, does nothing. An index beyond the refilled list
        /// throws and is logged, leaving the earlier indices selected.
        /// </summary>
        private void UpdateCommListView(List<int> lvwIndex, ListView lvw)
        {
            try
            {
                if (lvwIndex == null)
                {
                    return;
                }

                foreach (int i in lvwIndex)
                {
                    lvw.Items[i].Selected = true;
                }
                if (lvwIndex.Count > 0)
                {
                    lvw.FocusedItem = lvw.Items[lvwIndex[0]];
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.UpdateCommListView()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Uploads the client list's selected files from the selected local folder, given as a
        /// relative path. Clearing isServerTreeSelected first makes the refresh lead from the
        /// client side: the client path is reopened level by level, and each client double-click
        /// also reloads the matching server folder, so the server list and statuses show the
        /// uploaded files.
        /// </summary>
        private void btnServerCommUpload_Click(object sender, EventArgs e)
        {
            List<int> previousNodes = null;
            try
            {
                isServerTreeSelected = false;
                RestorePreviousSelection();
                previousNodes = GetSelectedListviewItemIndex(clientCommListView.SelectedIndices);
                Global.commType = CommunicationType.CommunicationOperation;

                string sourceDirectory = ClientTreeView.SelectedNode.Tag.ToString();
                sourceDirectory = Routines.ConvertToRelativePath(sourceDirectory);
                bool fileExists = Global.svrCommunication.UploadFileToServer(clientCommListView.SelectedItems, sourceDirectory);
                if (fileExists || !Global.IsValidationFail)
                {
                    // The flag is set back to true before the refresh runs, so a false value
                    // affects only this one operation.
                    Global.IsValidationFail = true;
                    ExpandDoubleClickedNodeUsingTag(ClientTreeView.Nodes, ClientTreeView.SelectedNode.Text, Routines.ConvertToRelativePath(ClientTreeView.SelectedNode.Tag.ToString()), true, Constants.UploadClickString);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.btnServerCommUpload_Click()\r\n", string.Empty, ex);
            }
            finally
            {
                UpdateCommListView(previousNodes, clientCommListView);
                clientCommListView.Focus();
            }
        }

        /// <summary>
        /// Runs on focus and when called directly after a server double-click. It marks the server
        /// side active, then sets the buttons: Upload is always off here, while Download and Remove
        /// follow the loaded server folder's permissions once something is selected. Compare is
        /// enabled only for one selected task file whose status holds one of the three compare
        /// states, which CheckValue gives only to names present in both lists.
        /// </summary>
        private void ServerCommListView_Enter(object sender, EventArgs e)
        {
            isServerSideActive = true;
            isClientSideActive = false;
            isClientListSelected = false;
            try
            {
                if (serverCommListView.Items.Count == 0 || serverCommListView.SelectedItems.Count == 0)
                {
                    ControlFunctionalityofButtons(false, false, false);
                }
                else
                {
                    ControlFunctionalityofButtons(false, directoryDetailOfSelectedNode.Value.FolderInformation.FolderPermissions.IsDownloadPermitted, directoryDetailOfSelectedNode.Value.FolderInformation.FolderPermissions.IsDeletePermitted);
                }
                if (serverCommListView.SelectedItems.Count == 1)
                {
                    var arrStatus = new string[] {
                    Constants.UploadloadCompareClientList,
                    Constants.UploadCompareBoth,
                    Constants.UploadCompareServerList
                    };
                    string platformVersion = serverCommListView.SelectedItems[0].Text.ToUpper();
                    // Status is subitem 3; Any with Contains matches when the status text contains
                    // any of the three compare constants.
                    if (arrStatus.Any(serverCommListView.SelectedItems[0].SubItems[3].Text.Contains) && platformVersion.EndsWith(Automation.Common.EnvironmentVariables.EXT_TASKFILE.ToUpper()))
                    {
                        ControlFuctionalityOfCompareButton(true);
                    }
                    else
                    {
                        ControlFuctionalityOfCompareButton(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ServerCommListView_SelectedItemChanged\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Client counterpart of the server Enter handler. Download is always off here, Upload
        /// follows the loaded server folder's upload permission, and Remove is on whenever
        /// something is selected, with no permission check.
        /// </summary>
        private void ClientCommListView_Enter(object sender, EventArgs e)
        {
            isClientSideActive = true;
            isServerSideActive = false;
            isClientListSelected = true;
            try
            {
                if (clientCommListView.Items.Count == 0 || clientCommListView.SelectedItems.Count == 0)
                {
                    ControlFunctionalityofButtons(false, false, false);
                }
                else
                {
                    ControlFunctionalityofButtons(directoryDetailOfSelectedNode.Value.FolderInformation.FolderPermissions.IsUploadPermitted, false, true);
                }
                if (clientCommListView.SelectedItems.Count == 1)
                {
                    var arrStatus = new string[] {
                    Constants.UploadloadCompareClientList,
                    Constants.UploadCompareBoth,
                    Constants.UploadCompareServerList
                    };
                    string platformVersion = clientCommListView.SelectedItems[0].Text.ToUpper();
                    if (arrStatus.Any(clientCommListView.SelectedItems[0].SubItems[3].Text.Contains) && platformVersion.EndsWith(Automation.Common.EnvironmentVariables.EXT_TASKFILE.ToUpper()))
                    {
                        ControlFuctionalityOfCompareButton(true);
                    }
                    else
                    {
                        ControlFuctionalityOfCompareButton(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ClientCommListView_SelectedItemChanged\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Clicking the node that is already selected disables every action button. In all cases
        /// the server side becomes active and will lead the next mirroring.
        /// </summary>
        private void ServerTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Node.IsSelected)
                {
                    ControlFunctionalityofButtons(false, false, false);
                    ControlFuctionalityOfCompareButton(false);
                }
                isClientSideActive = false;
                isServerSideActive = true;
                isServerTreeSelected = true;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ServerTreeView_NodeMouseClick()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Client counterpart: the client side becomes active and leads the next mirroring, so a
        /// client double-click will also load the server folder.
        /// </summary>
        private void ClientTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Node.IsSelected)
                {
                    ControlFunctionalityofButtons(false, false, false);
                    ControlFuctionalityOfCompareButton(false);
                }
                isClientSideActive = true;
                isServerSideActive = false;
                isServerTreeSelected = false;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ClientTreeView_NodeMouseClick()\r\n", string.Empty, ex);
            }
        }

        private void ControlFuctionalityOfCompareButton(bool value)
        {
            try
            {
                btnServerCommCompare.Enabled = value;
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error while controlling Compare Button\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Deletes the selected files from whichever side was last active: local files through
        /// DeleteFileFromClient, or server files through DeleteFileFromServer. If neither side is
        /// active, or the delete call throws, listView stays null and the method returns without
        /// refreshing. Otherwise both lists are reloaded and the saved selection is restored.
        /// </summary>
        private void btnServerCommRemove_Click(object sender, EventArgs e)
        {
            Global.commType = CommunicationType.CommunicationOperation;
            RestorePreviousSelection();
            List<int> previousNodes = null;
            ListView listView = null;
            bool isDeleted = false;
            if (isClientSideActive)
            {
                try
                {
                    isDeleted = Global.svrCommunication.DeleteFileFromClient(clientCommListView.SelectedItems);
                    listView = clientCommListView;
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.btnServerCommRemove_Click()\r\n", string.Empty, ex);
                }
            }
            else if (isServerSideActive)
            {
                try
                {
                    // The server delete uses the label text, which is the path of the last server
                    // folder loaded, rather than the tree's current selection.
                    isDeleted = Global.svrCommunication.DeleteFileFromServer(serverCommListView.SelectedItems, lblServerDirectoryName.Text);
                    listView = serverCommListView;
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.btnServerCommRemove_Click()\r\n", string.Empty, ex);
                }
            }
            if (listView == null)
            {
                return;
            }
            previousNodes = GetSelectedListviewItemIndex(listView.SelectedIndices);
            if (isDeleted || !Global.IsValidationFail)
            {
                Global.IsValidationFail = true;
                // Expanding the server tree to the client folder's path and then reloading the
                // client folder refreshes both lists; the reload mirrors according to whatever
                // isServerTreeSelected holds at this point.
                ExpandDoubleClickedNode(ServerTreeView.Nodes, ClientTreeView.SelectedNode.Text, Routines.ConvertToRelativePath(ClientTreeView.SelectedNode.Tag.ToString()), false);
                ClientTreeView_NodeMouseDoubleClick(ClientTreeView.SelectedNode, null);
            }
            UpdateCommListView(previousNodes, listView);
            listView.Focus();
        }

        /// <summary>
        /// Sets the status column, subitem 3, of both lists. If only one list has items, each of
        /// its items is marked UploadnotLoaded. If both have items, each server item is compared
        /// with each client item by exact name. A match sets the status on both rows from the
        /// modified times; a non-match marks a row UploadnotLoaded only when it does not already
        /// hold a compare status, so a match found earlier in the loops is not overwritten by a
        /// later non-matching pair.
        /// </summary>
        private void CheckValue()
        {
            try
            {
                if (clientCommListView.Items.Count == 0 && serverCommListView.Items.Count > 0)
                {
                    foreach (ListViewItem localitem in serverCommListView.Items)
                    {
                        if (localitem.SubItems.Count > 1)
                        {
                            localitem.SubItems[3].Text = Constants.UploadnotLoaded;
                        }
                    }
                }
                if (serverCommListView.Items.Count == 0 && clientCommListView.Items.Count > 0)
                {
                    foreach (ListViewItem clientitem in clientCommListView.Items)
                    {
                        if (clientitem.SubItems.Count > 1)
                        {
                            clientitem.SubItems[3].Text = Constants.UploadnotLoaded;
                        }
                    }
                }
                if (serverCommListView.Items.Count > 0 && clientCommListView.Items.Count > 0)
                {
                    foreach (ListViewItem serveritem in serverCommListView.Items)
                    {
                        foreach (ListViewItem clientitem in clientCommListView.Items)
                        {
                            if (serveritem.Text == clientitem.Text)
                            {
                                DateTime clientTime = System.DateTime.Now;
                                DateTime serverTime = System.DateTime.Now;
                                try
                                {
                                    // Column 2 holds the display time written when the lists were
                                    // filled; if either text cannot be parsed, both fall back to
                                    // the current time so the comparison still runs.
                                    clientTime = Convert.ToDateTime(clientitem.SubItems[2].Text);
                                    serverTime = Convert.ToDateTime(serveritem.SubItems[2].Text);
                                }
                                catch (Exception ex)
                                {
                                    Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error while connecting date and time in CheckValue function", string.Empty, ex);
                                    clientTime = System.DateTime.Now;
                                    serverTime = System.DateTime.Now;
                                }
                                // Client older than server gives UploadCompareServerList, equal
                                // gives UploadCompareBoth, newer gives
                                // UploadloadCompareClientList, and the same status goes on both
                                // rows. For example, a client time one minute earlier than the
                                // server time makes Compare return a negative value and selects
                                // the server-list status.
                                int result = System.DateTime.Compare(clientTime, serverTime);
                                if (result < 0)
                                {
                                    if (clientitem.SubItems.Count > 1)
                                    {
                                        clientitem.SubItems[3].Text = Constants.UploadCompareServerList;
                                    }
                                    if (serveritem.SubItems.Count > 1)
                                    {
                                        serveritem.SubItems[3].Text = Constants.UploadCompareServerList;
                                    }
                                }
                                else if (result == 0)
                                {
                                    if (clientitem.SubItems.Count > 1)
                                    {
                                        clientitem.SubItems[3].Text = Constants.UploadCompareBoth;
                                    }
                                    if (serveritem.SubItems.Count > 1)
                                    {
                                        serveritem.SubItems[3].Text = Constants.UploadCompareBoth;
                                    }
                                }
                                else if (result > 0)
                                {
                                    if (clientitem.SubItems.Count > 1)
                                    {
                                        clientitem.SubItems[3].Text = Constants.UploadloadCompareClientList;
                                    }
                                    if (serveritem.SubItems.Count > 1)
                                    {
                                        serveritem.SubItems[3].Text = Constants.UploadloadCompareClientList;
                                    }
                                }
                            }
                            else
                            {
                                if (clientitem.SubItems.Count > 1)
                                {
                                    var finalArrayStatus = new string[] {
                                Constants.UploadloadCompareClientList,
                                Constants.UploadCompareBoth,
                                Constants.UploadCompareServerList
                                };
                                    if (!finalArrayStatus.Any(clientitem.SubItems[3].Text.Contains))
                                    {
                                        clientitem.SubItems[3].Text = Constants.UploadnotLoaded;
                                    }
                                }
                                if (serveritem.SubItems.Count > 1)
                                {
                                    var arrStatus = new string[] {
                                    Constants.UploadloadCompareClientList,
                                    Constants.UploadCompareBoth,
                                    Constants.UploadCompareServerList
                                    };
                                    if (!arrStatus.Any(serveritem.SubItems[3].Text.Contains))
                                    {
                                        serveritem.SubItems[3].Text = Constants.UploadnotLoaded;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.CheckValue()\r\n", string.Empty, ex);
                Console.WriteLine("Error occured\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Handles ItemSelectionChanged, so it runs for each item whose selection changes,
        /// including while code reselects items. Compare is enabled only when exactly one item is
        /// selected, its status holds a compare state and the changed item's name ends with the
        /// task extension. Upload stays off, and Download and Remove follow the loaded server
        /// folder's permissions.
        /// </summary>
        private void ServerCommListView_SelectedIndexChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (serverCommListView.SelectedItems.Count == 1)
                {
                    var arrStatus = new string[] {
                    Constants.UploadloadCompareClientList,
                    Constants.UploadCompareBoth,
                    Constants.UploadCompareServerList
                    };
                    string platformVersion = e.Item.Text.ToUpper();
                    if (arrStatus.Any(serverCommListView.SelectedItems[0].SubItems[3].Text.Contains) && platformVersion.EndsWith(Automation.Common.EnvironmentVariables.EXT_TASKFILE.ToUpper()))
                    {
                        ControlFuctionalityOfCompareButton(true);
                    }
                    else
                    {
                        ControlFuctionalityOfCompareButton(false);
                    }
                }
                else
                {
                    ControlFuctionalityOfCompareButton(false);
                }
                bool isDownloadBtnEnabled = false;
                bool isRemoveBtnEnabled = false;
                if (serverCommListView.Items.Count != 0 && serverCommListView.SelectedItems.Count != 0)
                {
                    isDownloadBtnEnabled = directoryDetailOfSelectedNode.Value.FolderInformation.FolderPermissions.IsDownloadPermitted;
                    isRemoveBtnEnabled = directoryDetailOfSelectedNode.Value.FolderInformation.FolderPermissions.IsDeletePermitted;
                }
                ControlFunctionalityofButtons(false, isDownloadBtnEnabled, isRemoveBtnEnabled);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ServerCommListView_SelectedIndexChanged\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Client counterpart: Download stays off, Upload follows the loaded server folder's upload
        /// permission, and Remove is enabled whenever any item is selected.
        /// </summary>
        private void ClientCommListView_SelectedIndexChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (clientCommListView.SelectedItems.Count == 1)
                {
                    var arrStatus = new string[] {
                    Constants.UploadloadCompareClientList,
                    Constants.UploadCompareBoth,
                    Constants.UploadCompareServerList
                    };
                    string platformVersion = e.Item.Text.ToUpper();
                    if (arrStatus.Any(clientCommListView.SelectedItems[0].SubItems[3].Text.Contains) && platformVersion.EndsWith(Automation.Common.EnvironmentVariables.EXT_TASKFILE.ToUpper()))
                    {
                        ControlFuctionalityOfCompareButton(true);
                    }
                    else
                    {
                        ControlFuctionalityOfCompareButton(false);
                    }
                }
                else
                {
                    ControlFuctionalityOfCompareButton(false);
                }
                var isUploadBtnEnabled = false;
                var isRemoveBtnEnabled = false;
                if (clientCommListView.Items.Count != 0 && clientCommListView.SelectedItems.Count != 0)
                {
                    isUploadBtnEnabled = directoryDetailOfSelectedNode.Value.FolderInformation.FolderPermissions.IsUploadPermitted;
                    isRemoveBtnEnabled = true;
                }
                ControlFunctionalityofButtons(isUploadBtnEnabled, false, isRemoveBtnEnabled);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ClientCommListView_SelectedIndexChanged\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Downloads the selected server files from the folder shown in the server label. Setting
        /// isServerTreeSelected first makes the refresh lead from the server side: the server path
        /// is reopened level by level, and each server double-click also reloads the matching
        /// client folder so the downloaded files appear in the local list.
        /// </summary>
        private void btnClientCommDownload_Click(object sender, EventArgs e)
        {
            isServerTreeSelected = true;
            RestorePreviousSelection();

            List<int> previousNodes = GetSelectedListviewItemIndex(serverCommListView.SelectedIndices);
            bool FileExists = false;
            try
            {
                Global.svrCommunication.DownloadFileFromServer(serverCommListView.SelectedItems, lblServerDirectoryName.Text);
                if (FileExists || !Global.IsValidationFail)
                {
                    Global.IsValidationFail = true;
                    ExpandDoubleClickedNodeUsingTag(ServerTreeView.Nodes, ServerTreeView.SelectedNode.Text, Routines.ConvertToRelativePath(ServerTreeView.SelectedNode.Tag.ToString()), false, Constants.DownloadClickString);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.btnClientCommDownload_Click()\r\n", string.Empty, ex);
                Console.WriteLine("Error occured\r\n" + ex.ToString());
            }
            finally
            {
                UpdateCommListView(previousNodes, serverCommListView);
                serverCommListView.Focus();
            }
        }

        /// <summary>
        /// Hashes the file with CheckSum.ComputeHash and renders each byte as two lowercase hex
        /// digits, so byte 10 becomes "0a" and byte 255 becomes "ff". Any failure, such as a
        /// missing or locked file, returns an empty string instead of throwing.
        /// </summary>
        private string MD5FileChecksum(string filename)
        {
            CheckSum MD5 = new CheckSum();
            string checksumRes = string.Empty;
            try
            {
                using (FileStream fs = File.Open(filename, FileMode.Open, FileAccess.Read))
                {
                    foreach (byte b in MD5.ComputeHash(fs))
                        checksumRes += b.ToString("x2").ToLower();
                }
            }
            catch (Exception)
            {
                checksumRes = string.Empty;
            }
            return checksumRes;
        }

        /// <summary>
        /// Sets the UTC creation time from the second argument and the last-write time from the
        /// third, both parsed by PasreStringToDateTime. Nothing happens when the file does not
        /// exist. An unparsable string gives DateTime's default value, which lies before the
        /// earliest file time Windows accepts, so the setter throws and the error is logged.
        /// </summary>
        private void SetFileAttributes(string fileName, string checksum, string lastModified)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Exists)
                {
                    DateTime lastModifiedtime = PasreStringToDateTime(lastModified);
                    DateTime createdtime = PasreStringToDateTime(checksum);
                    fileInfo.CreationTimeUtc = createdtime;
                    fileInfo.LastWriteTimeUtc = lastModifiedtime;
                    fileInfo = null;
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Exception occured in function frmServerCommunication.SetFileAttributes()", string.Empty, ex);
            }
        }

        /// <summary>
        /// Parses the server's comma-separated date form. The labels "(Day,", "Month," and "year,"
        /// are removed, then the fields are read in the order month, day, year, hour, minute,
        /// second, so the first number becomes the month and the second the day. Fewer than six
        /// fields or non-numeric text throws, and the catch returns DateTime's default value.
        /// </summary>
        private DateTime PasreStringToDateTime(string str)
        {
            try
            {
                string forString = str.Replace("(Day,", "");
                forString = forString.Replace("Month,", "");
                forString = forString.Replace("year,", "");
                string[] strArray = forString.Split(',');
                int date = Convert.ToInt32(strArray[1]);
                int Month = Convert.ToInt32(strArray[0]);
                int year = Convert.ToInt32(strArray[2]);
                int hour = Convert.ToInt32(strArray[3]);
                int minute = Convert.ToInt32(strArray[4]);
                int second = Convert.ToInt32(strArray[5]);
                return new System.DateTime(year, Month, date, hour, minute, second);
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.ParseStringToDateTime()", string.Empty, ex);
                return new DateTime();
            }
        }

        /// <summary>
        /// Builds the trees only after the form is visible, then clears leftover image nodes and
        /// makes the form opaque; any Opacity above 1.0 counts as fully opaque.
        /// </summary>
        private void controlCom_Shown(object sender, EventArgs e)
        {
            try
            {
                this.InitiatingTreeView();
                ClientTreeView.RemoveImageNode();
                ServerTreeView.RemoveImageNode();
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.controlCom_Shown()\r\n", string.Empty, ex);
            }

            Opacity = 100;
        }

        /// <summary>
        /// Switches both lists to multi-select, which the designer leaves off, and keeps selections
        /// visible when focus moves elsewhere. Each list's modified-time column, index 2, gets a
        /// marker string in its Tag.
        /// </summary>
        private void controlCom_Load(object sender, EventArgs e)
        {
            try
            {
                serverCommListView.MultiSelect = true;
                clientCommListView.MultiSelect = true;

                serverCommListView.HideSelection = false;
                clientCommListView.HideSelection = false;

                ClientTreeView.HideSelection = false;
                ServerTreeView.HideSelection = false;

                clientCommListView.Columns[2].Tag = "ServerCommList";
                serverCommListView.Columns[2].Tag = "ClientCommList";
            }
            catch (Exception ex)
            {
                Log.Write(Log.Modules.AutomationEdge, Log.LogTypes.Error, "Error occured in function frmServerCommunication.controlCom_Load()\r\n", string.Empty, ex);
            }
        }

        /// <summary>
        /// Assigns enabled and disabled images to the four action buttons; the designer leaves both
        /// images null.
        /// </summary>
        private void SetImages()
        {
            btnServerCommDownload.EnabledImage = Routines.GetImage("Download.png");
            btnServerCommDownload.DisabledImage = Routines.GetImage("Download_Disabled.png");

            btnServerCommUpload.EnabledImage = Routines.GetImage("Upload.png");
            btnServerCommUpload.DisabledImage = Routines.GetImage("Upload_Disabled.png");

            btnServerCommCompare.EnabledImage = Routines.GetImage(ButtonBitmaps.CompareTaskFilesButtonIconName);
            btnServerCommCompare.DisabledImage = Routines.GetImage(ButtonBitmaps.CompareTaskFilesButtonIconName_Disabled);

            btnServerCommRemove.EnabledImage = Routines.GetImage(ButtonBitmaps.RemoveButtonIconName);
            btnServerCommRemove.DisabledImage = Routines.GetImage(ButtonBitmaps.RemoveButtonIconName_Disabled);
        }

        /// <summary>
        /// Sorts the server list by the clicked column and shows the direction with an arrow in its
        /// header. When a new column is clicked, the previously sorted column gets back its saved
        /// plain text and the new column's plain text is saved, so arrows never pile up. For
        /// example, clicking column 2 after column 0 restores column 0's text, saves column 2's
        /// text T and shows T with an up or down arrow according to Sorting.
        /// </summary>
        private void ServerCommListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            TaskListViewControl localList = (TaskListViewControl)sender;

            bool isNewColumn = (e.Column != serverSortColumn);
            string serverSortColumnNewHeader = string.Empty;
            if (isNewColumn)
            {
                if (serverSortColumn != -1 && serverSortColumnHeader != string.Empty)
                {
                    localList.Columns[serverSortColumn].Text = serverSortColumnHeader;
                }
                serverSortColumnHeader = serverCommListView.Columns[e.Column].Text;
            }

            CommonMethods.SortDateTimeListByColumn(localList, e.Column, true, isNewColumn);

            // The saved text is used only when the event comes from serverCommListView; from any
            // other sender the header would show just the arrow.
            if (sender.Equals(serverCommListView))
            {
                serverSortColumnNewHeader = serverSortColumnHeader;
            }

            if (localList.Sorting == SortOrder.Ascending)
            {
                localList.Columns[e.Column].Text = serverSortColumnNewHeader + " ▲";
            }
            else if (localList.Sorting == SortOrder.Descending)
            {
                localList.Columns[e.Column].Text = serverSortColumnNewHeader + " ▼";
            }
            else
            {
                localList.Columns[e.Column].Text = serverSortColumnNewHeader;
            }
            serverSortColumn = e.Column;
        }

        /// <summary>
        /// Same sorting and header handling as the server list, with its own saved column index and
        /// text so the two lists' arrows are independent.
        /// </summary>
        private void ClientCommListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            TaskListViewControl localList = (TaskListViewControl)sender;

            bool isNewColumn = (e.Column != clientSortColumn);
            string clientSortColumnNewHeader = string.Empty;
            if (isNewColumn)
            {
                if (clientSortColumn != -1 && clientSortColumnHeader != string.Empty)
                {
                    localList.Columns[clientSortColumn].Text = clientSortColumnHeader;
                }
                clientSortColumnHeader = clientCommListView.Columns[e.Column].Text;
            }

            CommonMethods.SortDateTimeListByColumn(localList, e.Column, true, isNewColumn);

            if (sender.Equals(clientCommListView))
            {
                clientSortColumnNewHeader = clientSortColumnHeader;
            }

            if (localList.Sorting == SortOrder.Ascending)
            {
                localList.Columns[e.Column].Text = string.Concat(clientSortColumnNewHeader, " ▲");
            }
            else if (localList.Sorting == SortOrder.Descending)
            {
                localList.Columns[e.Column].Text = string.Concat(clientSortColumnNewHeader, " ▼");
            }
            else
            {
                localList.Columns[e.Column].Text = clientSortColumnNewHeader;
            }
            clientSortColumn = e.Column;
        }

        private void InitializeButtonImages()
        {
            SetImages();
        }

        /// <summary>
        /// Releases the components container, which owns the image lists created with it, then
        /// disposes the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the server panel sits above, the client panel below, and the four
        /// action buttons between them, all starting disabled. It wires the handlers used above,
        /// including the Download button to btnClientCommDownload_Click, each list's
        /// ItemSelectionChanged to its SelectedIndexChanged handler, and Load and Shown to the
        /// setup methods. Column and title texts are left empty here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServerCommunication));
            this.imlServerTree = new ImageList(this.components);
            this.imlClientTree = new ImageList(this.components);
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btnServerCommRemove = new AAImageButton();
            this.btnServerCommCompare = new AAImageButton();
            this.btnServerCommDownload = new AAImageButton();
            this.btnServerCommUpload = new AAImageButton();
            this.headerPanel = new AAHeaderPanel();
            this.pnlServer = new AAPanel();
            this.lblServerTitle = new AALabel();
            this.lblServerDirectoryName = new AALabel();
            this.ServerTreeView = new DirectoryViewControl(this.components);
            this.pnlServerList = new AAPanel();
            this.serverCommListView = new TaskListViewControl(this.components);
            this.colServerFileName = new ColumnHeader();
            this.colServerVersion = new ColumnHeader();
            this.colServerModified = new ColumnHeader();
            this.colServerStatus = new ColumnHeader();
            this.pnlClient = new AAPanel();
            this.ClientTreeView = new DirectoryViewControl(this.components);
            this.lblClientTitle = new AALabel();
            this.lblClientDirectoryName = new AALabel();
            this.pnlClientList = new AAPanel();
            this.clientCommListView = new TaskListViewControl(this.components);
            this.colClientFileName = new ColumnHeader();
            this.colClientVersion = new ColumnHeader();
            this.colClientModified = new ColumnHeader();
            this.colClientStatus = new ColumnHeader();
            this.pnlServer.SuspendLayout();
            this.pnlServerList.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.pnlClientList.SuspendLayout();
            this.SuspendLayout();
            // 
            // imlServerTree
            // 
            this.imlServerTree.ColorDepth = ColorDepth.Depth32Bit;
            this.imlServerTree.ImageSize = new Size(16, 16);
            this.imlServerTree.TransparentColor = Color.Transparent;
            // 
            // imlClientTree
            // 
            this.imlClientTree.ColorDepth = ColorDepth.Depth32Bit;
            this.imlClientTree.ImageSize = new Size(16, 16);
            this.imlClientTree.TransparentColor = Color.Transparent;
            // 
            // btnServerCommRemove
            // 
            this.btnServerCommRemove.BackColor = Color.FromArgb(210, 210, 190);
            this.btnServerCommRemove.BackColor1 = Color.FromArgb(255, 255, 255);
            this.btnServerCommRemove.BackColor2 = Color.FromArgb(205, 205, 182);
            this.btnServerCommRemove.BorderColor = Color.FromArgb(152, 152, 152);
            this.btnServerCommRemove.ButtonText = "";
            this.btnServerCommRemove.ButtonTextFont = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommRemove.CornerRadius = 12;
            this.btnServerCommRemove.Cursor = Cursors.Hand;
            this.btnServerCommRemove.DisabledImage = null;
            this.btnServerCommRemove.Enabled = false;
            this.btnServerCommRemove.EnabledImage = null;
            this.btnServerCommRemove.Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommRemove.Location = new Point(640, 309);
            this.btnServerCommRemove.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.btnServerCommRemove.Name = "btnServerCommRemove";
            this.btnServerCommRemove.Size = new Size(93, 33);
            this.btnServerCommRemove.TabIndex = 7;
            this.btnServerCommRemove.Text = "";
            this.btnServerCommRemove.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnServerCommRemove.ToolTip = "";
            this.btnServerCommRemove.UseVisualStyleBackColor = false;
            this.btnServerCommRemove.Click += new EventHandler(this.btnServerCommRemove_Click);
            // 
            // btnServerCommCompare
            // 
            this.btnServerCommCompare.BackColor = Color.FromArgb(210, 210, 190);
            this.btnServerCommCompare.BackColor1 = Color.FromArgb(255, 255, 255);
            this.btnServerCommCompare.BackColor2 = Color.FromArgb(205, 205, 182);
            this.btnServerCommCompare.BorderColor = Color.FromArgb(152, 152, 152);
            this.btnServerCommCompare.ButtonText = "";
            this.btnServerCommCompare.ButtonTextFont = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommCompare.CornerRadius = 12;
            this.btnServerCommCompare.Cursor = Cursors.Hand;
            this.btnServerCommCompare.DisabledImage = null;
            this.btnServerCommCompare.Enabled = false;
            this.btnServerCommCompare.EnabledImage = null;
            this.btnServerCommCompare.Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommCompare.Location = new Point(520, 309);
            this.btnServerCommCompare.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.btnServerCommCompare.Name = "btnServerCommCompare";
            this.btnServerCommCompare.Size = new Size(108, 33);
            this.btnServerCommCompare.TabIndex = 6;
            this.btnServerCommCompare.Text = "";
            this.btnServerCommCompare.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnServerCommCompare.ToolTip = "";
            this.btnServerCommCompare.UseVisualStyleBackColor = false;
            this.btnServerCommCompare.Click += new EventHandler(this.btnServerCommCompare_Click);
            // 
            // btnServerCommDownload
            // 
            this.btnServerCommDownload.BackColor = Color.FromArgb(210, 210, 190);
            this.btnServerCommDownload.BackColor1 = Color.FromArgb(255, 255, 255);
            this.btnServerCommDownload.BackColor2 = Color.FromArgb(205, 205, 182);
            this.btnServerCommDownload.BorderColor = Color.FromArgb(152, 152, 152);
            this.btnServerCommDownload.ButtonText = "";
            this.btnServerCommDownload.ButtonTextFont = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommDownload.CornerRadius = 12;
            this.btnServerCommDownload.Cursor = Cursors.Hand;
            this.btnServerCommDownload.DisabledImage = null;
            this.btnServerCommDownload.Enabled = false;
            this.btnServerCommDownload.EnabledImage = null;
            this.btnServerCommDownload.Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommDownload.Location = new Point(407, 309);
            this.btnServerCommDownload.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.btnServerCommDownload.Name = "btnServerCommDownload";
            this.btnServerCommDownload.Size = new Size(99, 33);
            this.btnServerCommDownload.TabIndex = 5;
            this.btnServerCommDownload.Text = "";
            this.btnServerCommDownload.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnServerCommDownload.ToolTip = "";
            this.btnServerCommDownload.UseVisualStyleBackColor = false;
            this.btnServerCommDownload.Click += new EventHandler(this.btnClientCommDownload_Click);
            // 
            // btnServerCommUpload
            // 
            this.btnServerCommUpload.BackColor = Color.FromArgb(210, 210, 190);
            this.btnServerCommUpload.BackColor1 = Color.FromArgb(255, 255, 255);
            this.btnServerCommUpload.BackColor2 = Color.FromArgb(205, 205, 182);
            this.btnServerCommUpload.BorderColor = Color.FromArgb(152, 152, 152);
            this.btnServerCommUpload.ButtonText = "";
            this.btnServerCommUpload.ButtonTextFont = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommUpload.CornerRadius = 12;
            this.btnServerCommUpload.Cursor = Cursors.Hand;
            this.btnServerCommUpload.DisabledImage = null;
            this.btnServerCommUpload.Enabled = false;
            this.btnServerCommUpload.EnabledImage = null;
            this.btnServerCommUpload.Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnServerCommUpload.Location = new Point(295, 309);
            this.btnServerCommUpload.MousePointer = AAImageButton.MouseSymbol.Hand;
            this.btnServerCommUpload.Name = "btnServerCommUpload";
            this.btnServerCommUpload.Size = new Size(99, 33);
            this.btnServerCommUpload.TabIndex = 4;
            this.btnServerCommUpload.Text = "";
            this.btnServerCommUpload.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnServerCommUpload.ToolTip = "";
            this.btnServerCommUpload.UseVisualStyleBackColor = false;
            this.btnServerCommUpload.Click += new EventHandler(this.btnServerCommUpload_Click);
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = Color.FromArgb(210, 210, 190);
            this.headerPanel.ChatContext = null;
            this.headerPanel.ChatVisible = true;
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.ExampleVisible = false;
            this.headerPanel.HeaderText = "";
            this.headerPanel.HelpIndexExample = 0;
            this.headerPanel.HelpIndexHowToUse = 0;
            this.headerPanel.HelpIndexRounded = 3050;
            this.headerPanel.HowToUseVisible = false;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.RoundedHelp = true;
            this.headerPanel.Size = new Size(992, 56);
            this.headerPanel.TabIndex = 3;
            this.headerPanel.VersionText = null;
            this.headerPanel.VersionTextVisible = false;
            // 
            // pnlServer
            // 
            this.pnlServer.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlServer.Controls.Add(this.pnlServerList);
            this.pnlServer.Controls.Add(this.ServerTreeView);
            this.pnlServer.Controls.Add(this.lblServerDirectoryName);
            this.pnlServer.Controls.Add(this.lblServerTitle);
            this.pnlServer.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pnlServer.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlServer.IsFixed3D = false;
            this.pnlServer.IsRoundedPanel = true;
            this.pnlServer.Location = new Point(8, 40);
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlServer.Radius = 20;
            this.pnlServer.Size = new Size(975, 265);
            this.pnlServer.TabIndex = 1;
            this.pnlServer.XPosition = 3;
            this.pnlServer.YPosition = 3;
            // 
            // lblServerTitle
            // 
            this.lblServerTitle.AutoSize = true;
            this.lblServerTitle.BackColor = Color.FromArgb(238, 238, 230);
            this.lblServerTitle.DoNotChangeFont = true;
            this.lblServerTitle.Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblServerTitle.ForeColor = Color.FromArgb(51, 102, 0);
            this.lblServerTitle.IsUnicodeSupportOn = false;
            this.lblServerTitle.Location = new Point(14, 8);
            this.lblServerTitle.Margin = new Padding(0);
            this.lblServerTitle.Name = "lblServerTitle";
            this.lblServerTitle.Size = new Size(127, 16);
            this.lblServerTitle.TabIndex = 40;
            this.lblServerTitle.Text = "";
            this.lblServerTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblServerDirectoryName
            // 
            this.lblServerDirectoryName.AutoSize = false;
            this.lblServerDirectoryName.AutoEllipsis = true;
            this.lblServerDirectoryName.BackColor = Color.FromArgb(238, 238, 230);
            this.lblServerDirectoryName.DoNotChangeFont = true;
            this.lblServerDirectoryName.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblServerDirectoryName.ForeColor = Color.FromArgb(51, 102, 0);
            this.lblServerDirectoryName.IsUnicodeSupportOn = false;
            this.lblServerDirectoryName.Location = new Point(283, 11);
            this.lblServerDirectoryName.Margin = new Padding(0);
            this.lblServerDirectoryName.Name = "lblServerDirectoryName";
            this.lblServerDirectoryName.Size = new Size(668, 14);
            this.lblServerDirectoryName.TabIndex = 39;
            this.lblServerDirectoryName.Text = "";
            this.lblServerDirectoryName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ServerTreeView
            // 
            this.ServerTreeView.BackColor = Color.FromArgb(238, 238, 230);
            this.ServerTreeView.BorderStyle = BorderStyle.None;
            this.ServerTreeView.DefaultDirectory = null;
            this.ServerTreeView.Font = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ServerTreeView.ImageIndex = 0;
            this.ServerTreeView.ImageList = this.imlServerTree;
            this.ServerTreeView.IsUnicodeSupportOn = false;
            this.ServerTreeView.ItemHeight = 17;
            this.ServerTreeView.Location = new Point(17, 33);
            this.ServerTreeView.Name = "ServerTreeView";
            this.ServerTreeView.SelectedImageIndex = 0;
            this.ServerTreeView.Size = new Size(263, 217);
            this.ServerTreeView.TabIndex = 37;
            this.ServerTreeView.AfterSelect += new TreeViewEventHandler(this.ServerTreeView_AfterSelect);
            this.ServerTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.ServerTreeView_NodeMouseClick);
            this.ServerTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.ServerTreeView_NodeMouseDoubleClick);
            // 
            // pnlServerList
            // 
            this.pnlServerList.BackColor = Color.FromArgb(169, 175, 122);
            this.pnlServerList.Controls.Add(this.serverCommListView);
            this.pnlServerList.InnerPanelColor = Color.FromArgb(169, 175, 122);
            this.pnlServerList.IsFixed3D = false;
            this.pnlServerList.IsRoundedPanel = false;
            this.pnlServerList.Location = new Point(286, 33);
            this.pnlServerList.Name = "pnlServerList";
            this.pnlServerList.OuterBorderColor = Color.FromArgb(169, 175, 122);
            this.pnlServerList.Radius = 20;
            this.pnlServerList.Size = new Size(671, 217);
            this.pnlServerList.TabIndex = 41;
            this.pnlServerList.XPosition = 3;
            this.pnlServerList.YPosition = 3;
            // 
            // serverCommListView
            // 
            this.serverCommListView.BorderStyle = BorderStyle.FixedSingle;
            this.serverCommListView.Columns.AddRange(new ColumnHeader[] {
            this.colServerFileName,
            this.colServerVersion,
            this.colServerModified,
            this.colServerStatus});
            this.serverCommListView.Font = new Font(FontFamily.GenericSansSerif, 8.25F);
            this.serverCommListView.FullRowSelect = true;
            this.serverCommListView.GridLines = true;
            this.serverCommListView.HeaderBackColor = Color.FromArgb(252, 252, 252);
            this.serverCommListView.HideSelection = false;
            this.serverCommListView.IsUnicodeSupportOn = false;
            this.serverCommListView.Location = new Point(2, 2);
            this.serverCommListView.MultiSelect = false;
            this.serverCommListView.Name = "serverCommListView";
            this.serverCommListView.OwnerDraw = true;
            this.serverCommListView.SelectionColor = Color.Transparent;
            this.serverCommListView.Size = new Size(667, 213);
            this.serverCommListView.TabIndex = 38;
            this.serverCommListView.TextColor = Color.Black;
            this.serverCommListView.UseCompatibleStateImageBehavior = false;
            this.serverCommListView.View = View.Details;
            this.serverCommListView.ColumnClick += new ColumnClickEventHandler(this.ServerCommListView_ColumnClick);
            this.serverCommListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.ServerCommListView_SelectedIndexChanged);
            this.serverCommListView.Enter += new EventHandler(this.ServerCommListView_Enter);
            // 
            // colServerFileName
            // 
            this.colServerFileName.Text = "";
            this.colServerFileName.Width = 188;
            // 
            // colServerVersion
            // 
            this.colServerVersion.Text = "";
            this.colServerVersion.Width = 140;
            // 
            // colServerModified
            // 
            this.colServerModified.Text = "";
            this.colServerModified.Width = 188;
            // 
            // colServerStatus
            // 
            this.colServerStatus.Text = "";
            this.colServerStatus.Width = 188;
            // 
            // pnlClient
            // 
            this.pnlClient.BackColor = Color.FromArgb(210, 210, 190);
            this.pnlClient.Controls.Add(this.pnlClientList);
            this.pnlClient.Controls.Add(this.lblClientDirectoryName);
            this.pnlClient.Controls.Add(this.lblClientTitle);
            this.pnlClient.Controls.Add(this.ClientTreeView);
            this.pnlClient.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pnlClient.InnerPanelColor = Color.FromArgb(238, 238, 230);
            this.pnlClient.IsFixed3D = false;
            this.pnlClient.IsRoundedPanel = true;
            this.pnlClient.Location = new Point(8, 346);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.OuterBorderColor = Color.FromArgb(190, 190, 160);
            this.pnlClient.Radius = 20;
            this.pnlClient.Size = new Size(975, 265);
            this.pnlClient.TabIndex = 2;
            this.pnlClient.XPosition = 3;
            this.pnlClient.YPosition = 3;
            // 
            // ClientTreeView
            // 
            this.ClientTreeView.BackColor = Color.FromArgb(238, 238, 230);
            this.ClientTreeView.BorderStyle = BorderStyle.None;
            this.ClientTreeView.DefaultDirectory = null;
            this.ClientTreeView.Font = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ClientTreeView.ImageIndex = 0;
            this.ClientTreeView.ImageList = this.imlClientTree;
            this.ClientTreeView.IsUnicodeSupportOn = false;
            this.ClientTreeView.ItemHeight = 17;
            this.ClientTreeView.Location = new Point(17, 33);
            this.ClientTreeView.Name = "ClientTreeView";
            this.ClientTreeView.SelectedImageIndex = 0;
            this.ClientTreeView.Size = new Size(263, 217);
            this.ClientTreeView.TabIndex = 37;
            this.ClientTreeView.AfterSelect += new TreeViewEventHandler(this.ClientTreeView_AfterSelect);
            this.ClientTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.ClientTreeView_NodeMouseClick);
            this.ClientTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.ClientTreeView_NodeMouseDoubleClick);
            // 
            // lblClientTitle
            // 
            this.lblClientTitle.AutoSize = true;
            this.lblClientTitle.BackColor = Color.FromArgb(238, 238, 230);
            this.lblClientTitle.DoNotChangeFont = true;
            this.lblClientTitle.Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblClientTitle.ForeColor = Color.FromArgb(102, 51, 50);
            this.lblClientTitle.IsUnicodeSupportOn = false;
            this.lblClientTitle.Location = new Point(14, 9);
            this.lblClientTitle.Margin = new Padding(0);
            this.lblClientTitle.Name = "lblClientTitle";
            this.lblClientTitle.Size = new Size(122, 16);
            this.lblClientTitle.TabIndex = 42;
            this.lblClientTitle.Text = "";
            this.lblClientTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblClientDirectoryName
            // 
            this.lblClientDirectoryName.AutoSize = false;
            this.lblClientDirectoryName.AutoEllipsis = true;
            this.lblClientDirectoryName.BackColor = Color.FromArgb(238, 238, 230);
            this.lblClientDirectoryName.DoNotChangeFont = true;
            this.lblClientDirectoryName.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblClientDirectoryName.ForeColor = Color.FromArgb(102, 51, 50);
            this.lblClientDirectoryName.IsUnicodeSupportOn = false;
            this.lblClientDirectoryName.Location = new Point(283, 11);
            this.lblClientDirectoryName.Margin = new Padding(0);
            this.lblClientDirectoryName.Name = "lblClientDirectoryName";
            this.lblClientDirectoryName.Size = new Size(668, 14);
            this.lblClientDirectoryName.TabIndex = 41;
            this.lblClientDirectoryName.Text = "";
            this.lblClientDirectoryName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlClientList
            // 
            this.pnlClientList.BackColor = Color.FromArgb(169, 175, 122);
            this.pnlClientList.Controls.Add(this.clientCommListView);
            this.pnlClientList.InnerPanelColor = Color.FromArgb(169, 175, 122);
            this.pnlClientList.IsFixed3D = false;
            this.pnlClientList.IsRoundedPanel = false;
            this.pnlClientList.Location = new Point(286, 33);
            this.pnlClientList.Name = "pnlClientList";
            this.pnlClientList.OuterBorderColor = Color.FromArgb(169, 175, 122);
            this.pnlClientList.Radius = 20;
            this.pnlClientList.Size = new Size(671, 217);
            this.pnlClientList.TabIndex = 43;
            this.pnlClientList.XPosition = 3;
            this.pnlClientList.YPosition = 3;
            // 
            // clientCommListView
            // 
            this.clientCommListView.BorderStyle = BorderStyle.FixedSingle;
            this.clientCommListView.Columns.AddRange(new ColumnHeader[] {
            this.colClientFileName,
            this.colClientVersion,
            this.colClientModified,
            this.colClientStatus});
            this.clientCommListView.Font = new Font(FontFamily.GenericSansSerif, 8.25F);
            this.clientCommListView.FullRowSelect = true;
            this.clientCommListView.GridLines = true;
            this.clientCommListView.HeaderBackColor = Color.FromArgb(252, 252, 252);
            this.clientCommListView.HideSelection = false;
            this.clientCommListView.IsUnicodeSupportOn = false;
            this.clientCommListView.Location = new Point(2, 2);
            this.clientCommListView.MultiSelect = false;
            this.clientCommListView.Name = "clientCommListView";
            this.clientCommListView.OwnerDraw = true;
            this.clientCommListView.SelectionColor = Color.Transparent;
            this.clientCommListView.Size = new Size(667, 213);
            this.clientCommListView.TabIndex = 38;
            this.clientCommListView.TextColor = Color.Black;
            this.clientCommListView.UseCompatibleStateImageBehavior = false;
            this.clientCommListView.View = View.Details;
            this.clientCommListView.ColumnClick += new ColumnClickEventHandler(this.ClientCommListView_ColumnClick);
            this.clientCommListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.ClientCommListView_SelectedIndexChanged);
            this.clientCommListView.Enter += new EventHandler(this.ClientCommListView_Enter);
            // 
            // colClientFileName
            // 
            this.colClientFileName.Text = "";
            this.colClientFileName.Width = 188;
            // 
            // colClientVersion
            // 
            this.colClientVersion.Text = "";
            this.colClientVersion.Width = 140;
            // 
            // colClientModified
            // 
            this.colClientModified.Text = "";
            this.colClientModified.Width = 188;
            // 
            // colClientStatus
            // 
            this.colClientStatus.Text = "";
            this.colClientStatus.Width = 188;
            // 
            // frmServerCommunication
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(992, 628);
            this.Controls.Add(this.btnServerCommRemove);
            this.Controls.Add(this.btnServerCommCompare);
            this.Controls.Add(this.btnServerCommDownload);
            this.Controls.Add(this.btnServerCommUpload);
            this.Controls.Add(this.pnlServer);
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.headerPanel);
            this.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServerCommunication";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.controlCom_Load);
            this.Shown += new EventHandler(this.controlCom_Shown);
            this.pnlServer.ResumeLayout(false);
            this.pnlServer.PerformLayout();
            this.pnlServerList.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.pnlClientList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
