using System.Data;
using PatientDocumentManager.Functions.Reports;

namespace PatientDocumentManager.Functions.Forms.ExamineReport
{
    /// <summary>
    /// Data of the examination sheet (CRExamine), filled by ExamineReportForm: the clinic header,
    /// the captions and signature, the acts, the examination with its total, and the patient.
    /// </summary>
    public class DSExamine : DataSet
    {
        public DSExamine()
        {
            DataSetName = "DSExamine";
            dt_PhongKham = new dt_PhongKhamDataTable();
            dt_Nhan = new dt_NhanDataTable();
            dt_Examine_Act = new dt_Examine_ActDataTable();
            dt_Examine = new dt_ExamineDataTable();
            dt_Patient = new dt_PatientDataTable();
            Tables.Add(dt_PhongKham);
            Tables.Add(dt_Nhan);
            Tables.Add(dt_Examine_Act);
            Tables.Add(dt_Examine);
            Tables.Add(dt_Patient);
        }

        public dt_PhongKhamDataTable dt_PhongKham { get; private set; }

        public dt_NhanDataTable dt_Nhan { get; private set; }

        public dt_Examine_ActDataTable dt_Examine_Act { get; private set; }

        public dt_ExamineDataTable dt_Examine { get; private set; }

        public dt_PatientDataTable dt_Patient { get; private set; }

        /// <summary>The clinic header; the logo (image bytes) comes last; Column7 is always "".</summary>
        public class dt_PhongKhamDataTable : ReportTable
        {
            public dt_PhongKhamDataTable()
                : base("dt_PhongKham", "ClinicName", "Address", "PhoneNumber", "Fax", "Email", "WebSite", "Column7", "Logo")
            {
                Columns["Logo"].DataType = typeof(byte[]);
            }

            public DataRow Adddt_PhongKhamRow(string clinicName, string address, string phoneNumber, string fax,
                string email, string webSite, string column7, byte[] logo)
            {
                return AddRow(clinicName, address, phoneNumber, fax, email, webSite, column7, logo);
            }
        }

        /// <summary>Captions: the date range of a finished examination or the date of its acts, and the signature.</summary>
        public class dt_NhanDataTable : ReportTable
        {
            public dt_NhanDataTable()
                : base("dt_Nhan", "DoneLabel", "FromLabel", "ToLabel", "StartDate", "EndDate", "DateLabel", "Signature",
                    "Date")
            {
            }

            public DataRow Adddt_NhanRow(string doneLabel, string fromLabel, string toLabel, string startDate,
                string endDate, string dateLabel, string signature, string date)
            {
                return AddRow(doneLabel, fromLabel, toLabel, startDate, endDate, dateLabel, signature, date);
            }
        }

        /// <summary>One row per act, with its price, promotion and net amount.</summary>
        public class dt_Examine_ActDataTable : ReportTable
        {
            public dt_Examine_ActDataTable()
                : base("dt_Examine_Act", "Id", "ParamActName", "Description", "Doctor", "Price", "No", "Date", "Promotion",
                    "Net")
            {
            }

            public DataRow Adddt_Examine_ActRow(string id, string paramActName, string description, string doctor,
                string price, string no, string date, string promotion, string net)
            {
                return AddRow(id, paramActName, description, doctor, price, no, date, promotion, net);
            }
        }

        /// <summary>The examination, the total of the acts and the printing date.</summary>
        public class dt_ExamineDataTable : ReportTable
        {
            public dt_ExamineDataTable()
                : base("dt_Examine", "Id", "ExamineType", "CommonAct", "Total", "Day", "Month", "Year", "Doctor",
                    "PersonSetting")
            {
            }

            public DataRow Adddt_ExamineRow(string id, string examineType, string commonAct, string total, string day,
                string month, string year, string doctor, string personSetting)
            {
                return AddRow(id, examineType, commonAct, total, day, month, year, doctor, personSetting);
            }
        }

        public class dt_PatientDataTable : ReportTable
        {
            public dt_PatientDataTable()
                : base("dt_Patient", "Id", "FullName", "Birthday", "Sex", "IdentityCard", "Address", "Phone", "MobiPhone",
                    "Email", "Day", "Month", "Year", "Number_Insurance", "Insurance_Branch_Name")
            {
            }

            public DataRow Adddt_PatientRow(string id, string fullName, string birthday, string sex, string identityCard,
                string address, string phone, string mobiPhone, string email, string day, string month, string year,
                string numberInsurance, string insuranceBranchName)
            {
                return AddRow(id, fullName, birthday, sex, identityCard, address, phone, mobiPhone, email, day, month, year,
                    numberInsurance, insuranceBranchName);
            }
        }
    }
}
