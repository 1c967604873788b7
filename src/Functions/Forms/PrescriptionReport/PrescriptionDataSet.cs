/*
 * Gives the prescription printout five tables built on ReportTable. The constructor creates each
 * table, keeps it in a typed property and adds it to Tables, and a caller then fills the tables
 * through each one's Add…Row method. Every add method hands its arguments straight to
 * ReportTable.AddRow, which stores them by position. So the parameter order of each method is tied
 * to the column order passed to its base constructor. All columns are strings except the clinic
 * logo.
 */
using System.Data;
using PatientDocumentManager.Functions.Reports;

namespace PatientDocumentManager.Functions.Forms.PrescriptionReport
{
    /// <summary>
    /// Data of the prescription printout (PrescriptionCrystalReport), filled by PrescriptionPrint:
    /// the date, the medicines, the patient, the examination with doctor and diagnosis, and the
    /// clinic header.
    /// </summary>
    public class PrescriptionDataSet : DataSet
    {
        public PrescriptionDataSet()
        {
            DataSetName = "PrescriptionDataSet";
            DateCreatePrescription = new DateCreatePrescriptionDataTable();
            Prescription = new PrescriptionDataTable();
            Patient = new PatientDataTable();
            Examination = new ExaminationDataTable();
            Clinic = new ClinicDataTable();
            // Tables keeps the tables in this order; a DataTable can belong to only one DataSet,
            // so these instances cannot also be added to another set.
            Tables.Add(DateCreatePrescription);
            Tables.Add(Prescription);
            Tables.Add(Patient);
            Tables.Add(Examination);
            Tables.Add(Clinic);
        }

        /// <summary>
        /// The setters are private, so each property keeps pointing at the table the constructor
        /// put into Tables.
        /// </summary>
        public DateCreatePrescriptionDataTable DateCreatePrescription { get; private set; }

        public PrescriptionDataTable Prescription { get; private set; }

        public PatientDataTable Patient { get; private set; }

        public ExaminationDataTable Examination { get; private set; }

        public ClinicDataTable Clinic { get; private set; }

        public class DateCreatePrescriptionDataTable : ReportTable
        {
            public DateCreatePrescriptionDataTable()
                : base("DateCreatePrescription", "Day", "Month", "Year")
            {
            }

            public DataRow AddDateCreatePrescriptionRow(string day, string month, string year)
            {
                // Values go in by position: swapping two arguments would file the day under Month
                // with no error, since every column is text.
                return AddRow(day, month, year);
            }
        }

        /// <summary>One row per medicine line.</summary>
        public class PrescriptionDataTable : ReportTable
        {
            /// <summary>
            /// No is a text column, so the line number prints exactly as the caller formats it.
            /// </summary>
            public PrescriptionDataTable()
                : base("Prescription", "No", "MedicineName", "UsesOfMedicine", "Quantity", "Direction", "UnitType")
            {
            }

            public DataRow AddPrescriptionRow(string no, string medicineName, string usesOfMedicine, string quantity,
                string direction, string unitType)
            {
                return AddRow(no, medicineName, usesOfMedicine, quantity, direction, unitType);
            }
        }

        /// <summary>The patient; the columns named ColumnN are always given "" by the caller.</summary>
        public class PatientDataTable : ReportTable
        {
            /// <summary>
            /// There are fourteen columns, so AddPatientRow passes fourteen values; Rows.Add throws
            /// when it is given more values than there are columns.
            /// </summary>
            public PatientDataTable()
                : base("Patient", "Name", "Column2", "Sex", "Column4", "Address", "Phone", "Phone2", "Column8", "Column9",
                    "Column10", "Column11", "Column12", "Column13", "Age")
            {
            }

            public DataRow AddPatientRow(string name, string column2, string sex, string column4, string address,
                string phone, string phone2, string column8, string column9, string column10, string column11,
                string column12, string column13, string age)
            {
                return AddRow(name, column2, sex, column4, address, phone, phone2, column8, column9, column10, column11,
                    column12, column13, age);
            }
        }

        /// <summary>The prescription's header and doctor; Column1 and Column2 are always "".</summary>
        public class ExaminationDataTable : ReportTable
        {
            public ExaminationDataTable()
                : base("Examination", "Column1", "Column2", "PrescriptionId", "DateOfIssue", "DoctorName", "Description",
                    "Diagnosis", "PhoneLabel", "MobilePhone")
            {
            }

            public DataRow AddExaminationRow(string column1, string column2, string prescriptionId, string dateOfIssue,
                string doctorName, string description, string diagnosis, string phoneLabel, string mobilePhone)
            {
                return AddRow(column1, column2, prescriptionId, dateOfIssue, doctorName, description, diagnosis, phoneLabel,
                    mobilePhone);
            }
        }

        /// <summary>The clinic header; the logo (image bytes) comes first and the name last.</summary>
        public class ClinicDataTable : ReportTable
        {
            public ClinicDataTable()
                : base("Clinic", "Logo", "Address", "PhoneNumber", "Fax", "Email", "WebSite", "ClinicName")
            {
                // This is done in the constructor because a DataColumn's type can no longer change
                // once the table holds rows; the column can then take the image bytes as they are.
                Columns["Logo"].DataType = typeof(byte[]);
            }

            public DataRow AddClinicRow(byte[] logo, string address, string phoneNumber, string fax, string email,
                string webSite, string clinicName)
            {
                // A null logo is stored as the column's default value, DBNull, so the clinic row
                // is still added.
                return AddRow(logo, address, phoneNumber, fax, email, webSite, clinicName);
            }
        }
    }
}
