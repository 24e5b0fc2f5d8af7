/*
 * Shows two owner-drawn lists side by side, where rows at the same index are paired, and keeps
 * them in step. Selecting a row in either list first repaints every row of the other list with the
 * colour held in its Tag, or white if the Tag is empty. It then selects the row with the same
 * index in the other list and scrolls it into view. Scrolling one list moves the other so that
 * both show the same top row. The Close button and the Escape key both close the form.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using Automation.Common;
using System.Drawing;
using TALRETRA.CustomControls;

namespace TALRETRA.Main
{
    public partial class frmCompare : AAForm
    {
        private const string balDiifFile = "No. of differences in file : ";
        private const string balNoDiff = "No differences found.";

        public frmCompare()
        {
            InitializeComponent();
        }

        private void AAListView1_MouseWheel(object sender, EventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void AAListView2_MouseWheel(object sender, EventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Runs only when a row becomes selected in the left list. Clearing a selection does
        /// nothing, so the right list keeps its colours until a new row is picked.
        /// </summary>
        private void AAListView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (e.IsSelected == true)
                {               
                    Color color;
                    // Every Tag must be null or a boxed Color; any other value makes the cast
                    // throw, and the catch below only logs it.
                    foreach (ListViewItem lst in AAListView2.Items)
                    {
                        color = Color.White;
                        if (lst.Tag != null)
                            color = (Color)lst.Tag;
                        lst.BackColor = color;
                        lst.SubItems[1].BackColor = color;
                    }

                    // Highlight the corespoding row in File2

                    ListViewItem temp;
                    if (AAListView1.SelectedItems.Count > 0)
                    {
                        // Rows are paired by index alone. For example, left row 7 selects right
                        // row 7. If the right list has fewer rows, the lookup throws and the
                        // exception is logged.
                        temp = AAListView2.Items[AAListView1.SelectedItems[0].Index];
                        // Only the paired row loses its diff colour, and it stays white until the
                        // next reset loop runs.
                        temp.BackColor = Color.White;
                        temp.SubItems[1].BackColor = Color.White;
                        temp.Selected = true;
                        temp.EnsureVisible();
                    }
                }
            }
            catch (Exception excep)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Debug, "Exception in AAListView1_ItemSelectionChanged and message is ", string.Empty, excep);
            }
                
        }

        /// <summary>
        /// Mirror of the left-list handler: it repaints the left list's rows, then selects and
        /// reveals the left row at the same index.
        /// </summary>
        private void AAListView2_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (e.IsSelected == true)
                {                
                    Color color;
                    foreach (ListViewItem lst in AAListView1.Items)
                    {
                        color = Color.White;
                        if (lst.Tag != null)
                            color = (Color)lst.Tag;
                        lst.BackColor = color;
                        lst.SubItems[1].BackColor = color;
                    }

                    // Highlight the corespoding row in File1

                    ListViewItem temp;
                    if (AAListView2.SelectedItems.Count > 0)
                    {
                        temp = AAListView1.Items[AAListView2.SelectedItems[0].Index];
                        temp.BackColor = Color.White;
                        temp.SubItems[1].BackColor = Color.White;
                        temp.Selected = true;
                        temp.EnsureVisible();
                    }
                }
            }
            catch (Exception excep)
            {
                Log.Write(Log.Modules.Default, Log.LogTypes.Debug, "Exception in AAListView2_ItemSelectionChanged and message is ", string.Empty, excep);
            }            
        }
        
        private void canOk_OnButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a list or the text box has
        /// focus.
        /// </summary>
        private void frmCompare_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
       
        private void AAListView1_Scroll(object sender, ScrollEventArgs e)
        {
         
        }

        private void AAListView2_Scroll(object sender, ScrollEventArgs e)
        {
        }

        //This code has been added to make both List View pointing to same scrollbar value
        private void AAListView2_Scroll1(object sender, ScrollEventArgs e)
        {
            // Fires when the left list scrolls. It copies the left list's top row index to the
            // right list. The right list must have a row at that index, and no catch is in place
            // here.
            AAListView2.TopItem = AAListView2.Items[AAListView1.TopItem.Index];
        }

        //This code has been added to make both List View pointing to same scrollbar value
        private void AAListView1_Scroll1(object sender, ScrollEventArgs e)
        {
            // Reverse direction of the sync above. It fires when the right list scrolls and moves
            // the left list to match.
            AAListView1.TopItem = AAListView1.Items[AAListView2.TopItem.Index];
        }
        
        private void txtbotID_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
