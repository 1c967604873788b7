using PatientDocumentManager.Components.Frames;
using ControlLibrary;
using SupportLibrary.Forms;
using TextBoxEditorControl;

namespace PatientDocumentManager.Functions.Forms
{
    partial class ExamineManagerForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamineManagerForm));
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.listView1 = new ListViewSorter.ExListViewSorter();
            this.button4 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.listView3 = new ListViewSorter.ExListViewSorter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_Search = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btPayment = new System.Windows.Forms.Button();
            this.txt_Promotion = new TextBoxEditorControl.TextBoxEditor();
            this.txt_PriceAmount = new TextBoxEditorControl.TextBoxEditor();
            this.txt_PriceAct = new TextBoxEditorControl.TextBoxEditor();
            this.txt_UnPrice = new TextBoxEditorControl.TextBoxEditor();
            this.txt_Price = new TextBoxEditorControl.TextBoxEditor();
            this.lv_ClinicalRecord = new ListViewSorter.ListViewEx();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_Node = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.bt_Print = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_SaveExamination = new System.Windows.Forms.Button();
            this.lbl_PireAct = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.bt_DeleteParamAct = new System.Windows.Forms.Button();
            this.bt_ModifyParamAct = new System.Windows.Forms.Button();
            this.bt_AddParamAct = new System.Windows.Forms.Button();
            this.lv_ParamAct = new ListViewSorter.ListViewEx();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.bt_Save_Print = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_ExamineType = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.imageListView = new JaiControls.JThumbnailView();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.checkAll = new System.Windows.Forms.CheckBox();
            this.btDelDoc = new System.Windows.Forms.Button();
            this.btAddDoc = new System.Windows.Forms.Button();
            this.lv_documents = new System.Windows.Forms.ListView();
            this.col_check = new System.Windows.Forms.ColumnHeader();
            this.col_file_name = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bt_DeletePrescription = new System.Windows.Forms.Button();
            this.bt_ModifyPrescription = new System.Windows.Forms.Button();
            this.bt_AddPrescription = new System.Windows.Forms.Button();
            this.lv_Prescription = new ListViewSorter.ExListViewSorter();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbb_Doctor = new ExControls.ExComboBox();
            this.dtp_EndDay = new ExControls.ExDateTimePicker();
            this.dtp_StartDay = new ExControls.ExDateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_CommonAct = new System.Windows.Forms.TextBox();
            this.txt_Patient = new System.Windows.Forms.TextBox();
            this.txt_ExaminationId = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(386, 235);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(121, 21);
            this.comboBox5.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(248, 237);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Trạng thái đợt khám";
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(28, 263);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(819, 108);
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(772, 382);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "Chọn";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(740, 49);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(107, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Hiển thi tất cả";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(346, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(132, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Danh sách bệnh nhân";
            // 
            // listView3
            // 
            this.listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView3.FullRowSelect = true;
            this.listView3.Location = new System.Drawing.Point(349, 68);
            this.listView3.MultiSelect = false;
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(498, 145);
            this.listView3.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView3.TabIndex = 1;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã bệnh nhân";
            this.columnHeader1.Width = 77;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên";
            this.columnHeader2.Width = 78;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Họ đệm";
            this.columnHeader3.Width = 77;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Ngày sinh";
            this.columnHeader4.Width = 95;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Số CMT";
            this.columnHeader5.Width = 146;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.bt_Search);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(8, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(981, 166);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Khóa tìm kiếm";
            // 
            // bt_Search
            // 
            this.bt_Search.Location = new System.Drawing.Point(225, 132);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new System.Drawing.Size(75, 23);
            this.bt_Search.TabIndex = 2;
            this.bt_Search.Text = "Tìm";
            this.bt_Search.UseVisualStyleBackColor = true;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(112, 98);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(188, 20);
            this.textBox4.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Số CMT";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(112, 72);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(188, 20);
            this.textBox3.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Tên";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(112, 46);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(188, 20);
            this.textBox2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Họ đệm";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(112, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(188, 20);
            this.textBox1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mã bệnh nhân";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btPayment);
            this.panel1.Controls.Add(this.txt_Promotion);
            this.panel1.Controls.Add(this.txt_PriceAmount);
            this.panel1.Controls.Add(this.txt_PriceAct);
            this.panel1.Controls.Add(this.txt_UnPrice);
            this.panel1.Controls.Add(this.txt_Price);
            this.panel1.Controls.Add(this.lv_ClinicalRecord);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.txt_Node);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.bt_Print);
            this.panel1.Controls.Add(this.bt_Cancel);
            this.panel1.Controls.Add(this.bt_SaveExamination);
            this.panel1.Controls.Add(this.lbl_PireAct);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(877, 608);
            this.panel1.TabIndex = 1;
            // 
            // btPayment
            // 
            this.btPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPayment.Image = global::PatientDocumentManager.Properties.Resources.md_06_03_logo_on1;
            this.btPayment.Location = new System.Drawing.Point(712, 502);
            this.btPayment.Name = "btPayment";
            this.btPayment.Size = new System.Drawing.Size(156, 63);
            this.btPayment.TabIndex = 15;
            this.btPayment.Text = "Thanh toán khám bệnh";
            this.btPayment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPayment.UseVisualStyleBackColor = true;
            this.btPayment.Click += new System.EventHandler(this.btPayment_Click);
            // 
            // txt_Promotion
            // 
            this.txt_Promotion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Promotion.Location = new System.Drawing.Point(427, 573);
            this.txt_Promotion.Name = "txt_Promotion";
            this.txt_Promotion.ReadOnly = true;
            this.txt_Promotion.Size = new System.Drawing.Size(65, 20);
            this.txt_Promotion.TabIndex = 21;
            // 
            // txt_PriceAmount
            // 
            this.txt_PriceAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_PriceAmount.Enabled = false;
            this.txt_PriceAmount.Location = new System.Drawing.Point(560, 573);
            this.txt_PriceAmount.Name = "txt_PriceAmount";
            this.txt_PriceAmount.ReadOnly = false;
            this.txt_PriceAmount.Size = new System.Drawing.Size(65, 20);
            this.txt_PriceAmount.TabIndex = 21;
            // 
            // txt_PriceAct
            // 
            this.txt_PriceAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_PriceAct.Enabled = false;
            this.txt_PriceAct.Location = new System.Drawing.Point(288, 573);
            this.txt_PriceAct.Name = "txt_PriceAct";
            this.txt_PriceAct.ReadOnly = false;
            this.txt_PriceAct.Size = new System.Drawing.Size(65, 20);
            this.txt_PriceAct.TabIndex = 20;
            // 
            // txt_UnPrice
            // 
            this.txt_UnPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_UnPrice.Enabled = false;
            this.txt_UnPrice.Location = new System.Drawing.Point(119, 573);
            this.txt_UnPrice.Name = "txt_UnPrice";
            this.txt_UnPrice.ReadOnly = false;
            this.txt_UnPrice.Size = new System.Drawing.Size(65, 20);
            this.txt_UnPrice.TabIndex = 19;
            // 
            // txt_Price
            // 
            this.txt_Price.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Price.Location = new System.Drawing.Point(7, 537);
            this.txt_Price.Name = "txt_Price";
            this.txt_Price.ReadOnly = false;
            this.txt_Price.Size = new System.Drawing.Size(50, 20);
            this.txt_Price.TabIndex = 19;
            this.txt_Price.Visible = false;
            // 
            // lv_ClinicalRecord
            // 
            this.lv_ClinicalRecord.AllowColumnReorder = true;
            this.lv_ClinicalRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_ClinicalRecord.AutoArrange = false;
            this.lv_ClinicalRecord.CheckBoxes = true;
            this.lv_ClinicalRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader20,
            this.columnHeader8});
            this.lv_ClinicalRecord.DoubleClickActivation = false;
            this.lv_ClinicalRecord.FullRowSelect = true;
            this.lv_ClinicalRecord.GridLines = true;
            this.lv_ClinicalRecord.HideSelection = false;
            this.lv_ClinicalRecord.Location = new System.Drawing.Point(592, 26);
            this.lv_ClinicalRecord.MultiSelect = false;
            this.lv_ClinicalRecord.Name = "lv_ClinicalRecord";
            this.lv_ClinicalRecord.Size = new System.Drawing.Size(280, 143);
            this.lv_ClinicalRecord.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ClinicalRecord.TabIndex = 1;
            this.lv_ClinicalRecord.UseCompatibleStateImageBehavior = false;
            this.lv_ClinicalRecord.View = System.Windows.Forms.View.Details;
            this.lv_ClinicalRecord.SubItemClicked += new ListViewSorter.SubItemEventHandler(this.lv_ClinicalRecord_SubItemClicked);
            this.lv_ClinicalRecord.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_ClinicalRecord_ItemChecked);
            this.lv_ClinicalRecord.SubItemEndEditing += new ListViewSorter.SubItemEndEditingEventHandler(this.lv_ClinicalRecord_SubItemEndEditing);
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Chọn bệnh lý";
            this.columnHeader16.Width = 79;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Tên bệnh lý";
            this.columnHeader20.Width = 117;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Mô tả";
            this.columnHeader8.Width = 250;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 521);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Đánh giá đợt khám";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(589, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 13);
            this.label21.TabIndex = 14;
            this.label21.Text = "Bệnh kèm theo";
            // 
            // txt_Node
            // 
            this.txt_Node.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Node.Location = new System.Drawing.Point(108, 502);
            this.txt_Node.MaxLength = 200;
            this.txt_Node.Multiline = true;
            this.txt_Node.Name = "txt_Node";
            this.txt_Node.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Node.Size = new System.Drawing.Size(598, 63);
            this.txt_Node.TabIndex = 5;
            this.txt_Node.TextChanged += new System.EventHandler(this.txt_CommonAct_TextChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(352, 577);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Tổng giảm giá";
            // 
            // bt_Print
            // 
            this.bt_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Print.Image = global::PatientDocumentManager.Properties.Resources.Printer_16x16_2;
            this.bt_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Print.Location = new System.Drawing.Point(631, 571);
            this.bt_Print.Name = "bt_Print";
            this.bt_Print.Size = new System.Drawing.Size(75, 25);
            this.bt_Print.TabIndex = 6;
            this.bt_Print.Text = "In";
            this.bt_Print.UseVisualStyleBackColor = true;
            this.bt_Print.Click += new System.EventHandler(this.bt_Print_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.Image = global::PatientDocumentManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(793, 571);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 25);
            this.bt_Cancel.TabIndex = 4;
            this.bt_Cancel.Text = "Hủy bỏ";
            this.bt_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_SaveExamination
            // 
            this.bt_SaveExamination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_SaveExamination.Image = global::PatientDocumentManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_SaveExamination.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SaveExamination.Location = new System.Drawing.Point(712, 571);
            this.bt_SaveExamination.Name = "bt_SaveExamination";
            this.bt_SaveExamination.Size = new System.Drawing.Size(75, 25);
            this.bt_SaveExamination.TabIndex = 4;
            this.bt_SaveExamination.Text = "Lưu";
            this.bt_SaveExamination.UseVisualStyleBackColor = true;
            this.bt_SaveExamination.Click += new System.EventHandler(this.bt_SaveExamination_Click);
            // 
            // lbl_PireAct
            // 
            this.lbl_PireAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_PireAct.AutoSize = true;
            this.lbl_PireAct.Location = new System.Drawing.Point(185, 576);
            this.lbl_PireAct.Name = "lbl_PireAct";
            this.lbl_PireAct.Size = new System.Drawing.Size(104, 13);
            this.lbl_PireAct.TabIndex = 16;
            this.lbl_PireAct.Text = "Chi phí đã thực hiện";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(493, 577);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 13);
            this.label20.TabIndex = 16;
            this.label20.Text = "Tổng chi phí";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 576);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Chi phí chưa thực hiện";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 180);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(869, 316);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.bt_DeleteParamAct);
            this.tabPage1.Controls.Add(this.bt_ModifyParamAct);
            this.tabPage1.Controls.Add(this.bt_AddParamAct);
            this.tabPage1.Controls.Add(this.lv_ParamAct);
            this.tabPage1.Controls.Add(this.bt_Save_Print);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbb_ExamineType);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(861, 290);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Danh sách thủ thuật";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // bt_DeleteParamAct
            // 
            this.bt_DeleteParamAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_DeleteParamAct.Image = global::PatientDocumentManager.Properties.Resources.Delete_16x16;
            this.bt_DeleteParamAct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_DeleteParamAct.Location = new System.Drawing.Point(172, 261);
            this.bt_DeleteParamAct.Name = "bt_DeleteParamAct";
            this.bt_DeleteParamAct.Size = new System.Drawing.Size(75, 23);
            this.bt_DeleteParamAct.TabIndex = 2;
            this.bt_DeleteParamAct.Text = "Xóa";
            this.bt_DeleteParamAct.UseVisualStyleBackColor = true;
            this.bt_DeleteParamAct.Click += new System.EventHandler(this.bt_DeleteParamAct_Click);
            // 
            // bt_ModifyParamAct
            // 
            this.bt_ModifyParamAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_ModifyParamAct.Image = global::PatientDocumentManager.Properties.Resources.Pen_16x16;
            this.bt_ModifyParamAct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_ModifyParamAct.Location = new System.Drawing.Point(91, 261);
            this.bt_ModifyParamAct.Name = "bt_ModifyParamAct";
            this.bt_ModifyParamAct.Size = new System.Drawing.Size(75, 23);
            this.bt_ModifyParamAct.TabIndex = 1;
            this.bt_ModifyParamAct.Text = "Sửa";
            this.bt_ModifyParamAct.UseVisualStyleBackColor = true;
            this.bt_ModifyParamAct.Click += new System.EventHandler(this.bt_ModifyParamAct_Click);
            // 
            // bt_AddParamAct
            // 
            this.bt_AddParamAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_AddParamAct.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.bt_AddParamAct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_AddParamAct.Location = new System.Drawing.Point(10, 261);
            this.bt_AddParamAct.Name = "bt_AddParamAct";
            this.bt_AddParamAct.Size = new System.Drawing.Size(75, 23);
            this.bt_AddParamAct.TabIndex = 0;
            this.bt_AddParamAct.Text = "Thêm";
            this.bt_AddParamAct.UseVisualStyleBackColor = true;
            this.bt_AddParamAct.Click += new System.EventHandler(this.bt_AddParamAct_Click);
            // 
            // lv_ParamAct
            // 
            this.lv_ParamAct.AllowColumnReorder = true;
            this.lv_ParamAct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_ParamAct.AutoArrange = false;
            this.lv_ParamAct.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader9,
            this.columnHeader11,
            this.columnHeader12});
            this.lv_ParamAct.DoubleClickActivation = false;
            this.lv_ParamAct.FullRowSelect = true;
            this.lv_ParamAct.GridLines = true;
            this.lv_ParamAct.HideSelection = false;
            this.lv_ParamAct.Location = new System.Drawing.Point(10, 39);
            this.lv_ParamAct.MultiSelect = false;
            this.lv_ParamAct.Name = "lv_ParamAct";
            this.lv_ParamAct.Size = new System.Drawing.Size(845, 216);
            this.lv_ParamAct.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ParamAct.TabIndex = 3;
            this.lv_ParamAct.UseCompatibleStateImageBehavior = false;
            this.lv_ParamAct.View = System.Windows.Forms.View.Details;
            this.lv_ParamAct.SubItemClicked += new ListViewSorter.SubItemEventHandler(this.lv_ParamAct_SubItemClicked);
            this.lv_ParamAct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_ParamAct_MouseDoubleClick);
            this.lv_ParamAct.SelectedIndexChanged += new System.EventHandler(this.lv_ParamAct_SelectedIndexChanged);
            this.lv_ParamAct.SubItemEndEditing += new ListViewSorter.SubItemEndEditingEventHandler(this.lv_ParamAct_SubItemEndEditing);
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Mã ";
            this.columnHeader21.Width = 68;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Tên thủ thuật";
            this.columnHeader22.Width = 227;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Ngày thực hiện";
            this.columnHeader23.Width = 87;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Bác sĩ";
            this.columnHeader24.Width = 90;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Răng";
            this.columnHeader26.Width = 95;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Trạng thái";
            this.columnHeader27.Width = 95;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Giá thủ thuật";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader28.Width = 90;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Giảm giá";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 90;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Giá thanh toán";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 90;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Ghi chú";
            this.columnHeader12.Width = 300;
            // 
            // bt_Save_Print
            // 
            this.bt_Save_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Save_Print.Image = global::PatientDocumentManager.Properties.Resources.Printer_16x16_2;
            this.bt_Save_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save_Print.Location = new System.Drawing.Point(253, 260);
            this.bt_Save_Print.Name = "bt_Save_Print";
            this.bt_Save_Print.Size = new System.Drawing.Size(120, 25);
            this.bt_Save_Print.TabIndex = 5;
            this.bt_Save_Print.Text = "Lưu và In";
            this.bt_Save_Print.UseVisualStyleBackColor = true;
            this.bt_Save_Print.Click += new System.EventHandler(this.bt_Save_Print_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Mẫu điều trị";
            // 
            // cbb_ExamineType
            // 
            this.cbb_ExamineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ExamineType.FormattingEnabled = true;
            this.cbb_ExamineType.Location = new System.Drawing.Point(76, 12);
            this.cbb_ExamineType.Name = "cbb_ExamineType";
            this.cbb_ExamineType.Size = new System.Drawing.Size(275, 21);
            this.cbb_ExamineType.TabIndex = 2;
            this.cbb_ExamineType.SelectedIndexChanged += new System.EventHandler(this.cbb_ExamineType_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.imageListView);
            this.tabPage3.Controls.Add(this.btDelete);
            this.tabPage3.Controls.Add(this.btAdd);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(861, 290);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Ảnh";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // imageListView
            // 
            this.imageListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageListView.BigFolderName = "";
            this.imageListView.CanLoad = false;
            this.imageListView.FolderName = "";
            this.imageListView.FolderNameTest = "";
            this.imageListView.ListExamination = ((System.Collections.Generic.List<string>)(resources.GetObject("imageListView.ListExamination")));
            this.imageListView.Location = new System.Drawing.Point(13, 14);
            this.imageListView.MultiSelect = false;
            this.imageListView.Name = "imageListView";
            this.imageListView.Size = new System.Drawing.Size(831, 241);
            this.imageListView.TabIndex = 2;
            this.imageListView.ThumbBorderColor = System.Drawing.Color.Wheat;
            this.imageListView.ThumbNailSize = 95;
            this.imageListView.UseCompatibleStateImageBehavior = false;
            this.imageListView.DoubleClick += new System.EventHandler(this.imageListView_DoubleClick);
            this.imageListView.OnLoadComplete += new System.EventHandler(this.imageListView_OnLoadComplete);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Image = global::PatientDocumentManager.Properties.Resources.Delete_16x16;
            this.btDelete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btDelete.Location = new System.Drawing.Point(93, 262);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(75, 23);
            this.btDelete.TabIndex = 1;
            this.btDelete.Text = "Xoá";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.btAdd.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btAdd.Location = new System.Drawing.Point(13, 261);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 0;
            this.btAdd.Text = "Thêm";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkAll);
            this.tabPage4.Controls.Add(this.btDelDoc);
            this.tabPage4.Controls.Add(this.btAddDoc);
            this.tabPage4.Controls.Add(this.lv_documents);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(861, 290);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Tài liệu";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // checkAll
            // 
            this.checkAll.AutoSize = true;
            this.checkAll.Location = new System.Drawing.Point(21, 8);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new System.Drawing.Size(15, 14);
            this.checkAll.TabIndex = 3;
            this.checkAll.UseVisualStyleBackColor = true;
            this.checkAll.CheckStateChanged += new System.EventHandler(this.checkAll_CheckStateChanged);
            // 
            // btDelDoc
            // 
            this.btDelDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelDoc.Image = global::PatientDocumentManager.Properties.Resources.Delete_16x16;
            this.btDelDoc.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btDelDoc.Location = new System.Drawing.Point(93, 262);
            this.btDelDoc.Name = "btDelDoc";
            this.btDelDoc.Size = new System.Drawing.Size(75, 23);
            this.btDelDoc.TabIndex = 2;
            this.btDelDoc.Text = "Xoá";
            this.btDelDoc.UseVisualStyleBackColor = true;
            this.btDelDoc.Click += new System.EventHandler(this.btDelDoc_Click);
            // 
            // btAddDoc
            // 
            this.btAddDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddDoc.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.btAddDoc.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btAddDoc.Location = new System.Drawing.Point(13, 261);
            this.btAddDoc.Name = "btAddDoc";
            this.btAddDoc.Size = new System.Drawing.Size(75, 23);
            this.btAddDoc.TabIndex = 1;
            this.btAddDoc.Text = "Thêm";
            this.btAddDoc.UseVisualStyleBackColor = true;
            this.btAddDoc.Click += new System.EventHandler(this.btAddDoc_Click);
            // 
            // lv_documents
            // 
            this.lv_documents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_documents.CheckBoxes = true;
            this.lv_documents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_check,
            this.col_file_name});
            this.lv_documents.FullRowSelect = true;
            this.lv_documents.Location = new System.Drawing.Point(13, 3);
            this.lv_documents.Name = "lv_documents";
            this.lv_documents.Size = new System.Drawing.Size(833, 252);
            this.lv_documents.TabIndex = 0;
            this.lv_documents.UseCompatibleStateImageBehavior = false;
            this.lv_documents.View = System.Windows.Forms.View.Details;
            this.lv_documents.DoubleClick += new System.EventHandler(this.lv_documents_DoubleClick);
            // 
            // col_check
            // 
            this.col_check.Text = "";
            this.col_check.Width = 35;
            // 
            // col_file_name
            // 
            this.col_file_name.Text = "Tên tài liệu";
            this.col_file_name.Width = 349;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.bt_DeletePrescription);
            this.tabPage2.Controls.Add(this.bt_ModifyPrescription);
            this.tabPage2.Controls.Add(this.bt_AddPrescription);
            this.tabPage2.Controls.Add(this.lv_Prescription);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(861, 290);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Đơn thuốc";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bt_DeletePrescription
            // 
            this.bt_DeletePrescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_DeletePrescription.Image = global::PatientDocumentManager.Properties.Resources.Delete_16x16;
            this.bt_DeletePrescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_DeletePrescription.Location = new System.Drawing.Point(173, 261);
            this.bt_DeletePrescription.Name = "bt_DeletePrescription";
            this.bt_DeletePrescription.Size = new System.Drawing.Size(75, 23);
            this.bt_DeletePrescription.TabIndex = 2;
            this.bt_DeletePrescription.Text = "Xóa";
            this.bt_DeletePrescription.UseVisualStyleBackColor = true;
            this.bt_DeletePrescription.Click += new System.EventHandler(this.bt_DeletePrescription_Click);
            // 
            // bt_ModifyPrescription
            // 
            this.bt_ModifyPrescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_ModifyPrescription.Image = global::PatientDocumentManager.Properties.Resources.Pen_16x16;
            this.bt_ModifyPrescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_ModifyPrescription.Location = new System.Drawing.Point(92, 261);
            this.bt_ModifyPrescription.Name = "bt_ModifyPrescription";
            this.bt_ModifyPrescription.Size = new System.Drawing.Size(75, 23);
            this.bt_ModifyPrescription.TabIndex = 1;
            this.bt_ModifyPrescription.Text = "Sửa";
            this.bt_ModifyPrescription.UseVisualStyleBackColor = true;
            this.bt_ModifyPrescription.Click += new System.EventHandler(this.bt_ModifyPrescription_Click);
            // 
            // bt_AddPrescription
            // 
            this.bt_AddPrescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_AddPrescription.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.bt_AddPrescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_AddPrescription.Location = new System.Drawing.Point(11, 261);
            this.bt_AddPrescription.Name = "bt_AddPrescription";
            this.bt_AddPrescription.Size = new System.Drawing.Size(75, 23);
            this.bt_AddPrescription.TabIndex = 0;
            this.bt_AddPrescription.Text = "Thêm";
            this.bt_AddPrescription.UseVisualStyleBackColor = true;
            this.bt_AddPrescription.Click += new System.EventHandler(this.bt_AddPrescription_Click);
            // 
            // lv_Prescription
            // 
            this.lv_Prescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Prescription.AutoArrange = false;
            this.lv_Prescription.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader10});
            this.lv_Prescription.FullRowSelect = true;
            this.lv_Prescription.GridLines = true;
            this.lv_Prescription.HideSelection = false;
            this.lv_Prescription.Location = new System.Drawing.Point(11, 6);
            this.lv_Prescription.MultiSelect = false;
            this.lv_Prescription.Name = "lv_Prescription";
            this.lv_Prescription.Size = new System.Drawing.Size(843, 249);
            this.lv_Prescription.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Prescription.TabIndex = 3;
            this.lv_Prescription.UseCompatibleStateImageBehavior = false;
            this.lv_Prescription.View = System.Windows.Forms.View.Details;
            this.lv_Prescription.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_Prescription_MouseDoubleClick);
            this.lv_Prescription.SelectedIndexChanged += new System.EventHandler(this.lv_Prescription_SelectedIndexChanged);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Ngày kê đơn";
            this.columnHeader6.Width = 171;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Bác sĩ";
            this.columnHeader7.Width = 257;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Mô tả cho đơn thuốc";
            this.columnHeader10.Width = 410;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbb_Doctor);
            this.groupBox2.Controls.Add(this.dtp_EndDay);
            this.groupBox2.Controls.Add(this.dtp_StartDay);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txt_CommonAct);
            this.groupBox2.Controls.Add(this.txt_Patient);
            this.groupBox2.Controls.Add(this.txt_ExaminationId);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(3, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(580, 159);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Thông tin đợt khám";
            // 
            // cbb_Doctor
            // 
            this.cbb_Doctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Doctor.FormattingEnabled = true;
            this.cbb_Doctor.Location = new System.Drawing.Point(109, 103);
            this.cbb_Doctor.Name = "cbb_Doctor";
            this.cbb_Doctor.ReadOnly = false;
            this.cbb_Doctor.Size = new System.Drawing.Size(142, 21);
            this.cbb_Doctor.TabIndex = 8;
            // 
            // dtp_EndDay
            // 
            this.dtp_EndDay.Location = new System.Drawing.Point(109, 77);
            this.dtp_EndDay.Name = "dtp_EndDay";
            this.dtp_EndDay.ReadOnly = true;
            this.dtp_EndDay.Size = new System.Drawing.Size(142, 20);
            this.dtp_EndDay.TabIndex = 7;
            this.dtp_EndDay.Value = default(System.Nullable<System.DateTime>);
            this.dtp_EndDay.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.dtp_EndDay_InvalidDate);
            // 
            // dtp_StartDay
            // 
            this.dtp_StartDay.Location = new System.Drawing.Point(109, 47);
            this.dtp_StartDay.Name = "dtp_StartDay";
            this.dtp_StartDay.Size = new System.Drawing.Size(142, 20);
            this.dtp_StartDay.TabIndex = 6;
            this.dtp_StartDay.Value = default(System.Nullable<System.DateTime>);
            this.dtp_StartDay.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.dtp_EndDay_InvalidDate);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Ngày khám gần nhất";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Ngày bắt đầu";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(258, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Chẩn đoán";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Bệnh nhân";
            // 
            // txt_CommonAct
            // 
            this.txt_CommonAct.Location = new System.Drawing.Point(257, 41);
            this.txt_CommonAct.MaxLength = 200;
            this.txt_CommonAct.Multiline = true;
            this.txt_CommonAct.Name = "txt_CommonAct";
            this.txt_CommonAct.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_CommonAct.Size = new System.Drawing.Size(316, 108);
            this.txt_CommonAct.TabIndex = 5;
            this.txt_CommonAct.TextChanged += new System.EventHandler(this.txt_CommonAct_TextChanged);
            // 
            // txt_Patient
            // 
            this.txt_Patient.Location = new System.Drawing.Point(109, 129);
            this.txt_Patient.Name = "txt_Patient";
            this.txt_Patient.ReadOnly = true;
            this.txt_Patient.Size = new System.Drawing.Size(143, 20);
            this.txt_Patient.TabIndex = 4;
            // 
            // txt_ExaminationId
            // 
            this.txt_ExaminationId.Location = new System.Drawing.Point(109, 19);
            this.txt_ExaminationId.Name = "txt_ExaminationId";
            this.txt_ExaminationId.ReadOnly = true;
            this.txt_ExaminationId.Size = new System.Drawing.Size(143, 20);
            this.txt_ExaminationId.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Bác sỹ khám";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Mã đợt khám";
            // 
            // ExamineManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "ExamineManagerForm";
            this.Size = new System.Drawing.Size(880, 611);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label10;
        private ListViewSorter.ExListViewSorter listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label25;
        private ListViewSorter.ExListViewSorter listView3;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbb_ExamineType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_CommonAct;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button bt_Search;
        private System.Windows.Forms.Button bt_Save_Print;
        private System.Windows.Forms.Button bt_SaveExamination;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_Patient;
        private System.Windows.Forms.TextBox txt_ExaminationId;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button bt_DeleteParamAct;
        private System.Windows.Forms.Button bt_ModifyParamAct;
        private System.Windows.Forms.Button bt_AddParamAct;
        private ListViewSorter.ListViewEx lv_ParamAct;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button bt_DeletePrescription;
        private System.Windows.Forms.Button bt_ModifyPrescription;
        private System.Windows.Forms.Button bt_AddPrescription;
        private ListViewSorter.ExListViewSorter lv_Prescription;
        private ListViewSorter.ListViewEx lv_ClinicalRecord;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.Label lbl_PireAct;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button bt_Print;
        private TextBoxEditor txt_PriceAct;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_Node;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private ExControls.ExDateTimePicker dtp_EndDay;
        private ExControls.ExDateTimePicker dtp_StartDay;
        private TextBoxEditor txt_PriceAmount;
        private ExControls.ExComboBox cbb_Doctor;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btAdd;
        private JaiControls.JThumbnailView imageListView;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ListView lv_documents;
        private System.Windows.Forms.ColumnHeader col_check;
        private System.Windows.Forms.ColumnHeader col_file_name;
        private System.Windows.Forms.Button btAddDoc;
        private System.Windows.Forms.Button btDelDoc;
        private TextBoxEditor txt_UnPrice;
        private TextBoxEditor txt_Promotion;
        private System.Windows.Forms.CheckBox checkAll;
        private TextBoxEditor txt_Price;
        private System.Windows.Forms.Button btPayment;
    }
}
