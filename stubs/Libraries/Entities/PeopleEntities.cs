// Stand-in for the host's Entities library: patients, staff, users, appointments, clinical records
// and the clinic's own details, as rows of the clinic database.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Entities
{
    public class PatientEntity
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string Name { get; set; }

        /// <summary>First name and name joined by one space, as the patient lists show them.</summary>
        public string FullName
        {
            get { return (FirstName ?? "") + " " + (Name ?? ""); }
        }

        /// <summary>1 = male, 0 = female.</summary>
        public int Sex { get; set; }
        public DateTime Birthday { get; set; }

        /// <summary>Day, month and year of birth as entered; "" when not known.</summary>
        public string Day { get; set; } = "";
        public string Month { get; set; } = "";
        public string Year { get; set; } = "";
        public int Age { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string MobiPhone { get; set; }
        public string IdentityCard { get; set; }
        public string Email { get; set; }
        public string Number_Insurance { get; set; }
        public InsuranceBranchEntity InsuranceBranchEntity { get; set; }
        public IList<ExaminationEntity> FKExaminationtbPatient { get; set; }
    }

    public class InsuranceBranchEntity
    {
        public int Id { get; set; }
        public string Insurance_Branch_Name { get; set; }
    }

    public class GroupEntity
    {
        public int Id { get; set; }
        public string GroupName { get; set; }

        /// <summary>1 = reception/administration, 2 = doctor.</summary>
        public int GroupState { get; set; }
    }

    public class EmployeeEntity
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string Name { get; set; }

        /// <summary>First name and name joined by one space; never null.</summary>
        public string FullName
        {
            get { return (FirstName ?? "") + " " + (Name ?? ""); }
        }

        public string MobiPhone { get; set; }
        public Color EmployeeColor { get; set; }
        public GroupEntity Group { get; set; }

        /// <summary>The entity itself, for combo boxes bound with ValueMember "Entity".</summary>
        public EmployeeEntity Entity
        {
            get { return this; }
        }
    }

    public class UserEntity
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public EmployeeEntity Employee { get; set; }
        public GroupEntity Group { get; set; }
    }

    public class AppointmentEntity
    {
        private int doctorId;
        private int patientId;

        public int Id { get; set; }
        public EmployeeEntity Doctor { get; set; }
        public PatientEntity Patient { get; set; }

        /// <summary>The doctor's Id, taken from Doctor when that is set.</summary>
        public int DoctorID
        {
            get { return Doctor != null ? Doctor.Id : doctorId; }
            set { doctorId = value; }
        }

        /// <summary>The patient's Id, taken from Patient when that is set.</summary>
        public int PatientID
        {
            get { return Patient != null ? Patient.Id : patientId; }
            set { patientId = value; }
        }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Content { get; set; }

        /// <summary>1 = booked, 2 = done.</summary>
        public int State { get; set; }
        public EmployeeEntity PersonSetting { get; set; }
    }

    public class ClinicalRecordEntity
    {
        public int Id { get; set; }
        public string ClinicalRecordName { get; set; }
        public string Description { get; set; }
    }

    public class Patient_ClinicalRecordEntity
    {
        public PrimaryKeys.Patient_ClinicalRecordPK Id { get; set; }
        public ClinicalRecordEntity ClinicalRecord { get; set; }
        public string Note { get; set; }
    }

    public class ClinicInfoEntity
    {
        /// <summary>The clinic's logo; null when the clinic has none.</summary>
        public Image Logo { get; set; }
        public string ClinicName { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string WebSite { get; set; }
    }
}
