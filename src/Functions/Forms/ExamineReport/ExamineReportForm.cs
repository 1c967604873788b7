/*
 * Builds and shows a printable examination slip for one examination. The caller first supplies the
 * examination, its acts, the patient, the doctor text, the common act text and a print state,
 * either through the full constructor or through RefreshWithParams. On Load, the form copies
 * clinic details, a signature footer, one row per act, an examination summary and the patient's
 * details into a DSExamine dataset. It then binds that dataset to a CRExamine report and shows it
 * in the viewer. Load reads Examine, ListExamine_Act and Patient directly, so these must be set
 * before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Entities;
using CommonVariables;
using Communication.Commons.Defines;
using BaseImplementModule.Commons.Forms;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;

namespace PatientDocumentManager.Functions.Forms.ExamineReport
{
    public partial class ExamineReportForm : BaseDialog
    {
        ExaminationEntity _Examine = null;
        IList<Examination_ActEntity> _listExamine_Act = null;
        PatientEntity _patien = null;
        string _doctor;
        string _CommonAct;
        int _PrintState;  //=1: in phieu danh sach buoc-> Chua kham,=2 : in phieu ket thuc -> kết thúc khám
        public int PrintState { get { return _PrintState; } set { _PrintState = value; } }
        public string CommonAct { get { return _CommonAct; } set { _CommonAct = value; } }
        public ExaminationEntity Examine { get { return _Examine; } set { _Examine = value; } }
        public IList<Examination_ActEntity> ListExamine_Act { get { return _listExamine_Act; } set { _listExamine_Act = value; } }
        public PatientEntity Patient { get { return _patien; } set { _patien = value; } }
        public string DocTor { get { return _doctor; } set { _doctor = value; } }
        public ExamineReportForm()
        {
            this.InitializeComponent();
        }
        public ExamineReportForm(ExaminationEntity entity, IList<Examination_ActEntity> list, PatientEntity patient,string doctor,string commonAct, int printState)
            :this()
        {
            this.Examine = entity;
            this.ListExamine_Act = list;
            this.Patient = patient;
            this.DocTor = doctor;
            this.CommonAct = commonAct;
            this.PrintState = printState;
             
        }
        /// <summary>
        /// Expects exactly six arguments in the constructor's order. An argument of the wrong type
        /// becomes null through "as". A null fifth argument throws on ToString. A null sixth
        /// argument converts to print state 0, which takes the non-finished branch in Load.
        /// </summary>
        public override void RefreshWithParams(params object[] args)
        {
            this.Examine = args[0] as ExaminationEntity;
           this.ListExamine_Act = args[1] as IList < Examination_ActEntity>;
            this.Patient = args[2] as PatientEntity;
            this.DocTor = args[3] as string;
            this.CommonAct = args[4].ToString();
            this.PrintState = Convert.ToInt32(args[5]);
        }

        /// <summary>
        /// Only 1 maps to the first label; every other value, including 0 or unknown codes, gets
        /// the second.
        /// </summary>
        string GetSex(int sex)
        {
            if (sex == 1)
                return "Nam";
            else return "Nữ";
        }
        /// <summary>
        /// Pads single digits to two characters, so 5 becomes "05". Values of 10 or more, such as
        /// the year, come back unchanged.
        /// </summary>
        string GetDate(int date)
        {
            if (date < 10)
            {
                return "0" + date.ToString();
                
            }
            return date.ToString();
        }

        private void ExamineReportForm_Load(object sender, EventArgs e)
        {
            this.crw_Examine.RefreshReport();

            DSExamine ds = new DSExamine();
            CRExamine rpt = new CRExamine();


            ClinicInfoEntity clinicInfo = EnvironmentVars.getClinicInfo();
            var img = clinicInfo.Logo;
           
            // With no logo, the stream stays empty and the clinic row gets a zero-length image
            // buffer.
            var imageStream = new System.IO.MemoryStream();
            if (img != null)
            {
                img.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
            }
            ds.dt_PhongKham.Adddt_PhongKhamRow(clinicInfo.ClinicName
               , clinicInfo.Address, clinicInfo.PhoneNumber, "", clinicInfo.Email, clinicInfo.WebSite, "", imageStream.GetBuffer());

            // Only an exact empty string falls back to the clinic name; a null DocTor gets the
            // signature caption.
            string doctorName = "";
            if (DocTor == "") doctorName = clinicInfo.ClinicName;
            else doctorName = "Chữ ký của bác sĩ";
            // State 2 prints the examination's start and end dates. Any other value prints the
            // date of the first act that has a ParamAct, or an empty date if none has one.
            if (PrintState == 2)
            {
                ds.dt_Nhan.Adddt_NhanRow("Thực hiện", " từ ngày ", " đến ngày ", Examine.StartDate.ToShortDateString(), Examine.EndDate.ToShortDateString(), "", doctorName, "");
            }
            else
            {
                string date = "";
                if (this.ListExamine_Act.Count > 0)
                {
                    for (int j = 0; j < this.ListExamine_Act.Count; j++)
                    {
                        if (this.ListExamine_Act[j].ParamAct != null)
                        {
                            date = this.ListExamine_Act[j].StartTime.ToString("dd-MM-yyyy");
                            break;
                        }
                    }
                }
                ds.dt_Nhan.Adddt_NhanRow("", "", "", "", "","Ngày thực hiện", doctorName,date);
            }

            decimal total = 0;
            // Acts without a ParamAct are left out of both the rows and the total. The sequence
            // number is the table's row count plus one, so skipped acts leave no gaps: if only the
            // first and third acts qualify, they are numbered 1 and 2.
            for (int i = 0; i < this.ListExamine_Act.Count; i++)
            {
                if (this.ListExamine_Act[i].ParamAct == null)
                {
                    continue;
                }
                string date = this.ListExamine_Act[i].StartTime.ToString("dd-MM-yyyy");
                // The net is computed from the raw decimals before formatting, e.g. Price 200000
                // and Promotion 50000 give 150000, which also feeds the total.
                decimal net = this.ListExamine_Act[i].Price - this.ListExamine_Act[i].Promotion;
                string priceString, promotionString, netString;
                FunctionCommon.ModifyNumber(this.ListExamine_Act[i].Price.ToString(), out priceString);
                FunctionCommon.ModifyNumber(this.ListExamine_Act[i].Promotion.ToString(), out promotionString);
                FunctionCommon.ModifyNumber(net.ToString(), out netString);


                ds.dt_Examine_Act.Adddt_Examine_ActRow(
                    this.ListExamine_Act[i].Id.ToString(),
                   this.ListExamine_Act[i].ParamAct.ParamActName,
                   this.ListExamine_Act[i].Description,
                   this.ListExamine_Act[i].Doctor.FullName,
                   priceString,
                   Convert.ToString(ds.dt_Examine_Act.Rows.Count + 1), 
                  date,
                   promotionString,
                   netString
                    );
                total += net;

            }
            string type = "";
            if (this.Examine.ExamineType != null)
                type = this.Examine.ExamineType.ExamineTypeName;
            string totalString;
            FunctionCommon.ModifyNumber(total.ToString(), out totalString);
            // The day, month and year come from the current clock, so the slip carries the
            // printing date, not the examination date.
            ds.dt_Examine.Adddt_ExamineRow(FunctionCommon.IntIdToString(Examine.Id), type, this.CommonAct, totalString,
              GetDate(DateTime.Now.Day), GetDate(DateTime.Now.Month), GetDate(DateTime.Now.Year), DocTor,
              Examine.PersonSetting.FullName);

            string patientBirthday = "";
            // An unset DateTime formats as 01-01-0001, and that value is treated as an unknown
            // birthday and left blank.
            if (Patient.Birthday.ToString("dd-MM-yyyy") != "01-01-0001")
            {
                patientBirthday =  Patient.Birthday.ToString("dd-MM-yyyy");
            }

            ds.dt_Patient.Adddt_PatientRow(this.Patient.Id.ToString(), 
                this.Patient.FullName,
                patientBirthday,
               GetSex(this.Patient.Sex), this.Patient.IdentityCard, 
               this.Patient.Address, this.Patient.Phone, this.Patient.MobiPhone, 
               this.Patient.Email, 
               this.Patient.Day, 
               this.Patient.Month, 
               this.Patient.Year,
               this.Patient.Number_Insurance ,
                this.Patient.InsuranceBranchEntity==null?"":this.Patient.InsuranceBranchEntity.Insurance_Branch_Name );

            // The data source is set only after every table is filled, so the report binds to the
            // complete dataset.
            rpt.SetDataSource(ds);
            crw_Examine.ReportSource = rpt;
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_in_Click(object sender, EventArgs e)
        {
            // Prints the report currently bound to the viewer, which exists only after Load has
            // run.
            this.crw_Examine.PrintReport();
        }


    }
}
