// Stand-in for the host's ISevicesLib library: the service interfaces the module calls and the
// factory that hands them out. The database server is not had here, so the factory's services do
// the work themselves over ClinicDatabase, the clinic's tables held in memory for the run.
using System;
using System.Collections.Generic;
using Entities;

namespace ISevicesLib
{
    /// <summary>Patients, staff, appointments, episodes, prescriptions and clinical records.</summary>
    public interface IBusinessServices
    {
        IList<PatientEntity> SelectAllPatient(bool withDetails);
        IList<PatientEntity> SelectAllPatientNoPicture();
        PatientEntity SelectPatientById(int id, bool withDetails);
        PatientEntity SelectPatientByIdWithNoPicture(int id);
        void InsertPatient(PatientEntity patient);
        void UpdatePatient(PatientEntity patient);
        void DeletePatient(PatientEntity patient);

        IList<EmployeeEntity> SelectEmployeeByGroupState(int groupState);
        EmployeeEntity SelectEmployeeById(int id);
        EmployeeEntity SelectEmployeeByIdWithNoPicture(int id);

        IList<AppointmentEntity> SelectAllAppointmentWithNotCommponent();
        IList<AppointmentEntity> SelectAppointmentByEmployee(EmployeeEntity doctor);
        IList<AppointmentEntity> SelectAppointmentByEmployeeId(int doctorId);
        IList<AppointmentEntity> SelectPatientByDate(DateTime start, DateTime end);
        IList<AppointmentEntity> SelectPatientByDateAndDoctor(DateTime start, DateTime end, int doctorId);
        void SaveAppointment(AppointmentEntity appointment);

        IList<ExaminationEntity> SelectAllExamination();
        IList<ExaminationEntity> SelectExaminationByPatient(int patientId, bool withDetails);
        ExaminationEntity SelectExaminationById(int id);
        void SaveExamination(ExaminationEntity examination);
        void UpdateExamination(ExaminationEntity examination, IList<Examination_ActEntity> acts, ExaminationEntity temp, IList<PrescriptionEntity> prescriptions);
        void DeleteExamination(ExaminationEntity examination);
        IList<Examination_ActEntity> SelectAllExamination_ActByExamination(ExaminationEntity examination);
        IList<Examination_ActEntity> SelectAllExamination_ActByExamination(ExaminationEntity examination, bool withDetails);

        IList<PrescriptionEntity> SelectAllPrescription();
        IList<PrescriptionEntity> SelectPrescriptionByExamination(ExaminationEntity examination);
        IList<Prescription_DetailEntity> SelectPre_DetailByPre(PrescriptionEntity prescription);
        IList<Prescription_DetailEntity> SelectAllPrescription_DetailByPrescription(PrescriptionEntity prescription);
        void InsertPrescriptionWithPrescriptionDetailList(PrescriptionEntity prescription, IList<Prescription_DetailEntity> details);
        void UpdatePrescription(PrescriptionEntity prescription);
        void DeletePrescription_Detail(Prescription_DetailEntity detail);

        IList<ClinicalRecordEntity> SelectAllClinicalRecord();
        IList<Patient_ClinicalRecordEntity> SelectClinicalRecordByPatient(int patientId, bool withDetails);
        void InsertPatient_ClinicalRecord(Patient_ClinicalRecordEntity record);
        void UpdatePatient_ClinicalRecord(Patient_ClinicalRecordEntity record);
        void DeletePatient_ClinicalRecord(Patient_ClinicalRecordEntity record);
    }

    /// <summary>The catalogues: procedures and their groups, materials, treatment templates, medicines and prescription templates.</summary>
    public interface IParamServices
    {
        IList<MaterialsEntity> SelectAllMaterials();
        MaterialsEntity SelectMaterialsById(int id);

        IList<RelativeParamActeEntity> SelectAllRelativeParamActeEntity();
        IList<ParamActEntity> SelectAllParamAct(bool withDetails);
        IList<ParamActEntity> SelectParamActByRelativeParamAct(RelativeParamActeEntity group, bool withDetails);

        IList<ExamineTypeEntity> SelectAllExamineType(bool withDetails);
        IList<ExamineType_ParamActEntity> SelectAllExamineType_ParamActByExamineType(ExamineTypeEntity examineType);

        IList<MedicineEntity> SelectAllMedicine();
        IList<MedicineEntity> SearchMedicine(string medicineCode, string medicineName);
        IList<ParamPrescriptionEntity> SelectAllParamPrescription(bool withDetails);
        IList<ParamPrescription_MedicineEntity> SelectParamPrescription_MedicineByParamPrescriptionID(int paramPrescriptionId);
    }
}

namespace ISevicesLib.Results
{
    /// <summary>How many rows a change touched.</summary>
    public class ServiceResult
    {
        public ServiceResult(int rowsAffected)
        {
            RowsAffected = rowsAffected;
        }

        public int RowsAffected { get; private set; }
    }
}

namespace ISevicesLib.Factories
{
    public abstract class AbstractServiceFactory
    {
        private static readonly AbstractServiceFactory current = new MemoryServiceFactory();

        /// <summary>The factory of the running program.</summary>
        public static AbstractServiceFactory getServiceFactory()
        {
            return current;
        }

        public abstract IBusinessServices CreateBusinessServices();

        public abstract IParamServices CreateParamServices();
    }

    /// <summary>Hands out services that work over ClinicDatabase.Current.</summary>
    public class MemoryServiceFactory : AbstractServiceFactory
    {
        public override IBusinessServices CreateBusinessServices()
        {
            return new MemoryBusinessServices();
        }

        public override IParamServices CreateParamServices()
        {
            return new MemoryParamServices();
        }
    }
}
