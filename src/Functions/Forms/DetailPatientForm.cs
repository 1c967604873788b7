using System;
using Entities;

namespace PatientDocumentManager.Functions.Forms
{
    /// <summary>
    /// Xem chi tiết bệnh nhân: the add dialog filled with the patient, every field read-only and
    /// no Lưu button.
    /// </summary>
    public class DetailPatientForm : AdditionalPraticientForm
    {
        public DetailPatientForm(PatientEntity entity)
        {
            this.Text = "Thông tin bệnh nhân";
            SetReadOnlyFields();
            FillFields(entity);
        }

        /// <summary>
        /// args[0] is the patient to show.
        /// </summary>
        public override void RefreshWithParams(object[] args)
        {
            FillFields(args[0] as PatientEntity);
        }
    }
}
