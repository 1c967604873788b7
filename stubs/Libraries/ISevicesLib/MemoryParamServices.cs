// Part of the ISevicesLib stand-in: IParamServices, the catalogues, over ClinicDatabase.Current.
using System.Collections.Generic;
using System.Linq;
using Entities;

namespace ISevicesLib
{
    internal class MemoryParamServices : IParamServices
    {
        private ClinicDatabase Db
        {
            get { return ClinicDatabase.Current; }
        }

        /// <summary>Every material, with the quantity now in stock.</summary>
        public IList<MaterialsEntity> SelectAllMaterials()
        {
            return Db.Materials.Rows.Select(Rows.Copy).ToList();
        }

        public MaterialsEntity SelectMaterialsById(int id)
        {
            return Rows.Copy(Db.Materials.Find(id));
        }

        public IList<RelativeParamActeEntity> SelectAllRelativeParamActeEntity()
        {
            return Db.RelativeParamActs.Rows.Select(Rows.Copy).ToList();
        }

        /// <summary>Every procedure, each with its group and its materials.</summary>
        public IList<ParamActEntity> SelectAllParamAct(bool withDetails)
        {
            return Db.ParamActs.Rows.Select(Db.OutParamAct).ToList();
        }

        public IList<ParamActEntity> SelectParamActByRelativeParamAct(RelativeParamActeEntity group, bool withDetails)
        {
            if (group == null)
                return new List<ParamActEntity>();
            return Db.ParamActs.Rows.Where(p => p.RelativeParamAct != null && p.RelativeParamAct.Id == group.Id).Select(Db.OutParamAct).ToList();
        }

        public IList<ExamineTypeEntity> SelectAllExamineType(bool withDetails)
        {
            return Db.ExamineTypes.Rows.Select(Rows.Copy).ToList();
        }

        /// <summary>The template's procedures, each with its materials.</summary>
        public IList<ExamineType_ParamActEntity> SelectAllExamineType_ParamActByExamineType(ExamineTypeEntity examineType)
        {
            if (examineType == null)
                return new List<ExamineType_ParamActEntity>();
            return Db.ExamineTypeParamActs.Where(l => l.ExamineType.Id == examineType.Id).Select(l => new ExamineType_ParamActEntity
            {
                ExamineType = Rows.Copy(l.ExamineType),
                ParamAct = Db.OutParamAct(l.ParamAct),
            }).ToList();
        }

        public IList<MedicineEntity> SelectAllMedicine()
        {
            return Db.Medicines.Rows.Select(Rows.Copy).ToList();
        }

        /// <summary>The medicines whose code and name contain the given texts (any case); a blank text matches all.</summary>
        public IList<MedicineEntity> SearchMedicine(string medicineCode, string medicineName)
        {
            return Db.Medicines.Rows.Where(m => Contains(m.MedicineCode, medicineCode) && Contains(m.MedicineName, medicineName))
                .Select(Rows.Copy).ToList();
        }

        public IList<ParamPrescriptionEntity> SelectAllParamPrescription(bool withDetails)
        {
            return Db.ParamPrescriptions.Rows.Select(Rows.Copy).ToList();
        }

        /// <summary>The template's medicines with quantity and directions; none for Id 0 (no template).</summary>
        public IList<ParamPrescription_MedicineEntity> SelectParamPrescription_MedicineByParamPrescriptionID(int paramPrescriptionId)
        {
            return Db.ParamPrescriptionMedicines.Where(l => l.ParamPrescriptionID == paramPrescriptionId).Select(l =>
            {
                ParamPrescription_MedicineEntity line = Rows.Copy(l);
                line.Medicine = Rows.Copy(l.Medicine);
                return line;
            }).ToList();
        }

        private static bool Contains(string value, string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim() == "")
                return true;
            return value != null && value.IndexOf(text.Trim(), System.StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
