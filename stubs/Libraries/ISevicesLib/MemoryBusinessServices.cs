// Part of the ISevicesLib stand-in: IBusinessServices over ClinicDatabase.Current. Every change of
// a patient or an episode is announced on Monitors.DataMonitor.Current with the caller's entity.
// Material stock follows the acts: an act's materials are taken from stock when it is stored and
// given back when it is replaced or deleted.
using System;
using System.Collections.Generic;
using System.Linq;
using AppcationExceptions;
using Entities;
using Entities.PrimaryKeys;
using Monitors;

namespace ISevicesLib
{
    internal class MemoryBusinessServices : IBusinessServices
    {
        private ClinicDatabase Db
        {
            get { return ClinicDatabase.Current; }
        }

        // ---- Patients ----

        public IList<PatientEntity> SelectAllPatient(bool withDetails)
        {
            return Db.Patients.Rows.Select(Db.OutPatient).ToList();
        }

        public IList<PatientEntity> SelectAllPatientNoPicture()
        {
            return SelectAllPatient(true);
        }

        public PatientEntity SelectPatientById(int id, bool withDetails)
        {
            return Db.OutPatient(Db.Patients.Find(id));
        }

        public PatientEntity SelectPatientByIdWithNoPicture(int id)
        {
            return SelectPatientById(id, true);
        }

        /// <summary>Stores a new patient; the patient's Id is set to the one it was stored under.</summary>
        public void InsertPatient(PatientEntity patient)
        {
            PatientEntity row = InPatient(patient);
            patient.Id = Db.Patients.Insert(row);
            DataMonitor.Current.CreateInsertPatient(patient);
        }

        public void UpdatePatient(PatientEntity patient)
        {
            if (!Db.Patients.Replace(InPatient(patient)))
                throw new CommonException("Không tìm thấy bệnh nhân có mã " + patient.Id + ".");
            DataMonitor.Current.CreateUpdatePatient(patient);
        }

        /// <summary>Deletes the patient with the patient's episodes, appointments and clinical records.</summary>
        public void DeletePatient(PatientEntity patient)
        {
            if (Db.Patients.Find(patient.Id) == null)
                throw new CommonException("Không tìm thấy bệnh nhân có mã " + patient.Id + ".");
            foreach (ExaminationEntity examination in Db.Examinations.Rows.Where(e => e.PatientID == patient.Id).ToList())
                RemoveExamination(examination.Id);
            foreach (AppointmentEntity appointment in Db.Appointments.Rows.Where(a => a.PatientID == patient.Id).ToList())
                Db.Appointments.Remove(appointment.Id);
            Db.PatientClinicalRecords.RemoveAll(r => r.Id.PatientID == patient.Id);
            Db.Patients.Remove(patient.Id);
            DataMonitor.Current.CreateDeletePatient(patient);
        }

        private PatientEntity InPatient(PatientEntity patient)
        {
            PatientEntity row = Rows.Copy(patient);
            row.FKExaminationtbPatient = null;
            row.InsuranceBranchEntity = Db.InsuranceBranches.Link(patient.InsuranceBranchEntity);
            if (row.InsuranceBranchEntity == null && patient.InsuranceBranchEntity != null)
            {
                row.InsuranceBranchEntity = Rows.Copy(patient.InsuranceBranchEntity);
                patient.InsuranceBranchEntity.Id = Db.InsuranceBranches.Insert(row.InsuranceBranchEntity);
            }
            return row;
        }

        // ---- Staff ----

        public IList<EmployeeEntity> SelectEmployeeByGroupState(int groupState)
        {
            return Db.Employees.Rows.Where(e => e.Group != null && e.Group.GroupState == groupState).Select(Db.OutEmployee).ToList();
        }

        public EmployeeEntity SelectEmployeeById(int id)
        {
            return Db.OutEmployee(Db.Employees.Find(id));
        }

        public EmployeeEntity SelectEmployeeByIdWithNoPicture(int id)
        {
            return SelectEmployeeById(id);
        }

        // ---- Appointments ----

        /// <summary>Every appointment with only DoctorID and PatientID set, not the Doctor and Patient objects.</summary>
        public IList<AppointmentEntity> SelectAllAppointmentWithNotCommponent()
        {
            return Db.Appointments.Rows.Select(a => Db.OutAppointment(a, false)).ToList();
        }

        public IList<AppointmentEntity> SelectAppointmentByEmployee(EmployeeEntity doctor)
        {
            return doctor == null ? new List<AppointmentEntity>() : SelectAppointmentByEmployeeId(doctor.Id);
        }

        public IList<AppointmentEntity> SelectAppointmentByEmployeeId(int doctorId)
        {
            return SelectAppointments(a => a.DoctorID == doctorId);
        }

        /// <summary>The appointments starting on any day from start's day to end's day.</summary>
        public IList<AppointmentEntity> SelectPatientByDate(DateTime start, DateTime end)
        {
            return SelectAppointments(a => a.StartTime.Date >= start.Date && a.StartTime.Date <= end.Date);
        }

        public IList<AppointmentEntity> SelectPatientByDateAndDoctor(DateTime start, DateTime end, int doctorId)
        {
            return SelectAppointments(a => a.DoctorID == doctorId && a.StartTime.Date >= start.Date && a.StartTime.Date <= end.Date);
        }

        private IList<AppointmentEntity> SelectAppointments(Func<AppointmentEntity, bool> match)
        {
            return Db.Appointments.Rows.Where(match).Select(a => Db.OutAppointment(a, true)).ToList();
        }

        /// <summary>
        /// Stores an appointment as given. The doctor and patient may come as objects or as Ids;
        /// the appointment's Id is set to the one it was stored under.
        /// </summary>
        public void SaveAppointment(AppointmentEntity appointment)
        {
            AppointmentEntity row = Rows.Copy(appointment);
            row.DoctorID = appointment.DoctorID;
            row.PatientID = appointment.PatientID;
            row.Doctor = Db.Employees.Find(appointment.DoctorID);
            row.Patient = Db.Patients.Find(appointment.PatientID);
            row.PersonSetting = Db.Employees.Link(appointment.PersonSetting);
            if (row.Doctor == null)
                throw new CommonException("Cuộc hẹn phải có bác sĩ.");
            appointment.Id = Db.Appointments.Insert(row);
        }

        // ---- Episodes ----

        public IList<ExaminationEntity> SelectAllExamination()
        {
            return Db.Examinations.Rows.Select(Db.OutExamination).ToList();
        }

        public IList<ExaminationEntity> SelectExaminationByPatient(int patientId, bool withDetails)
        {
            return Db.Examinations.Rows.Where(e => e.PatientID == patientId).Select(Db.OutExamination).ToList();
        }

        public ExaminationEntity SelectExaminationById(int id)
        {
            return Db.OutExamination(Db.Examinations.Find(id));
        }

        /// <summary>
        /// Stores a new episode, with the acts and prescriptions its lists hold. The episode's Id is
        /// set to the one it was stored under (its own, when that is free).
        /// </summary>
        public void SaveExamination(ExaminationEntity examination)
        {
            ExaminationEntity row = InExamination(examination);
            examination.Id = Db.Examinations.Insert(row);
            StoreActs(row, examination.FKtbExamination_Act);
            KeepPrescriptions(row, examination.FKtbPrescription);
            DataMonitor.Current.CreateSaveExamination(examination);
        }

        /// <summary>
        /// Stores the episode under the Id it carries: a new episode when no stored one has that Id
        /// (the caller marks a new one by passing temp), else in place of the stored one. The acts
        /// replace all of the episode's acts, with their materials; the prescriptions are the ones
        /// the episode keeps (others of the episode are deleted, and those kept are joined to it).
        /// </summary>
        public void UpdateExamination(ExaminationEntity examination, IList<Examination_ActEntity> acts, ExaminationEntity temp, IList<PrescriptionEntity> prescriptions)
        {
            if (examination == null)
                throw new ExameException("Không có đợt khám để lưu.");
            if (Db.Patients.Find(examination.PatientID) == null)
                throw new ExameException("Đợt khám " + examination.Id + " không thuộc bệnh nhân nào.");

            ExaminationEntity row = InExamination(examination);
            bool isNew = Db.Examinations.Find(examination.Id) == null;
            if (isNew)
                examination.Id = Db.Examinations.Insert(row);
            else
                Db.Examinations.Replace(row);
            StoreActs(row, acts);
            KeepPrescriptions(row, prescriptions);

            if (isNew)
                DataMonitor.Current.CreateSaveExamination(examination);
            else
                DataMonitor.Current.CreateUpdateExamination(examination);
        }

        public void DeleteExamination(ExaminationEntity examination)
        {
            if (examination != null && RemoveExamination(examination.Id))
                DataMonitor.Current.CreateDeleteExamination(examination);
        }

        public IList<Examination_ActEntity> SelectAllExamination_ActByExamination(ExaminationEntity examination)
        {
            return SelectAllExamination_ActByExamination(examination, true);
        }

        /// <summary>The episode's acts, each with its ParamAct (null for the common act), doctor and materials.</summary>
        public IList<Examination_ActEntity> SelectAllExamination_ActByExamination(ExaminationEntity examination, bool withDetails)
        {
            if (examination == null)
                return new List<Examination_ActEntity>();
            return Db.Acts.Where(a => a.ExaminationID == examination.Id).Select(Db.OutAct).ToList();
        }

        private ExaminationEntity InExamination(ExaminationEntity examination)
        {
            ExaminationEntity row = Rows.Copy(examination);
            row.PersonSetting = Db.Employees.Link(examination.PersonSetting);
            row.ExamineType = Db.ExamineTypes.Link(examination.ExamineType);
            row.FKtbExamination_Act = null;
            row.FKtbPrescription = null;
            return row;
        }

        /// <summary>
        /// Replaces the episode's acts with the given ones. An act keeps its Id when that is above
        /// 0 and not taken by an earlier act of the list; otherwise it gets the next free Id of the
        /// episode. The callers' acts and their materials get the Ids and keys they were stored under.
        /// </summary>
        private void StoreActs(ExaminationEntity examination, IList<Examination_ActEntity> acts)
        {
            RemoveActs(examination.Id);
            if (acts == null)
                return;

            List<int> used = new List<int>();
            foreach (Examination_ActEntity act in acts.Where(a => a != null))
            {
                if (act.Id <= 0 || used.Contains(act.Id))
                    act.Id = Table<ExaminationEntity>.NextId(used.Concat(acts.Where(a => a != null).Select(a => a.Id)));
                used.Add(act.Id);
                act.ExaminationID = examination.Id;

                Examination_ActEntity row = Rows.Copy(act);
                row.ParamAct = Db.ParamActs.Link(act.ParamAct);
                row.Doctor = Db.Employees.Link(act.Doctor);
                row.FKtbActMaterialstbExaminationAct = null;
                Db.Acts.Add(row);

                if (act.FKtbActMaterialstbExaminationAct == null)
                    continue;
                foreach (Act_MaterialsEntity material in act.FKtbActMaterialstbExaminationAct.Where(m => m != null))
                {
                    Act_MaterialsEntity materialRow = Rows.Copy(material);
                    materialRow.Examination_Act = row;
                    materialRow.Material = Db.Materials.Link(material.Material);
                    materialRow.Id = ClinicDatabase.ActMaterialsKey(row, materialRow.Material);
                    material.Id = Rows.Copy(materialRow.Id);
                    if (materialRow.Material != null)
                        materialRow.Material.CurentQuantity -= materialRow.Quantity;
                    Db.ActMaterials.Add(materialRow);
                }
            }
        }

        private void RemoveActs(int examinationId)
        {
            foreach (Act_MaterialsEntity material in Db.ActMaterials.Where(m => m.Examination_Act.ExaminationID == examinationId))
            {
                if (material.Material != null)
                    material.Material.CurentQuantity += material.Quantity;
            }
            Db.ActMaterials.RemoveAll(m => m.Examination_Act.ExaminationID == examinationId);
            Db.Acts.RemoveAll(a => a.ExaminationID == examinationId);
        }

        /// <summary>Joins the given prescriptions to the episode and deletes the episode's others.</summary>
        private void KeepPrescriptions(ExaminationEntity examination, IList<PrescriptionEntity> prescriptions)
        {
            List<PrescriptionEntity> kept = prescriptions == null ? new List<PrescriptionEntity>() : prescriptions.Where(p => p != null).ToList();
            foreach (PrescriptionEntity dropped in Db.Prescriptions.Rows.Where(p => p.ExaminationID == examination.Id && !kept.Any(k => k.Id == p.Id)).ToList())
                RemovePrescription(dropped.Id);

            foreach (PrescriptionEntity prescription in kept)
            {
                prescription.ExaminationID = examination.Id;
                if (prescription.PatientID == 0)
                    prescription.PatientID = examination.PatientID;
                PrescriptionEntity row = Db.Prescriptions.Find(prescription.Id);
                if (row != null)
                {
                    row.ExaminationID = prescription.ExaminationID;
                    row.PatientID = prescription.PatientID;
                }
                else
                {
                    InsertPrescriptionWithPrescriptionDetailList(prescription, prescription.FKtbPrescriptionDetailtbPrescription);
                }
            }
        }

        private bool RemoveExamination(int examinationId)
        {
            if (!Db.Examinations.Remove(examinationId))
                return false;
            RemoveActs(examinationId);
            foreach (PrescriptionEntity prescription in Db.Prescriptions.Rows.Where(p => p.ExaminationID == examinationId).ToList())
                RemovePrescription(prescription.Id);
            return true;
        }

        // ---- Prescriptions ----

        public IList<PrescriptionEntity> SelectAllPrescription()
        {
            return Db.Prescriptions.Rows.Select(Db.OutPrescription).ToList();
        }

        public IList<PrescriptionEntity> SelectPrescriptionByExamination(ExaminationEntity examination)
        {
            if (examination == null)
                return new List<PrescriptionEntity>();
            return Db.Prescriptions.Rows.Where(p => p.ExaminationID == examination.Id).Select(Db.OutPrescription).ToList();
        }

        public IList<Prescription_DetailEntity> SelectPre_DetailByPre(PrescriptionEntity prescription)
        {
            return prescription == null ? new List<Prescription_DetailEntity>() : Db.DetailsOf(prescription.Id);
        }

        public IList<Prescription_DetailEntity> SelectAllPrescription_DetailByPrescription(PrescriptionEntity prescription)
        {
            return SelectPre_DetailByPre(prescription);
        }

        /// <summary>
        /// Stores a new prescription (under its own Id when that is free) with the given lines.
        /// The prescription and its lines get the Id and keys they were stored under.
        /// </summary>
        public void InsertPrescriptionWithPrescriptionDetailList(PrescriptionEntity prescription, IList<Prescription_DetailEntity> details)
        {
            PrescriptionEntity row = Rows.Copy(prescription);
            row.FKtbPrescriptionDetailtbPrescription = null;
            prescription.Id = Db.Prescriptions.Insert(row);
            StoreDetails(prescription.Id, details);
        }

        /// <summary>Stores the prescription in place of the stored one, its lines replaced by FKtbPrescriptionDetailtbPrescription.</summary>
        public void UpdatePrescription(PrescriptionEntity prescription)
        {
            PrescriptionEntity stored = Db.Prescriptions.Find(prescription.Id);
            if (stored == null)
                throw new CommonException("Không tìm thấy đơn thuốc có mã " + prescription.Id + ".");
            PrescriptionEntity row = Rows.Copy(prescription);
            row.FKtbPrescriptionDetailtbPrescription = null;
            if (row.ExaminationID == 0)
                row.ExaminationID = stored.ExaminationID;
            Db.Prescriptions.Replace(row);
            Db.PrescriptionDetails.RemoveAll(d => d.PrescriptionID == prescription.Id);
            StoreDetails(prescription.Id, prescription.FKtbPrescriptionDetailtbPrescription);
        }

        /// <summary>Deletes the stored line with the detail's prescription and medicine; a line never stored is no error.</summary>
        public void DeletePrescription_Detail(Prescription_DetailEntity detail)
        {
            if (detail == null)
                return;
            int prescriptionId = detail.Id != null && detail.Id.PrescriptionID != 0 ? detail.Id.PrescriptionID : detail.PrescriptionID;
            int medicineId = detail.Id != null && detail.Id.MedicineID != 0 ? detail.Id.MedicineID : (detail.Medicine == null ? 0 : detail.Medicine.Id);
            Db.PrescriptionDetails.RemoveAll(d => d.PrescriptionID == prescriptionId && d.Medicine != null && d.Medicine.Id == medicineId);
        }

        private void StoreDetails(int prescriptionId, IList<Prescription_DetailEntity> details)
        {
            if (details == null)
                return;
            foreach (Prescription_DetailEntity detail in details.Where(d => d != null))
            {
                Prescription_DetailEntity row = Rows.Copy(detail);
                row.PrescriptionID = prescriptionId;
                row.Medicine = Db.Medicines.Link(detail.Medicine);
                row.Id = new Prescription_DetailPK { PrescriptionID = prescriptionId, MedicineID = row.Medicine == null ? 0 : row.Medicine.Id };
                detail.PrescriptionID = prescriptionId;
                detail.Id = Rows.Copy(row.Id);
                Db.PrescriptionDetails.Add(row);
            }
        }

        private void RemovePrescription(int prescriptionId)
        {
            Db.PrescriptionDetails.RemoveAll(d => d.PrescriptionID == prescriptionId);
            Db.Prescriptions.Remove(prescriptionId);
        }

        // ---- Clinical records ----

        public IList<ClinicalRecordEntity> SelectAllClinicalRecord()
        {
            return Db.ClinicalRecords.Rows.Select(Rows.Copy).ToList();
        }

        public IList<Patient_ClinicalRecordEntity> SelectClinicalRecordByPatient(int patientId, bool withDetails)
        {
            return Db.PatientClinicalRecords.Where(r => r.Id.PatientID == patientId).Select(Db.OutPatientClinicalRecord).ToList();
        }

        /// <summary>Stores the patient's record of that kind, in place of one already stored.</summary>
        public void InsertPatient_ClinicalRecord(Patient_ClinicalRecordEntity record)
        {
            Patient_ClinicalRecordPK key = KeyOf(record);
            Patient_ClinicalRecordEntity row = Rows.Copy(record);
            row.Id = key;
            row.ClinicalRecord = Db.ClinicalRecords.Find(key.ClinicalRecordID);
            if (row.ClinicalRecord == null)
                throw new CommonException("Không có loại tiền sử bệnh có mã " + key.ClinicalRecordID + ".");
            Db.PatientClinicalRecords.RemoveAll(r => SameKey(r.Id, key));
            Db.PatientClinicalRecords.Add(row);
            record.Id = Rows.Copy(key);
        }

        public void UpdatePatient_ClinicalRecord(Patient_ClinicalRecordEntity record)
        {
            InsertPatient_ClinicalRecord(record);
        }

        public void DeletePatient_ClinicalRecord(Patient_ClinicalRecordEntity record)
        {
            Patient_ClinicalRecordPK key = KeyOf(record);
            Db.PatientClinicalRecords.RemoveAll(r => SameKey(r.Id, key));
        }

        private static Patient_ClinicalRecordPK KeyOf(Patient_ClinicalRecordEntity record)
        {
            Patient_ClinicalRecordPK key = Rows.Copy(record.Id) ?? new Patient_ClinicalRecordPK();
            if (key.ClinicalRecordID == 0 && record.ClinicalRecord != null)
                key.ClinicalRecordID = record.ClinicalRecord.Id;
            return key;
        }

        private static bool SameKey(Patient_ClinicalRecordPK a, Patient_ClinicalRecordPK b)
        {
            return a.PatientID == b.PatientID && a.ClinicalRecordID == b.ClinicalRecordID;
        }
    }
}
