using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace PatientDocumentManager.Functions.Forms
{
    public partial class frmShowPicture : Form
    {
        /// <summary>
        /// The thumbnail view is shared with the caller, so selection changes and deletions here
        /// show up in that view too.
        /// </summary>
        private JaiControls.JThumbnailView myThumbView;

        /// <summary>
        /// The view must have at least one selected item, because the first redraw reads
        /// SelectedIndices[0].
        /// </summary>
        public frmShowPicture(JaiControls.JThumbnailView myThumbView)
        {
            // Set first: the layout may already raise Resize, which redraws, inside
            // InitializeComponent.
            this.myThumbView = myThumbView;
            InitializeComponent();
            this.RedrawPicture();
        }

        private void frmShowPicture_Resize(object sender, EventArgs e)
        {
            this.RedrawPicture();
            // Keeps the two buttons centred in the bottom panel, each 9 pixels off the middle: at
            // width 686 Previous ends at 334 and Next starts at 352.
            this.btnPrevious.Left = this.scPicture.Panel2.Width / 2 - 9 - this.btnPrevious.Width;
            this.btnNext.Left = this.scPicture.Panel2.Width / 2 + 9;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.SelectedIndex += 1;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.SelectedIndex -= 1;
        }

        public string CurrentFileName
        {
            // Each item's Tag holds the full path of its image file.
            get { return (string)myThumbView.Items[this.SelectedIndex].Tag; }
        }

        private void openInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // Starting a process on a file path opens it in the program registered for its file
            // type.
            p.StartInfo.FileName = this.CurrentFileName;
            Start(p);
        }

        private void openFolderInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string foldername = System.IO.Path.GetDirectoryName(this.CurrentFileName);
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = foldername;
            Start(p);
        }

        /// <summary>
        /// Starts the process and releases it. A path with no program to open it is reported
        /// instead of ending the program.
        /// </summary>
        private static void Start(System.Diagnostics.Process p)
        {
            try
            {
                p.Start();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            p.Dispose();
        }

        private void cmsPicture_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(String.Format("Delete file '{0}'?", this.CurrentFileName), "Confirmation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.PerformDelete();
            }
        }

        /// <summary>
        /// The next item is selected before the deleted one is removed, so the selection never
        /// points at a removed item; deleting the last item wraps the selection to the first.
        /// Deleting the only item closes the viewer, as there is nothing left to show.
        /// </summary>
        public void PerformDelete()
        {
            int idx = this.SelectedIndex;
            File.Delete((string)myThumbView.Items[idx].Tag);
            // This runs while the deleted item is still in the list, so the index is counted
            // against the old item count.
            this.SelectedIndex = this.SelectedIndex + 1;
            myThumbView.Items.Remove(myThumbView.Items[idx]);
            if (myThumbView.Items.Count == 0)
                this.Close();
        }

        /// <summary>
        /// The getter throws when nothing is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return myThumbView.SelectedIndices[0]; }
            set
            {
                // Setting the current index again does nothing, so the caption and picture are not
                // redrawn.
                if (myThumbView.SelectedIndices[0] != value)
                {
                    // Indices past either end wrap around: past the last goes to the first, below
                    // zero goes to the last.
                    if (value >= myThumbView.Items.Count)
                        myThumbView.Items[0].Selected = true;
                    else
                        if (value < 0)
                            myThumbView.Items[myThumbView.Items.Count - 1].Selected = true;
                        else
                            myThumbView.Items[value].Selected = true;
                    this.Text = myThumbView.Items[myThumbView.SelectedIndices[0]].Text;
                    this.RedrawPicture();
                }
            }
        }

        private void RedrawPicture()
        {
            // A file that has gone missing shows an empty picture instead of failing. The picture
            // shown before is disposed once replaced.
            Image shown = pbCurrent.Image;
            if (File.Exists(CurrentFileName))
            {
                pbCurrent.Image = JaiControls.JThumbnailView.GetThumbNail(CurrentFileName,
                                    pbCurrent.Width, pbCurrent.Height, Color.Black);
            }
            else
                pbCurrent.Image = null;
            if (shown != null)
                shown.Dispose();
        }

        public void LoadPicture()
        {

        }
    }
}
