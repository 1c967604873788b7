// Stand-in for the host's Entities library: prescriptions, their lines, the medicines and the
// prescription templates.
using System;
using System.Collections.Generic;

namespace Entities
{
    public class PrescriptionEntity
    {
        public int Id { get; set; }
        public int ExaminationID { get; set; }
        public int PatientID { get; set; }

        /// <summary>The prescribing doctor.</summary>
        public int EmployeeID { get; set; }
        public DateTime DateOfIssuee { get; set; }
        public string Description { get; set; }
        public IList<Prescription_DetailEntity> FKtbPrescriptionDetailtbPrescription { get; set; }
    }

    public class Prescription_DetailEntity
    {
        public PrimaryKeys.Prescription_DetailPK Id { get; set; }
        public int PrescriptionID { get; set; }
        public MedicineEntity Medicine { get; set; }
        public int Quantity { get; set; }
        public string Direction { get; set; }
    }

    public class MedicineEntity
    {
        public int Id { get; set; }
        public string MedicineCode { get; set; }
        public string MedicineName { get; set; }
        public string UnitType { get; set; }
        public string UsesOfMedicine { get; set; }
    }

    public class ParamPrescriptionEntity
    {
        public int Id { get; set; }
        public string ParamPrescriptionCode { get; set; }
        public string ParamPrescriptionName { get; set; }
        public int DoctorID { get; set; }
        public string Description { get; set; }
    }

    public class ParamPrescription_MedicineEntity
    {
        public int ParamPrescriptionID { get; set; }
        public MedicineEntity Medicine { get; set; }
        public int Quantity { get; set; }
        public string DirectionsForUse { get; set; }
    }
}
