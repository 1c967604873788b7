namespace PatientDocumentManager.Functions.Forms.ExamineReport
{
	partial class StatePrintForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatePrintForm));
			this.rb_AllPrint = new System.Windows.Forms.RadioButton();
			this.rb_date = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dp_date = new System.Windows.Forms.DateTimePicker();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_in = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// rb_AllPrint
			// 
			this.rb_AllPrint.AutoSize = true;
			this.rb_AllPrint.Location = new System.Drawing.Point(20, 66);
			this.rb_AllPrint.Name = "rb_AllPrint";
			this.rb_AllPrint.Size = new System.Drawing.Size(97, 17);
			this.rb_AllPrint.TabIndex = 2;
			this.rb_AllPrint.TabStop = true;
			this.rb_AllPrint.Text = "In cả đợt khám";
			this.rb_AllPrint.UseVisualStyleBackColor = true;
			// 
			// rb_date
			// 
			this.rb_date.AutoSize = true;
			this.rb_date.Checked = true;
			this.rb_date.Location = new System.Drawing.Point(20, 29);
			this.rb_date.Name = "rb_date";
			this.rb_date.Size = new System.Drawing.Size(84, 17);
			this.rb_date.TabIndex = 0;
			this.rb_date.TabStop = true;
			this.rb_date.Text = "In theo ngày";
			this.rb_date.UseVisualStyleBackColor = true;
			this.rb_date.CheckedChanged += new System.EventHandler(this.rb_date_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dp_date);
			this.groupBox1.Controls.Add(this.rb_AllPrint);
			this.groupBox1.Controls.Add(this.rb_date);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(260, 96);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Chọn kiểu in";
			// 
			// dp_date
			// 
			this.dp_date.CustomFormat = "dd-MM-yyyy";
			this.dp_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dp_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dp_date.Location = new System.Drawing.Point(110, 23);
			this.dp_date.Name = "dp_date";
			this.dp_date.Size = new System.Drawing.Size(126, 26);
			this.dp_date.TabIndex = 1;
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.Image = global::PatientDocumentManager.Properties.Resources.Close_16x16;
			this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Cancel.Location = new System.Drawing.Point(198, 114);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(75, 25);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "Thoát";
			this.bt_Cancel.UseVisualStyleBackColor = true;
			this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
			// 
			// bt_in
			// 
			this.bt_in.Image = global::PatientDocumentManager.Properties.Resources.Printer_16x16_2;
			this.bt_in.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_in.Location = new System.Drawing.Point(117, 114);
			this.bt_in.Name = "bt_in";
			this.bt_in.Size = new System.Drawing.Size(75, 25);
			this.bt_in.TabIndex = 1;
			this.bt_in.Text = "In";
			this.bt_in.UseVisualStyleBackColor = true;
			this.bt_in.Click += new System.EventHandler(this.bt_in_Click);
			// 
			// StatePrintForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(285, 150);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.bt_in);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "StatePrintForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Chọn kiểu in";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RadioButton rb_AllPrint;
		private System.Windows.Forms.RadioButton rb_date;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_in;
		private System.Windows.Forms.DateTimePicker dp_date;
	}
}
