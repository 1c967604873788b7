/*
 * Shows a printable prescription in a Crystal Reports viewer, with buttons to print and to close.
 * The prescription, examination, patient and diagnosis come from the parameterised constructor or
 * from RefreshWithParams, and must be in place before Load runs. Load fills the date,
 * prescription-line, patient, examination and clinic tables of a PrescriptionDataSet, binds it to
 * a PrescriptionCrystalReport and hands that report to the viewer. The doctor is always fetched
 * through the business service, and the patient is fetched only when none was supplied. Errors
 * while building the report are shown in a message box, and Dispose releases the report along with
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

using BaseImplementModule.Commons.Forms;
using ISevicesLib;
using Entities;
using CommonVariables;
using ISevicesLib.Factories;
using SupportLibrary;
using SupportLibrary.Forms;
using Communication.Commons.Defines;

namespace PatientDocumentManager.Functions.Forms.PrescriptionReport
{
    /// <summary>
    /// Class chịu trách nhiệm xử lý cũng như là giao diện in đơn thuốc
    /// </summary>
    public class PrescriptionPrint : BaseDialog
    {
        /// <summary>
        /// ReportSource is assigned only as the last step of a successful Load, and Dispose
        /// releases whatever disposable report it still holds.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer rptViewPrescription;
        private Button bt_in;
        private Button bt_Close;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Along with the designer components, this disposes the report document the viewer holds
        /// when that document is disposable.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The report document that Load bound to the viewer is released with the form.
            if (disposing && rptViewPrescription.ReportSource is IDisposable)
            {
                ((IDisposable)rptViewPrescription.ReportSource).Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rptViewPrescription = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.bt_in = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rptViewPrescription
            // 
            this.rptViewPrescription.ActiveViewIndex = -1;
            this.rptViewPrescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rptViewPrescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rptViewPrescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.rptViewPrescription.Location = new System.Drawing.Point(-3, 43);
            this.rptViewPrescription.Name = "rptViewPrescription";
            this.rptViewPrescription.SelectionFormula = "";
            this.rptViewPrescription.ShowGroupTreeButton = false;
            this.rptViewPrescription.ShowRefreshButton = false;
            this.rptViewPrescription.Size = new System.Drawing.Size(426, 274);
            this.rptViewPrescription.TabIndex = 2;
            this.rptViewPrescription.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.rptViewPrescription.ViewTimeSelectionFormula = "";
            // 
            // bt_in
            // 
            this.bt_in.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_in.Image = global::PatientDocumentManager.Properties.Resources.Printer_16x16_2;
            this.bt_in.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_in.Location = new System.Drawing.Point(254, 12);
            this.bt_in.Name = "bt_in";
            this.bt_in.Size = new System.Drawing.Size(75, 25);
            this.bt_in.TabIndex = 0;
            this.bt_in.Text = "In";
            this.bt_in.UseVisualStyleBackColor = true;
            this.bt_in.Click += new System.EventHandler(this.bt_in_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Close.Image = global::PatientDocumentManager.Properties.Resources.Close_16x16;
            this.bt_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Close.Location = new System.Drawing.Point(335, 12);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 25);
            this.bt_Close.TabIndex = 1;
            this.bt_Close.Text = "Đóng";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // PrescriptionPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 317);
            this.Controls.Add(this.bt_in);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.rptViewPrescription);
            this.Name = "PrescriptionPrint";
            this.Text = "Đơn thuốc";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PrescriptionPrint_Load);
            this.ResumeLayout(false);
        }
        #region khai bao va khoi tao

        /// <summary>
        /// When this is still null at Load, no report is built and the viewer stays empty.
        /// </summary>
        public PrescriptionEntity pres_entity
        {   
            get { return _pres_entity; }
            set { _pres_entity = value; }
        }

        /// <summary>
        /// Supplies ClinicInfo, which provides the logo, address, phone, fax, email, website and
        /// name for the clinic row.
        /// </summary>
        EnvironmentVars envirment = EnvironmentVars.getEnvironmentVars();
        PrescriptionEntity _pres_entity = null;
        ExaminationEntity ex_entity = null;
        /// <summary>
        /// When null, Load looks the patient up by pres_entity.PatientID instead.
        /// </summary>
        PatientEntity p_entity = null;
        /// <summary>
        /// Diagnosis text copied into the examination row; it stays "" unless the constructor or
        /// RefreshWithParams supplies it.
        /// </summary>
        string strChanDoan = "";
        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public PrescriptionPrint()
        {
            InitializeComponent();
            FunctionID = "MD_02_01";
        }

        /// <summary>
        /// Hàm khởi tạo có tham số
        /// </summary>
        /// <param name="examination_entity">Examination Entity Chứa thông tin về giấy khám bệnh của bệnh nhân</param>
        /// <param name="entity">Prescription Entity Chứa thông tin về đơn thuốc của bệnh nhân</param>
        /// <param name="patient_entity">Patient Entity Chứa thông tin về bệnh nhân</param>
        /// <param name="_strChanDoan">Chẩn đoán của bác sỹ</param>
        public PrescriptionPrint(ExaminationEntity examination_entity, PrescriptionEntity entity, PatientEntity patient_entity,string _strChanDoan)
        {
            InitializeComponent();
            FunctionID = "MD_02_01";
            pres_entity = entity;
            ex_entity = examination_entity;
            p_entity = patient_entity;
            strChanDoan = _strChanDoan;
        }

        /// <summary>
        /// Nhận tham số khi form được mở qua Module.Show không khớp hàm khởi tạo: đợt khám, đơn
        /// thuốc, bệnh nhân và (nếu có) chẩn đoán
        /// </summary>
        public override void RefreshWithParams(object[] args)
        {
            // Positions are fixed: examination, prescription, patient, then an optional diagnosis.
            // At least three elements are required, and a value of the wrong type becomes null
            // through the as casts.
            ex_entity = args[0] as ExaminationEntity;
            pres_entity = args[1] as PrescriptionEntity;
            p_entity = args[2] as PatientEntity;
            if (args.Length > 3)
                strChanDoan = args[3] as string;
        }

        #endregion
        #region Event Handler
        private void PrescriptionPrint_Load(object sender, EventArgs e)
        {
            if (pres_entity == null)
                return;

            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessService = serviceFactory.CreateBusinessServices();
                PrescriptionCrystalReport rpt = new PrescriptionCrystalReport();
                PrescriptionDataSet rptDs = new PrescriptionDataSet();

                // Day and month are zero-padded to two digits, so 5 March gives "05" and "03"; the
                // year is used exactly as DateTime formats it.
                string date = "", month = "", year = "";
                date = System.DateTime.Now.Day.ToString();
                if (date.Trim().Length == 1)
                {
                    date = "0" + date;
                }
                month = System.DateTime.Now.Month.ToString();
                if (month.Trim().Length == 1)
                {
                    month = "0" + month;
                }
                year = System.DateTime.Now.Year.ToString();
                rptDs.DateCreatePrescription.AddDateCreatePrescriptionRow(date, month, year);


                // Truy xuat thogn tin don thuoc cua benh nhan
                IList<Prescription_DetailEntity> lstPrescription_DetailEntity = pres_entity.FKtbPrescriptionDetailtbPrescription;
                // Each detail line becomes one row numbered from 1, holding the medicine name, its
                // uses, the quantity as text, the direction and the unit type; an empty list adds
                // no rows.
                if (lstPrescription_DetailEntity.Count > 0)
                {
                    for (int i = 0; i < lstPrescription_DetailEntity.Count; i++)
                    {
                        rptDs.Prescription.AddPrescriptionRow((i + 1).ToString(),
                            lstPrescription_DetailEntity[i].Medicine.MedicineName,
                            lstPrescription_DetailEntity[i].Medicine.UsesOfMedicine,
                            lstPrescription_DetailEntity[i].Quantity.ToString(),
                            lstPrescription_DetailEntity[i].Direction,
                            lstPrescription_DetailEntity[i].Medicine.UnitType);
                    }

                }

                // Truy xuat thong tin benh nhan
                PatientEntity benhnhanEntity = null;
                // A patient passed in by the caller is used as is, which saves a service call.
                if (p_entity != null)
                {
                    benhnhanEntity = p_entity;
                }
                else
                {
                    benhnhanEntity = businessService.SelectPatientById(pres_entity.PatientID, true);
                }
                string age = "";
                // An age of 0 is treated as unknown and leaves the age column blank.
                if (benhnhanEntity.Age != 0)
                    age = benhnhanEntity.Age.ToString();
                // The leading spaces of the name are trimmed, and the same Phone value fills two
                // columns; the other columns are left empty.
                rptDs.Patient.AddPatientRow(benhnhanEntity.FullName.TrimStart(), "", getSex(benhnhanEntity.Sex), "", benhnhanEntity.Address,
                    benhnhanEntity.Phone, benhnhanEntity.Phone, "", "", "",
                    "", "", "", age);


                // Truy xuat thong tin bac si
                EmployeeEntity bacsiEntity = businessService.SelectEmployeeById(pres_entity.EmployeeID);
                //ChanDoanCuaBacsi
                string strchandoan = "";
                strchandoan = strChanDoan;


                // Đối với thiết kế cũ dòng phone đặt dưới tên bác sỹ, form mẫu thay đổi, nên bổ sung thêm 1 string để thể hiển cho dòng điện thoại :((
                string _strPhoneLabel = "", _strMobilePhone="";
                // The label and number are filled together, so a doctor with an empty MobiPhone
                // gets neither on the report.
                if (bacsiEntity.MobiPhone != "")
                { 
                    _strPhoneLabel = "Điện thoại:";
                    _strMobilePhone = bacsiEntity.MobiPhone;
                        
                }

                // The prescription id and issue date are formatted as text by FunctionCommon
                // before they go into their columns.
                rptDs.Examination.AddExaminationRow("", "", FunctionCommon.IntIdToString(pres_entity.Id),
                    FunctionCommon.DateTimeToString(pres_entity.DateOfIssuee), bacsiEntity.FullName, pres_entity.Description,
                    strchandoan, _strPhoneLabel, _strMobilePhone
                    );
                // Truy xuat thong hong tin phong kham
                Image logoimage = envirment.ClinicInfo.Logo;
                // With no clinic logo the stream stays empty, and the clinic row receives a
                // zero-length image buffer.
                MemoryStream mem = new MemoryStream();
                if (logoimage != null)
                {
                    // The logo is encoded as BMP bytes because the data set column takes raw bytes
                    // rather than an Image.
                    logoimage.Save(mem, System.Drawing.Imaging.ImageFormat.Bmp);
                }

                rptDs.Clinic.AddClinicRow(mem.GetBuffer(), envirment.ClinicInfo.Address, envirment.ClinicInfo.PhoneNumber,
                envirment.ClinicInfo.Fax, envirment.ClinicInfo.Email, envirment.ClinicInfo.WebSite, envirment.ClinicInfo.ClinicName);

                // The data set is bound before the report reaches the viewer, so the viewer
                // renders it already filled.
                rpt.SetDataSource(rptDs);
                rptViewPrescription.ReportSource = rpt;
            }
            catch (AppcationExceptions.CommonException ex)
            {
                // A failure at any step above leaves the viewer without a report source, because
                // the assignment comes last.
                ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps 0 to "Nữ" and every other value, including unexpected codes, to "Nam".
        /// </summary>
        private string getSex(int sex)
        {
            if (sex == 0)
            {
                return "Nữ";
            }
            return "Nam";
        }

        private void bt_in_Click(object sender, EventArgs e)
        {
            // Prints whatever report the viewer currently shows; after a failed or skipped Load
            // that is nothing.
            rptViewPrescription.PrintReport();
        }


        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
