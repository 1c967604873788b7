namespace PatientDocumentManager.Functions.Forms.ExamineReport
{
    partial class ExamineReportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The report document that Load bound to the viewer is released with the form.
            if (disposing && crw_Examine.ReportSource is System.IDisposable)
            {
                ((System.IDisposable)crw_Examine.ReportSource).Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crw_Examine = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.bt_Close = new System.Windows.Forms.Button();
            this.bt_in = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // crw_Examine
            // 
            this.crw_Examine.ActiveViewIndex = -1;
            this.crw_Examine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crw_Examine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crw_Examine.DisplayGroupTree = false;
            this.crw_Examine.Location = new System.Drawing.Point(0, 43);
            this.crw_Examine.Name = "crw_Examine";
            this.crw_Examine.SelectionFormula = "";
            this.crw_Examine.Size = new System.Drawing.Size(453, 346);
            this.crw_Examine.TabIndex = 4;
            this.crw_Examine.ViewTimeSelectionFormula = "";
            // 
            // bt_Close
            // 
            this.bt_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Close.Image = global::PatientDocumentManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Close.Location = new System.Drawing.Point(364, 12);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 25);
            this.bt_Close.TabIndex = 5;
            this.bt_Close.Text = "Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // bt_in
            // 
            this.bt_in.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_in.Image = global::PatientDocumentManager.Properties.Resources.Printer_16x16_2;
            this.bt_in.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_in.Location = new System.Drawing.Point(283, 12);
            this.bt_in.Name = "bt_in";
            this.bt_in.Size = new System.Drawing.Size(75, 25);
            this.bt_in.TabIndex = 5;
            this.bt_in.Text = "In";
            this.bt_in.UseVisualStyleBackColor = true;
            this.bt_in.Click += new System.EventHandler(this.bt_in_Click);
            // 
            // ExamineReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(451, 388);
            this.Controls.Add(this.bt_in);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.crw_Examine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExamineReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phiếu khám bệnh";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ExamineReportForm_Load);
            this.ResumeLayout(false);

        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crw_Examine;
        private System.Windows.Forms.Button bt_Close;
        private System.Windows.Forms.Button bt_in;
    }
}
