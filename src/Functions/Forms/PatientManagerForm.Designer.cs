namespace PatientDocumentManager.Functions.Forms
{
    partial class PatientManagerForm 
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
            this.lv_Patient = new ListViewSorter.ExListViewSorter();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMaBenhNhan = new CtrlLib.NumEdit();
            this.txtTen = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lv_ExaminationList = new ListViewSorter.ExListViewSorter();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl_PatienName = new System.Windows.Forms.Label();
            this.btDatLichHenKham = new System.Windows.Forms.Button();
            this.bt_AddExame = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.bt_Detail = new System.Windows.Forms.Button();
            this.bt_DeleteExame = new System.Windows.Forms.Button();
            this.bt_Del = new System.Windows.Forms.Button();
            this.bt_ModifyExame = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Add = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_Patient
            // 
            this.lv_Patient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Patient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lv_Patient.FullRowSelect = true;
            this.lv_Patient.GridLines = true;
            this.lv_Patient.HideSelection = false;
            this.lv_Patient.Location = new System.Drawing.Point(3, 73);
            this.lv_Patient.MultiSelect = false;
            this.lv_Patient.Name = "lv_Patient";
            this.lv_Patient.ShowItemToolTips = true;
            this.lv_Patient.Size = new System.Drawing.Size(866, 231);
            this.lv_Patient.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Patient.TabIndex = 1;
            this.lv_Patient.UseCompatibleStateImageBehavior = false;
            this.lv_Patient.View = System.Windows.Forms.View.Details;
            this.lv_Patient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_Patient_MouseDoubleClick);
            this.lv_Patient.SelectedIndexChanged += new System.EventHandler(this.lv_Patient_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Mã";
            this.columnHeader2.Width = 107;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Họ tên";
            this.columnHeader3.Width = 172;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Giới tính";
            this.columnHeader4.Width = 73;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Tuổi";
            this.columnHeader5.Width = 111;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Số CMT";
            this.columnHeader6.Width = 123;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Điện thoại cố đinh";
            this.columnHeader7.Width = 123;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Điện thoại di động";
            this.columnHeader8.Width = 149;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Mã bệnh nhân";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txtMaBenhNhan);
            this.groupBox1.Controls.Add(this.btSearch);
            this.groupBox1.Controls.Add(this.txtTen);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(866, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thông tin tìm kiếm bệnh nhân";
            // 
            // txtMaBenhNhan
            // 
            this.txtMaBenhNhan.InputType = CtrlLib.NumEdit.NumEditType.Integer;
            this.txtMaBenhNhan.Location = new System.Drawing.Point(88, 19);
            this.txtMaBenhNhan.Max = 2147483647D;
            this.txtMaBenhNhan.MaxLength = 8;
            this.txtMaBenhNhan.MaxOfValue = 3.402823E+38F;
            this.txtMaBenhNhan.Min = 0D;
            this.txtMaBenhNhan.MinOfValue = 0F;
            this.txtMaBenhNhan.Name = "txtMaBenhNhan";
            this.txtMaBenhNhan.Size = new System.Drawing.Size(127, 20);
            this.txtMaBenhNhan.TabIndex = 0;
            this.txtMaBenhNhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaBenhNhan_KeyDown);
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(281, 20);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(220, 20);
            this.txtTen.TabIndex = 1;
            this.txtTen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHo_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(221, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Họ và tên";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Danh sách bệnh nhân";
            // 
            // lv_ExaminationList
            // 
            this.lv_ExaminationList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_ExaminationList.AutoArrange = false;
            this.lv_ExaminationList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader19,
            this.columnHeader13,
            this.columnHeader14});
            this.lv_ExaminationList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lv_ExaminationList.FullRowSelect = true;
            this.lv_ExaminationList.GridLines = true;
            this.lv_ExaminationList.HideSelection = false;
            this.lv_ExaminationList.Location = new System.Drawing.Point(3, 354);
            this.lv_ExaminationList.MultiSelect = false;
            this.lv_ExaminationList.Name = "lv_ExaminationList";
            this.lv_ExaminationList.Size = new System.Drawing.Size(866, 191);
            this.lv_ExaminationList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ExaminationList.TabIndex = 6;
            this.lv_ExaminationList.UseCompatibleStateImageBehavior = false;
            this.lv_ExaminationList.View = System.Windows.Forms.View.Details;
            this.lv_ExaminationList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_ExaminationList_MouseDoubleClick);
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Mã đợt khám";
            this.columnHeader17.Width = 115;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Ngày bắt đầu";
            this.columnHeader19.Width = 140;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Ngày khám gần nhất";
            this.columnHeader13.Width = 150;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Đánh giá đợt khám";
            this.columnHeader14.Width = 455;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(0, 338);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(218, 13);
            this.label18.TabIndex = 6;
            this.label18.Text = "Danh sách đợt khám của bệnh nhân:";
            // 
            // lbl_PatienName
            // 
            this.lbl_PatienName.AutoSize = true;
            this.lbl_PatienName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PatienName.ForeColor = System.Drawing.Color.Blue;
            this.lbl_PatienName.Location = new System.Drawing.Point(217, 338);
            this.lbl_PatienName.Name = "lbl_PatienName";
            this.lbl_PatienName.Size = new System.Drawing.Size(93, 13);
            this.lbl_PatienName.TabIndex = 6;
            this.lbl_PatienName.Text = "Tên bệnh nhân";
            // 
            // btDatLichHenKham
            // 
            this.btDatLichHenKham.Image = global::PatientDocumentManager.Properties.Resources.md_07_01_logo_on;
            this.btDatLichHenKham.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDatLichHenKham.Location = new System.Drawing.Point(327, 310);
            this.btDatLichHenKham.Name = "btDatLichHenKham";
            this.btDatLichHenKham.Size = new System.Drawing.Size(119, 25);
            this.btDatLichHenKham.TabIndex = 10;
            this.btDatLichHenKham.Text = "Đặt lịch hẹn khám";
            this.btDatLichHenKham.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDatLichHenKham.UseVisualStyleBackColor = true;
            this.btDatLichHenKham.Click += new System.EventHandler(this.btDatLichHenKham_Click);
            // 
            // bt_AddExame
            // 
            this.bt_AddExame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_AddExame.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.bt_AddExame.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_AddExame.Location = new System.Drawing.Point(3, 551);
            this.bt_AddExame.Name = "bt_AddExame";
            this.bt_AddExame.Size = new System.Drawing.Size(123, 25);
            this.bt_AddExame.TabIndex = 7;
            this.bt_AddExame.Text = "Thêm mới và khám";
            this.bt_AddExame.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_AddExame.UseVisualStyleBackColor = true;
            this.bt_AddExame.Click += new System.EventHandler(this.bt_ExamineDocument_Click);
            // 
            // btSearch
            // 
            this.btSearch.Image = global::PatientDocumentManager.Properties.Resources.Zoom_16x16;
            this.btSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSearch.Location = new System.Drawing.Point(533, 16);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 25);
            this.btSearch.TabIndex = 5;
            this.btSearch.Text = "Tìm Kiếm";
            this.btSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // bt_Detail
            // 
            this.bt_Detail.Image = global::PatientDocumentManager.Properties.Resources.Info_16x16;
            this.bt_Detail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Detail.Location = new System.Drawing.Point(246, 310);
            this.bt_Detail.Name = "bt_Detail";
            this.bt_Detail.Size = new System.Drawing.Size(75, 25);
            this.bt_Detail.TabIndex = 5;
            this.bt_Detail.Text = "Chi tiết";
            this.bt_Detail.UseVisualStyleBackColor = true;
            this.bt_Detail.Click += new System.EventHandler(this.bt_Detail_Click);
            // 
            // bt_DeleteExame
            // 
            this.bt_DeleteExame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_DeleteExame.Image = global::PatientDocumentManager.Properties.Resources.Delete_16x16;
            this.bt_DeleteExame.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_DeleteExame.Location = new System.Drawing.Point(213, 551);
            this.bt_DeleteExame.Name = "bt_DeleteExame";
            this.bt_DeleteExame.Size = new System.Drawing.Size(75, 25);
            this.bt_DeleteExame.TabIndex = 9;
            this.bt_DeleteExame.Text = "Xóa";
            this.bt_DeleteExame.UseVisualStyleBackColor = true;
            this.bt_DeleteExame.Click += new System.EventHandler(this.bt_DeleteExame_Click);
            // 
            // bt_Del
            // 
            this.bt_Del.Image = global::PatientDocumentManager.Properties.Resources.Delete_16x16;
            this.bt_Del.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Del.Location = new System.Drawing.Point(165, 310);
            this.bt_Del.Name = "bt_Del";
            this.bt_Del.Size = new System.Drawing.Size(75, 25);
            this.bt_Del.TabIndex = 4;
            this.bt_Del.Text = "Xóa";
            this.bt_Del.UseVisualStyleBackColor = true;
            this.bt_Del.Click += new System.EventHandler(this.bt_Del_Click);
            // 
            // bt_ModifyExame
            // 
            this.bt_ModifyExame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_ModifyExame.Image = global::PatientDocumentManager.Properties.Resources.Pen_16x16;
            this.bt_ModifyExame.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_ModifyExame.Location = new System.Drawing.Point(132, 551);
            this.bt_ModifyExame.Name = "bt_ModifyExame";
            this.bt_ModifyExame.Size = new System.Drawing.Size(75, 25);
            this.bt_ModifyExame.TabIndex = 8;
            this.bt_ModifyExame.Text = "Khám";
            this.bt_ModifyExame.UseVisualStyleBackColor = true;
            this.bt_ModifyExame.Click += new System.EventHandler(this.bt_ModifyExame_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::PatientDocumentManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(84, 310);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(75, 25);
            this.bt_Modify.TabIndex = 3;
            this.bt_Modify.Text = "Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(3, 310);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(75, 25);
            this.bt_Add.TabIndex = 2;
            this.bt_Add.Text = "Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // PatientManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btDatLichHenKham);
            this.Controls.Add(this.lbl_PatienName);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lv_ExaminationList);
            this.Controls.Add(this.bt_AddExame);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lv_Patient);
            this.Controls.Add(this.bt_Detail);
            this.Controls.Add(this.bt_DeleteExame);
            this.Controls.Add(this.bt_Del);
            this.Controls.Add(this.bt_ModifyExame);
            this.Controls.Add(this.bt_Modify);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.label2);
            this.Name = "PatientManagerForm";
            this.Size = new System.Drawing.Size(872, 579);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_Add;
        private System.Windows.Forms.Button bt_Modify;
        private System.Windows.Forms.Button bt_Del;
        private System.Windows.Forms.Button bt_Detail;
        private ListViewSorter.ExListViewSorter lv_Patient;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtTen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Button bt_AddExame;
        private System.Windows.Forms.Label label2;
        private CtrlLib.NumEdit txtMaBenhNhan;
        private ListViewSorter.ExListViewSorter lv_ExaminationList;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbl_PatienName;
        private System.Windows.Forms.Button bt_DeleteExame;
        private System.Windows.Forms.Button bt_ModifyExame;
        private System.Windows.Forms.Button btDatLichHenKham;
    }
}
