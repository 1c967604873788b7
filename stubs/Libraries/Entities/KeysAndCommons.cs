// Stand-in for the host's Entities library: composite keys, small list items for combo boxes,
// the database connection settings, and the namespaces the module imports without using.
namespace Entities.PrimaryKeys
{
    public class Act_MaterialsPK
    {
        public int ExaminationID { get; set; }
        public int Examination_ActID { get; set; }
        public int MaterialID { get; set; }
    }

    public class Patient_ClinicalRecordPK
    {
        public int PatientID { get; set; }
        public int ClinicalRecordID { get; set; }
    }

    public class Prescription_DetailPK
    {
        public int PrescriptionID { get; set; }
        public int MedicineID { get; set; }
    }
}

namespace Entities.Commons
{
    /// <summary>A named state value (e.g. the states of an act) for combo boxes.</summary>
    public class StateEntity
    {
        public string Name { get; set; }
        public short Value { get; set; }
    }

    /// <summary>A named number of days for combo boxes.</summary>
    public class DateEntity
    {
        public DateEntity(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public int Value { get; set; }
    }
}

namespace Entities.SystemInfoEntities
{
    /// <summary>Where the clinic's database server is; the document share lives on the same host.</summary>
    public class DBInfoEntity
    {
        public string Server { get; set; }
        public string Database { get; set; }
    }
}

namespace Entities.CommonObjects
{
    public static class CommonObjectNames
    {
    }
}

namespace EntitiesConstant
{
    public static class EntityConstants
    {
    }
}
