// Part of the ISevicesLib stand-in: the clinic's database for one run of the program, held in
// memory and read from Data/clinic.xml beside HostLibraries.dll. Stored rows are never handed out:
// callers get copies, with the linked rows and child lists filled in, and what callers pass in is
// copied before it is stored, so edits reach the data only through the services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Entities;
using Entities.PrimaryKeys;

namespace ISevicesLib
{
    public class ClinicDatabase
    {
        private static readonly object sync = new object();
        private static ClinicDatabase current;

        internal readonly Table<GroupEntity> Groups = new Table<GroupEntity>();
        internal readonly Table<EmployeeEntity> Employees = new Table<EmployeeEntity>();
        internal readonly Table<UserEntity> Users = new Table<UserEntity>();
        internal readonly Table<InsuranceBranchEntity> InsuranceBranches = new Table<InsuranceBranchEntity>();
        internal readonly Table<PatientEntity> Patients = new Table<PatientEntity>();
        internal readonly List<Patient_ClinicalRecordEntity> PatientClinicalRecords = new List<Patient_ClinicalRecordEntity>();
        internal readonly Table<ClinicalRecordEntity> ClinicalRecords = new Table<ClinicalRecordEntity>();
        internal readonly Table<AppointmentEntity> Appointments = new Table<AppointmentEntity>();
        internal readonly Table<RelativeParamActeEntity> RelativeParamActs = new Table<RelativeParamActeEntity>();
        internal readonly Table<MaterialsEntity> Materials = new Table<MaterialsEntity>();
        internal readonly Table<ParamActEntity> ParamActs = new Table<ParamActEntity>();
        internal readonly List<ParamAct_MaterialsEntity> ParamActMaterials = new List<ParamAct_MaterialsEntity>();
        internal readonly Table<ExamineTypeEntity> ExamineTypes = new Table<ExamineTypeEntity>();
        internal readonly List<ExamineType_ParamActEntity> ExamineTypeParamActs = new List<ExamineType_ParamActEntity>();
        internal readonly Table<MedicineEntity> Medicines = new Table<MedicineEntity>();
        internal readonly Table<ParamPrescriptionEntity> ParamPrescriptions = new Table<ParamPrescriptionEntity>();
        internal readonly List<ParamPrescription_MedicineEntity> ParamPrescriptionMedicines = new List<ParamPrescription_MedicineEntity>();
        internal readonly Table<ExaminationEntity> Examinations = new Table<ExaminationEntity>();
        /// <summary>Acts are keyed by (ExaminationID, Id): their Ids count within the episode.</summary>
        internal readonly List<Examination_ActEntity> Acts = new List<Examination_ActEntity>();
        internal readonly List<Act_MaterialsEntity> ActMaterials = new List<Act_MaterialsEntity>();
        internal readonly Table<PrescriptionEntity> Prescriptions = new Table<PrescriptionEntity>();
        internal readonly List<Prescription_DetailEntity> PrescriptionDetails = new List<Prescription_DetailEntity>();

        private ClinicDatabase()
        {
        }

        /// <summary>The data of the running program, read from the data file when first used.</summary>
        public static ClinicDatabase Current
        {
            get
            {
                lock (sync)
                {
                    if (current == null)
                        current = Load(DefaultDataFile);
                    return current;
                }
            }
        }

        /// <summary>Throws away every change and reads the tables fresh from the data file.</summary>
        public static void Reset()
        {
            Reset(DefaultDataFile);
        }

        /// <summary>Reads the tables fresh from the given data file.</summary>
        public static void Reset(string dataFile)
        {
            ClinicDatabase fresh = Load(dataFile);
            lock (sync)
            {
                current = fresh;
            }
        }

        /// <summary>Data/clinic.xml beside HostLibraries.dll (or beside the program, if not there).</summary>
        public static string DefaultDataFile
        {
            get
            {
                string beside = Path.Combine(Path.GetDirectoryName(typeof(ClinicDatabase).Assembly.Location), "Data", "clinic.xml");
                if (File.Exists(beside))
                    return beside;
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "clinic.xml");
            }
        }

        /// <summary>The signed-in user: the same object for the whole run of this data.</summary>
        public UserEntity SignedInUser { get; private set; }

        public ClinicInfoEntity ClinicInfo { get; private set; }

        // ---- Reading the data file ----

        private static ClinicDatabase Load(string dataFile)
        {
            DataFile file = new DataFile(dataFile);
            ClinicDatabase db = new ClinicDatabase();
            db.Read(file);
            return db;
        }

        private void Read(DataFile file)
        {
            XElement clinic = file.Root.Element("ClinicInfo");
            ClinicInfo = clinic == null ? new ClinicInfoEntity() : file.Read<ClinicInfoEntity>(clinic);

            LoadAll(file, Groups, "Groups", "Group");
            LoadAll(file, Employees, "Employees", "Employee");
            LoadAll(file, Users, "Users", "User");
            LoadAll(file, InsuranceBranches, "InsuranceBranches", "InsuranceBranch");
            LoadAll(file, ClinicalRecords, "ClinicalRecords", "ClinicalRecord");
            LoadAll(file, RelativeParamActs, "RelativeParamActs", "RelativeParamActe");
            LoadAll(file, Materials, "Materials", "Material");
            LoadAll(file, Medicines, "Medicines", "Medicine");

            foreach (XElement element in file.Elements("ParamActs", "ParamAct"))
            {
                ParamActEntity paramAct = Load(file, ParamActs, element);
                foreach (XElement child in element.Elements("ParamAct_Materials"))
                {
                    ParamAct_MaterialsEntity line = file.Read<ParamAct_MaterialsEntity>(child);
                    line.ParamAct = paramAct;
                    ParamActMaterials.Add(line);
                }
            }
            foreach (XElement element in file.Elements("ExamineTypes", "ExamineType"))
            {
                ExamineTypeEntity examineType = Load(file, ExamineTypes, element);
                foreach (XElement child in element.Elements("ExamineType_ParamAct"))
                {
                    ExamineType_ParamActEntity line = file.Read<ExamineType_ParamActEntity>(child);
                    line.ExamineType = examineType;
                    ExamineTypeParamActs.Add(line);
                }
            }
            foreach (XElement element in file.Elements("ParamPrescriptions", "ParamPrescription"))
            {
                ParamPrescriptionEntity template = Load(file, ParamPrescriptions, element);
                foreach (XElement child in element.Elements("ParamPrescription_Medicine"))
                {
                    ParamPrescription_MedicineEntity line = file.Read<ParamPrescription_MedicineEntity>(child);
                    line.ParamPrescriptionID = template.Id;
                    ParamPrescriptionMedicines.Add(line);
                }
            }
            foreach (XElement element in file.Elements("Patients", "Patient"))
            {
                PatientEntity patient = Load(file, Patients, element);
                foreach (XElement child in element.Elements("Patient_ClinicalRecord"))
                {
                    Patient_ClinicalRecordEntity record = file.Read<Patient_ClinicalRecordEntity>(child);
                    record.Id = new Patient_ClinicalRecordPK { PatientID = patient.Id };
                    PatientClinicalRecords.Add(record);
                }
            }
            foreach (XElement element in file.Elements("Examinations", "Examination"))
            {
                ExaminationEntity examination = Load(file, Examinations, element);
                foreach (XElement actElement in element.Elements("Examination_Act"))
                {
                    Examination_ActEntity act = file.Read<Examination_ActEntity>(actElement);
                    act.ExaminationID = examination.Id;
                    Acts.Add(act);
                    foreach (XElement child in actElement.Elements("Act_Materials"))
                    {
                        Act_MaterialsEntity used = file.Read<Act_MaterialsEntity>(child);
                        used.Examination_Act = act;
                        ActMaterials.Add(used);
                    }
                }
                foreach (XElement prescriptionElement in element.Elements("Prescription"))
                {
                    PrescriptionEntity prescription = Load(file, Prescriptions, prescriptionElement);
                    prescription.ExaminationID = examination.Id;
                    prescription.PatientID = examination.PatientID;
                    foreach (XElement child in prescriptionElement.Elements("Prescription_Detail"))
                    {
                        Prescription_DetailEntity detail = file.Read<Prescription_DetailEntity>(child);
                        detail.PrescriptionID = prescription.Id;
                        PrescriptionDetails.Add(detail);
                    }
                }
            }
            LoadAll(file, Appointments, "Appointments", "Appointment");

            Dictionary<Type, ITable> tables = new Dictionary<Type, ITable>
            {
                { typeof(GroupEntity), Groups }, { typeof(EmployeeEntity), Employees }, { typeof(UserEntity), Users },
                { typeof(InsuranceBranchEntity), InsuranceBranches }, { typeof(PatientEntity), Patients },
                { typeof(ClinicalRecordEntity), ClinicalRecords }, { typeof(RelativeParamActeEntity), RelativeParamActs },
                { typeof(MaterialsEntity), Materials }, { typeof(MedicineEntity), Medicines }, { typeof(ParamActEntity), ParamActs },
                { typeof(ExamineTypeEntity), ExamineTypes }, { typeof(ParamPrescriptionEntity), ParamPrescriptions },
                { typeof(ExaminationEntity), Examinations }, { typeof(PrescriptionEntity), Prescriptions },
            };
            file.ResolveLinks((type, id) => tables.ContainsKey(type) ? tables[type].FindRow(id) : null);

            foreach (Patient_ClinicalRecordEntity record in PatientClinicalRecords)
                record.Id.ClinicalRecordID = record.ClinicalRecord.Id;
            foreach (Act_MaterialsEntity used in ActMaterials)
                used.Id = ActMaterialsKey(used.Examination_Act, used.Material);
            foreach (Prescription_DetailEntity detail in PrescriptionDetails)
                detail.Id = new Prescription_DetailPK { PrescriptionID = detail.PrescriptionID, MedicineID = detail.Medicine.Id };

            XElement signedIn = file.Root.Element("SignedInUser");
            UserEntity user = signedIn == null ? null : Users.Find((int)signedIn.Attribute("User"));
            if (user == null)
                throw new InvalidDataException(Path.GetFileName(file.Path) + ": <SignedInUser User=\"...\"/> must name a user.");
            SignedInUser = Rows.Copy(user);
            SignedInUser.Employee = OutEmployee(user.Employee);
            SignedInUser.Group = Rows.Copy(user.Group);
        }

        private static void LoadAll<T>(DataFile file, Table<T> table, string tableName, string rowName) where T : class, new()
        {
            foreach (XElement element in file.Elements(tableName, rowName))
                Load(file, table, element);
        }

        private static T Load<T>(DataFile file, Table<T> table, XElement element) where T : class, new()
        {
            T row = file.Read<T>(element);
            table.Load(row);
            return row;
        }

        internal static Act_MaterialsPK ActMaterialsKey(Examination_ActEntity act, MaterialsEntity material)
        {
            return new Act_MaterialsPK
            {
                ExaminationID = act.ExaminationID,
                Examination_ActID = act.Id,
                MaterialID = material == null ? 0 : material.Id,
            };
        }

        // ---- Copies handed to callers: linked rows copied, child lists filled ----

        internal EmployeeEntity OutEmployee(EmployeeEntity row)
        {
            EmployeeEntity employee = Rows.Copy(row);
            if (employee != null)
                employee.Group = Rows.Copy(row.Group);
            return employee;
        }

        internal PatientEntity OutPatient(PatientEntity row)
        {
            PatientEntity patient = Rows.Copy(row);
            if (patient == null)
                return null;
            patient.InsuranceBranchEntity = Rows.Copy(row.InsuranceBranchEntity);
            patient.FKExaminationtbPatient = Examinations.Rows.Where(e => e.PatientID == row.Id).Select(OutExamination).ToList();
            return patient;
        }

        internal ExaminationEntity OutExamination(ExaminationEntity row)
        {
            ExaminationEntity examination = Rows.Copy(row);
            if (examination == null)
                return null;
            examination.PersonSetting = OutEmployee(row.PersonSetting);
            examination.ExamineType = Rows.Copy(row.ExamineType);
            examination.FKtbExamination_Act = Acts.Where(a => a.ExaminationID == row.Id).Select(OutAct).ToList();
            examination.FKtbPrescription = Prescriptions.Rows.Where(p => p.ExaminationID == row.Id).Select(OutPrescription).ToList();
            return examination;
        }

        internal Examination_ActEntity OutAct(Examination_ActEntity row)
        {
            Examination_ActEntity act = Rows.Copy(row);
            act.ParamAct = OutParamAct(row.ParamAct);
            act.Doctor = OutEmployee(row.Doctor);
            act.FKtbActMaterialstbExaminationAct = new List<Act_MaterialsEntity>();
            foreach (Act_MaterialsEntity usedRow in ActMaterials.Where(m => m.Examination_Act == row))
            {
                Act_MaterialsEntity used = Rows.Copy(usedRow);
                used.Id = Rows.Copy(usedRow.Id);
                used.Examination_Act = act;
                used.Material = Rows.Copy(usedRow.Material);
                act.FKtbActMaterialstbExaminationAct.Add(used);
            }
            return act;
        }

        internal ParamActEntity OutParamAct(ParamActEntity row)
        {
            ParamActEntity paramAct = Rows.Copy(row);
            if (paramAct == null)
                return null;
            paramAct.RelativeParamAct = Rows.Copy(row.RelativeParamAct);
            paramAct.FKtbParamActMaterialstbParamAct = new List<ParamAct_MaterialsEntity>();
            foreach (ParamAct_MaterialsEntity lineRow in ParamActMaterials.Where(m => m.ParamAct == row))
            {
                ParamAct_MaterialsEntity line = Rows.Copy(lineRow);
                line.ParamAct = paramAct;
                line.Materials = Rows.Copy(lineRow.Materials);
                paramAct.FKtbParamActMaterialstbParamAct.Add(line);
            }
            return paramAct;
        }

        internal PrescriptionEntity OutPrescription(PrescriptionEntity row)
        {
            PrescriptionEntity prescription = Rows.Copy(row);
            if (prescription == null)
                return null;
            prescription.FKtbPrescriptionDetailtbPrescription = DetailsOf(row.Id);
            return prescription;
        }

        internal List<Prescription_DetailEntity> DetailsOf(int prescriptionId)
        {
            return PrescriptionDetails.Where(d => d.PrescriptionID == prescriptionId).Select(OutDetail).ToList();
        }

        private static Prescription_DetailEntity OutDetail(Prescription_DetailEntity row)
        {
            Prescription_DetailEntity detail = Rows.Copy(row);
            detail.Id = Rows.Copy(row.Id);
            detail.Medicine = Rows.Copy(row.Medicine);
            return detail;
        }

        /// <summary>An appointment with its doctor and patient, or (withComponents false) with only their Ids.</summary>
        internal AppointmentEntity OutAppointment(AppointmentEntity row, bool withComponents)
        {
            AppointmentEntity appointment = Rows.Copy(row);
            appointment.DoctorID = row.DoctorID;
            appointment.PatientID = row.PatientID;
            appointment.Doctor = withComponents ? OutEmployee(row.Doctor) : null;
            appointment.Patient = withComponents ? OutPatient(row.Patient) : null;
            appointment.PersonSetting = OutEmployee(row.PersonSetting);
            return appointment;
        }

        internal Patient_ClinicalRecordEntity OutPatientClinicalRecord(Patient_ClinicalRecordEntity row)
        {
            Patient_ClinicalRecordEntity record = Rows.Copy(row);
            record.Id = Rows.Copy(row.Id);
            record.ClinicalRecord = Rows.Copy(row.ClinicalRecord);
            return record;
        }
    }
}
