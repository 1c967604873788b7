// Stand-in for the host's Entities library: treatment episodes, their acts and the materials the
// acts use, and the treatment templates (examine types).
using System;
using System.Collections.Generic;

namespace Entities
{
    public class ExaminationEntity
    {
        public int Id { get; set; }
        public int PatientID { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime LastEditDate { get; set; }
        public decimal Amount { get; set; }
        public decimal CurrentAmount { get; set; }
        public decimal Promotion { get; set; }

        /// <summary>The doctor's assessment note.</summary>
        public string Reduce { get; set; }

        /// <summary>1 = paid in full.</summary>
        public int IsCompletedPayment { get; set; }
        public int IsExamine { get; set; }
        public ExamineTypeEntity ExamineType { get; set; }

        /// <summary>The episode's doctor.</summary>
        public EmployeeEntity PersonSetting { get; set; }
        public IList<Examination_ActEntity> FKtbExamination_Act { get; set; }
        public IList<PrescriptionEntity> FKtbPrescription { get; set; }
    }

    public class Examination_ActEntity
    {
        /// <summary>Numbered within its episode.</summary>
        public int Id { get; set; }
        public int ExaminationID { get; set; }

        /// <summary>The procedure; null for the episode's common (diagnosis) act.</summary>
        public ParamActEntity ParamAct { get; set; }

        /// <summary>1 = the episode's common (diagnosis) act.</summary>
        public int IsCommonAct { get; set; }

        /// <summary>0 = not done, 1 = done, 2 = unfinished.</summary>
        public int State { get; set; }
        public string Description { get; set; }

        /// <summary>The act's total: unit price times NumberAct.</summary>
        public decimal Price { get; set; }
        public decimal Promotion { get; set; }
        public int NumberAct { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public EmployeeEntity Doctor { get; set; }

        /// <summary>The teeth concerned, written "[;...;]".</summary>
        public string PositionProperty { get; set; }
        public IList<Act_MaterialsEntity> FKtbActMaterialstbExaminationAct { get; set; }
    }

    public class Act_MaterialsEntity
    {
        public PrimaryKeys.Act_MaterialsPK Id { get; set; }
        public Examination_ActEntity Examination_Act { get; set; }
        public MaterialsEntity Material { get; set; }
        public int Quantity { get; set; }
        public string Description { get; set; }
        public bool Kt { get; set; }
    }

    public class ExamineTypeEntity
    {
        public int Id { get; set; }
        public string ExamineTypeName { get; set; }
        public string Description { get; set; }

        /// <summary>The entity itself, for combo boxes bound with ValueMember "Entity".</summary>
        public ExamineTypeEntity Entity
        {
            get { return this; }
        }
    }

    public class ExamineType_ParamActEntity
    {
        public ExamineTypeEntity ExamineType { get; set; }
        public ParamActEntity ParamAct { get; set; }
    }
}
