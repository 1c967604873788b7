// Stand-in for the host framework's Monitors library: the data-change bus that the module's
// screens listen to. Each Create* call raises its event at once, on the caller's thread.
using Monitors.Events;
using Monitors.Handlers;

namespace Monitors.Handlers
{
    public delegate void ChangeEntityEventHandler(DataChangedEvent e);
}

namespace Monitors.Events
{
    public class DataChangedEvent
    {
        public DataChangedEvent(object entity)
        {
            Entity = entity;
        }

        public object Entity { get; private set; }
    }
}

namespace Monitors.Enums
{
    public enum ChangeKinds
    {
        Insert,
        Update,
        Delete,
    }
}

namespace Monitors
{
    public class DataMonitor
    {
        /// <summary>The monitor shared by every form and service of the running program.</summary>
        public static DataMonitor Current { get; private set; } = new DataMonitor();

        /// <summary>Starts a new bus with no listeners; the host calls it when it starts.</summary>
        public static void Reset()
        {
            Current = new DataMonitor();
        }

        public event ChangeEntityEventHandler OnInsertPatient;
        public event ChangeEntityEventHandler OnUpdatePatient;
        public event ChangeEntityEventHandler OnDeletePatient;
        public event ChangeEntityEventHandler OnSaveExamination;
        public event ChangeEntityEventHandler OnUpdateExamination;
        public event ChangeEntityEventHandler OnDeleteExamination;
        public event ChangeEntityEventHandler OnSavePrescription;
        public event ChangeEntityEventHandler OnUpdatePrescription;
        public event ChangeEntityEventHandler OnDeletePrescription;
        public event ChangeEntityEventHandler GoToExammeFromExammeAct_Save;
        public event ChangeEntityEventHandler GoToExammeFromExammeAct_Update;
        public event ChangeEntityEventHandler OnActParamManagerActivate;
        public event ChangeEntityEventHandler OnExamineTypeParamActivate;
        public event ChangeEntityEventHandler OnPrescriptionModelForm_Active;

        public void CreateInsertPatient(object entity) { Raise(OnInsertPatient, entity); }
        public void CreateUpdatePatient(object entity) { Raise(OnUpdatePatient, entity); }
        public void CreateDeletePatient(object entity) { Raise(OnDeletePatient, entity); }
        public void CreateSaveExamination(object entity) { Raise(OnSaveExamination, entity); }
        public void CreateUpdateExamination(object entity) { Raise(OnUpdateExamination, entity); }
        public void CreateDeleteExamination(object entity) { Raise(OnDeleteExamination, entity); }
        public void CreateSavePrescription(object entity) { Raise(OnSavePrescription, entity); }
        public void CreateUpdatePrescription(object entity) { Raise(OnUpdatePrescription, entity); }
        public void CreateDeletePrescription(object entity) { Raise(OnDeletePrescription, entity); }
        public void CreateGoToExammeFromExammeAct_Save(object entity) { Raise(GoToExammeFromExammeAct_Save, entity); }
        public void CreateGoToExammeFromExammeAct_Update(object entity) { Raise(GoToExammeFromExammeAct_Update, entity); }

        private static void Raise(ChangeEntityEventHandler handler, object entity)
        {
            if (handler != null)
                handler(new DataChangedEvent(entity));
        }
    }
}
