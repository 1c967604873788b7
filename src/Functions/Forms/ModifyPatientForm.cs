using System;
using Entities;
using ISevicesLib;

namespace PatientDocumentManager.Functions.Forms
{
    /// <summary>
    /// Sửa bệnh nhân: the add dialog filled with the patient, saving through UpdatePatient.
    /// </summary>
    public class ModifyPatientForm : AdditionalPraticientForm
    {
        private PatientEntity patientEntity;

        public ModifyPatientForm(PatientEntity entity)
        {
            this.Text = "Sửa thông tin bệnh nhân";
            ShowPatient(entity);
        }

        /// <summary>
        /// args[0] is the patient to modify.
        /// </summary>
        public override void RefreshWithParams(object[] args)
        {
            ShowPatient(args[0] as PatientEntity);
        }

        private void ShowPatient(PatientEntity entity)
        {
            patientEntity = entity;
            FillFields(entity);
        }

        /// <summary>
        /// Saves a copy with the same Id, so the patient shown in the list is left as it was
        /// if the update fails. The service raises the monitor's update event with the copy, and
        /// the patient list reloads and reselects the row by Id.
        /// </summary>
        protected override void SavePatient(IBusinessServices businessServices)
        {
            if (patientEntity == null) return;
            PatientEntity patient = new PatientEntity();
            patient.Id = patientEntity.Id;
            patient.InsuranceBranchEntity = patientEntity.InsuranceBranchEntity;
            patient.FKExaminationtbPatient = patientEntity.FKExaminationtbPatient;
            ReadFields(patient);
            businessServices.UpdatePatient(patient);
        }
    }
}
