/*
 * Builds a print preview for one patient visit and lets the user print or close it. The
 * constructor stores the patient id, the procedure, prescription and appointment lists, the
 * diagnosis and three preformatted money amounts. Nothing is read or rendered until the form's
 * Load event. The Load handler then fills a dsPhieuIn dataset table by table: clinic and patient
 * header, diagnosis, procedures, prescription lines and return appointments. It binds the dataset
 * to an rptPhieuIn report shown in the viewer, which the Print button sends to the printer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AppcationExceptions;
using BaseImplementModule.Commons.Forms;
using CommonVariables;
using Communication.Commons.Defines;
using CrystalDecisions.CrystalReports.Engine;
using ISevicesLib;
using ISevicesLib.Factories;
using PatientDocumentManager.Functions.Reports;
using SupportLibrary.Forms;
using Translator;
using Entities;

namespace PatientDocumentManager.Functions.Forms
{
    public partial class frmPhieuIn : BaseDialog
    {
        private readonly EnvironmentVars envirment = EnvironmentVars.getEnvironmentVars();
        private Boolean isTrial = EnvironmentVars.getIsTrial();

        private int idPatient = 0;
        /// <summary>
        /// Set when the form object is constructed, so the printed day, month and year are the
        /// moment the form was created, not when it is shown or printed.
        /// </summary>
        private DateTime ngayThangNamThu = DateTime.Now;
        private IList<Examination_ActEntity> listPayment_ExaminationAct = new List<Examination_ActEntity>();
        private IList<PrescriptionEntity> listPrescriptionEntity = new List<PrescriptionEntity>();
        private IList<AppointmentEntity> listAppointmentEntity = new List<AppointmentEntity>();
        private string strChanDoan = "";
        private string SoTienPhaiTra = "0";
        private string SoTienDaTra = "0";
        private string SoTienConNo = "0";

        /// <summary>
        /// With this constructor the report shows patient id 0, amounts of "0" and empty procedure,
        /// prescription and appointment lists.
        /// </summary>
        public frmPhieuIn()
        {
            InitializeComponent();
            FunctionID = Commons.Constants.PATIENT_MANAGER_FUNCTION_ID;
        }

        /// <summary>
        /// Only stores its arguments; all lookups and dataset filling happen later in
        /// frmPhieuIn_Load. The lists are kept as given, so a null list skips or blanks its section
        /// in the report.
        /// </summary>
        public frmPhieuIn(int _idPatient, IList<Examination_ActEntity> _listPayment_ExaminationAct, IList<PrescriptionEntity> _listPrescriptionEntity, 
            IList<AppointmentEntity> _listAppointmentEntity, string _strChanDoan, string _SoTienPhaiTra, string _SoTienDaTra, string _SoTienConNo)
        {
            idPatient = _idPatient;
            listPayment_ExaminationAct = _listPayment_ExaminationAct;
            listAppointmentEntity = _listAppointmentEntity;
            listPrescriptionEntity = _listPrescriptionEntity;
            strChanDoan = _strChanDoan;
            SoTienPhaiTra = _SoTienPhaiTra;
            SoTienDaTra = _SoTienDaTra;
            SoTienConNo = _SoTienConNo;
            
            InitializeComponent();
            FunctionID = Commons.Constants.PATIENT_MANAGER_FUNCTION_ID;
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt_Print_Click(object sender, EventArgs e)
        {
            // Prints whatever report the viewer currently holds; this is only the filled report if
            // Load succeeded in assigning ReportSource.
            rptViewPhieuIn.PrintReport();
        }

        private void frmPhieuIn_Load(object sender, EventArgs e)
        {
            try
            {
                // The business service is used for the patient, prescription detail and doctor
                // lookups below.
                AbstractServiceFactory servicesFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = servicesFactory.CreateBusinessServices();

                rptPhieuIn rpt = new rptPhieuIn();

                // Tạo dataset chứa dữ liệu in
                dsPhieuIn ds = new dsPhieuIn();

                //BEGIN: Lấy thông tin ngày hệ thống
                string strNgayThanhToan = "";
                string strThangThanhToan = "";
                string strNamThanhToan = "";
                // Day and month are padded to two digits, so the 5th of March becomes "05" and
                // "03"; the year is used as is.
                strNgayThanhToan = ngayThangNamThu.Day.ToString();
                if(strNgayThanhToan.Trim().Length == 1)
                {
                    strNgayThanhToan = "0" + strNgayThanhToan;
                }
                strThangThanhToan = ngayThangNamThu.Month.ToString();
                if (strThangThanhToan.Trim().Length == 1)
                {
                    if(ngayThangNamThu.Year > 2)
                    {
                        strThangThanhToan = "0" + strThangThanhToan;
                    }
                }
                strNamThanhToan = ngayThangNamThu.Year.ToString();
                //END

                //BEGIN: Lấy thông tin nhân viên đang đăng nhập
                UserEntity user = new UserEntity();
                user = Module.Mainframe.getUser();
                //END

                //BEGIN: Lấy thông tin bệnh nhân
                PatientEntity patient = null;
                patient = businessServices.SelectPatientById(this.idPatient, true);
                string strGioiTinh = "";
                // A null patient or any Sex value other than "1" prints "Nữ".
                if(patient != null && patient.Sex.ToString().Equals("1"))
                {
                    strGioiTinh = "Nam";
                }
                else
                {
                    strGioiTinh = "Nữ";
                }

                // The clinic logo is written into memory as a BMP so it can be stored in the
                // dataset's image column; with no logo the stream stays empty and an empty buffer
                // is passed.
                System.Drawing.Image drawingImage = envirment.ClinicInfo.Logo;
                MemoryStream stream1 = new MemoryStream();
                if (drawingImage != null)
                    drawingImage.Save(stream1, ImageFormat.Bmp);

                if (patient != null)
                {
                    //Thêm record vào datatable
                    string strThamNien = "";
                    // An age of 0 prints as a blank field instead of "0".
                    if (patient.Age.ToString() != "0")
                    {
                        strThamNien = patient.Age.ToString();
                    }
                    // Exactly one header row is added either way; without a patient the patient
                    // columns are blank but clinic info and date still print.
                    ds.tbPhieuIn.AddtbPhieuInRow(stream1.GetBuffer(), envirment.ClinicInfo.ClinicName, envirment.ClinicInfo.Address, envirment.ClinicInfo.PhoneNumber, envirment.ClinicInfo.Fax, envirment.ClinicInfo.Email, envirment.ClinicInfo.WebSite,
                        patient.FullName.TrimStart(), patient.Address, patient.Phone, patient.MobiPhone, strThamNien, strGioiTinh, FunctionCommon.IntIdToString(patient.Id), strNgayThanhToan, strThangThanhToan, strNamThanhToan);
                }
                else
                {
                    //Thêm record vào datatable
                    ds.tbPhieuIn.AddtbPhieuInRow(stream1.GetBuffer(), envirment.ClinicInfo.ClinicName, envirment.ClinicInfo.Address, envirment.ClinicInfo.PhoneNumber, envirment.ClinicInfo.Fax, envirment.ClinicInfo.Email, envirment.ClinicInfo.WebSite,
                        "", "", "", "", "", "", "", strNgayThanhToan, strThangThanhToan, strNamThanhToan);
                }
                //END

                //BEGIN: Lấy thông tin đợt khám(chẩn đoán)
                if (strChanDoan != "")
                {
                    // Both branches add one row, so the diagnosis section always has data; an
                    // empty diagnosis yields an all-blank row.
                    ds.tbDotKham.AddtbDotKhamRow("", strChanDoan, "");
                }else
                {
                    ds.tbDotKham.AddtbDotKhamRow("", "", "");
                }
                //END

                //BEGIN: Lấy thông tin danh sách thanh toán
                if (listPayment_ExaminationAct != null)
                {
                    string strTongSoTienPhaiTra = "";
                    string strTongSoTienDaTra = "";
                    string strTongSoTienConNo = "";

                    // The three total amounts are formatted once here and then repeated on every
                    // procedure row, so the report can show them from any row.
                    FunctionCommon.ModifyNumber(SoTienPhaiTra.ToString(), out strTongSoTienPhaiTra);
                    FunctionCommon.ModifyNumber(SoTienDaTra.ToString(), out strTongSoTienDaTra);
                    FunctionCommon.ModifyNumber(SoTienConNo.ToString(), out strTongSoTienConNo);

                    // One tbThuThuat row per procedure; a non-null but empty list adds no rows.
                    for (int i = 0; i < listPayment_ExaminationAct.Count; i++)
                    {
                        Examination_ActEntity payment_ExaminationAct = new Examination_ActEntity();
                        payment_ExaminationAct = listPayment_ExaminationAct[i];

                        string strSoTienPhaiTra = "";
                        // This local shadows the SoTienPhaiTra field inside the loop; the field's
                        // total was already formatted above.
                        decimal SoTienPhaiTra = 0;
                        SoTienPhaiTra = payment_ExaminationAct.Price;
                        FunctionCommon.ModifyNumber(SoTienPhaiTra.ToString(), out strSoTienPhaiTra);

                        string strKhuyenMai = "0";
                        decimal KhuyenMai = 0;
                        KhuyenMai = payment_ExaminationAct.Promotion;
                        FunctionCommon.ModifyNumber(KhuyenMai.ToString(), out strKhuyenMai);

                        string strSoTienPhaiThu = "";
                        // Formatted from Price, the same source as strSoTienPhaiTra, and fills a
                        // separate report column.
                        FunctionCommon.ModifyNumber(listPayment_ExaminationAct[i].Price.ToString(), out strSoTienPhaiThu);

                        string strSoTienPhaiThu1 = "";
                        FunctionCommon.ModifyNumber(listPayment_ExaminationAct[i].Price.ToString(), out strSoTienPhaiThu1);

                        string strSoLanThucHien = "1";  // mặc định sẽ là 1
                        // A NumberAct of 0 is printed as "1"; for example NumberAct 3 prints "3".
                        if (payment_ExaminationAct.NumberAct != 0)
                        {
                            strSoLanThucHien = payment_ExaminationAct.NumberAct.ToString();
                        }

                        string strSoChungTu = "";
                        
                        // Procedure dates use "dd/MM/yyyy", while appointment dates below use
                        // "dd-MM-yyyy".
                        ds.tbThuThuat.AddtbThuThuatRow(payment_ExaminationAct.StartTime.ToString("dd/MM/yyyy"),
                            payment_ExaminationAct.ParamAct.ParamActName, payment_ExaminationAct.Doctor.FullName.TrimStart(), strSoTienPhaiThu, strTongSoTienPhaiTra, strTongSoTienDaTra, strTongSoTienConNo, 
                            strSoTienPhaiTra, strSoTienPhaiThu1, strKhuyenMai, strSoLanThucHien, strSoChungTu);
                    }
                }
                //END

                //BEGIN: Lấy thông tin đơn thuốc
                if (listPrescriptionEntity != null)
                {
                    // The line counter runs across all prescriptions rather than restarting for
                    // each one. Two prescriptions with 2 and 3 detail lines are numbered 1 to 5.
                    int tt = 1;
                    for (int i = 0; i < this.listPrescriptionEntity.Count; i++)
                    {
                        IList<Prescription_DetailEntity> listPre_DetailEntity = new List<Prescription_DetailEntity>();
                        // One service call per prescription; a prescription whose details come
                        // back null adds no rows and does not advance the counter.
                        listPre_DetailEntity = businessServices.SelectPre_DetailByPre(this.listPrescriptionEntity[i]);

                        if (listPre_DetailEntity != null)
                        {
                            string strDescription = "";
                            // The prescription's description is repeated on each of its detail
                            // rows.
                            strDescription = this.listPrescriptionEntity[i].Description;

                            for (int j = 0; j < listPre_DetailEntity.Count; j++)
                            {
                                ds.tbDonThuoc.AddtbDonThuocRow(tt.ToString(), listPre_DetailEntity[j].Medicine.MedicineName, listPre_DetailEntity[j].Quantity.ToString(),
                                    listPre_DetailEntity[j].Medicine.UnitType, listPre_DetailEntity[j].Direction, strDescription);
                                tt = tt + 1;
                            }
                        }
                    }
                }
                else
                {
                    // Only a null list gets a blank placeholder row; an empty list adds nothing.
                    ds.tbDonThuoc.AddtbDonThuocRow("", "", "", "", "", "");
                }
                //END

                //BEGIN: Lấy lịch hẹn khám lại
                if (listAppointmentEntity != null)
                {
                    for (int i = 0; i < listAppointmentEntity.Count; i++)
                    {
                        // One doctor lookup per appointment. When the doctor is not found, the
                        // name and phone columns are left blank instead of failing.
                        EmployeeEntity doctor = businessServices.SelectEmployeeByIdWithNoPicture(listAppointmentEntity[i].DoctorID);
                        if (doctor != null)
                        {
                            ds.tbLichHenKhamLai.AddtbLichHenKhamLaiRow(listAppointmentEntity[i].StartTime.ToString("dd-MM-yyyy"), listAppointmentEntity[i].Content, listAppointmentEntity[i].StartTime.ToShortTimeString(), "HẸN KHÁM LẠI",
                                "Lúc:", "Bs: " + doctor.FullName.TrimStart(), "ĐT: " + doctor.MobiPhone);
                        }
                        else 
                        {
                            ds.tbLichHenKhamLai.AddtbLichHenKhamLaiRow(listAppointmentEntity[i].StartTime.ToString("dd-MM-yyyy"), listAppointmentEntity[i].Content, listAppointmentEntity[i].StartTime.ToShortTimeString(), "HẸN KHÁM LẠI",
                                "Lúc:", "", "");
                        }
                    }
                }else
                {
                    // A null appointment list still produces one blank row.
                    ds.tbLichHenKhamLai.AddtbLichHenKhamLaiRow("", "", "", "", "", "","");
                }
                //END

                //Set dataset vào đối tượng in của crystal report
                rpt.SetDataSource(ds);
                // ReportSource is assigned after SetDataSource so the viewer renders the already
                // filled dataset.
                rptViewPhieuIn.ReportSource = rpt;
            }
            catch (CommonException ex)
            {
                // Any failure above leaves the viewer without a report. The caption text matches
                // Constants.MESSAGE_CAPTION.
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Exceptions other than CommonException are shown through
                // ExceptionTranslator.UnknowException instead of Translate.
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
