/*
 * Runs a dialog where a patient's prescription is written or edited, then saved and optionally
 * printed. The left grid holds medicines found by code and name search. The right grid holds the
 * prescription lines, and each line's Tag carries the detail entity that saving sends to the
 * business service. A template can be chosen to replace every line at once; the replaced lines are
 * queued and deleted when an existing prescription is updated. Whether saving inserts or updates
 * depends only on whether an existing prescription was handed in. After a successful save, a
 * monitor event is raised and the dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Entities;
using Entities.Commons;
using Monitors.Handlers;
using Monitors.Events;
using Monitors.Enums;
using ISevicesLib.Results;
using ISevicesLib.Factories;
using ISevicesLib;
using CrystalDecisions.CrystalReports.Engine;
using CtrlLib;
using System.Reflection;
using Entities.PrimaryKeys;
using ListViewSorter;
using Communication.Commons.Defines;
using SupportLibrary.Forms;
using Translator;
using ExControls;
using AppcationExceptions;

namespace PatientDocumentManager.Functions.Forms
{
    /// <summary>
    /// The state is held in fields shared by the loaders and save methods: prescription_entity
    /// picks insert or update, and the right grid's cell texts are the source of each line's
    /// quantity and directions at save time.
    /// </summary>
    public class AdditionPrescriptionForm : BaseDialog
    {
        private IContainer components = null;

        private Label label1;
        private Button bt_Cancel;
        private Button bt_Save;
        private Button bt_MedicineRemove;
        private Label label2;
        private ComboBox cbb_ParamPrescription;
        private TextBox txt_PatientID;
        private Label label3;
        private TextBox txt_PatientFirstName;
        private Label label4;
        private TextBox txt_PatientLastName;
        private Label label5;
        private Label label6;
        /// <summary>
        /// The prescription lines grid; columns are code, name, uses, quantity and directions in
        /// that order, and the indexes 0, 3 and 4 are read by the duplicate check, the save methods
        /// and the in-place editor.
        /// </summary>
        private ListViewEx lv_MedicineOfPrescription;
        private Label label12;
        private TextBox txt_PrescriptionDescription;
        private Button bt_Print;
        private Button bt_SaveAndPrint;
        private Button bt_Search;
        private TextBox txt_MedicineNameSearch;
        private Label label8;
        private TextBox txt_MedicineCodeSearch;
        private Label label7;
        private Button bt_AddMedicine;
        private Label label11;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        /// <summary>
        /// Search results grid with columns code, name and uses; each item's Tag is the
        /// MedicineEntity it was built from, which SelectMedicine copies into a new prescription
        /// line.
        /// </summary>
        private ExListViewSorter lv_Medicine;
        private ExDateTimePicker dTP_DateSetPrescription;
        private ExComboBox cbb_Doctor;
        private Label label9;
        /// <summary>
        /// The episode handed on by the examine screen; only passed to the print form as-is.
        /// </summary>
        private ExaminationEntity examination_entity = null;
        /// <summary>
        /// Null means a new prescription, so Save inserts; otherwise Save updates this same object
        /// in place.
        /// </summary>
        private PrescriptionEntity prescription_entity = null;
        /// <summary>
        /// Set by InsertPrescription or UpdatePrescription to the entity just saved, so
        /// save-and-print can hand it to the print form; cleared again after printing.
        /// </summary>
        private PrescriptionEntity presAfterInorUp_entity = null;
        /// <summary>
        /// Set to the chosen template entry after a template replaces the lines, and reset to null
        /// on every load.
        /// </summary>
        private ParamPrescription currentParamPrescription = null;
        /// <summary>
        /// The three lists are filled by LoadDataList and then read by the loaders; they start
        /// empty so reading them before a load sees no items rather than null.
        /// </summary>
        private IList<ParamPrescriptionEntity> ParamPrescription_List = new List<ParamPrescriptionEntity>();
        private IList<Prescription_DetailEntity> Prescription_Detail_List = new List<Prescription_DetailEntity>();
        private IList<MedicineEntity> Medicine_List = new List<MedicineEntity>();
        /// <summary>
        /// Lines a chosen template replaced. They are deleted through the service only when the
        /// prescription is updated, so a cancelled dialog keeps them.
        /// </summary>
        private IList<Prescription_DetailEntity> ReplacedDetail_List = new List<Prescription_DetailEntity>();
        /// <summary>
        /// Needed before LoadData fills the patient boxes and before InsertPrescription takes its
        /// Id.
        /// </summary>
        private PatientEntity patient_entity = null;
        /// <summary>
        /// Applied through FormState at the end of LoadData; false makes the dialog read-only.
        /// </summary>
        private bool editable = true;
        /// <summary>
        /// Passed on, unchanged, to the print form only by save-and-print.
        /// </summary>
        private string strChanDoan = "";
        // One editor each for the quantity and direction cells, added to the form on first use.
        private NumEdit quantityEditor = new NumEdit();
        private TextBox directionEditor = new TextBox();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out both grids and the buttons; the right grid is sorted ascending and allows
        /// column reordering, and its double-click handler removes the selected line.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbb_ParamPrescription = new System.Windows.Forms.ComboBox();
            this.txt_PatientID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_PatientFirstName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_PatientLastName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lv_MedicineOfPrescription = new ListViewSorter.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_PrescriptionDescription = new System.Windows.Forms.TextBox();
            this.bt_SaveAndPrint = new System.Windows.Forms.Button();
            this.bt_Print = new System.Windows.Forms.Button();
            this.bt_MedicineRemove = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Search = new System.Windows.Forms.Button();
            this.txt_MedicineNameSearch = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_MedicineCodeSearch = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bt_AddMedicine = new System.Windows.Forms.Button();
            this.lv_Medicine = new ListViewSorter.ExListViewSorter();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.label11 = new System.Windows.Forms.Label();
            this.dTP_DateSetPrescription = new ExControls.ExDateTimePicker();
            this.cbb_Doctor = new ExControls.ExComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(386, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Đơn thuốc";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Mã bệnh nhân";
            // 
            // cbb_ParamPrescription
            // 
            this.cbb_ParamPrescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ParamPrescription.FormattingEnabled = true;
            this.cbb_ParamPrescription.Location = new System.Drawing.Point(93, 38);
            this.cbb_ParamPrescription.Name = "cbb_ParamPrescription";
            this.cbb_ParamPrescription.Size = new System.Drawing.Size(182, 21);
            this.cbb_ParamPrescription.TabIndex = 3;
            this.cbb_ParamPrescription.SelectedIndexChanged += new System.EventHandler(this.cbb_ParamPrescription_SelectedIndexChanged);
            // 
            // txt_PatientID
            // 
            this.txt_PatientID.Location = new System.Drawing.Point(93, 12);
            this.txt_PatientID.Name = "txt_PatientID";
            this.txt_PatientID.ReadOnly = true;
            this.txt_PatientID.Size = new System.Drawing.Size(100, 20);
            this.txt_PatientID.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Họ đệm";
            // 
            // txt_PatientFirstName
            // 
            this.txt_PatientFirstName.Location = new System.Drawing.Point(261, 12);
            this.txt_PatientFirstName.Name = "txt_PatientFirstName";
            this.txt_PatientFirstName.ReadOnly = true;
            this.txt_PatientFirstName.Size = new System.Drawing.Size(146, 20);
            this.txt_PatientFirstName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(428, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Tên bệnh nhân";
            // 
            // txt_PatientLastName
            // 
            this.txt_PatientLastName.Location = new System.Drawing.Point(525, 12);
            this.txt_PatientLastName.Name = "txt_PatientLastName";
            this.txt_PatientLastName.ReadOnly = true;
            this.txt_PatientLastName.Size = new System.Drawing.Size(128, 20);
            this.txt_PatientLastName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Đơn thuốc mẫu";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(281, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Ngày kê đơn";
            // 
            // lv_MedicineOfPrescription
            // 
            this.lv_MedicineOfPrescription.AllowColumnReorder = true;
            this.lv_MedicineOfPrescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_MedicineOfPrescription.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lv_MedicineOfPrescription.DoubleClickActivation = false;
            this.lv_MedicineOfPrescription.FullRowSelect = true;
            this.lv_MedicineOfPrescription.Location = new System.Drawing.Point(389, 129);
            this.lv_MedicineOfPrescription.MultiSelect = false;
            this.lv_MedicineOfPrescription.Name = "lv_MedicineOfPrescription";
            this.lv_MedicineOfPrescription.Size = new System.Drawing.Size(391, 231);
            this.lv_MedicineOfPrescription.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_MedicineOfPrescription.TabIndex = 5;
            this.lv_MedicineOfPrescription.UseCompatibleStateImageBehavior = false;
            this.lv_MedicineOfPrescription.View = System.Windows.Forms.View.Details;
            this.lv_MedicineOfPrescription.SubItemClicked += new ListViewSorter.SubItemEventHandler(this.lv_MedicineOfPrescription_SubItemClicked);
            this.lv_MedicineOfPrescription.DoubleClick += new System.EventHandler(this.lv_MedicineOfPrescription_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mã";
            this.columnHeader1.Width = 48;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tên thuốc";
            this.columnHeader2.Width = 96;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Công dụng";
            this.columnHeader3.Width = 81;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Số lượng";
            this.columnHeader4.Width = 63;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Hướng dẫn sử dụng";
            this.columnHeader5.Width = 243;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 377);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Mô tả cho đơn thuốc";
            // 
            // txt_PrescriptionDescription
            // 
            this.txt_PrescriptionDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_PrescriptionDescription.Location = new System.Drawing.Point(12, 393);
            this.txt_PrescriptionDescription.MaxLength = 200;
            this.txt_PrescriptionDescription.Multiline = true;
            this.txt_PrescriptionDescription.Name = "txt_PrescriptionDescription";
            this.txt_PrescriptionDescription.Size = new System.Drawing.Size(768, 89);
            this.txt_PrescriptionDescription.TabIndex = 6;
            // 
            // bt_SaveAndPrint
            // 
            this.bt_SaveAndPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_SaveAndPrint.Image = global::PatientDocumentManager.Properties.Resources.Printer_16x16_2;
            this.bt_SaveAndPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_SaveAndPrint.Location = new System.Drawing.Point(499, 488);
            this.bt_SaveAndPrint.Name = "bt_SaveAndPrint";
            this.bt_SaveAndPrint.Size = new System.Drawing.Size(119, 23);
            this.bt_SaveAndPrint.TabIndex = 8;
            this.bt_SaveAndPrint.Text = "Lưu và In";
            this.bt_SaveAndPrint.UseVisualStyleBackColor = true;
            this.bt_SaveAndPrint.Click += new System.EventHandler(this.bt_SaveAndPrint_Click);
            // 
            // bt_Print
            // 
            this.bt_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Print.Image = global::PatientDocumentManager.Properties.Resources.Printer_16x16_2;
            this.bt_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Print.Location = new System.Drawing.Point(414, 488);
            this.bt_Print.Name = "bt_Print";
            this.bt_Print.Size = new System.Drawing.Size(79, 23);
            this.bt_Print.TabIndex = 7;
            this.bt_Print.Text = "In";
            this.bt_Print.UseVisualStyleBackColor = true;
            this.bt_Print.Click += new System.EventHandler(this.bt_Print_Click);
            // 
            // bt_MedicineRemove
            // 
            this.bt_MedicineRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_MedicineRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_MedicineRemove.Location = new System.Drawing.Point(343, 248);
            this.bt_MedicineRemove.Name = "bt_MedicineRemove";
            this.bt_MedicineRemove.Size = new System.Drawing.Size(40, 23);
            this.bt_MedicineRemove.TabIndex = 11;
            this.bt_MedicineRemove.Text = "<<";
            this.bt_MedicineRemove.UseVisualStyleBackColor = true;
            this.bt_MedicineRemove.Click += new System.EventHandler(this.bt_MedicineRemove_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Save.Image = global::PatientDocumentManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(624, 488);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(75, 23);
            this.bt_Save.TabIndex = 9;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.Image = global::PatientDocumentManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(705, 488);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.TabIndex = 10;
            this.bt_Cancel.Text = "Hủy";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Search
            // 
            this.bt_Search.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Search.Image = global::PatientDocumentManager.Properties.Resources.Zoom_16x16;
            this.bt_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Search.Location = new System.Drawing.Point(282, 79);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new System.Drawing.Size(55, 23);
            this.bt_Search.TabIndex = 21;
            this.bt_Search.Text = "Tìm";
            this.bt_Search.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new System.EventHandler(this.bt_Search_Click);
            // 
            // txt_MedicineNameSearch
            // 
            this.txt_MedicineNameSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_MedicineNameSearch.Location = new System.Drawing.Point(187, 81);
            this.txt_MedicineNameSearch.Name = "txt_MedicineNameSearch";
            this.txt_MedicineNameSearch.Size = new System.Drawing.Size(89, 20);
            this.txt_MedicineNameSearch.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(125, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Tên thuốc";
            // 
            // txt_MedicineCodeSearch
            // 
            this.txt_MedicineCodeSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_MedicineCodeSearch.Location = new System.Drawing.Point(67, 81);
            this.txt_MedicineCodeSearch.Name = "txt_MedicineCodeSearch";
            this.txt_MedicineCodeSearch.Size = new System.Drawing.Size(52, 20);
            this.txt_MedicineCodeSearch.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(9, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Mã thuốc";
            // 
            // bt_AddMedicine
            // 
            this.bt_AddMedicine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_AddMedicine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_AddMedicine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_AddMedicine.Location = new System.Drawing.Point(343, 205);
            this.bt_AddMedicine.Name = "bt_AddMedicine";
            this.bt_AddMedicine.Size = new System.Drawing.Size(40, 23);
            this.bt_AddMedicine.TabIndex = 24;
            this.bt_AddMedicine.Text = ">>";
            this.bt_AddMedicine.UseVisualStyleBackColor = true;
            this.bt_AddMedicine.Click += new System.EventHandler(this.bt_AddMedicine_Click);
            // 
            // lv_Medicine
            // 
            this.lv_Medicine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Medicine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lv_Medicine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Medicine.FullRowSelect = true;
            this.lv_Medicine.HideSelection = false;
            this.lv_Medicine.Location = new System.Drawing.Point(13, 129);
            this.lv_Medicine.MultiSelect = false;
            this.lv_Medicine.Name = "lv_Medicine";
            this.lv_Medicine.Size = new System.Drawing.Size(324, 231);
            this.lv_Medicine.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Medicine.TabIndex = 22;
            this.lv_Medicine.UseCompatibleStateImageBehavior = false;
            this.lv_Medicine.View = System.Windows.Forms.View.Details;
            this.lv_Medicine.DoubleClick += new System.EventHandler(this.lv_Medicine_DoubleClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Mã";
            this.columnHeader6.Width = 61;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Tên thuốc";
            this.columnHeader7.Width = 115;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Công dụng";
            this.columnHeader8.Width = 143;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(12, 113);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Danh sách thuốc";
            // 
            // dTP_DateSetPrescription
            // 
            this.dTP_DateSetPrescription.Location = new System.Drawing.Point(356, 38);
            this.dTP_DateSetPrescription.Name = "dTP_DateSetPrescription";
            this.dTP_DateSetPrescription.Size = new System.Drawing.Size(107, 20);
            this.dTP_DateSetPrescription.TabIndex = 25;
            this.dTP_DateSetPrescription.Value = null;
            this.dTP_DateSetPrescription.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.dTP_DateSetPrescription_InvalidDate);
            // 
            // cbb_Doctor
            // 
            this.cbb_Doctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Doctor.FormattingEnabled = true;
            this.cbb_Doctor.Location = new System.Drawing.Point(525, 38);
            this.cbb_Doctor.Name = "cbb_Doctor";
            this.cbb_Doctor.ReadOnly = false;
            this.cbb_Doctor.Size = new System.Drawing.Size(128, 21);
            this.cbb_Doctor.TabIndex = 54;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label9.Location = new System.Drawing.Point(469, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 55;
            this.label9.Text = "Bác sĩ";
            // 
            // AdditionPrescriptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 523);
            this.Controls.Add(this.cbb_Doctor);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dTP_DateSetPrescription);
            this.Controls.Add(this.bt_AddMedicine);
            this.Controls.Add(this.lv_Medicine);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.bt_Search);
            this.Controls.Add(this.txt_MedicineNameSearch);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_MedicineCodeSearch);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.bt_SaveAndPrint);
            this.Controls.Add(this.bt_Print);
            this.Controls.Add(this.lv_MedicineOfPrescription);
            this.Controls.Add(this.txt_PrescriptionDescription);
            this.Controls.Add(this.txt_PatientLastName);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txt_PatientFirstName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_PatientID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbb_ParamPrescription);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_MedicineRemove);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.bt_Cancel);
            this.Name = "AdditionPrescriptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kê đơn thuốc";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Leaves the patient and prescription null, so RefreshWithParams has to run before
        /// LoadData for the patient boxes to be filled.
        /// </summary>
        public AdditionPrescriptionForm()
        {
            InitializeComponent();

            FunctionID = "MD_02_01";
        }
        /// <summary>
        /// Takes the patient and prescription directly; examination_entity stays null here and is
        /// passed as null to the print form.
        /// </summary>
        public AdditionPrescriptionForm(PatientEntity _patientEntity, PrescriptionEntity prescriptionEntity, bool _editable, string _strChanDoan)
        {
            InitializeComponent();

            this.patient_entity = _patientEntity;
            this.prescription_entity = prescriptionEntity;
            FunctionID = "MD_02_01";
            this.editable = _editable;
            this.strChanDoan = _strChanDoan;
        }
        /// <summary>
        /// The examine screen hands on { episode, prescription (null for a new one), flag for
        /// FormState }; the patient is the episode's.
        /// </summary>
        public override void RefreshWithParams(object[] args)
        {
            // args[0] must be a non-null ExaminationEntity, since its PatientID is read two lines
            // below.
            this.examination_entity = args[0] as ExaminationEntity;
            this.prescription_entity = args[1] as PrescriptionEntity;
            this.editable = Convert.ToBoolean(args[2]);
            // The patient is fetched again from the service by the episode's PatientID rather than
            // taken from the caller.
            this.patient_entity = AbstractServiceFactory.getServiceFactory().CreateBusinessServices().SelectPatientById(this.examination_entity.PatientID, true);
        }
        public override void connectHandler()
        {
            // The monitor event reruns the load steps when the dialog is activated from elsewhere.
            Monitor.OnPrescriptionModelForm_Active += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnPrescriptionModelForm_Active);

            base.connectHandler();

            // Column 0 (code) in both grids and column 3 (quantity) in the lines grid sort as
            // integers, so code 10 sorts after code 9 instead of before it.
            lv_Medicine.setColumnStyle(0, HeaderStyles.Integer);
            lv_MedicineOfPrescription.setColumnStyle(0, HeaderStyles.Integer);
            lv_MedicineOfPrescription.setColumnStyle(3, HeaderStyles.Integer);

        }

        /// <summary>
        /// Fills the doctor combo with employees from group state 2, ordered by upper-cased full
        /// name.
        /// </summary>
        private void Loadcbb_Doctor()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices bServi = serviceFactory.CreateBusinessServices();

                IList<EmployeeEntity> list = bServi.SelectEmployeeByGroupState(2);

                EmployeeEntity tempDoctor = null;
                // An exchange sort: each position i is compared with every later j and swapped
                // when later sorts first, e.g. names "Minh", "an", "Binh" become "an", "Binh",
                // "Minh" since case is ignored.
                for (int i = 0; i < list.Count - 1; ++i)
                {
                    for (int j = i + 1; j < list.Count; ++j)
                    {
                        if (list[i].FullName.ToUpper().CompareTo(list[j].FullName.ToUpper()) > 0)
                        {
                            tempDoctor = list[i];
                            list[i] = list[j];
                            list[j] = tempDoctor;
                        }
                    }
                }

                cbb_Doctor.DisplayMember = "FullName";
                // With ValueMember "Entity", SelectedValue returns each item's Entity property,
                // which Insert and Update cast back to EmployeeEntity for the doctor Id.
                cbb_Doctor.ValueMember = "Entity";
                cbb_Doctor.DataSource = list;
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Cho phép cập nhật đơn thuốc
        /// </summary>
        /// <param name="editable">true: cập nhật; false: chỉ đọc</param>
        public void FormState(bool editable)
        {
            cbb_ParamPrescription.Enabled = editable;
            txt_MedicineCodeSearch.Enabled = editable;
            txt_MedicineNameSearch.Enabled = editable;
            txt_PrescriptionDescription.Enabled = editable;
            bt_AddMedicine.Enabled = editable;
            bt_MedicineRemove.Enabled = editable;
            // Print is enabled here even when LoadData hid it for a new prescription, but it stays
            // hidden because its Visible flag is not touched.
            bt_Print.Enabled = editable;
            bt_Save.Enabled = editable;
            bt_SaveAndPrint.Enabled = editable;
            bt_Search.Enabled = editable;
            this.lv_Medicine.Enabled = editable;
            this.lv_MedicineOfPrescription.Enabled = editable;
            this.dTP_DateSetPrescription.Enabled = editable;
        }

        public override void LoadData()
        {
            // Today is only a default; LoadAllMedicineForPrescription replaces it with the stored
            // date of an existing prescription.
            dTP_DateSetPrescription.Value = DateTime.Now;
            Loadcbb_Doctor();
            // A signed-in user of group state 2 cannot change the doctor, who is then the stored
            // prescription's doctor or the user's own employee.
            if (this.Module.Mainframe.getUser().Group.GroupState == 2)
            {
                cbb_Doctor.ReadOnly = true;
            }
            if (prescription_entity != null)
            {
                AbstractServiceFactory doctorServiceFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices doctorServi = doctorServiceFactory.CreateBusinessServices();
                // Setting Text on the list-style combo picks the entry whose displayed full name
                // matches; the existing prescription's doctor takes precedence over the signed-in
                // user.
                cbb_Doctor.Text = doctorServi.SelectEmployeeById(prescription_entity.EmployeeID).FullName;
            }
            else
            {
                cbb_Doctor.Text = this.Module.Mainframe.getUser().Employee.FullName;
            }
            // The lists must be loaded before the template combo and the lines grid, both of which
            // read them.
            LoadDataList();
            currentParamPrescription = null;

            #region load param pres

            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices bServi = serviceFactory.CreateBusinessServices();
            
            try
            {
                LoadParamPrescription();
                // patient_entity must already be set; if it is null this throws and the general
                // handler shows the message instead.
                txt_PatientID.Text = FunctionCommon.IntIdToString(patient_entity.Id);
                txt_PatientFirstName.Text = patient_entity.FirstName;
                txt_PatientLastName.Text = patient_entity.Name;

                LoadAllMedicineForPrescription(prescription_entity);
                if (prescription_entity == null)
                {
                    bt_Print.Enabled = false;
                    bt_Print.Visible = false;
                }
                // When IsReadOnly is false, adding, removing and saving are disabled until
                // FormState below sets them again.
                if (!IsReadOnly)
                {
                    bt_AddMedicine.Enabled = false;
                    bt_MedicineRemove.Enabled = false;
                    bt_Save.Enabled = false;
                    bt_SaveAndPrint.Enabled = false;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            #endregion

            // Runs last so the editable flag overrides the button states set above, including
            // re-enabling the buttons the IsReadOnly block disabled.
            FormState(editable);
        }

        #region neu load data o form khac
        void Monitor_OnPrescriptionModelForm_Active(DataChangedEvent e)
        {
            // Repeats LoadData's reload, but without resetting the date or doctor, and it also
            // refetches the patient and turns on double-click editing.
            LoadDataList();
            currentParamPrescription = null;

            #region load param pres

            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices bServi = serviceFactory.CreateBusinessServices();
            
            try
            {
                LoadParamPrescription();
                txt_PatientID.Text = FunctionCommon.IntIdToString(patient_entity.Id);
                if (patient_entity != null)
                {
                    // The patient is read again so the name boxes show the service's current
                    // values.
                    patient_entity = bServi.SelectPatientById(patient_entity.Id, true);
                }
                this.txt_PatientFirstName.Text = this.patient_entity.FirstName;
                this.txt_PatientLastName.Text = this.patient_entity.Name;

                // Enables the grid's double-click activation of cell editing, which the designer
                // turns off.
                lv_MedicineOfPrescription.DoubleClickActivation = true;
                LoadAllMedicineForPrescription(prescription_entity);

                if (prescription_entity == null)
                {
                    this.bt_Print.Enabled = false;
                    this.bt_Print.Visible = false;
                }
                if (!IsReadOnly)
                {
                    bt_AddMedicine.Enabled = false;
                    bt_MedicineRemove.Enabled = false;
                    bt_Save.Enabled = false;
                    bt_SaveAndPrint.Enabled = false;


                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            #endregion
        }
        #endregion
        /// <summary>
        /// Load danh sách các bảng liên quan một lần từ database.
        /// </summary>
        private void LoadDataList()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices pServi = serviceFactory.CreateParamServices();
            IBusinessServices bServi = serviceFactory.CreateBusinessServices();
            try
            {
                // Each list is replaced only when its service call succeeds; a failure leaves the
                // earlier contents and shows the message.
                ParamPrescription_List = pServi.SelectAllParamPrescription(true);
                // For a new prescription the detail list is left as it was, normally the empty
                // list from the field's initialiser.
                if (prescription_entity != null)
                    Prescription_Detail_List = bServi.SelectAllPrescription_DetailByPrescription(prescription_entity);
                Medicine_List = pServi.SelectAllMedicine();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Tải danh sách các đơn thuốc mẫu lên combobox
        /// </summary>
        public void LoadParamPrescription()
        {
            IList<ParamPrescriptionEntity> list = ParamPrescription_List;
            List<ParamPrescription> paramPre_List = new List<ParamPrescription>();
            // Each entry is displayed as "code - name", for example code "DT01" and name "Cảm"
            // give "DT01 - Cảm", and carries the template Id as its value.
            for (int i = 0; i < list.Count; i++)
            {
                paramPre_List.Add(new ParamPrescription(list[i].ParamPrescriptionCode + " - " + list[i].ParamPrescriptionName, list[i].Id));
            }
            ParamPrescription blankParamPre = new ParamPrescription();
            blankParamPre.Name = "";
            blankParamPre.Value = 0;
            // The blank entry at index 0 with value 0 lets the user choose no template; the combo
            // handler treats its empty text as clearing the lines.
            paramPre_List.Insert(0, blankParamPre);
            if (cbb_ParamPrescription.Items.Count > 0) cbb_ParamPrescription.Items.Clear();
            cbb_ParamPrescription.DisplayMember = "Name";
            cbb_ParamPrescription.ValueMember = "Value";
            cbb_ParamPrescription.DataSource = paramPre_List;
        }
        /// <summary>
        /// Tải danh sách các thuốc trong đơn thuốc
        /// </summary>
        /// <param name="p_entity">Đơn thuốc</param>
        public void LoadAllMedicineForPrescription(PrescriptionEntity p_entity)
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices pServi = serviceFactory.CreateParamServices();
            try
            {
                // With no prescription the grid is left unchanged and the date and description
                // keep their current values.
                if (p_entity != null)
                {
                    IList<Prescription_DetailEntity> list = Prescription_Detail_List;
                    Prescription_DetailEntity medOfPrescription = null;
                    ListViewItem lvi = null;
                    lv_MedicineOfPrescription.Items.Clear();

                    for (int i = 0; i < list.Count; i++)
                    {
                        medOfPrescription = new Prescription_DetailEntity();
                        medOfPrescription = list[i];
                        lvi = new ListViewItem(new string[] { medOfPrescription.Medicine.MedicineCode, 
                                                              medOfPrescription.Medicine.MedicineName,
                                                              medOfPrescription.Medicine.UsesOfMedicine, 
                                                              Convert.ToString(medOfPrescription.Quantity),
                                                              medOfPrescription.Direction });
                        // The Tag is the loaded detail entity itself, so UpdatePrescription writes
                        // quantity and directions straight back into it.
                        lvi.Tag = medOfPrescription;
                        lv_MedicineOfPrescription.Items.Add(lvi);
                    }
                    // The stored issue date and description overwrite the defaults set in
                    // LoadData.
                    dTP_DateSetPrescription.Value = p_entity.DateOfIssuee;
                    txt_PrescriptionDescription.Text = p_entity.Description;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Tải danh sách thuốc trong đơn thuốc mẫu
        /// </summary>
        public void LoadAllMedicineOfPrescriptionFromParam(IList<ParamPrescription_MedicineEntity> list)
        {
            // An empty template returns before clearing, so the lines already in the grid stay.
            if (list.Count <= 0) return;

            ParamPrescription_MedicineEntity medOfParam = null;
            Prescription_DetailEntity medOfPrescription = null;
            ListViewItem lvi = null;
            lv_MedicineOfPrescription.Items.Clear();

            for (int i = 0; i < list.Count; i++)
            {
                medOfPrescription = new Prescription_DetailEntity();
                medOfParam = list[i];
                // Only the medicine is set on the new detail; its quantity and directions live in
                // the cells until saving copies them in.
                medOfPrescription.Medicine = medOfParam.Medicine;
                lvi = new ListViewItem(new string[] { medOfParam.Medicine.MedicineCode, 
                                                      medOfParam.Medicine.MedicineName,
                                                      medOfParam.Medicine.UsesOfMedicine, 
                                                      Convert.ToString(medOfParam.Quantity),
                                                      medOfParam.DirectionsForUse});
                lvi.Tag = medOfPrescription;
                lv_MedicineOfPrescription.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Tải danh sách thuốc trong đơn thuốc
        /// </summary>
        public void LoadAllMedicineOfPrescription(IList<Prescription_DetailEntity> list)
        {
            // As with templates, an empty list returns before clearing and leaves the grid as it
            // was.
            if (list.Count <= 0) return;

            Prescription_DetailEntity medOfPrescription = null;
            ListViewItem lvi = null;
            lv_MedicineOfPrescription.Items.Clear();

            for (int i = 0; i < list.Count; i++)
            {
                medOfPrescription = new Prescription_DetailEntity();
                medOfPrescription = list[i];
                lvi = new ListViewItem(new string[] { medOfPrescription.Medicine.MedicineCode, 
                                                      medOfPrescription.Medicine.MedicineName,
                                                      medOfPrescription.Medicine.UsesOfMedicine, 
                                                      Convert.ToString(medOfPrescription.Quantity),
                                                      medOfPrescription.Direction });
                lvi.Tag = medOfPrescription;
                lv_MedicineOfPrescription.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Tải danh sách thuốc lên listview
        /// </summary>
        public void LoadAllMedicine(IList<MedicineEntity> list)
        {
            MedicineEntity medEntity = null;

            // Clearing comes before the empty check, so a search with no results leaves the left
            // grid empty.
            lv_Medicine.Items.Clear();
            ListViewItem lvi = null;
            if (list.Count <= 0) return;

            for (int i = 0; i < list.Count; i++)
            {
                medEntity = new MedicineEntity();
                medEntity = list[i];
                lvi = new ListViewItem(new string[] { medEntity.MedicineCode, 
                                                      medEntity.MedicineName,
                                                      medEntity.UsesOfMedicine });
                lvi.Tag = medEntity;
                lv_Medicine.Items.Add(lvi);
            }
        }

        private void bt_Search_Click(object sender, EventArgs e)
        {
            Search();
        }
        private void Search()
        {
            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices pServi = serviceFactory.CreateParamServices();
            try
            {
                string medicineCode = txt_MedicineCodeSearch.Text;
                string medicineName = txt_MedicineNameSearch.Text;
                // Both boxes are passed as typed, so either may be empty.
                IList<MedicineEntity> list = pServi.SearchMedicine(medicineCode, medicineName);
                LoadAllMedicine(list);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void lv_Medicine_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Kiểm tra mã thuốc có trong đơn thuốc hay chưa
        /// </summary>
        public bool CheckMedicineCode(string medicineCode)
        {
            // Matches exact text in column 0 of the lines grid, so a medicine code can appear in
            // the prescription only once through SelectMedicine.
            bool check = false;
            if (lv_MedicineOfPrescription.Items.Count > 0)
                for (int i = 0; i < lv_MedicineOfPrescription.Items.Count; i++)
                    if (lv_MedicineOfPrescription.Items[i].SubItems[0].Text == medicineCode)
                    {
                        check = true; break;
                    }
            return check;
        }
        /// <summary>
        /// Chọn thuốc
        /// </summary>
        public void SelectMedicine()
        {
            try
            {
                MedicineEntity medEntity = null;
                Prescription_DetailEntity medOfPrescription = null;
                ListViewItem lvi = null;
                if (lv_Medicine.SelectedItems.Count <= 0)
                {
                    return;
                }
                medOfPrescription = new Prescription_DetailEntity();

                medOfPrescription = new Prescription_DetailEntity();
                medEntity = lv_Medicine.SelectedItems[0].Tag as MedicineEntity;
                medOfPrescription.Medicine = medEntity;

                // A medicine already in the prescription is not added again, but its search row is
                // still removed below.
                if (!CheckMedicineCode(medEntity.MedicineCode))
                {
                    lvi = new ListViewItem(new string[] { medEntity.MedicineCode, medEntity.MedicineName, 
                                                          medEntity.UsesOfMedicine, 
                                                          "0", ""});
                    lvi.Tag = medOfPrescription;
                    lv_MedicineOfPrescription.Items.Add(lvi);

                    // For an existing prescription the new line gets a key of medicine Id and
                    // prescription Id, a quantity of 0 and the prescription's description as
                    // directions.
                    if (prescription_entity != null)
                    {
                        Prescription_DetailPK preDetailPK = new Prescription_DetailPK();

                        preDetailPK.MedicineID = medEntity.Id;
                        preDetailPK.PrescriptionID = prescription_entity.Id;
                        medOfPrescription.Id = preDetailPK;
                        medOfPrescription.Medicine = medEntity;
                        medOfPrescription.PrescriptionID = prescription_entity.Id;
                        medOfPrescription.Quantity = 0;
                        // The cell shows an empty direction, and saving copies the cell text over
                        // this value, so an unedited line is stored with empty directions.
                        medOfPrescription.Direction = prescription_entity.Description;
                    }
                }
                // The chosen row leaves the search results either way; MedicineRemove reruns the
                // search, which can bring it back.
                lv_Medicine.SelectedItems[0].Remove();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Kiểm tra con item được chọn hay không
        /// </summary>
        public bool CheckSelectMedicine()
        {
            // Shows a prompt and focuses the search grid when nothing is selected, so AddMedicine
            // proceeds only with a selection.
            bool check = false;
            if (lv_Medicine.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn chọn thuốc cần dùng!", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lv_Medicine.Focus();
            }
            else check = true;
            return check;
        }
        /// <summary>
        /// Tìm kiếm thông tin thuốc theo mã
        /// </summary>
        private MedicineEntity MedicineByCode(string medicineCode)
        {
            // Linear search of the loaded medicine list by exact code; the first match wins and
            // null is returned when none matches.
            MedicineEntity medicine = null;
            for (int i = 0; i < Medicine_List.Count; i++)
                if (Medicine_List[i].MedicineCode == medicineCode)
                {
                    medicine = Medicine_List[i]; break;
                }
            return medicine;
        }
        /// <summary>
        /// Lấy Id lớn nhất hiện có cộng 1
        /// </summary>
        private int GetNextPreID(IList<PrescriptionEntity> list)
        {
            // Returns the highest Id plus one, e.g. Ids 3, 7 and 5 give 8; a null or empty list
            // gives 1.
            int maxID = 0;
            if (list != null)
                for (int i = 0; i < list.Count; i++)
                    if (maxID < list[i].Id) maxID = list[i].Id;
            return maxID + 1;
        }
        /// <summary>
        /// Returns false when the list is empty or the insert fails. On success the dialog is closed.
        /// </summary>
        public bool InsertPrescription()
        {
            try
            {
                if (lv_MedicineOfPrescription.Items.Count == 0)
                {
                    MessageBox.Show("Bạn phải chọn thuốc trong đơn.", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices pServi = serviceFactory.CreateParamServices();
                IBusinessServices bServi = serviceFactory.CreateBusinessServices();

                IList<Prescription_DetailEntity> prescription_DetailList = new List<Prescription_DetailEntity>();
                PrescriptionEntity prescriptionEntity = new PrescriptionEntity();
                // All prescriptions are read to derive the next Id before inserting.
                prescriptionEntity.Id = GetNextPreID(bServi.SelectAllPrescription());
                prescriptionEntity.PatientID = this.patient_entity.Id;
                // A cleared date picker falls back to the current time.
                if (dTP_DateSetPrescription.Value.HasValue) prescriptionEntity.DateOfIssuee = dTP_DateSetPrescription.Value.Value;
                else prescriptionEntity.DateOfIssuee = DateTime.Now;
                prescriptionEntity.Description = txt_PrescriptionDescription.Text;
                // No doctor selected leaves emp null, and the next line's exception is shown by
                // the general handler with false returned.
                EmployeeEntity emp = this.cbb_Doctor.SelectedValue as EmployeeEntity;
                prescriptionEntity.EmployeeID = emp.Id;

                MedicineEntity medEntity = null;
                Prescription_DetailEntity prescriptionDetail = new Prescription_DetailEntity();
                for (int i = 0; i < lv_MedicineOfPrescription.Items.Count; i++)
                {
                    // The Tag entity is reused and filled from the row; the medicine is looked up
                    // again by the code in column 0.
                    prescriptionDetail = lv_MedicineOfPrescription.Items[i].Tag as Prescription_DetailEntity;
                    medEntity = new MedicineEntity();
                    medEntity = MedicineByCode(lv_MedicineOfPrescription.Items[i].SubItems[0].Text);
                    prescriptionDetail.Medicine = medEntity;
                    // The quantity cell must parse as an integer; an unedited line gives "0",
                    // while text such as "two" throws and makes the method return false.
                    prescriptionDetail.Quantity = Convert.ToInt32(lv_MedicineOfPrescription.Items[i].SubItems[3].Text);
                    prescriptionDetail.Direction = lv_MedicineOfPrescription.Items[i].SubItems[4].Text;
                    prescription_DetailList.Add(prescriptionDetail);
                }
                // The same detail list is both attached to the entity and passed separately to the
                // service call.
                prescriptionEntity.FKtbPrescriptionDetailtbPrescription = prescription_DetailList;
                bServi.InsertPrescriptionWithPrescriptionDetailList(prescriptionEntity, prescription_DetailList);
                this.presAfterInorUp_entity = prescriptionEntity;

                // The monitor is told of the new prescription before the dialog closes; the method
                // then returns true.
                base.Monitor.CreateSavePrescription(prescriptionEntity);
                base.Close();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes form values back into prescription_entity itself, so the caller's object changes
        /// too. The new line list replaces the old one before the service update. Returns false when
        /// the list is empty or the update fails.
        /// </summary>
        public bool UpdatePrescription()
        {
            try
            {
                if (lv_MedicineOfPrescription.Items.Count == 0)
                {
                    MessageBox.Show("Bạn phải chọn thuốc trong đơn.", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices pServi = serviceFactory.CreateParamServices();
                IBusinessServices bServi = serviceFactory.CreateBusinessServices();

                // These starting objects are replaced by each row's Tag in the loop.
                MedicineEntity medEntity = new MedicineEntity();
                Prescription_DetailEntity prescriptionDetail = new Prescription_DetailEntity();
                Prescription_DetailPK prescriptionDetailPK = new Prescription_DetailPK();

                if (dTP_DateSetPrescription.Value.HasValue) prescription_entity.DateOfIssuee = dTP_DateSetPrescription.Value.Value;
                else prescription_entity.DateOfIssuee = DateTime.Now;
                // As in InsertPrescription, a null doctor selection fails here and the method
                // returns false.
                EmployeeEntity emp = cbb_Doctor.SelectedValue as EmployeeEntity;
                prescription_entity.EmployeeID = emp.Id;

                prescription_entity.Description = txt_PrescriptionDescription.Text;
                IList<Prescription_DetailEntity> preDetailList = new List<Prescription_DetailEntity>();
                for (int i = 0; i < lv_MedicineOfPrescription.Items.Count; i++)
                {
                    // Only quantity and directions are copied from the cells; medicine and keys
                    // stay as the Tag already holds them.
                    prescriptionDetail = lv_MedicineOfPrescription.Items[i].Tag as Prescription_DetailEntity;
                    prescriptionDetail.Quantity = Convert.ToInt32(lv_MedicineOfPrescription.Items[i].SubItems[3].Text);
                    prescriptionDetail.Direction = lv_MedicineOfPrescription.Items[i].SubItems[4].Text;
                    preDetailList.Add(prescriptionDetail);
                }
                prescription_entity.FKtbPrescriptionDetailtbPrescription = preDetailList;
                // Replaced lines are deleted before the update so the service sees only the new
                // list.
                for (int i = 0; i < ReplacedDetail_List.Count; i++)
                    bServi.DeletePrescription_Detail(ReplacedDetail_List[i]);
                bServi.UpdatePrescription(prescription_entity);
                this.presAfterInorUp_entity = prescription_entity;

                // The monitor is told of the update before the dialog closes.
                base.Monitor.CreateUpdatePrescription(prescription_entity);
                base.Close();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shared by the add button and the search grid's double-click.
        /// </summary>
        private void AddMedicine()
        {
            if (CheckSelectMedicine())
            {
                SelectMedicine();
            }
        }
        private void bt_AddMedicine_Click(object sender, EventArgs e)
        {
            AddMedicine();
        }

        private void lv_Medicine_DoubleClick(object sender, EventArgs e)
        {
            AddMedicine();
        }
        /// <summary>
        /// Xóa thuốc ra khỏi đơn thuốc
        /// </summary>
        private void MedicineRemove()
        {
            try
            {
                if (this.lv_MedicineOfPrescription.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("bạn hãy chọn thuốc cần xóa!", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.lv_MedicineOfPrescription.Focus();
                    return;
                }
                if (prescription_entity != null)
                {
                    Prescription_DetailEntity preDetail = this.lv_MedicineOfPrescription.SelectedItems[0].Tag as Prescription_DetailEntity;
                }
                // The line goes from the grid only; nothing is deleted through the service until
                // an update with a replaced list.
                lv_MedicineOfPrescription.SelectedItems[0].Remove();
                // Rerunning the search with the current boxes can restore the removed medicine to
                // the left grid.
                Search();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void bt_MedicineRemove_Click(object sender, EventArgs e)
        {
            MedicineRemove();
        }

        private void lv_MedicineOfPrescription_DoubleClick(object sender, EventArgs e)
        {
            MedicineRemove();
        }
        private void bt_Preview_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // A null prescription means a new one, so the insert path runs; each path shows
                // its own errors and its result is not used here.
                if (prescription_entity == null)
                {
                    InsertPrescription();
                }
                else
                {
                    UpdatePrescription();
                }
            }
            catch
            {
                ExMessageBox.Show("Không nhập được dữ liệu!", "PKNK Applycation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Edit mode is restarted after the save attempt whether it succeeded or not.
            this.Function.startEdit();
        }
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void cb_ShowMedicine_CheckStateChanged(object sender, EventArgs e)
        {
            LoadAllMedicine(Medicine_List);
        }

        /// <summary>
        /// Thay đổi combobox các mẫu đơn thuốc
        /// </summary>
        private void cbb_ParamPrescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = DialogResult.Yes;
                // The confirmation appears only when there are lines to lose; answering No leaves
                // the grid and currentParamPrescription as they were.
                if (lv_MedicineOfPrescription.Items.Count > 0)
                {
                    res = ExMessageBox.Show("Bạn muốn thay đổi toàn bộ mẫu đơn?", "Đa Khoa Số", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }
                if (res == DialogResult.Yes)
                {
                    AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                    IParamServices pServi = serviceFactory.CreateParamServices();
                    IBusinessServices bServi = serviceFactory.CreateBusinessServices();

                    // Choosing the blank entry clears existing lines and returns without queuing
                    // them for deletion.
                    if (this.cbb_ParamPrescription.Text == "")
                    {
                        if (lv_MedicineOfPrescription.Items.Count > 0)
                        {
                            lv_MedicineOfPrescription.Items.Clear();
                            return;
                        }
                    }

                    for (int i = 0; i < this.lv_MedicineOfPrescription.Items.Count; i++)
                    {
                        Prescription_DetailEntity preDetail = this.lv_MedicineOfPrescription.Items[i].Tag as Prescription_DetailEntity;
                        // Each current line is kept for deletion when the prescription is updated.
                        // Lines that were never saved are kept as well.
                        ReplacedDetail_List.Add(preDetail);
                    }
                    // The selected value is the template Id, or 0 for the blank entry when the
                    // grid was already empty.
                    int paramID = Convert.ToInt32(cbb_ParamPrescription.SelectedValue);
                    IList<ParamPrescription_MedicineEntity> list = pServi.SelectParamPrescription_MedicineByParamPrescriptionID(paramID);
                    LoadAllMedicineOfPrescriptionFromParam(list);

                    // Recorded only after the template's lines are loaded.
                    currentParamPrescription = cbb_ParamPrescription.SelectedItem as ParamPrescription;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception unknowEx)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(unknowEx), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Only quantity (column 3) and directions (column 4) can be edited in place. Quantity uses
        /// a numeric editor. Each editor is added to the form's Controls so it can be positioned
        /// over the cell; one already there is not added twice.
        /// </summary>
        private void lv_MedicineOfPrescription_SubItemClicked(object sender, ListViewSorter.SubItemEventArgs e)
        {
            if (e.SubItem == 3)
            {
                this.Controls.Add(quantityEditor);
                lv_MedicineOfPrescription.StartEditing(quantityEditor, e.Item, e.SubItem);
            }
            if (e.SubItem == 4)
            {
                this.Controls.Add(directionEditor);
                lv_MedicineOfPrescription.StartEditing(directionEditor, e.Item, e.SubItem);
            }
        }

        /// <summary>
        /// In đơn thuốc
        /// </summary>
        private void bt_Print_Click(object sender, EventArgs e)
        {
            // Printing needs a saved prescription; for a new one the button is also hidden by
            // LoadData.
            if (prescription_entity == null) return;
            // Unlike save-and-print, no diagnosis text is passed here.
            object[] parameters = new Object[] { examination_entity, prescription_entity, patient_entity };
            base.Module.Show(typeof(PrescriptionReport.PrescriptionPrint), parameters);
        }

        private void bt_SaveAndPrint_Click(object sender, EventArgs e)
        {
            object[] parameters;
            if (prescription_entity == null)
            {
                if (InsertPrescription())
                {
                    // presAfterInorUp_entity holds the entity that was just inserted, so the print
                    // form receives it with its derived Id.
                    parameters = new Object[] { examination_entity, presAfterInorUp_entity, patient_entity, strChanDoan };
                    base.Module.Show(typeof(PatientDocumentManager.Functions.Forms.PrescriptionReport.PrescriptionPrint), parameters);
                    // Cleared so a later print does not reuse this entity.
                    presAfterInorUp_entity = null;
                    this.Close();
                }
            }
            else
            {
                if (UpdatePrescription())
                {
                    // After an update presAfterInorUp_entity is prescription_entity itself,
                    // carrying the edited values.
                    parameters = new Object[] { examination_entity, presAfterInorUp_entity, patient_entity, strChanDoan };
                    base.Module.Show(typeof(PatientDocumentManager.Functions.Forms.PrescriptionReport.PrescriptionPrint), parameters);
                    presAfterInorUp_entity = null;
                    this.Close();
                }
            }
        }

        private void dTP_DateSetPrescription_InvalidDate(object sender, EventArgs e)
        {
            // Shows the expected dd/mm/yyyy format and returns focus to the picker so the user can
            // correct the date.
            ExDateTimePicker dateTimePicker = sender as ExDateTimePicker;
            if (dateTimePicker == null) return;
            ExMessageBox.Show("Không đúng định dạng ngày(dd/mm/yyyy).", "Đa Khoa Số");
            dateTimePicker.Focus();
        }

    }
}
