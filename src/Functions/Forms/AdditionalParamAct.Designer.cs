namespace PatientDocumentManager.Functions.Forms
{
    partial class AdditionalParamAct
    {
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Description;
        private System.Windows.Forms.Button bt_SaveExamination_Act;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Label label7;
        private ListViewSorter.ListViewEx lv_Materials;
        private System.Windows.Forms.Button bt_ChooseMaterials;
        private ListViewSorter.ExListViewSorter lv_SearchMaterials;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Button bt_SearchMaterials;
        private System.Windows.Forms.TextBox txt_MaterialsName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button bt_DeleteMaterials;
        private System.Windows.Forms.Label label2;
        private SetOfTeethControl.SetOfTeethControl setOfTeeth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ComboBox cbb_Hothuthat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbb_ParamACt;
        private ExControls.ExDateTimePicker dtp_StartTime;
        private System.Windows.Forms.Label label5;
        private ExControls.ExComboBox cbb_Doctor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private TextBoxEditorControl.TextBoxEditor txt_PriceAct;
        private TextBoxEditorControl.TextBoxEditor txt_Promotion;
        private System.Windows.Forms.Button bt_Act;
        private System.Windows.Forms.Label label11;
        private WindowsControlLibrary1.ControlNumberEdit txtNumberAct;
        private TextBoxEditorControl.TextBoxEditor txtSumMoney;
        private System.Windows.Forms.Label label12;
        private Entities.ExaminationEntity _examinationEntity;
        private Entities.Examination_ActEntity _examination_ActEntity;
        private int Exame_ActId;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalParamAct));
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Description = new System.Windows.Forms.TextBox();
            this.bt_SaveExamination_Act = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lv_Materials = new ListViewSorter.ListViewEx();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.bt_ChooseMaterials = new System.Windows.Forms.Button();
            this.lv_SearchMaterials = new ListViewSorter.ExListViewSorter();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.bt_SearchMaterials = new System.Windows.Forms.Button();
            this.txt_MaterialsName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.bt_DeleteMaterials = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_Hothuthat = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbb_ParamACt = new System.Windows.Forms.ComboBox();
            this.dtp_StartTime = new ExControls.ExDateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cbb_Doctor = new ExControls.ExComboBox();
            this.setOfTeeth = new SetOfTeethControl.SetOfTeethControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_PriceAct = new TextBoxEditorControl.TextBoxEditor();
            this.txt_Promotion = new TextBoxEditorControl.TextBoxEditor();
            this.bt_Act = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNumberAct = new WindowsControlLibrary1.ControlNumberEdit();
            this.txtSumMoney = new TextBoxEditorControl.TextBoxEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 525);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Ghi chú";
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(71, 513);
            this.txt_Description.Multiline = true;
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Size = new System.Drawing.Size(281, 50);
            this.txt_Description.TabIndex = 10;
            // 
            // bt_SaveExamination_Act
            // 
            this.bt_SaveExamination_Act.Enabled = false;
            this.bt_SaveExamination_Act.Image = global::PatientDocumentManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_SaveExamination_Act.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SaveExamination_Act.Location = new System.Drawing.Point(593, 553);
            this.bt_SaveExamination_Act.Name = "bt_SaveExamination_Act";
            this.bt_SaveExamination_Act.Size = new System.Drawing.Size(75, 20);
            this.bt_SaveExamination_Act.TabIndex = 17;
            this.bt_SaveExamination_Act.Text = "Lưu";
            this.bt_SaveExamination_Act.UseVisualStyleBackColor = true;
            this.bt_SaveExamination_Act.Click += new System.EventHandler(this.bt_SaveExamination_Act_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::PatientDocumentManager.Properties.Resources.Close_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(674, 552);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 20);
            this.bt_Cancel.TabIndex = 18;
            this.bt_Cancel.Text = "Thoát";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(410, 535);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Thời điểm thực hiện";
            // 
            // lv_Materials
            // 
            this.lv_Materials.AllowColumnReorder = true;
            this.lv_Materials.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader7});
            this.lv_Materials.DoubleClickActivation = false;
            this.lv_Materials.FullRowSelect = true;
            this.lv_Materials.GridLines = true;
            this.lv_Materials.HideSelection = false;
            this.lv_Materials.Location = new System.Drawing.Point(409, 426);
            this.lv_Materials.MultiSelect = false;
            this.lv_Materials.Name = "lv_Materials";
            this.lv_Materials.Size = new System.Drawing.Size(340, 77);
            this.lv_Materials.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Materials.TabIndex = 8;
            this.lv_Materials.UseCompatibleStateImageBehavior = false;
            this.lv_Materials.View = System.Windows.Forms.View.Details;
            this.lv_Materials.SubItemClicked += new ListViewSorter.SubItemEventHandler(this.lv_Materials_SubItemClicked);
            this.lv_Materials.DoubleClick += new System.EventHandler(this.lv_Materials_DoubleClick);
            this.lv_Materials.SubItemBeginEditing += new ListViewSorter.SubItemEventHandler(this.lv_Materials_SubItemBeginEditing);
            this.lv_Materials.SubItemEndEditing += new ListViewSorter.SubItemEndEditingEventHandler(this.lv_Materials_SubItemEndEditing);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Tên vật liệu";
            this.columnHeader4.Width = 180;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Số lượng";
            this.columnHeader5.Width = 65;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Đơn vị";
            this.columnHeader7.Width = 84;
            // 
            // bt_ChooseMaterials
            // 
            this.bt_ChooseMaterials.Enabled = false;
            this.bt_ChooseMaterials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.bt_ChooseMaterials.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_ChooseMaterials.Location = new System.Drawing.Point(358, 458);
            this.bt_ChooseMaterials.Name = "bt_ChooseMaterials";
            this.bt_ChooseMaterials.Size = new System.Drawing.Size(45, 20);
            this.bt_ChooseMaterials.TabIndex = 7;
            this.bt_ChooseMaterials.Text = ">>";
            this.bt_ChooseMaterials.UseVisualStyleBackColor = true;
            this.bt_ChooseMaterials.Click += new System.EventHandler(this.bt_ChooseMaterials_Click);
            // 
            // lv_SearchMaterials
            // 
            this.lv_SearchMaterials.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader3,
            this.columnHeader12});
            this.lv_SearchMaterials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lv_SearchMaterials.FullRowSelect = true;
            this.lv_SearchMaterials.GridLines = true;
            this.lv_SearchMaterials.HideSelection = false;
            this.lv_SearchMaterials.Location = new System.Drawing.Point(22, 429);
            this.lv_SearchMaterials.MultiSelect = false;
            this.lv_SearchMaterials.Name = "lv_SearchMaterials";
            this.lv_SearchMaterials.Size = new System.Drawing.Size(330, 76);
            this.lv_SearchMaterials.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_SearchMaterials.TabIndex = 6;
            this.lv_SearchMaterials.UseCompatibleStateImageBehavior = false;
            this.lv_SearchMaterials.View = System.Windows.Forms.View.Details;
            this.lv_SearchMaterials.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_SearchMaterials_MouseDoubleClick);
            this.lv_SearchMaterials.SelectedIndexChanged += new System.EventHandler(this.lv_SearchMaterials_SelectedIndexChanged);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Tên vật liệu";
            this.columnHeader11.Width = 133;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Số lượng";
            this.columnHeader3.Width = 64;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Mô tả vật liệu";
            this.columnHeader12.Width = 100;
            // 
            // bt_SearchMaterials
            // 
            this.bt_SearchMaterials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.bt_SearchMaterials.Image = global::PatientDocumentManager.Properties.Resources.Zoom_16x16;
            this.bt_SearchMaterials.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SearchMaterials.Location = new System.Drawing.Point(305, 403);
            this.bt_SearchMaterials.Name = "bt_SearchMaterials";
            this.bt_SearchMaterials.Size = new System.Drawing.Size(47, 25);
            this.bt_SearchMaterials.TabIndex = 5;
            this.bt_SearchMaterials.Text = "Tìm";
            this.bt_SearchMaterials.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_SearchMaterials.UseVisualStyleBackColor = true;
            this.bt_SearchMaterials.Click += new System.EventHandler(this.bt_SearchMaterials_Click);
            // 
            // txt_MaterialsName
            // 
            this.txt_MaterialsName.Location = new System.Drawing.Point(183, 405);
            this.txt_MaterialsName.Name = "txt_MaterialsName";
            this.txt_MaterialsName.Size = new System.Drawing.Size(116, 20);
            this.txt_MaterialsName.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label10.Location = new System.Drawing.Point(135, 409);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "Tìm tên";
            // 
            // bt_DeleteMaterials
            // 
            this.bt_DeleteMaterials.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_DeleteMaterials.Location = new System.Drawing.Point(358, 481);
            this.bt_DeleteMaterials.Name = "bt_DeleteMaterials";
            this.bt_DeleteMaterials.Size = new System.Drawing.Size(45, 20);
            this.bt_DeleteMaterials.TabIndex = 9;
            this.bt_DeleteMaterials.Text = "<<";
            this.bt_DeleteMaterials.UseVisualStyleBackColor = true;
            this.bt_DeleteMaterials.Click += new System.EventHandler(this.bt_DeleteMaterials_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(405, 410);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(292, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Danh sách vật liệu được thực hiện trong thủ thuật";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 409);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Danh sách vật liệu";
            // 
            // cbb_Hothuthat
            // 
            this.cbb_Hothuthat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Hothuthat.DropDownWidth = 230;
            this.cbb_Hothuthat.FormattingEnabled = true;
            this.cbb_Hothuthat.Location = new System.Drawing.Point(84, 6);
            this.cbb_Hothuthat.Name = "cbb_Hothuthat";
            this.cbb_Hothuthat.Size = new System.Drawing.Size(193, 21);
            this.cbb_Hothuthat.TabIndex = 0;
            this.cbb_Hothuthat.SelectedIndexChanged += new System.EventHandler(this.cbb_Hothuthat_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label8.Location = new System.Drawing.Point(12, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Họ thủ thuật";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label4.Location = new System.Drawing.Point(283, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "Thủ thuật";
            // 
            // cbb_ParamACt
            // 
            this.cbb_ParamACt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ParamACt.DropDownWidth = 300;
            this.cbb_ParamACt.FormattingEnabled = true;
            this.cbb_ParamACt.Location = new System.Drawing.Point(342, 6);
            this.cbb_ParamACt.Name = "cbb_ParamACt";
            this.cbb_ParamACt.Size = new System.Drawing.Size(210, 21);
            this.cbb_ParamACt.TabIndex = 1;
            this.cbb_ParamACt.SelectedIndexChanged += new System.EventHandler(this.cbb_ParamACt_SelectedIndexChanged);
            // 
            // dtp_StartTime
            // 
            this.dtp_StartTime.Location = new System.Drawing.Point(519, 530);
            this.dtp_StartTime.Name = "dtp_StartTime";
            this.dtp_StartTime.Size = new System.Drawing.Size(99, 20);
            this.dtp_StartTime.TabIndex = 14;
            this.dtp_StartTime.Value = null;
            this.dtp_StartTime.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.dtp_StartTime_InvalidDate);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label5.Location = new System.Drawing.Point(558, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 53;
            this.label5.Text = "Bác sĩ";
            // 
            // cbb_Doctor
            // 
            this.cbb_Doctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Doctor.FormattingEnabled = true;
            this.cbb_Doctor.Location = new System.Drawing.Point(603, 6);
            this.cbb_Doctor.Name = "cbb_Doctor";
            this.cbb_Doctor.ReadOnly = false;
            this.cbb_Doctor.Size = new System.Drawing.Size(140, 21);
            this.cbb_Doctor.TabIndex = 2;
            // 
            // setOfTeeth
            // 
            this.setOfTeeth.BirthDay = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.setOfTeeth.Location = new System.Drawing.Point(48, 28);
            this.setOfTeeth.Name = "setOfTeeth";
            this.setOfTeeth.PositionTooth = "";
            this.setOfTeeth.ReadOnly = false;
            this.setOfTeeth.Size = new System.Drawing.Size(649, 376);
            this.setOfTeeth.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label6.Location = new System.Drawing.Point(627, 533);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Giảm giá";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label9.Location = new System.Drawing.Point(410, 510);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Giá thủ thuật";
            // 
            // txt_PriceAct
            // 
            this.txt_PriceAct.Location = new System.Drawing.Point(484, 506);
            this.txt_PriceAct.Name = "txt_PriceAct";
            this.txt_PriceAct.ReadOnly = false;
            this.txt_PriceAct.Size = new System.Drawing.Size(68, 20);
            this.txt_PriceAct.TabIndex = 11;
            this.txt_PriceAct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_PriceAct_KeyDown);
            // 
            // txt_Promotion
            // 
            this.txt_Promotion.Location = new System.Drawing.Point(681, 530);
            this.txt_Promotion.Name = "txt_Promotion";
            this.txt_Promotion.ReadOnly = false;
            this.txt_Promotion.Size = new System.Drawing.Size(68, 20);
            this.txt_Promotion.TabIndex = 15;
            // 
            // bt_Act
            // 
            this.bt_Act.Enabled = false;
            this.bt_Act.Image = global::PatientDocumentManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Act.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Act.Location = new System.Drawing.Point(464, 553);
            this.bt_Act.Name = "bt_Act";
            this.bt_Act.Size = new System.Drawing.Size(123, 20);
            this.bt_Act.TabIndex = 16;
            this.bt_Act.Text = "Thực hiện thủ thuật";
            this.bt_Act.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Act.UseVisualStyleBackColor = true;
            this.bt_Act.Click += new System.EventHandler(this.bt_Act_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label11.Location = new System.Drawing.Point(558, 510);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 13);
            this.label11.TabIndex = 56;
            this.label11.Text = "Số lần";
            // 
            // txtNumberAct
            // 
            this.txtNumberAct.AutoSize = true;
            this.txtNumberAct.Location = new System.Drawing.Point(597, 506);
            this.txtNumberAct.MaxLength = 2;
            this.txtNumberAct.Name = "txtNumberAct";
            this.txtNumberAct.ReadOnly = false;
            this.txtNumberAct.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumberAct.Size = new System.Drawing.Size(21, 20);
            this.txtNumberAct.TabIndex = 12;
            this.txtNumberAct.TextChanged += new System.EventHandler(this.txtNumberAct_TextChanged);
            this.txtNumberAct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumberAct_KeyDown_1);
            // 
            // txtSumMoney
            // 
            this.txtSumMoney.Location = new System.Drawing.Point(681, 506);
            this.txtSumMoney.Name = "txtSumMoney";
            this.txtSumMoney.ReadOnly = true;
            this.txtSumMoney.Size = new System.Drawing.Size(68, 20);
            this.txtSumMoney.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label12.Location = new System.Drawing.Point(624, 510);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 13);
            this.label12.TabIndex = 58;
            this.label12.Text = "Tổng tiền";
            // 
            // AdditionalParamAct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 575);
            this.Controls.Add(this.txtSumMoney);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtNumberAct);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_Promotion);
            this.Controls.Add(this.txt_PriceAct);
            this.Controls.Add(this.cbb_Doctor);
            this.Controls.Add(this.dtp_StartTime);
            this.Controls.Add(this.cbb_ParamACt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbb_Hothuthat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.setOfTeeth);
            this.Controls.Add(this.bt_ChooseMaterials);
            this.Controls.Add(this.lv_SearchMaterials);
            this.Controls.Add(this.lv_Materials);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.bt_SearchMaterials);
            this.Controls.Add(this.txt_MaterialsName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.bt_DeleteMaterials);
            this.Controls.Add(this.bt_Act);
            this.Controls.Add(this.bt_SaveExamination_Act);
            this.Controls.Add(this.txt_Description);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Name = "AdditionalParamAct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thêm mới thủ thuật";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdditionalParamAct_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Collections.Generic.IList<Entities.Act_MaterialsEntity> ListAct_Materials
        {
            get { return _ListAct_Materials; }
            set { _ListAct_Materials = value; }
        }

        public Entities.Examination_ActEntity Examination_Act
        {
            get { return _examination_ActEntity; }
            set { _examination_ActEntity = value; }
        }

        public Entities.ExaminationEntity Examination
        {
            get { return _examinationEntity; }
            set { _examinationEntity = value; }
        }
    }
}
