namespace PatientDocumentManager.Functions.Forms
{
    partial class frmShowPicture
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowPicture));
            this.scPicture = new System.Windows.Forms.SplitContainer();
            this.pbCurrent = new System.Windows.Forms.PictureBox();
            this.cmsPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.ilToolbox = new System.Windows.Forms.ImageList(this.components);
            this.scPicture.Panel1.SuspendLayout();
            this.scPicture.Panel2.SuspendLayout();
            this.scPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrent)).BeginInit();
            this.cmsPicture.SuspendLayout();
            this.SuspendLayout();
            // 
            // scPicture
            // 
            this.scPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPicture.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scPicture.IsSplitterFixed = true;
            this.scPicture.Location = new System.Drawing.Point(0, 0);
            this.scPicture.Name = "scPicture";
            this.scPicture.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scPicture.Panel1.Controls.Add(this.pbCurrent);
            this.scPicture.Panel2.BackColor = System.Drawing.Color.FromArgb(238, 242, 251);
            this.scPicture.Panel2.Controls.Add(this.btnNext);
            this.scPicture.Panel2.Controls.Add(this.btnPrevious);
            this.scPicture.Size = new System.Drawing.Size(686, 518);
            this.scPicture.SplitterDistance = 492;
            this.scPicture.SplitterWidth = 1;
            this.scPicture.TabIndex = 0;
            // 
            // pbCurrent
            // 
            this.pbCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCurrent.BackColor = System.Drawing.Color.FromArgb(238, 242, 251);
            this.pbCurrent.ContextMenuStrip = this.cmsPicture;
            this.pbCurrent.Location = new System.Drawing.Point(0, 0);
            this.pbCurrent.Name = "pbCurrent";
            this.pbCurrent.Padding = new System.Windows.Forms.Padding(4);
            this.pbCurrent.Size = new System.Drawing.Size(683, 489);
            this.pbCurrent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbCurrent.TabIndex = 0;
            this.pbCurrent.TabStop = false;
            // 
            // cmsPicture
            // 
            this.cmsPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openInExplorerToolStripMenuItem,
            this.openFolderInExplorerToolStripMenuItem,
            this.toolStripMenuItem1,
            this.deleteToolStripMenuItem});
            this.cmsPicture.Name = "contextMenuStrip1";
            this.cmsPicture.Size = new System.Drawing.Size(204, 76);
            this.cmsPicture.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPicture_Opening);
            // 
            // openInExplorerToolStripMenuItem
            // 
            this.openInExplorerToolStripMenuItem.Name = "openInExplorerToolStripMenuItem";
            this.openInExplorerToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.openInExplorerToolStripMenuItem.Text = "&Open in Default Program";
            this.openInExplorerToolStripMenuItem.Click += new System.EventHandler(this.openInExplorerToolStripMenuItem_Click);
            // 
            // openFolderInExplorerToolStripMenuItem
            // 
            this.openFolderInExplorerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openFolderInExplorerToolStripMenuItem.Image")));
            this.openFolderInExplorerToolStripMenuItem.Name = "openFolderInExplorerToolStripMenuItem";
            this.openFolderInExplorerToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.openFolderInExplorerToolStripMenuItem.Text = "Open Folder in Explorer";
            this.openFolderInExplorerToolStripMenuItem.Click += new System.EventHandler(this.openFolderInExplorerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(200, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(358, -1);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(74, 25);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Tiếp tục";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
            this.btnPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrevious.Location = new System.Drawing.Point(262, -1);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(78, 25);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "Quay lại";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // ilToolbox
            // 
            this.ilToolbox.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbox.ImageStream")));
            this.ilToolbox.TransparentColor = System.Drawing.Color.White;
            this.ilToolbox.Images.SetKeyName(0, "arrow_rt.bmp");
            this.ilToolbox.Images.SetKeyName(1, "arrow_lt.bmp");
            this.ilToolbox.Images.SetKeyName(2, "explorer.bmp");
            // 
            // frmShowPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 518);
            this.Controls.Add(this.scPicture);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmShowPicture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Xem ảnh";
            this.Resize += new System.EventHandler(this.frmShowPicture_Resize);
            this.scPicture.Panel1.ResumeLayout(false);
            this.scPicture.Panel2.ResumeLayout(false);
            this.scPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCurrent)).EndInit();
            this.cmsPicture.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer scPicture;
        private System.Windows.Forms.PictureBox pbCurrent;
        private System.Windows.Forms.ImageList ilToolbox;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ContextMenuStrip cmsPicture;
        private System.Windows.Forms.ToolStripMenuItem openInExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderInExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    }
}
