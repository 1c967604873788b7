namespace PatientDocumentManager.Functions.Forms
{
    partial class ExaminationManagerForm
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xpPanel_Patient = new UIComponents.XPPanel();
            this.bt_Select = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_Search = new System.Windows.Forms.Button();
            this.txt_IdentityCard = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Phone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_PatientId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lv_Patient = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.lv_Examination = new ListViewSorter.ExListViewSorter();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.xpPanel_Patient.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xpPanel_Patient
            // 
            this.xpPanel_Patient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xpPanel_Patient.AnimationRate = 0;
            this.xpPanel_Patient.BackColor = System.Drawing.Color.Transparent;
            this.xpPanel_Patient.Caption = "Mã bệnh nhân-Tên bệnh nhân";
            this.xpPanel_Patient.CaptionCornerType = UIComponents.CornerType.Top;
            this.xpPanel_Patient.CaptionGradient.End = System.Drawing.Color.FromArgb(200, 213, 247);
            this.xpPanel_Patient.CaptionGradient.Start = System.Drawing.Color.White;
            this.xpPanel_Patient.CaptionGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.xpPanel_Patient.CaptionUnderline = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.xpPanel_Patient.Controls.Add(this.bt_Select);
            this.xpPanel_Patient.Controls.Add(this.label25);
            this.xpPanel_Patient.Controls.Add(this.groupBox1);
            this.xpPanel_Patient.Controls.Add(this.lv_Patient);
            this.xpPanel_Patient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.xpPanel_Patient.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xpPanel_Patient.HorzAlignment = System.Drawing.StringAlignment.Near;
            this.xpPanel_Patient.ImageItems.ImageSet = null;
            this.xpPanel_Patient.Location = new System.Drawing.Point(3, 0);
            this.xpPanel_Patient.Name = "xpPanel_Patient";
            this.xpPanel_Patient.PanelGradient.End = System.Drawing.Color.FromArgb(214, 223, 247);
            this.xpPanel_Patient.PanelGradient.Start = System.Drawing.Color.FromArgb(214, 223, 247);
            this.xpPanel_Patient.PanelGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.xpPanel_Patient.Size = new System.Drawing.Size(832, 234);
            this.xpPanel_Patient.TabIndex = 0;
            this.xpPanel_Patient.TextColors.Foreground = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xpPanel_Patient.TextHighlightColors.Foreground = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(142)))), ((int)(((byte)(255)))));
            this.xpPanel_Patient.VertAlignment = System.Drawing.StringAlignment.Center;
            this.xpPanel_Patient.XPPanelStyle = UIComponents.XPPanelStyle.WindowsXP;
            // 
            // bt_Select
            // 
            this.bt_Select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Select.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.bt_Select.Image = global::PatientDocumentManager.Properties.Resources.Ok_16x16;
            this.bt_Select.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Select.Location = new System.Drawing.Point(752, 200);
            this.bt_Select.Name = "bt_Select";
            this.bt_Select.Size = new System.Drawing.Size(75, 25);
            this.bt_Select.TabIndex = 2;
            this.bt_Select.Text = "Chọn";
            this.bt_Select.UseVisualStyleBackColor = true;
            this.bt_Select.Click += new System.EventHandler(this.bt_Select_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label25.Location = new System.Drawing.Point(324, 42);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(113, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Danh sách bệnh nhân";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bt_Search);
            this.groupBox1.Controls.Add(this.txt_IdentityCard);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_Phone);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_Name);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_PatientId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(8, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 154);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Khóa tìm kiếm";
            // 
            // bt_Search
            // 
            this.bt_Search.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.bt_Search.Image = global::PatientDocumentManager.Properties.Resources.Zoom_16x16;
            this.bt_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Search.Location = new System.Drawing.Point(227, 123);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new System.Drawing.Size(75, 25);
            this.bt_Search.TabIndex = 4;
            this.bt_Search.Text = "Tìm";
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new System.EventHandler(this.bt_Search_Click);
            // 
            // txt_IdentityCard
            // 
            this.txt_IdentityCard.Location = new System.Drawing.Point(88, 97);
            this.txt_IdentityCard.Name = "txt_IdentityCard";
            this.txt_IdentityCard.Size = new System.Drawing.Size(214, 20);
            this.txt_IdentityCard.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label6.Location = new System.Drawing.Point(6, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Số CMT";
            // 
            // txt_Phone
            // 
            this.txt_Phone.Location = new System.Drawing.Point(88, 71);
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.Size = new System.Drawing.Size(214, 20);
            this.txt_Phone.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label5.Location = new System.Drawing.Point(6, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Sỗ điện thoại";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(88, 45);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(214, 20);
            this.txt_Name.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label4.Location = new System.Drawing.Point(6, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Họ và tên";
            // 
            // txt_PatientId
            // 
            this.txt_PatientId.Location = new System.Drawing.Point(88, 19);
            this.txt_PatientId.Name = "txt_PatientId";
            this.txt_PatientId.Size = new System.Drawing.Size(214, 20);
            this.txt_PatientId.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mã bệnh nhân";
            // 
            // lv_Patient
            // 
            this.lv_Patient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Patient.AutoArrange = false;
            this.lv_Patient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader13});
            this.lv_Patient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lv_Patient.FullRowSelect = true;
            this.lv_Patient.GridLines = true;
            this.lv_Patient.HideSelection = false;
            this.lv_Patient.Location = new System.Drawing.Point(322, 59);
            this.lv_Patient.MultiSelect = false;
            this.lv_Patient.Name = "lv_Patient";
            this.lv_Patient.Size = new System.Drawing.Size(505, 135);
            this.lv_Patient.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Patient.TabIndex = 1;
            this.lv_Patient.UseCompatibleStateImageBehavior = false;
            this.lv_Patient.View = System.Windows.Forms.View.Details;
            this.lv_Patient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_Patient_MouseDoubleClick);
            this.lv_Patient.SelectedIndexChanged += new System.EventHandler(this.lv_Patient_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã bệnh nhân";
            this.columnHeader1.Width = 86;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Họ và tên";
            this.columnHeader2.Width = 119;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Ngày sinh";
            this.columnHeader4.Width = 89;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Số CMT";
            this.columnHeader5.Width = 108;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Phone";
            this.columnHeader13.Width = 95;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(720, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Danh sách đợt khám";
            // 
            // lv_Examination
            // 
            this.lv_Examination.AllowColumnReorder = true;
            this.lv_Examination.AllowDrop = true;
            this.lv_Examination.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Examination.AutoArrange = false;
            this.lv_Examination.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lv_Examination.FullRowSelect = true;
            this.lv_Examination.GridLines = true;
            this.lv_Examination.HideSelection = false;
            this.lv_Examination.Location = new System.Drawing.Point(3, 73);
            this.lv_Examination.MultiSelect = false;
            this.lv_Examination.Name = "lv_Examination";
            this.lv_Examination.Size = new System.Drawing.Size(824, 489);
            this.lv_Examination.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Examination.TabIndex = 5;
            this.lv_Examination.UseCompatibleStateImageBehavior = false;
            this.lv_Examination.View = System.Windows.Forms.View.Details;
            this.lv_Examination.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_Examination_MouseDoubleClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Mã đợt khám";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Ngày bắt đầu";
            this.columnHeader8.Width = 110;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Ngày kết thúc";
            this.columnHeader9.Width = 115;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Kiểu khám";
            this.columnHeader10.Width = 222;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Người tạo";
            this.columnHeader11.Width = 187;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Thanh toán";
            this.columnHeader12.Width = 106;
            // 
            // button1
            // 
            this.button1.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button1.Location = new System.Drawing.Point(3, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Thêm mới";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(165, 44);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(102, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Tạo cuộc hẹn";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::PatientDocumentManager.Properties.Resources.Delete_16x16;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(84, 44);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(75, 23);
            this.bt_Delete.TabIndex = 2;
            this.bt_Delete.Text = "Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // ExaminationManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xpPanel_Patient);
            this.Controls.Add(this.bt_Delete);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lv_Examination);
            this.Controls.Add(this.label1);
            this.Name = "ExaminationManagerForm";
            this.Size = new System.Drawing.Size(835, 573);
            this.xpPanel_Patient.ResumeLayout(false);
            this.xpPanel_Patient.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UIComponents.XPPanel xpPanel_Patient;
        private System.Windows.Forms.Button bt_Select;
        private System.Windows.Forms.Label label25;
        private ListViewSorter.ExListViewSorter lv_Patient;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bt_Search;
        private System.Windows.Forms.TextBox txt_IdentityCard;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Phone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_PatientId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private ListViewSorter.ExListViewSorter lv_Examination;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
    }
}
