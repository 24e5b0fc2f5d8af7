/*
 * Handles the task list's context menus and the background file-system events that keep the list
 * and folder tree current. The task list and TaskFiles are kept in step by index: a selected row
 * position is used directly as a TaskFiles index, and VirtualListSize is reset to TaskFiles.Count
 * after changes. The GetColumn and Filter accessors each read one MacroProfile value per list
 * column. The nested handler classes are state holders: a caller fills in the owner form, path and
 * extension, then calls their parameterless method. That method updates TaskFiles, the list, the
 * properties panel, the navigation bar or the shared profileName and selectedNode fields on the
 * owner.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Automation.Common;
using TALRETRA.CustomControls;
using Macros;

namespace TALRETRA.Main
{
	public partial class frmMain : AAForm, IMessageFilter

	{
		/// <summary>
		/// Forwards to OnOpenTaskClick2 with null sender and arguments, so that handler must not
		/// depend on either; this is the Click target of OpenInEditorMenuItem.
		/// </summary>
		void HandleOpenClick(object sender, System.EventArgs e)
		{
			this.OnOpenTaskClick2(null, null);
		}

		void HandleRenameClick(object sender, System.EventArgs e)
		{
			RenameSelectedItemInEditor();
		}

		/// <summary>
		/// Resolves the selected task's label as the path, but still calls LocateOnDiskInEditor
		/// with an empty path when nothing usable is selected.
		/// </summary>
		void HandleLocateClick(object sender, System.EventArgs e)
		{
			string path = "";
			// All three checks must pass before indexing TaskFiles; for example, with 3 TaskFiles
			// and selected index 3 the last check fails and path stays empty instead of throwing.
			if (taskListView.Items.Count > 0 && taskListView.SelectedIndices.Count > 0 && TaskFiles.Count > taskListView.SelectedIndices[0])
			{
				path = this.TaskFiles[this.taskListView.SelectedIndices[0]].GetLabel();
			}

			LocateOnDiskInEditor(path);
		}

		/// <summary>
		/// Builds treeContextMenu with four items; the Click handler attached to each item here
		/// decides what it runs, while Name and Text only affect lookup and display.
		/// </summary>
		private void InitializeItemContextMenu()
		{
			this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			// SuspendLayout and the closing ResumeLayout(false) batch the item setup into one
			// layout pass; passing false defers that pass rather than forcing it immediately.
			this.treeContextMenu.SuspendLayout();
			this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.OpenMenuItem,
                this.OpenFolderMenuItem,
                this.DeleteMenuItem2,
                this.DeleteMenuItem
            });
			this.treeContextMenu.Name = "cmsFileExplorerMenu";
			this.treeContextMenu.Size = new System.Drawing.Size(154, 92);
			this.OpenMenuItem.Name = "cutToolStripMenuItem";
			this.OpenMenuItem.Size = new System.Drawing.Size(153, 22);
			this.OpenMenuItem.Text = "&Cut";
			this.OpenMenuItem.Click += new System.EventHandler(this.OpenFolderInExplorer);
			this.OpenFolderMenuItem.Name = "copyToolStripMenuItem";
			this.OpenFolderMenuItem.Size = new System.Drawing.Size(153, 22);
			this.OpenFolderMenuItem.Text = "&Copy";
			this.OpenFolderMenuItem.Click += new System.EventHandler(this.OnNewFolderClick);
			this.DeleteMenuItem2.Name = "pasteToolStripMenuItem";
			this.DeleteMenuItem2.Size = new System.Drawing.Size(153, 22);
			this.DeleteMenuItem2.Text = "&Paste";
			this.DeleteMenuItem2.Click += new System.EventHandler(this.DeleteFolder);
			this.DeleteMenuItem.Name = "deleteToolStripMenuItem";
			this.DeleteMenuItem.Size = new System.Drawing.Size(153, 22);
			this.DeleteMenuItem.Text = "&Delete";
			this.DeleteMenuItem.Click += new System.EventHandler(this.OnRenameFolderClick);
			this.treeContextMenu.ResumeLayout(false);
		}

		/// <summary>
		/// Builds taskContextMenu. Every item and separator is created first, then added in one
		/// AddRange whose order is the on-screen order, and each item's Click handler is bound
		/// afterwards.
		/// </summary>
		private void InitializeTaskContextMenu()
		{
			this.taskContextMenu = new ContextMenuStrip(this.components);
			this.PropertiesMenuItem = new ToolStripMenuItem();
			this.OpenInEditorMenuItem = new ToolStripMenuItem();
			this.CopyPathMenuItem = new ToolStripMenuItem();
			this.ReplayMenuItem = new ToolStripMenuItem();
			this.RenameItemMenuItem = new ToolStripMenuItem();
			this.LocateOnDiskMenuItem = new ToolStripMenuItem();
			this.UploadtoADMServerToolStripItem = new ToolStripMenuItem();
			this.ExportMenuItem = new ToolStripMenuItem();
			this.ExportAsAviItem = new ToolStripMenuItem();
			this.ExportAsMp4Item = new ToolStripMenuItem();
			this.ExportAsGifItem = new ToolStripMenuItem();
			this.ExportAsWebmItem = new ToolStripMenuItem();
			this.CreateExeMenuItem = new ToolStripMenuItem();
			this.RefreshMenuItem = new ToolStripMenuItem();
			this.SeparatorOne = new System.Windows.Forms.ToolStripSeparator();
			this.SeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
			this.SeparatorThree = new System.Windows.Forms.ToolStripSeparator();
			this.CreateExeSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.taskContextMenu.SuspendLayout();

			this.SeparatorOne.Name = "toolStripSeparator1";
			this.SeparatorOne.Size = new System.Drawing.Size(149, 6);
			this.SeparatorTwo.Name = "toolStripSeparator2";
			this.SeparatorTwo.Size = new System.Drawing.Size(149, 6);
			this.SeparatorThree.Name = "toolStripSeparator3";
			this.SeparatorThree.Size = new System.Drawing.Size(149, 6);
			this.CreateExeSeparator.Name = "toolStripSeparator4";
			this.CreateExeSeparator.Size = new System.Drawing.Size(149, 6);

			// Separators sit between groups here, so moving or removing an item means adjusting
			// its neighbouring separator too.
			this.taskContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PropertiesMenuItem,
            this.OpenInEditorMenuItem,
            this.SeparatorOne,
            this.CopyPathMenuItem,
            this.ReplayMenuItem,
            this.RenameItemMenuItem,
            this.LocateOnDiskMenuItem,
            this.UploadtoADMServerToolStripItem,
            this.SeparatorTwo,
            this.ExportMenuItem,
            this.SeparatorThree,
            this.CreateExeMenuItem,
            this.CreateExeSeparator,
            this.RefreshMenuItem});
			this.taskContextMenu.Name = "cmsFileExplorerMenu";
			this.taskContextMenu.Size = new System.Drawing.Size(153, 224);
			// OnContextMenuOpening runs before the menu shows and, as a CancelEventHandler, can
			// adjust items or cancel the opening.
			this.taskContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
			//
			this.PropertiesMenuItem.Name = "propertiesToolStripMenuItem";
			this.PropertiesMenuItem.Size = new System.Drawing.Size(152, 22);
			this.PropertiesMenuItem.Text = "P&roperties";
			this.PropertiesMenuItem.Click += new System.EventHandler(this.OnOpenSelectedFileClick);
			//
			this.OpenInEditorMenuItem.Name = "viewItemInPToolStripMenuItem";
			this.OpenInEditorMenuItem.Size = new System.Drawing.Size(152, 22);
			this.OpenInEditorMenuItem.Text = "View this item in the Program &Editor";
			this.OpenInEditorMenuItem.Click += new System.EventHandler(this.HandleOpenClick);
			//
			this.CopyPathMenuItem.Name = "";
			this.CopyPathMenuItem.Size = new System.Drawing.Size(152, 22);
			this.CopyPathMenuItem.Text = "";
			this.CopyPathMenuItem.Click += new System.EventHandler(this.OnCopyPathClick);
			//
			this.ReplayMenuItem.Name = "";
			this.ReplayMenuItem.Size = new System.Drawing.Size(152, 22);
			this.ReplayMenuItem.Text = "";
			this.ReplayMenuItem.Click += new System.EventHandler(this.OpenSelectedTask);
			//
			this.RenameItemMenuItem.Name = "renameToolStripMenuItem";
			this.RenameItemMenuItem.Size = new System.Drawing.Size(152, 22);
			this.RenameItemMenuItem.Text = "&Rename";
			this.RenameItemMenuItem.Click += new System.EventHandler(this.HandleRenameClick);
			//
			this.LocateOnDiskMenuItem.Name = "";
			this.LocateOnDiskMenuItem.Size = new System.Drawing.Size(152, 22);
			this.LocateOnDiskMenuItem.Text = "";
			this.LocateOnDiskMenuItem.Click += new System.EventHandler(this.HandleLocateClick);
			//
			this.UploadtoADMServerToolStripItem.Name = "uploadtoADMServerToolStripItem";
			this.UploadtoADMServerToolStripItem.Size = new System.Drawing.Size(152, 22);
			this.UploadtoADMServerToolStripItem.Text = "Upload to server";
			this.UploadtoADMServerToolStripItem.Click += new System.EventHandler(this.UploadtoADMServerToolStripItem_Click);
			//
			this.ExportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportAsAviItem,
            this.ExportAsMp4Item,
            this.ExportAsGifItem,
            this.ExportAsWebmItem});
			// ExportMenuItem gets no Click handler of its own, so it only opens its four-entry
			// submenu; two of those entries share ShowTaskInfo.
			this.ExportMenuItem.Name = "exportToolStripMenuItem";
			this.ExportMenuItem.Size = new System.Drawing.Size(152, 22);
			this.ExportMenuItem.Text = "E&xport";
			this.ExportAsAviItem.Name = "existingPackageToolStripMenuItem";
			this.ExportAsAviItem.Size = new System.Drawing.Size(210, 22);
			this.ExportAsAviItem.Text = "Existing package";
			this.ExportAsAviItem.Click += new System.EventHandler(this.CreateDesktopShortcut);
			this.ExportAsMp4Item.Name = "directoryToolStripMenuItem";
			this.ExportAsMp4Item.Size = new System.Drawing.Size(210, 22);
			this.ExportAsMp4Item.Text = "Directory";
			this.ExportAsMp4Item.Click += new System.EventHandler(this.ShowTaskInfo);
			this.ExportAsGifItem.Name = "zipFileToolStripMenuItem";
			this.ExportAsGifItem.Size = new System.Drawing.Size(210, 22);
			this.ExportAsGifItem.Text = "Zip file";
			this.ExportAsGifItem.Click += new System.EventHandler(this.ShowTaskInfo);
			this.ExportAsWebmItem.Name = "";
			this.ExportAsWebmItem.Size = new System.Drawing.Size(210, 22);
			this.ExportAsWebmItem.Text = "";
			this.ExportAsWebmItem.Click += new System.EventHandler(this.CopyTaskToPersonal);
			//
			this.CreateExeMenuItem.Name = "";
			this.CreateExeMenuItem.Size = new System.Drawing.Size(152, 22);
			this.CreateExeMenuItem.Text = "";
			this.CreateExeMenuItem.Click += new System.EventHandler(this.OnCreateExeClick);
			//
			this.RefreshMenuItem.Name = "";
			this.RefreshMenuItem.Size = new System.Drawing.Size(152, 22);
			this.RefreshMenuItem.Text = "";
			// The refresh entry reuses the selection-changed handler instead of a dedicated
			// refresh routine.
			this.RefreshMenuItem.Click += new System.EventHandler(this.OnTaskSelectionChanged);

			this.taskContextMenu.ResumeLayout(false);
		}

		private static string GetTaskFileName(MacroProfile task)
		{
			return task.FileName;
		}

		/// <summary>
		/// Trim is called before the emptiness test, so whitespace-only input counts as blank and a
		/// null value throws NullReferenceException.
		/// </summary>
		private static bool IsBlank(string value)
		{
			return string.IsNullOrEmpty(value.Trim());
		}

		/// <summary>
		/// Reloads the file list before updating the notification indicator.
		/// </summary>
		private void RefreshAll()
		{
			RefreshFileList();
			RefreshNotificationIndicator();
		}

		/// <summary>
		/// Drops the first character, e.g. "abc" gives "bc" and "a" gives ""; an empty string
		/// throws ArgumentOutOfRangeException because index 1 is past its end.
		/// </summary>
		private static string StripFirstChar(string input)
		{
			return input.Substring(1);
		}

		private void RefreshTree()
		{
			SelectTaskByFileName();
		}

		/// <summary>
		/// Each GetColumn accessor returns one MacroProfile value as text, except
		/// GetColumnSortOrder, which returns an int.
		/// </summary>
		private static string GetColumnFileName(MacroProfile task)
		{
			return task.FileName;
		}

		private static string GetColumnStatus(MacroProfile task)
		{
			return task.GetCategory();
		}

		private static string GetColumnReplaySpeed(MacroProfile task)
		{
			return task.ReplaySpeed;
		}

		private static string GetColumnLength(MacroProfile task)
		{
			return task.GetSource();
		}

		private static string GetColumnSize(MacroProfile task)
		{
			return task.GetTitle();
		}

		private static string GetColumnDescription(MacroProfile task)
		{
			return task.Description;
		}

		private static string GetColumnRepeat(MacroProfile task)
		{
			return task.Repeat;
		}

		private static string GetColumnCategory(MacroProfile task)
		{
			return task.GetLastModified();
		}

		private static string GetColumnOwner(MacroProfile task)
		{
			return task.GetCreatedBy();
		}

		private static string GetColumnVersion(MacroProfile task)
		{
			return task.GetVersion();
		}

		private static string GetColumnHotKey(MacroProfile task)
		{
			return task.HotKey;
		}

		private static string GetColumnPriority(MacroProfile task)
		{
			return task.GetAuthor();
		}

		private static int GetColumnSortOrder(MacroProfile task)
		{
			return task.GetSortOrder();
		}

		/// <summary>
		/// The Filter accessors return the same MacroProfile members as the GetColumn accessors,
		/// pair by pair, so changing a column's source means changing both.
		/// </summary>
		private static string FilterFileName(MacroProfile task)
		{
			return task.FileName;
		}

		private static string FilterStatus(MacroProfile task)
		{
			return task.GetCategory();
		}

		private static string FilterReplaySpeed(MacroProfile task)
		{
			return task.ReplaySpeed;
		}

		private static string FilterLength(MacroProfile task)
		{
			return task.GetSource();
		}

		private static string FilterSize(MacroProfile task)
		{
			return task.GetTitle();
		}

		private static string FilterDescription(MacroProfile task)
		{
			return task.Description;
		}

		private static string FilterRepeat(MacroProfile task)
		{
			return task.Repeat;
		}

		private static string FilterCategory(MacroProfile task)
		{
			return task.GetLastModified();
		}

		private static string FilterOwner(MacroProfile task)
		{
			return task.GetCreatedBy();
		}

		private static string FilterTag(MacroProfile task)
		{
			return task.GetVersion();
		}

		private static string FilterHotKey(MacroProfile task)
		{
			return task.HotKey;
		}

		private static string FilterPriority(MacroProfile task)
		{
			return task.GetAuthor();
		}

		private static int FilterSortOrder(MacroProfile task)
		{
			return task.GetSortOrder();
		}

		private void RefreshViewAfterChange()
		{
			StartWebRecorderSession();
		}

		/// <summary>
		/// Carries the owner form so HandleModifiedFile can run without parameters; the method acts
		/// on the list's current selection, not on a particular changed path.
		/// </summary>
		private sealed class FileChangeInvoker
		{
			public frmMain Owner;
			public FileSystemEventArgs args;

			public void HandleModifiedFile()
			{
				try
				{
					ListView list = Owner.taskListView;
					if (list.SelectedIndices.Count > 0)
					{
						// Relies on the list position being a valid TaskFiles index, which holds
						// only while TaskFiles and the virtual list stay the same length.
						string selectedExtension = Path.GetExtension(Owner.TaskFiles[list.SelectedIndices[0]].GetLabel());
						if (selectedExtension == "" || selectedExtension == "" || selectedExtension == "")
						{
							int index = list.Items[list.SelectedIndices[0]].Index;
							if (list.SelectedIndices.Count > 0)
							{
								// Marks the entry disabled and resets VirtualListSize to the
								// current count so the virtual list re-queries and repaints its
								// rows. The properties tab is then reset and the selected task's
								// properties shown again.
								Owner.TaskFiles[index].SetEnabled(false);
								list.VirtualListSize = Owner.TaskFiles.Count;
								list.Refresh();
								Owner.propertiesPanel.SetPropertyTab();
								Owner.ShowSelectedTaskProperties();
							}
						}
					}
					// UpdateButtons runs whether or not the selection matched, but an exception
					// thrown earlier skips it.
					Owner.UpdateButtons();
				}
				catch (Exception err)
				{
					// Failures are logged under the File module and not rethrown, so the event
					// source never sees them.
					Log.Write(Log.Modules.File, Log.LogTypes.Error, "Error handling modified file", string.Empty, err);
				}
			}
		}

		/// <summary>
		/// Holds the created file's path, its extension and the owner form; HandleCreatedFile
		/// rewrites fullpath and extension while it runs, so one instance should serve a single
		/// event.
		/// </summary>
		private sealed class FileCreatedHandler
		{
			public string extension;
			public string fullpath;
			public frmMain owner;

			public void HandleCreatedFile()
			{
				try
				{
					if (!Path.GetDirectoryName(fullpath).Contains(""))
					{
						if (extension == EnvironmentVariables.EXT_TASK_RES_FILE)
						{
							// Maps a task resource path to its task-file path so it can match a
							// TaskFiles label; Replace changes every occurrence of that extension
							// text in the path, not only the trailing one.
							fullpath = fullpath.Replace(EnvironmentVariables.EXT_TASK_RES_FILE, EnvironmentVariables.EXT_TASKFILE);
							extension = Path.GetExtension(fullpath);
						}
						else if (extension == "")
						{
							fullpath = fullpath.Replace("", "");
							extension = Path.GetExtension(fullpath);
						}
						else if (extension == "")
						{
							fullpath = fullpath.Replace("", "");
							extension = Path.GetExtension(fullpath);
						}
					}

					// profileName is a one-shot marker: it is set below after a matching entry is
					// refreshed, and the next event for that same path clears it and is ignored.
					// For example, a second event for an already-handled path returns here without
					// touching the list.
					if (fullpath.Equals(owner.profileName))
					{
						owner.profileName = string.Empty;
						return;
					}

					if (fullpath.ToUpper().Contains(""))
					{
						return;
					}

					ListView list = owner.taskListView;
					// Three conditions must all hold: a recognised product extension, a file that
					// exists on disk, and a current selection in the list.
					if (Routines.GetProductExensions().Contains(extension) && File.Exists(fullpath) && list.SelectedIndices.Count > 0)
					{
						for (int i = 0; i < owner.TaskFiles.Count; i++)
						{
							// Matching is case-insensitive because both sides are lowered, and
							// only the first matching entry is refreshed because of the break.
							if (owner.TaskFiles[i].GetLabel().ToLower().Equals(fullpath.ToLower()))
							{
								owner.TaskFiles[i].SetEnabled(false);
								list.VirtualListSize = owner.TaskFiles.Count;
								list.Refresh();
								// The property tab is reset only when the General tab is showing,
								// so other tabs are left as the user had them.
								if (owner.propertiesPanel.CurrentTab == PropertiesControl.TabPageName.tpGeneral)
								{
									owner.propertiesPanel.SetPropertyTab();
								}
								owner.profileName = fullpath;
								break;
							}
						}
					}

					// When no tree node is selected, or the selected node's folder differs from
					// the file's folder, the explorer list is updated. The new file's row is then
					// added to the selection; Add extends the existing selection rather than
					// replacing it.
					if ((owner.selectedNode == null || owner.selectedNode.Tag.ToString() != Path.GetDirectoryName(fullpath)) && extension.Equals(""))
					{
						owner.UpdateFileExplorerList(fullpath, UpdateOperation.Default);
						for (int i = 0; i < owner.TaskFiles.Count; i++)
						{
							if (owner.TaskFiles[i].GetLabel().ToLower().Equals(fullpath.ToLower()))
							{
								list.SelectedIndices.Add(i);
								break;
							}
						}
					}

					owner.UpdateButtons();
				}
				catch (Exception)
				{
					// Any exception, including a null node Tag or a null directory name, is
					// swallowed and only a blank console line is written.
					Console.WriteLine();
				}
			}
		}

		/// <summary>
		/// Holds a changed path, its extension and the owner form for directory-level updates to
		/// the navigation bar and explorer list.
		/// </summary>
		private sealed class DirectoryChangeHandler
		{
			public string extension;
			public string fullpath;
			public frmMain owner;

			public void RefreshParentNode()
			{
				try
				{
					// The selected node's Name is compared case-insensitively with the changed
					// path's parent folder. Only then is the navigation bar refreshed and the same
					// node reselected, so the view keeps its selection after reloading.
					if (owner.selectedNode != null && owner.selectedNode.Name.ToLower().Equals(Path.GetDirectoryName(fullpath).ToLower()))
					{
						owner.navigationBar.Refresh();
						owner.navigationBar.SetSelectedNode(owner.selectedNode);
					}
				}
				catch (Exception)
				{
				}
			}

			/// <summary>
			/// Runs only when the extension is empty. The explorer list receives a Delete update,
			/// and for a RuntimeOnly product the task count and type are recomputed from the
			/// certificate type. Exceptions are not caught here and reach the caller.
			/// </summary>
			public void HandleDeletedFile()
			{
				if (extension.Length == 0)
				{
					owner.UpdateFileExplorerList(fullpath, UpdateOperation.Delete);
					Routines.GetCertificateType();
					if (Routines.GetProductType() == Routines.ProductTypes.RuntimeOnly)
					{
						owner.RefreshCountAndTypeOfTasks(Routines.GetCertificateType());
					}
				}
			}
		}

		private sealed partial class FileReloadContext
		{
			/// <summary>
			/// Owner, changedPath and CurrentOperation must be set before calling RefreshTreeNode.
			/// </summary>
			public frmMain Owner;
			public string changedPath;
			public UpdateOperation CurrentOperation;
			private static Func<MacroProfile, string> FileNameSelector;
			private static Func<MacroProfile, string> FilePathSelector;

			/// <summary>
			/// Selects a node in the navigation bar by passing a temporary TreeNode whose Tag holds
			/// the path. For a Delete the Tag is swapped to the parent folder, e.g. a deleted "a\b"
			/// selects "a". A root path has no parent, so the Parent access throws and the error is
			/// logged.
			/// </summary>
			public void RefreshTreeNode()
			{
				try
				{
					TreeNode node = new TreeNode();
					node.Tag = changedPath;
					Owner.navigationBar.Refresh();
					if (CurrentOperation == UpdateOperation.Delete)
					{
						DirectoryInfo dirInfo = new DirectoryInfo(node.Tag.ToString());
						node.Tag = dirInfo.Parent.FullName;
					}

					Owner.navigationBar.SetSelectedNode(node);

					// Mirrors HandleDeletedFile: only RuntimeOnly products recount tasks after the
					// tree refresh.
					Routines.GetCertificateType();
					if (Routines.GetProductType() == Routines.ProductTypes.RuntimeOnly)
					{
						Owner.RefreshCountAndTypeOfTasks(Routines.GetCertificateType());
					}
				}
				catch (Exception err)
				{
					Log.Write(Log.Modules.File, Log.LogTypes.Error, "Error updating buttons", string.Empty, err);
				}
			}
		}
	}
}
