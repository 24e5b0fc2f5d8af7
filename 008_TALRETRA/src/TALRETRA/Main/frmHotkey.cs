/*
 * Shows a fixed-size dialog that lets the user pick a hot key from a generated list of key
 * combinations. The constructor stores the current key, builds the controls, generates the
 * candidate strings, loads the keys already in use and fills the list, in that order, because each
 * step reads what the one before it set. Enter, double-click or the OK button each go through
 * AcceptSelection, which checks the choice with IsValidHotKeyToAssign before storing it in
 * SelectedHotKey and closing. Escape or Cancel close the dialog without setting it.
 */
#region

using System;
using System.Windows.Forms;
using Automation.Common;
using System.Linq;

namespace TALRETRA.Main
{
    #endregion

    /// <summary>
    ///     Implements Interface for Hot Key
    /// </summary>
    public class frmHotkey : TALRETRA.CustomControls.AAForm
    {
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// CurrentHotKey must be set before BuildHotKeyList, which puts it at index 0.
		/// InitializeComponent must run before FillHotKeyList, which writes into lvHotkeys.
		/// </summary>
		public frmHotkey(string defaultHotKey)
		{
			this.CurrentHotKey = defaultHotKey;
			this.InitializeComponent();
			this.BuildHotKeyList();
			this.LoadAssignedHotKeys();
			this.FillHotKeyList();
			this.lvHotkeys.KeyDown += this.HotkeyList_KeyDown;
			this.lvHotkeys.DoubleClick += this.HotkeyList_DoubleClick;
		}

		/// <summary>
		/// Return accepts the highlighted entry, the same as OK. Escape closes the dialog and
		/// leaves SelectedHotKey unchanged.
		/// </summary>
		private void HotkeyList_KeyDown(object e, System.Windows.Forms.KeyEventArgs i)
		{
			if (i.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.AcceptSelection();
				return;
			}
			if (i.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				base.Close();
			}
		}

		private void HotkeyList_DoubleClick(object e, System.EventArgs i)
		{
			this.AcceptSelection();
		}

		private void btnOk_Click(object e, System.EventArgs i)
		{
			this.AcceptSelection();
		}

		private void btnCancel_Click(object e, System.EventArgs i)
		{
			base.Close();
		}

		/// <summary>
		/// With nothing selected, item 0 is selected first, so Enter on a fresh dialog picks the
		/// top entry. If the list is empty, Items[0] throws, and the exception is only logged. A
		/// rejected key keeps the dialog open and returns focus to the list.
		/// </summary>
		private void AcceptSelection()
		{
			try
			{
				if (this.lvHotkeys.SelectedItems.Count <= 0)
				{
					this.lvHotkeys.Items[0].Selected = true;
				}
				if (this.IsValidHotKeyToAssign(this.lvHotkeys.SelectedItems[0].Text))
				{
					this.SelectedHotKey = this.lvHotkeys.SelectedItems[0].Text;
					base.Close();
				}
				else
				{
					this.lvHotkeys.Focus();
				}
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(169722), string.Empty, ex);
			}
		}

		/// <summary>
		/// Returns false when the key is in assignedHotKeys, in which case a message names it, or
		/// when CommonMethods.IsRegisteredHotkey reports it for this window's handle, in which case
		/// no message is shown. If anything throws, it is logged and flag keeps the value it had at
		/// that moment.
		/// </summary>
		public bool IsValidHotKeyToAssign(string newHotKey)
		{
			bool flag = false;
			try
			{
				flag = !System.Linq.Enumerable.Contains<string>(this.assignedHotKeys, newHotKey);
				if (!flag)
				{
					System.Windows.Forms.MessageBox.Show(string.Format(Resources2.StringTable.e1tGXC4dm57(169778), newHotKey), Automation.Resources.UiStrings.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
				}
				else if (CommonMethods.IsRegisteredHotkey(base.Handle, newHotKey))
				{
					flag = false;
				}
			}
			catch (System.Exception ex)
			{
				Automation.Common.Log.Write(Automation.Common.Log.Modules.Main, Automation.Common.Log.LogTypes.Error, Resources2.StringTable.e1tGXC4dm57(169910), string.Empty, ex);
			}
			return flag;
		}

		/// <summary>
		/// Returns early, leaving hotKeys null, when the check with 1420 returns true. Otherwise it
		/// fills indices 1 to 455 of the 500-slot array. There are 12 function-key strings, then
		/// nine blocks of 48 prefixed entries (10 digits, 26 letters and 12 function keys each),
		/// plus one block of 11. That gives 12 + 9*48 + 11 = 455, so lastHotKeyIndex ends at 455.
		/// </summary>
		private void BuildHotKeyList()
		{
			if (Resources2.StringTable.etbGwzCsr0j(1420))
			{
				return;
			}
			int num = 0;
			string text = Resources2.StringTable.e1tGXC4dm57(169956);
			string text2 = Resources2.StringTable.e1tGXC4dm57(169974);
			string text3 = Resources2.StringTable.e1tGXC4dm57(169990);
			string text4 = Resources2.StringTable.e1tGXC4dm57(170010);
			this.hotKeys = new string[500];
			this.functionKeys = new string[12];
			this.letters = new string[26];
			this.lastHotKeyIndex = 0;
			for (num = 0; num <= 11; num++)
			{
				this.functionKeys[num] = Resources2.StringTable.e1tGXC4dm57(170026) + (num + 1);
			}
			// The letters are 26 consecutive characters that start at the first byte of this table
			// string.
			int num2 = System.Text.Encoding.ASCII.GetBytes(Resources2.StringTable.e1tGXC4dm57(170032))[0];
			for (num = 0; num <= 25; num++)
			{
				this.letters[num] = System.Convert.ToChar(num2 + num).ToString();
			}
			// Index 0 is reserved for the current key, so it appears at the top of the list.
			if (!string.IsNullOrEmpty(this.CurrentHotKey))
			{
				this.hotKeys[0] = this.CurrentHotKey;
			}
			for (int num3 = 0; num3 <= 11; num3++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = this.functionKeys[num3];
			}
			for (int num4 = 0; num4 <= 9; num4++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + num4;
			}
			for (int num5 = 0; num5 <= 25; num5++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + this.letters[num5];
			}
			for (int num6 = 0; num6 <= 11; num6++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + this.functionKeys[num6];
			}
			for (int num7 = 0; num7 <= 9; num7++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + num7;
			}
			for (int num8 = 0; num8 <= 25; num8++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + this.letters[num8];
			}
			for (int num9 = 0; num9 <= 11; num9++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + this.functionKeys[num9];
			}
			// Only functionKeys[0] to [10] are used here, so this block has 11 entries instead of
			// 12.
			for (int num10 = 0; num10 <= 10; num10++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text3 + this.functionKeys[num10];
			}
			for (int num11 = 0; num11 <= 9; num11++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text2 + num11;
			}
			for (int num12 = 0; num12 <= 25; num12++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text2 + this.letters[num12];
			}
			for (int num13 = 0; num13 <= 11; num13++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text2 + this.functionKeys[num13];
			}
			for (int num14 = 0; num14 <= 9; num14++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text4 + num14;
			}
			for (int num15 = 0; num15 <= 25; num15++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text4 + this.letters[num15];
			}
			for (int num16 = 0; num16 <= 11; num16++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text4 + this.functionKeys[num16];
			}
			for (int num17 = 0; num17 <= 9; num17++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text3 + num17;
			}
			for (int num18 = 0; num18 <= 25; num18++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text3 + this.letters[num18];
			}
			for (int num19 = 0; num19 <= 11; num19++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text3 + this.functionKeys[num19];
			}
			for (int num20 = 0; num20 <= 9; num20++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + text3 + num20;
			}
			for (int num21 = 0; num21 <= 25; num21++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + text3 + this.letters[num21];
			}
			for (int num22 = 0; num22 <= 11; num22++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + text3 + this.functionKeys[num22];
			}
			for (int num23 = 0; num23 <= 9; num23++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + text4 + num23;
			}
			for (int num24 = 0; num24 <= 25; num24++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + text4 + this.letters[num24];
			}
			for (int num25 = 0; num25 <= 11; num25++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text2 + text4 + this.functionKeys[num25];
			}
			for (int num26 = 0; num26 <= 9; num26++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text2 + text3 + num26;
			}
			for (int num27 = 0; num27 <= 25; num27++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text2 + text3 + this.letters[num27];
			}
			for (int num28 = 0; num28 <= 11; num28++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text2 + text3 + this.functionKeys[num28];
			}
			for (int num29 = 0; num29 <= 9; num29++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text4 + text3 + num29;
			}
			for (int num30 = 0; num30 <= 25; num30++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text4 + text3 + this.letters[num30];
			}
			for (int num31 = 0; num31 <= 11; num31++)
			{
				this.hotKeys[++this.lastHotKeyIndex] = text + text4 + text3 + this.functionKeys[num31];
			}
		}

		/// <summary>
		/// The assigned keys are fetched only once, on the first call.
		/// </summary>
		private void LoadAssignedHotKeys()
		{
			if (this.assignedHotKeys == null)
			{
				this.assignedHotKeys = CommonMethods.GetAssignedHotKeys();
			}
		}

		/// <summary>
		/// Adds entries 0 to lastHotKeyIndex. It returns early, adding nothing, when the check with
		/// 1424 returns false. Keys already assigned stay in the list but are drawn gray, and
		/// AcceptSelection still rejects them.
		/// </summary>
		private void FillHotKeyList()
		{
			if (!Resources2.StringTable.etbGwzCsr0j(1424))
			{
				return;
			}
			for (int num = 0; num <= this.lastHotKeyIndex; num++)
			{
				this.lvHotkeys.Items.Add(this.hotKeys[num]);
			}
			this.lvHotkeys.Items[0].Selected = true;
			this.lvHotkeys.Items[0].Focused = true;
			string[] array = this.assignedHotKeys;
			foreach (string newHotKey in array)
			{
				if (this.lvHotkeys.FindItemWithText(newHotKey) != null)
				{
					this.lvHotkeys.FindItemWithText(newHotKey).ForeColor = System.Drawing.Color.Gray;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns early when the check with 1428 returns true. Otherwise it creates the list
		/// inside a docked panel, adds OK and Cancel below it, and wires their OnButtonClick events
		/// to the click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			if (Resources2.StringTable.etbGwzCsr0j(1428))
			{
				return;
			}
			this.btnCancel = new TALRETRA.CustomControls.AACommandButton();
			this.pnlHotkeys = new TALRETRA.CustomControls.AAPanel();
			this.lvHotkeys = new System.Windows.Forms.ListView();
			this.colHotkey = new System.Windows.Forms.ColumnHeader();
			this.btnOk = new TALRETRA.CustomControls.AACommandButton();
			this.pnlHotkeys.SuspendLayout();
			base.SuspendLayout();
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
			this.btnCancel.ButtonBackGroundImage = null;
			this.btnCancel.ButtonDisableImage = null;
			this.btnCancel.ButtonEnabled = true;
			this.btnCancel.ButtonText = Resources2.StringTable.e1tGXC4dm57(170038);
			this.btnCancel.ButtonTextFont = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25f);
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25f);
			this.btnCancel.IsDefault = false;
			this.btnCancel.Location = new System.Drawing.Point(192, 197);
			this.btnCancel.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
			this.btnCancel.Name = Resources2.StringTable.e1tGXC4dm57(170054);
			this.btnCancel.Size = new System.Drawing.Size(68, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = Resources2.StringTable.e1tGXC4dm57(170076);
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.OnButtonClick += this.btnCancel_Click;
			this.pnlHotkeys.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
			this.pnlHotkeys.Controls.Add(this.lvHotkeys);
			this.pnlHotkeys.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHotkeys.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.pnlHotkeys.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
			this.pnlHotkeys.IsRoundedPanel = false;
			this.pnlHotkeys.Location = new System.Drawing.Point(0, 0);
			this.pnlHotkeys.Name = Resources2.StringTable.e1tGXC4dm57(170092);
			this.pnlHotkeys.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
			this.pnlHotkeys.Size = new System.Drawing.Size(265, 191);
			this.pnlHotkeys.TabIndex = 3;
			this.pnlHotkeys.XPosition = 3;
			this.pnlHotkeys.YPosition = 3;
			this.lvHotkeys.BackColor = System.Drawing.Color.White;
			this.lvHotkeys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.colHotkey
			});
			this.lvHotkeys.FullRowSelect = true;
			this.lvHotkeys.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvHotkeys.Location = new System.Drawing.Point(13, 13);
			this.lvHotkeys.MultiSelect = false;
			this.lvHotkeys.Name = Resources2.StringTable.e1tGXC4dm57(170110);
			this.lvHotkeys.ShowGroups = false;
			this.lvHotkeys.Size = new System.Drawing.Size(241, 166);
			this.lvHotkeys.TabIndex = 37;
			this.lvHotkeys.UseCompatibleStateImageBehavior = false;
			this.lvHotkeys.View = System.Windows.Forms.View.Details;
			this.colHotkey.Width = 220;
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
			this.btnOk.ButtonBackGroundImage = null;
			this.btnOk.ButtonDisableImage = null;
			this.btnOk.ButtonEnabled = true;
			this.btnOk.ButtonText = Resources2.StringTable.e1tGXC4dm57(170144);
			this.btnOk.ButtonTextFont = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.Font = new System.Drawing.Font(Automation.Util.FontConfig.FontFamily, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnOk.IsDefault = false;
			this.btnOk.Location = new System.Drawing.Point(118, 197);
			this.btnOk.MousePointer = TALRETRA.CustomControls.AACommandButton.MouseSymbol.Hand;
			this.btnOk.Name = Resources2.StringTable.e1tGXC4dm57(170152);
			this.btnOk.Size = new System.Drawing.Size(68, 26);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = Resources2.StringTable.e1tGXC4dm57(170166);
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.OnButtonClick += this.btnOk_Click;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
			base.ClientSize = new System.Drawing.Size(265, 227);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.pnlHotkeys);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = Resources2.StringTable.e1tGXC4dm57(170174);
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Resources2.StringTable.e1tGXC4dm57(170196);
			this.pnlHotkeys.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Candidate key strings. Only indices up to lastHotKeyIndex are filled.
		/// </summary>
		private string[] hotKeys;

		private string[] functionKeys;

		private string[] letters;

		/// <summary>
		/// Index of the last filled slot in hotKeys, and the inclusive upper bound of the loop in
		/// FillHotKeyList.
		/// </summary>
		private int lastHotKeyIndex;

		/// <summary>
		/// Keys already in use, as returned by CommonMethods.GetAssignedHotKeys.
		/// </summary>
		private string[] assignedHotKeys;

		/// <summary>
		/// The accepted key, read by the caller after the dialog closes. It stays null unless a
		/// selection passes validation.
		/// </summary>
		public string SelectedHotKey;

		/// <summary>
		/// The key passed to the constructor and shown first in the list.
		/// </summary>
		internal string CurrentHotKey;

		private TALRETRA.CustomControls.AACommandButton btnCancel;

		private TALRETRA.CustomControls.AAPanel pnlHotkeys;

		private System.Windows.Forms.ListView lvHotkeys;

		private TALRETRA.CustomControls.AACommandButton btnOk;

		private System.Windows.Forms.ColumnHeader colHotkey;
    }
}
