/*
 * Part of the main application window: it holds the window's state and controls, and it overrides
 * the message loop. The overridden message loop handles three window messages before passing every
 * message on to the base form. On an end-session query it raises two exit flags. On a WM_COPYDATA
 * message it reads a text string sent by another process and dispatches on it to refresh, log out,
 * or resync the session and login menu. On a left click reported through WM_PARENTNOTIFY it hides
 * the notification panel when the click falls outside it. A selected-tree-node accessor pair
 * stores the node and mirrors it into the task list by matching the node's file name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using TALRETRA.CustomControls;
using TALRETRA.IdleTimeOut;
using TALRETRA.CustomControls.Util;
using Automation.Common;
using Automation.EventWatcherLibrary.Triggers;
using ElveRo.Notification;
using ElveRo.Notification.UI;
using TALRETRA.Recorder.Standard;
using Macros;

namespace TALRETRA.Main
{
	public partial class frmMain : AAForm, IMessageFilter
	{
		#region Private Constants
		/// <summary>
		/// Win32 WM_HOTKEY message id, kept next to the end-session id checked in WndProc.
		/// </summary>
		private const int HotkeyMessageId = 0x0312;
		/// <summary>
		/// Win32 WM_QUERYENDSESSION, which Windows sends to ask whether the session may end during
		/// logoff or shutdown.
		/// </summary>
		const int wmQueryEndSession = 0x0011;
		#endregion Private Constants

		#region Private Fields
		/// <summary>
		/// Notification services and the control that shows notifications; the panel that hosts
		/// them is hidden by the outside-click check in WndProc.
		/// </summary>
		private INotificationService notificationService;
		private IExternalNotificationClientService externalNotificationClient;
		private NotificationControl notificationControl;

		private int panelSlideStep;
		private System.Windows.Forms.Timer panelSlideTimer;
		private MyApp.MyAppUtil appUtility;
		private bool IsStartupPending;
		private int lastSelectedIndex;
		private int previousItemIndex;
		private int maxRetries;
		private bool isDirty;
		private bool columnWidthLocked;
		private bool createPermitted;
		private bool isEditMode;
		private int activeTabIndex;
		private ListView fileListView;
		private string CurrentFolder;
		private string[] ReservedFolderNames;
		private bool isWatchingFiles;
		private FileSystemWatcher appFolderWatcher;
		private FileSystemWatcher packageWatcher;
		private FileSystemWatcher notificationFileWatcher;
		private string[] pendingFiles;
		private string CurrentPath;
		private string selectedFileName;
		private int selectedTaskId;
		private string[] FilePaths;
		private string[] SearchPatterns;
		private Recording currentRecording;
		private List<MacroProfile> TaskFiles;
		private string SettingsFilePath;
		private List<string> ColumnNames;
		private Font listFont;
		private string searchText;
		private string CurrentColumnDefinition;
		private string[] ColumnKeys;
		private string profileName;
		/// <summary>
		/// Set to true by WndProc when Windows queries end of session, so the shutdown path can see
		/// that closing is already confirmed.
		/// </summary>
		private bool closeConfirmed;
		private int startHotkeyId;
		private int stopHotkeyId;
		private int zoomLevel;
		private Automation.EventWatcherLibrary.Triggers.TriggerCollection triggers;
		private frmScheduleManager scheduleManagerForm;
		private bool exitAfterClose;
		private System.Windows.Forms.Timer helpCheckTimer;
		private bool isBusy;
		private int lastClickedIndex;
		private ToolTip toolTip;
		private bool isLayoutLocked;
		private MainForm.NavigationPanel.INavigationBar navigationBar;
		/// <summary>
		/// Backing field read and written only through GetSelectedNode and SetSelectedNode.
		/// </summary>
		private TreeNode selectedNode;
		private string lastNodeTag;
		private string treeSearchFilter;
		private IContainer components;
		private MenuStrip mainMenu;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem editMenuItem;
		private ToolStripMenuItem viewMenuItem;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripMenuItem runMenuItem;
		private ToolStripMenuItem helpMenuItem2;
		private ToolStripMenuItem newMenuItem;
		private ToolStripMenuItem openMenuItem;
		private ToolStripMenuItem saveMenuItem;
		private ToolStripMenuItem importMenuItem;
		private ToolStripSeparator fileMenuSeparator;
		private ToolStripMenuItem exitMenuItem;
		private ToolStripMenuItem helpMenuItem;
		private ToolStripMenuItem extraMenuItem;
		private ToolStripSeparator editSeparator;
		private ToolStripMenuItem undoMenuItem;
		private ToolStripMenuItem redoMenuItem;
		private ToolStripMenuItem cutMenuItem;
		private ToolStripMenuItem copyMenuItem;
		private ToolStripMenuItem pasteMenuItem;
		private ToolStripMenuItem deleteMenuItem;
		private ToolStripMenuItem selectAllMenuItem;
		private ToolStripMenuItem findMenuItem;
		private ToolStripMenuItem replaceMenuItem;
		private ToolStripMenuItem gotoMenuItem;
		private ToolStripMenuItem renameMenuItem;
		private ToolStripMenuItem duplicateMenuItem;
		private ToolStripMenuItem moveUpMenuItem;
		private ToolStripMenuItem moveDownMenuItem;
		private ToolStripMenuItem expandAllMenuItem;
		private ToolStripMenuItem collapseAllMenuItem;
		private ToolStripMenuItem refreshMenuItem;
		private ToolStripMenuItem settingsMenuItem;
		private ToolStripMenuItem optionsMenuItem;
		private ToolStripSeparator viewSeparator;
		private ToolStripMenuItem toolbarMenuItem;
		private ToolStripMenuItem ProductMenuItem;
		private ToolStripMenuItem treeMenuItem;
		private ToolStripMenuItem zoomInMenuItem;
		private ToolStripMenuItem zoomOutMenuItem;
		private ToolStripMenuItem resetZoomMenuItem;
		private ToolStripMenuItem fullScreenMenuItem;
		private ToolStripMenuItem previewMenuItem;
		private ToolStripMenuItem logMenuItem;
		private ToolStripSeparator toolsSeparator;
		private ToolStripMenuItem extraToolsMenuItem;
		private ToolStripMenuItem extraToolsMenuItem2;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusMessageLabel;
		private ToolStripStatusLabel statusPositionLabel;
		private ToolStripStatusLabel statusTimeLabel;
		private Panel headerPanel;
		private AALabel titleLabel;
		private AALabel subtitleLabel;
		private Panel navigationHost;
		private AACommandButton runButton;
		private AALabel stepLabel;
		private AALabel taskLabel;
		private Panel buttonPanel;
		private AAPanel ContentPanel;
		private AAImageButton PlayButton;
		private AAImageButton EditButton;
		private AAImageButton CreateExeButton;
		private AAImageButton DeleteButton;
		private Panel ListHostPanel;
		private AAPanel footerContentPanel;
		private AALabel footerLabel;
		private ToolStripMenuItem OpenMenuItem;
		private ToolStripMenuItem OpenFolderMenuItem;
		private ToolStripMenuItem DeleteMenuItem2;
		private ToolStripMenuItem DeleteMenuItem;
		private ContextMenuStrip treeContextMenu;
		private ContextMenuStrip taskContextMenu;
		private ToolStripMenuItem PropertiesMenuItem;
		private ToolStripMenuItem OpenInEditorMenuItem;
		private ToolStripMenuItem CopyPathMenuItem;
		private ToolStripMenuItem ReplayMenuItem;
		private ToolStripMenuItem RenameItemMenuItem;
		private ToolStripMenuItem LocateOnDiskMenuItem;
		private ToolStripMenuItem ExportMenuItem;
		private ToolStripMenuItem ExportAsAviItem;
		private ToolStripMenuItem ExportAsMp4Item;
		private ToolStripMenuItem ExportAsGifItem;
		private ToolStripMenuItem ExportAsWebmItem;
		private ToolStripMenuItem CreateExeMenuItem;
		private ToolStripMenuItem RefreshMenuItem;
		private ToolStripMenuItem UploadtoADMServerToolStripItem;
		private PropertiesControl propertiesPanel;
		private TaskListViewControl taskListView;
		private OpenFileDialog openFileDialog;
		private NotifyIcon trayIcon;
		private AAImageButton RefreshButton;
		private ToolStripSeparator SeparatorOne;
		private ToolStripSeparator SeparatorTwo;
		private ToolStripSeparator SeparatorThree;
		private ToolStripSeparator CreateExeSeparator;
		private LinkLabel InfoLinkLabel;
		private ToolStripSeparator toolbarSeparatorOne;
		private ToolStripSeparator toolbarSeparatorTwo;
		private ToolStripSeparator toolbarSeparatorThree;
		private ToolStripSeparator recentFilesSeparator;
		private ContextMenuStrip trayContextMenu;
		private ToolStripMenuItem trayShowMenuItem;
		private ToolStripMenuItem trayExitMenuItem;
		private ToolStripSeparator traySeparatorOne;
		private ToolStripMenuItem trayPauseMenuItem;
		private ToolStripMenuItem trayResumeMenuItem;
		private ToolStripSeparator traySeparatorTwo;
		private ToolStripMenuItem newFolderMenuItem;
		private ToolStripMenuItem folderMenuItem;
		private ToolStripMenuItem renameFolderMenuItem;
		private ToolStripSeparator traySeparatorThree;
		private ToolStripMenuItem deleteFolderMenuItem;
		private ToolStripMenuItem trayAboutMenuItem;
		private Label versionLabel;
		private AALabel copyrightLabel;
		private TableLayoutPanel buttonLayoutPanel;
		private ToolStripSeparator footerSeparator;
		private AAImageButton copyButton;
		private AAImageButton backImageButton;
		private AAImageButton backButton;
		private AAImageButton forwardButton;
		private ToolStripMenuItem createExeMenuItem;
		private ToolStripMenuItem helpOnlineMenuItem;
		private ToolStripMenuItem helpSupportMenuItem;
		private ToolStripMenuItem helpUpdateMenuItem;
		private ToolStripMenuItem helpLicenseMenuItem;
		private TableLayoutPanel dialogLayout;
		private ToolStripMenuItem dialogCloseMenuItem;
		private Button okButton;
		private Button cancelButton;
		private Button applyButton;
		private AALabel headingLabel;
		private AALabel detailLabel;
		private AALabel hintLabel;
		private Panel separatorPanel;
		private Label emptyStateLabel;
		private PictureBox logoPictureBox;
		private ToolStripMenuItem languageMenuItem;
		/// <summary>
		/// Host panel for notifications; its Left, Top and Height bounds are the hit-test area for
		/// the outside-click check in WndProc.
		/// </summary>
		private Panel notificationPanel;
		private OnlineHelpSearch helpSearch;
		private ToolStripSeparator helpSeparator;
		private ToolStripMenuItem dockMenuItem;
		private ToolStripMenuItem floatMenuItem;
		private ToolStripMenuItem hideMenuItem;
		private ToolStripMenuItem closeMenuItem;
		private PictureBox bannerPictureBox;
		private ToolStripMenuItem themeMenuItem;
		private ApplicationIdle applicationIdle;
		private AAImageButton maximizeButton;
		private Panel statusPanel;
		private AAImageButton helpButton;
		private AAImageButton aboutButton;
		#endregion Private Fields

		#region Private Events

		/// <summary>
		/// Each branch only inspects or reacts to the message and never marks it handled, so
		/// base.WndProc at the end still processes every message, including end-session and
		/// copy-data messages.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			#region WM_QUERYENDSESSION Event
			if (m.Msg == wmQueryEndSession)
			{
				// Both flags are set before the message reaches base.WndProc, so any close logic
				// that runs during the shutdown sees them already true.
				CommonMethods.allowExitApplication = true;
				// Application is shutting down by the OS
				closeConfirmed = true;
			}
			#endregion
			#region Copy Data
			else if (m.Msg == NativeMethods.WM_COPYDATA)
			{
				// For WM_COPYDATA, LParam points to a COPYDATASTRUCT; its data pointer is read as
				// a null-terminated UTF-16 string.
				SingleInstanceApplication.NativeMethods.CopyDataStruct c = (SingleInstanceApplication.NativeMethods.CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(SingleInstanceApplication.NativeMethods.CopyDataStruct));
				string str = Marshal.PtrToStringUni(c.DataPointer);
				// The exact match against string-table entry 170226 is tested first, then two
				// prefix tests against the decimal text of 54321 and 12345. A string such as
				// "12345abc" matches only the last branch.
				if (str.Equals(Resources2.StringTable.GetString(170226)))
					updateROI();
				else if (str.StartsWith(54321.ToString()))
					Logout();
                else if (str.StartsWith(12345.ToString()))
                {
                    // The session token is synced before UpdateLoginMenu runs, so the menu is
                    // rebuilt from the token just synced rather than the earlier one.
                    SyncSessionToken();
                    UpdateLoginMenu();
                }
			}
			#endregion
			// 0x0210 is WM_PARENTNOTIFY and a WParam of 0x0201 is WM_LBUTTONDOWN, meaning a child
			// control received a left click. For this event, LParam carries the click point in
			// this form's client coordinates.
			if (m.Msg == 0x0210 && m.WParam.ToInt32() == 0x0201)
			{
			    int x, y;
			    // The low 16 bits are cast to a signed short so that negative coordinates stay
			    // negative. For example, LParam 0x00C80032 gives x = 50.
			    x = unchecked((short)m.LParam);
			    // The high 16 bits are the y coordinate, so the same LParam 0x00C80032 gives y =
			    // 200.
			    y = unchecked((short)(((int)m.LParam) >> 16));

			    // The panel is hidden when the click is at or left of its left edge, at or above
			    // its top edge, or at or below its bottom edge. Only these three edges are tested.
			    // With Left = 300, Top = 100 and Height = 200, a click at (50, 200) hides the
			    // panel, while a click at (350, 150) leaves it open.
			    if (x <= this.notificationPanel.Left || y <= this.notificationPanel.Top || y >= (this.notificationPanel.Top + this.notificationPanel.Height))
			        HideNotificationPanel();
			}


			// Runs for every message after the checks above, so default form handling is kept.
			base.WndProc(ref m);
		}

		private TreeNode GetSelectedNode()
		{
			return selectedNode;
		}

		/// <summary>
		/// Stores the node first, then reflects it in the task list only when the node's Tag has
		/// non-empty text.
		/// </summary>
		private void SetSelectedNode(TreeNode value)
		{
			selectedNode = value;
			if(selectedNode != null && selectedNode.Tag != null && string.IsNullOrEmpty(selectedNode.Tag.ToString())==false)
			{
                // Only the file-name part of the Tag path is used for the lookup. For example, a
                // Tag of "tasks\\macro1.mrc" searches for "macro1.mrc".
                string strFileName = Path.GetFileName(selectedNode.Tag.ToString());
				ListViewItem tmpListViewItem = this.taskListView.FindItemWithText(strFileName);
				// When no list item matches, the stored node still changes but the list selection
				// is left as it was.
				if (tmpListViewItem != null)
				{
					// The match is added to SelectedIndices. Nothing here clears earlier
					// selections, so previously selected items remain selected.
					this.taskListView.SelectedIndices.Add(tmpListViewItem.Index);
				}
			}
		}
		#endregion Private Events
	}
}
