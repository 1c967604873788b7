/*
 * Drives an editing screen for one patient's examination episode: its procedure acts,
 * prescriptions, clinical records, images and documents. The constructor or RefreshWithParams
 * receives the episode, the patient and an optional second episode. The episode's fields are
 * copied into ExaminationTempNoChange so that Function_OnUnActiveFunction can put them back. Load
 * then binds the doctor and type combos and calls LoadExamintion to fill the list views and the
 * five price boxes, whose TextChanged handlers recompute one another. Dialogs opened through
 * Module.Show report back through Monitor events, which add, replace or remove entities in the
 * episode's lists and redraw them. SaveExamine writes the episode through the business service,
 * then the clinical records, and then copies or deletes image and document files in a shared
 * folder for the tabs that were opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlLibrary;
using Translator;
using SupportLibrary.Forms;

using SupportLibrary.Services;
using CommonVariables;
using ConfigSupport;
using Entities;
using Entities.SystemInfoEntities;
using System.Collections;
using System.IO;
using System.Diagnostics;
using BaseImplementModule.Commons.Forms;
using System.Management;
using PatientDocumentManager.Commons;
using PatientDocumentManager.Functions.Forms.ExamineReport;
using JaiControls;

namespace PatientDocumentManager.Functions.Forms
{
    public partial class ExamineManagerForm : BaseForm
    {
        /// <summary>
        /// Parameterless constructor. Clearing change means the first SelectedIndexChanged from the
        /// type combo only arms the flag and does not rebuild the act list. Both pickers start at
        /// the current date and time.
        /// </summary>
        public ExamineManagerForm()
        {
            InitializeComponent();
            change = false;
            dtp_StartDay.Value = DateTime.Now;
            dtp_EndDay.Value = DateTime.Now;
            this.btPayment.Enabled = true;
        }

        /// <summary>
        /// Returns the full paths of the files directly inside the folder, without subfolders. A
        /// missing folder gives an empty array, so callers such as LoadDocuments and
        /// DeleteAllImageFromDataBase loop zero times instead of hitting
        /// DirectoryNotFoundException.
        /// </summary>
        private String[] getAllFileInFolder(String folderPath)
        {
            DirectoryInfo folder = new DirectoryInfo(folderPath);
            if (!folder.Exists) 
                return new string[0];

            return System.IO.Directory.GetFiles(folderPath);
        }

        /// <summary>
        /// Set by btAdd_Click from the last image picked: its full path, the text after the first
        /// dot in that path, and the file's bytes.
        /// </summary>
        private String _pathLogo;
        private string _logoType;
        private Byte[] _logo;
        /// <summary>
        /// Both flags are true until the matching tab has been loaded since the last LoadData or
        /// re-show. SaveExamine syncs images or documents to the shared folder only when its flag
        /// is false, so an unopened tab never copies or deletes files.
        /// </summary>
        private bool isTabImageFirstClick;
        private bool isTabDocFirstClick;
        /// <summary>
        /// Filled by getDocumentServerPath as the share root and its Images and Docs subfolders.
        /// Until that runs they are empty strings, and the paths built in LoadImage and
        /// LoadDocuments have no share root in front.
        /// </summary>
        private string DEST_IMG_AND_DOCS_FILE = "";
        private string DEST_IMAGES_FILE = "";
        private string DEST_DOCS_FILE = "";

        /// <summary>
        /// Paths added and removed in the image tab since the last LoadImage. getAndCheckListDelete
        /// and getAndCheckListInsert compare the two lists by exact string when saving.
        /// </summary>
        private List<string> listImageDelete = new List<string>();
        private List<string> listImageInsert = new List<string>();

        /// <summary>
        /// The same add and remove logs for the document tab, reset by LoadDocuments. Paths are
        /// appended by btAddDoc_Click and btDelDoc_Click.
        /// </summary>
        private List<string> listDocumentDelete = new List<string>();
        private List<string> listDocumentInsert = new List<string>();

        /// <summary>
        /// Counts the non-common acts during LoadExamintion and is set back to zero there after it
        /// has chosen the type combo's entry.
        /// </summary>
        private int countAct = 0;

        private IList<PatientEntity> listPatient = null;
        private ExaminationEntity Examination = null;
        private PatientEntity patient = null;
        /// <summary>
        /// Set by SetActState to true when any act has a ParamAct. actState(), which also requires
        /// a non-zero State, is what actually decides whether the type combo is locked.
        /// </summary>
        private bool ActState = false;
        private SearchString Search = new SearchString();
        /// <summary>
        /// Reset to false after a successful UpdateExamination in SaveExamine.
        /// </summary>
        private bool cancelState = false;

        /// <summary>
        /// Receives the episode, the patient and an optional second episode. The second episode is
        /// passed to UpdateExamination when it is not null. The snapshot copy is taken here, before
        /// the pickers are touched.
        /// </summary>
        public ExamineManagerForm(ExaminationEntity entity, PatientEntity _patient, ExaminationEntity _examinationTemp)
        {
            InitializeComponent();

            this.Examination = entity;
            this.ExaminationTemp = _examinationTemp;

            // Field-by-field snapshot into ExaminationTempNoChange. Function_OnUnActiveFunction
            // copies it back when the function is left.
            ExaminationTempNoChange.Amount = entity.Amount;
            ExaminationTempNoChange.CreateDate = entity.CreateDate;
            ExaminationTempNoChange.CurrentAmount = entity.CurrentAmount;
            ExaminationTempNoChange.EndDate = entity.EndDate;
            ExaminationTempNoChange.ExamineType = entity.ExamineType;
            // The act and prescription lists get fresh List objects, so adding or removing an act
            // in Examination later leaves the snapshot's list unchanged. The entries are the same
            // objects, because these entity types are reference types (the file casts them with
            // `as`), so edits to an act's Price, Promotion or State show up in the snapshot too.
            ExaminationTempNoChange.FKtbExamination_Act = new List<Examination_ActEntity>();
            if (entity.FKtbExamination_Act != null)
            {
                for (int i = 0; i < entity.FKtbExamination_Act.Count; i++)
                {
                    ExaminationTempNoChange.FKtbExamination_Act.Add(entity.FKtbExamination_Act[i]);
                }
            }
            ExaminationTempNoChange.FKtbPrescription = new List<PrescriptionEntity>();
            if (entity.FKtbPrescription != null)
            {
                for (int i = 0; i < entity.FKtbPrescription.Count; i++)
                {
                    ExaminationTempNoChange.FKtbPrescription.Add(entity.FKtbPrescription[i]);
                }
            }
            ExaminationTempNoChange.Id = entity.Id;
            ExaminationTempNoChange.IsCompletedPayment = entity.IsCompletedPayment;
            ExaminationTempNoChange.IsExamine = entity.IsExamine;
            ExaminationTempNoChange.LastEditDate = entity.LastEditDate;
            ExaminationTempNoChange.PatientID = entity.PatientID;
            ExaminationTempNoChange.PersonSetting = entity.PersonSetting;
            ExaminationTempNoChange.Promotion = entity.Promotion;
            ExaminationTempNoChange.Reduce = entity.Reduce;
            ExaminationTempNoChange.StartDate = entity.StartDate;

            this.patient = _patient;

            change = false;

            // An episode with no acts starts today. Otherwise LoadExamintion later sets the start
            // picker from StartDate when that date is real.
            if (this.Examination.FKtbExamination_Act.Count == 0)
            {
                dtp_StartDay.Value = DateTime.Now;
            }

            dtp_EndDay.Value = DateTime.Now;
        }
        /// <summary>
        /// Each call asks the service factory again. Callers do not keep the returned service, so
        /// every use in this form goes through the factory.
        /// </summary>
        public ISevicesLib.IParamServices ParamService()
        {
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            return serviceFactory.CreateParamServices();
        }
        public ISevicesLib.IBusinessServices BusiService()
        {
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            return serviceFactory.CreateBusinessServices();
        }
        /// <summary>
        /// Expects args as [episode, patient, second episode]. An element of the wrong type becomes
        /// null through `as`. With null args the previous state is kept, but change is still
        /// cleared.
        /// </summary>
        public override void RefreshWithParams(object[] args)
        {
            change = false;

            if (args == null)
                return;

            this.Examination = args[0] as ExaminationEntity;
            this.patient = args[1] as PatientEntity;
            this.ExaminationTemp = args[2] as ExaminationEntity;

            // Same start-date rule as the constructor. It runs before the snapshot here, which
            // makes no difference because the snapshot copies entity fields, not picker values.
            if (this.Examination.FKtbExamination_Act.Count == 0)
            {
                dtp_StartDay.Value = DateTime.Now;
            }

            dtp_EndDay.Value = DateTime.Now;

            // Takes a fresh snapshot on every refresh, so leaving the function restores the
            // episode as it was when it was handed to this form, not as it was first constructed.
            ExaminationTempNoChange.Amount = this.Examination.Amount;
            ExaminationTempNoChange.CreateDate = this.Examination.CreateDate;
            ExaminationTempNoChange.CurrentAmount = this.Examination.CurrentAmount;
            ExaminationTempNoChange.EndDate = this.Examination.EndDate;
            ExaminationTempNoChange.ExamineType = this.Examination.ExamineType;
            ExaminationTempNoChange.FKtbExamination_Act = new List<Examination_ActEntity>();
            if (this.Examination.FKtbExamination_Act != null)
            {
                for (int i = 0; i < this.Examination.FKtbExamination_Act.Count; i++)
                {
                    ExaminationTempNoChange.FKtbExamination_Act.Add(this.Examination.FKtbExamination_Act[i]);
                }
            }
            ExaminationTempNoChange.FKtbPrescription = new List<PrescriptionEntity>();
            if (this.Examination.FKtbPrescription != null)
            {
                for (int i = 0; i < this.Examination.FKtbPrescription.Count; i++)
                {
                    ExaminationTempNoChange.FKtbPrescription.Add(this.Examination.FKtbPrescription[i]);
                }
            }
            ExaminationTempNoChange.Id = this.Examination.Id;
            ExaminationTempNoChange.IsCompletedPayment = this.Examination.IsCompletedPayment;
            ExaminationTempNoChange.IsExamine = this.Examination.IsExamine;
            ExaminationTempNoChange.LastEditDate = this.Examination.LastEditDate;
            ExaminationTempNoChange.PatientID = this.Examination.PatientID;
            ExaminationTempNoChange.PersonSetting = this.Examination.PersonSetting;
            ExaminationTempNoChange.Promotion = this.Examination.Promotion;
            ExaminationTempNoChange.Reduce = this.Examination.Reduce;
            ExaminationTempNoChange.StartDate = this.Examination.StartDate;
        }
        /// <summary>
        /// Leaves ActState untouched when the episode or its act list is null. Load sets it to
        /// false beforehand, so a missing list reads as "no acts".
        /// </summary>
        public void SetActState()
        {
            if (this.Examination != null)
            {
                if (this.Examination.FKtbExamination_Act != null)
                {
                    ActState = false;

                    // Stops at the first act that has a ParamAct. Acts without one, such as the
                    // common act created in SaveExamine, do not count.
                    for (int i = 0; i < this.Examination.FKtbExamination_Act.Count;i++)
                    {
                        if (this.Examination.FKtbExamination_Act[i].ParamAct != null)
                        {
                            ActState = true;  
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// True only when some act has a ParamAct and a State other than 0. For example, two
        /// template acts in state 0 give false, and switching one of them to state 2 gives true.
        /// Load, the state editor and ComboboxExmaineType_IndexChanged use this to stop the
        /// template from being swapped once work has started.
        /// </summary>
        private bool actState()
        {
            if (this.Examination != null)
            {
                if (this.Examination.FKtbExamination_Act != null)
                {
                    for (int i = 0; i < this.Examination.FKtbExamination_Act.Count; i++)
                    {
                        if (this.Examination.FKtbExamination_Act[i].ParamAct != null && this.Examination.FKtbExamination_Act[i].State!=0)
                        {
                            return true;
                        }
                    }
                    
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// The optional second episode from the constructor or RefreshWithParams. Its act and
        /// prescription lists are emptied just before it is passed to UpdateExamination.
        /// </summary>
        private ExaminationEntity ExaminationTemp = null;
        /// <summary>
        /// Three service calls: the episode by Id, then its acts and its prescriptions, which are
        /// attached to the returned entity. Returns null when the Id is not found.
        /// </summary>
        public ExaminationEntity SelectExaminationById(int id)
        {
            ExaminationEntity entity = this.BusiService().SelectExaminationById(id);
            if (entity == null) return null;
            else
            {
                IList<Examination_ActEntity> listAct = this.BusiService().SelectAllExamination_ActByExamination(entity, false);
                IList<PrescriptionEntity> listPre = this.BusiService().SelectPrescriptionByExamination(entity);
                entity.FKtbExamination_Act = listAct;
                entity.FKtbPrescription = listPre;
                return entity;
            }

        }
        /// <summary>
        /// Material stock levels, filled on a worker by SetListMaterials. It stays null until the
        /// worker assigns it. ExamineType_ParamActToExamination_Act subtracts from it,
        /// SetQuantityMaterials adds back, and it is handed to the AdditionalParamAct dialog.
        /// </summary>
        IList<MaterialsEntity> list_Materials_Quantity;
        private IList<MaterialsEntity> LoadAllMaterials()
        {
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();

            ISevicesLib.IParamServices paramService = serviceFactory.CreateParamServices();

            return paramService.SelectAllMaterials();
        }
        private void SetListMaterials()
        {
            this.list_Materials_Quantity = LoadAllMaterials();
        }
        /// <summary>
        /// Worker callback. The list was already assigned inside SetListMaterials, so this only
        /// reports a failure and always switches the loading indicator off.
        /// </summary>
        private void EndSetListMaterials(Worker.Events.CallbackEvent e)
        {
            // On failure, the exception is shown and the loading indicator is turned off before the
            // early return.
            if (e.State != Worker.States.ExecuteStates.Executed)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(e.Exception.InnerException), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Module.Mainframe.setLoadingState(false);
                return;
            }

            this.Module.Mainframe.setLoadingState(false);

           
        }
        /// <summary>
        /// Loads the employees of group state 2, sorts them by name and binds them to the doctor
        /// combo. A service failure shows a message and leaves the combo's previous binding.
        /// </summary>
        private void Loadcbb_Doctor()
        {
            try
            {
                ISevicesLib.Factories.AbstractServiceFactory serviceFactory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices businessService = serviceFactory.CreateBusinessServices();

                // Each name is upper-cased for every comparison. Because the sort works on the
                // list the service returned, that list is reordered in place.
                IList<EmployeeEntity> list = businessService.SelectEmployeeByGroupState(2);

                EmployeeEntity emp_temp =null;
                // Exchange sort of the doctors by upper-cased full name, so "An" comes before
                // "binh" regardless of case.
                for (int i = 0; i < list.Count -1; i++)
                {

                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[i].FullName.ToUpper().CompareTo(list[j].FullName.ToUpper()) > 0)
                        {
                            emp_temp = list[i];
                            list[i] = list[j];
                            list[j] = emp_temp;
                        }
                    }
                }
                // Bound after sorting so the combo shows the sorted order. Because the value
                // member is Entity, SelectedValue is what the rest of the form casts to
                // EmployeeEntity for act doctors and PersonSetting.
                cbb_Doctor.DisplayMember = "FullName";
                cbb_Doctor.ValueMember = "Entity";
                cbb_Doctor.DataSource = list;
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
       
        /// <summary>
        /// Raised by Load so that the next type-combo SelectedIndexChanged that reaches the "armed"
        /// branch is swallowed instead of rebuilding the act list.
        /// </summary>
        bool isReloadData = false;
        /// <summary>
        /// Full reload of the form. It starts the material load in the background, rebinds both
        /// combos, disables the editing controls, and re-enables them only for a non-read-only form
        /// that has an episode. It then loads the episode, locks the type combo if any act has
        /// started, and finally loads images and documents.
        /// </summary>
        private void Load()
        {
            ActState = false;
            isReloadData = true;
            // Switched off by EndSetListMaterials, on both success and failure.
            this.Module.Mainframe.setLoadingState(true);
            try
            {
                // Errors from starting the worker are ignored here. Failures during the load
                // itself are reported by EndSetListMaterials.
                Worker.CommandExecute.Execute(new Materials(SetListMaterials), new Worker.Delegates.CallbackDelagate(EndSetListMaterials), null);
            }
            catch
            {
            }
            
            // LoadExamineType must run before LoadExamintion, which selects entries in the type
            // combo by index or by text.
            Loadcbb_Doctor();
            LoadExamineType();
            // Everything starts disabled, so with no episode the form stays inert. The branch
            // further down turns the controls back on.
            bt_Save_Print.Enabled = false;
            bt_SaveExamination.Enabled = false;
            this.bt_Print.Enabled = false;
            this.txt_CommonAct.Enabled = false;
            lv_ClinicalRecord.Enabled = false;
            dtp_StartDay.Enabled = false;
            dtp_EndDay.Enabled = false;

            if (this.IsReadOnly)
            {
                this.bt_Save_Print.Enabled = false;
                this.bt_SaveExamination.Enabled = false;

                this.bt_AddParamAct.Enabled = false;
                this.bt_AddPrescription.Enabled = false;
                this.bt_ModifyParamAct.Enabled = false;
                this.bt_ModifyPrescription.Enabled = false;
                this.bt_DeleteParamAct.Enabled = false;
                this.bt_DeletePrescription.Enabled = false;

                this.lv_ParamAct.Enabled = false;
                this.lv_Prescription.Enabled = false;
                this.cbb_ExamineType.Enabled = false;
                this.cbb_Doctor.ReadOnly = true;
                this.btAdd.Enabled = false;
                this.btDelete.Enabled = false;
                this.btAddDoc.Enabled = false;
                this.btDelDoc.Enabled = false;
            }
            
            // Refreshes ActState from the current episode before the lists are rebuilt.
            this.SetActState();


            if (this.Examination != null)
            {
                this.LoadExamintion();
                // endEdit comes after LoadExamintion, because setting the diagnosis and note boxes
                // fires txt_CommonAct_TextChanged, which calls startEdit. Without this the freshly
                // loaded form would look modified.
                this.Function.endEdit();
                if (!this.IsReadOnly)
                {
                    this.bt_Save_Print.Enabled = true;
                    this.bt_SaveExamination.Enabled = true;
                    this.bt_Print.Enabled = true;
                    this.cbb_ExamineType.Enabled = true;
                    this.txt_CommonAct.Enabled = true;
                    lv_ClinicalRecord.Enabled = true;
                    dtp_StartDay.Enabled = true;
                    dtp_EndDay.Enabled = true;
                    this.bt_AddParamAct.Enabled = true;
                    this.bt_AddPrescription.Enabled = true;
                    this.bt_ModifyParamAct.Enabled = true;
                    this.bt_ModifyPrescription.Enabled = true;
                    this.bt_DeleteParamAct.Enabled = true;
                    this.bt_DeletePrescription.Enabled = true;
                    this.lv_ParamAct.Enabled = true;
                    this.lv_Prescription.Enabled = true;
                    this.cbb_ExamineType.Enabled = true;
                    this.btAdd.Enabled = true;
                    this.btDelete.Enabled = true;
                    this.btAddDoc.Enabled = true;
                    this.btDelDoc.Enabled = true;
                }
            }

            // Checked after the enabling block so that it overrides it: any started act keeps the
            // examination-type combo disabled.
            if (actState())
                cbb_ExamineType.Enabled = false;


            #region load hinh anh
            // Uses whatever DEST_IMAGES_FILE and DEST_DOCS_FILE hold at this point. LoadData and
            // the re-show handler clear both views right after Load and reload them lazily when
            // their tab is selected.
            LoadImage();
            #endregion

            #region load tai lieu
            this.LoadDocuments();
            #endregion

        }
        /// <summary>
        /// Marks column 2 of the acts list and column 0 of the prescription list as date columns
        /// under the application culture. Those columns are filled with dd-MM-yyyy text.
        /// </summary>
        private void Setting()
        {
            lv_ParamAct.setColumnStyle(0, ListViewSorter.HeaderStyles.Normal);
            lv_ParamAct.setDateColumnStyle(2, EnvironmentVars.getCultureInfo());
            lv_ParamAct.setColumnStyle(3, ListViewSorter.HeaderStyles.Normal);

            lv_Prescription.setDateColumnStyle(0, EnvironmentVars.getCultureInfo());
        }

        /// <summary>
        /// Wires the function, monitor and price-box events. The price boxes are connected only
        /// here, so text assigned to them before connectHandler runs does not trigger the
        /// recalculations.
        /// </summary>
        public override void connectHandler()
        {
            

            Setting();

            this.Function.OnResetData += new EventHandler(Function_OnResetData);
            this.Function.OnUnActiveFunction += new EventHandler(Function_OnUnActiveFunction);
            this.Function.OnUnActiveFunctionFalse += new EventHandler(Function_OnUnActiveFunctionFalse);

            this.Monitor.GoToExammeFromExammeAct_Save += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_GoToExammeFromExammeAct_Save);
            this.Monitor.GoToExammeFromExammeAct_Update += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_GoToExammeFromExammeAct_Update);

            this.OnReShowEvent += new EventHandler(ExamineManagerForm_OnReShowEvent);

            this.Monitor.OnSavePrescription += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnSavePrescription);
            this.Monitor.OnUpdatePrescription += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdatePrescription);
            this.Monitor.OnDeletePrescription += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeletePrescription);

            this.Monitor.OnActParamManagerActivate += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnActParamManagerActivate);
            this.Monitor.OnExamineTypeParamActivate += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnExamineTypeParamActivate);

            // Column 0 of the clinical-record list is the checkbox column. Its checks are what
            // SaveListClinicalRecord turns into insert, update or delete calls.
            this.lv_ClinicalRecord.setColumnStyle(0, ListViewSorter.HeaderStyles.SubItemChecking);

            this.txt_PriceAct.TextChanged += new EventHandler(txt_PriceAct_TextChanged);
            this.txt_Promotion.TextChanged += new EventHandler(txt_Promotion_TextChanged);
            this.txt_Price.TextChanged += new EventHandler(txt_Price_TextChanged);
            // The start picker's TextChanged is routed to dtp_StartDay_ValueChanged, so typing a
            // date also marks the form as edited.
            this.dtp_StartDay.TextChanged += new EventHandler(dtp_StartDay_ValueChanged);

            base.connectHandler();
        }

        /// <summary>
        /// Recomputes the payable total as Price − Promotion and the not-yet-performed total as
        /// Price − PriceAct. For example, Price 500000, Promotion 50000 and PriceAct 300000 give
        /// 450000 and 200000. Each box must hold text Convert.ToDecimal can parse, which is why
        /// LoadExamintion sets all five to "0" first.
        /// </summary>
        void txt_Price_TextChanged(object sender, EventArgs e)
        {
            this.txt_PriceAmount.Text = Convert.ToString(Convert.ToDecimal(this.txt_Price.Text) - Convert.ToDecimal(this.txt_Promotion.Text));
            this.txt_UnPrice.Text = Convert.ToString(Convert.ToDecimal(this.txt_Price.Text) - Convert.ToDecimal(this.txt_PriceAct.Text));
        }

        /// <summary>
        /// Changing the discount total only affects the payable total: PriceAmount = Price −
        /// Promotion.
        /// </summary>
        void txt_Promotion_TextChanged(object sender, EventArgs e)
        {
            this.txt_PriceAmount.Text = Convert.ToString(Convert.ToDecimal(this.txt_Price.Text) - Convert.ToDecimal(this.txt_Promotion.Text));
        }

        /// <summary>
        /// Changing the performed cost only affects the not-yet-performed total: UnPrice = Price −
        /// PriceAct.
        /// </summary>
        void txt_PriceAct_TextChanged(object sender, EventArgs e)
        {
            this.txt_UnPrice.Text = Convert.ToString(Convert.ToDecimal(this.txt_Price.Text) - Convert.ToDecimal(this.txt_PriceAct.Text));
        }
        private void txt_PriceAmount_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs when the function is left. It copies every snapshot field back into Examination and
        /// rebuilds both lists from the snapshot in fresh List objects, so the snapshot's lists are
        /// never shared. Acts added since the snapshot disappear and removed ones return. Field
        /// edits made on the shared act objects stay.
        /// </summary>
        void Function_OnUnActiveFunction(object sender, EventArgs e)
        {
            if (this.Examination == null) return;

            this.Examination.Amount = this.ExaminationTempNoChange.Amount;
            this.Examination.CreateDate = this.ExaminationTempNoChange.CreateDate;
            this.Examination.CurrentAmount = this.ExaminationTempNoChange.CurrentAmount;
            this.Examination.EndDate = this.ExaminationTempNoChange.EndDate;
            this.Examination.ExamineType = this.ExaminationTempNoChange.ExamineType;
            this.Examination.FKtbExamination_Act = new List<Examination_ActEntity>();
            if (this.ExaminationTempNoChange.FKtbExamination_Act != null)
            {
                for (int i = 0; i < this.ExaminationTempNoChange.FKtbExamination_Act.Count; i++)
                {
                    this.Examination.FKtbExamination_Act.Add(this.ExaminationTempNoChange.FKtbExamination_Act[i]);
                }
            }
            this.Examination.FKtbPrescription = new List<PrescriptionEntity>();
            if (this.ExaminationTempNoChange.FKtbPrescription != null)
            {
                for (int i = 0; i < this.ExaminationTempNoChange.FKtbPrescription.Count; i++)
                {
                    this.Examination.FKtbPrescription.Add(this.ExaminationTempNoChange.FKtbPrescription[i]);
                }
            }
            this.Examination.Id = this.ExaminationTempNoChange.Id;
            this.Examination.IsCompletedPayment = this.ExaminationTempNoChange.IsCompletedPayment;
            this.Examination.IsExamine = this.ExaminationTempNoChange.IsExamine;
            this.Examination.LastEditDate = this.ExaminationTempNoChange.LastEditDate;
            this.Examination.PatientID = this.ExaminationTempNoChange.PatientID;
            this.Examination.PersonSetting = this.ExaminationTempNoChange.PersonSetting;
            this.Examination.Promotion = this.ExaminationTempNoChange.Promotion;
            this.Examination.Reduce = this.ExaminationTempNoChange.Reduce;
            this.Examination.StartDate = this.ExaminationTempNoChange.StartDate;

        }
        void Function_OnUnActiveFunctionFalse(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Snapshot of the episode taken in the constructor and in RefreshWithParams, and read back
        /// by Function_OnUnActiveFunction.
        /// </summary>
        ExaminationEntity ExaminationTempNoChange = new ExaminationEntity();

        /// <summary>
        /// After Load, both views are emptied and both first-click flags set. The image and
        /// document tabs then reload from the share on their next selection, and SaveExamine will
        /// not touch their folders until that happens.
        /// </summary>
        public override void LoadData()
        {
            Load();
            this.Function.endEdit();

            isTabImageFirstClick = true;
            isTabDocFirstClick = true;
            lv_documents.Items.Clear();
            imageListView.Items.Clear();
        }

        /// <summary>
        /// Asks WMI for a local Win32_Share with the fixed name and returns that share's local
        /// folder path. With no such share it returns an empty string. Only the first match is
        /// read. The Replace swaps the whole name for the path, so the result is just the share's
        /// Path value.
        /// </summary>
        private string getLocalhostDocumentShared()
        {
            string result = "";
            String SharedFolder = "Document_nks";
            using (ManagementObjectSearcher myShares = new ManagementObjectSearcher("Select * from Win32_Share where Name = '" + SharedFolder + "'"))
            using (ManagementObjectCollection queryResult = myShares.Get())
            {
                if (queryResult.Count == 0)
                {
                    return result;
                }
                else
                {
                    foreach (ManagementObject share in queryResult)
                    {
                        result = SharedFolder.Replace(SharedFolder, (string)share["Path"]);
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the root of the image and document folders from the configured database server. A
        /// server name containing a local-host marker uses the local share's path found through
        /// WMI. Any other name becomes \\server\share. Without DB_INFO a fixed default root is
        /// kept. It returns false, after showing a message and disabling the file buttons, when no
        /// root is found or the folder cannot be read.
        /// </summary>
        private bool getDocumentServerPath()
        {
            string documentFolder = @"\\127.0.0.1";

            DBInfoEntity dbInfo = ConfigManager.getConfiguration().getConfig("DB_INFO") as DBInfoEntity;

            if (dbInfo != null)
            {
                String serverName = dbInfo.Server;
                
                // The test is a substring match, so an instance-style name such as
                // localhost\SQLEXPRESS also counts as local.
                if ((serverName.Contains("localhost")) || (serverName.Contains("127.0.0.1")))
                {
                    documentFolder = getLocalhostDocumentShared();
                }
                else
                {
                    // For a server named DBHOST this gives \\DBHOST followed by the share name,
                    // and images then live under that root's Images folder.
                    documentFolder = @"\\" + serverName + @"\Document_nks";
                }

            }

            // The three fields are assigned before the empty check. On failure they therefore hold
            // the bare subfolder suffixes.
            DEST_IMG_AND_DOCS_FILE = documentFolder;
            DEST_IMAGES_FILE = documentFolder + @"\Images";
            DEST_DOCS_FILE = documentFolder + @"\Docs";

            if (documentFolder == "")
            {
                ExMessageBox.Show("Không thể kết nối tới thư mục ảnh và tài liệu!", LibraryGlobals.AIClinicApplicationName);
                EnableDocumentControl(false);
                return false;
            }
            return checkDocumentSharedFolder(documentFolder);
        }

        /// <summary>
        /// Probes read access by listing subdirectories. Each failure disables the four file
        /// buttons, shows a message chosen from the exception type and text, and returns false.
        /// DirectoryNotFoundException derives from IOException, so its catch has to come before the
        /// IOException catch.
        /// </summary>
        private bool checkDocumentSharedFolder(String folderPath)
        {
            string err = "";
            try
            {
                string[] folders = System.IO.Directory.GetDirectories(folderPath);
            }
            catch (UnauthorizedAccessException uaException)
            {
                err = uaException.ToString();
                EnableDocumentControl(false);
                if (err.Contains("Access to the path") && err.Contains("is denied"))
                {
                    ExMessageBox.Show("Bạn không có quyền truy nhập vào thư mục ảnh và tài liệu!", LibraryGlobals.AIClinicApplicationName);
                }
                else
                {
                    ExMessageBox.Show("Không thể kết nối tới thư mục ảnh và tài liệu!", LibraryGlobals.AIClinicApplicationName);
                }
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                EnableDocumentControl(false);
                ExMessageBox.Show("Không tìm thấy thư mục lưu trữ ảnh và tài liệu!", LibraryGlobals.AIClinicApplicationName);
                return false;
            }
            catch (IOException ioException)
            {
                EnableDocumentControl(false);
                err = ioException.ToString();
                if (err.Contains("The network path was not found"))
                {
                    ExMessageBox.Show("Không tìm thấy thư mục lưu trữ ảnh và tài liệu!", LibraryGlobals.AIClinicApplicationName);
                }
                else
                {
                    ExMessageBox.Show("Không thể kết nối tới thư mục ảnh và tài liệu!", LibraryGlobals.AIClinicApplicationName);
                }
                return false;
            }
            finally { }

            return true;
        }

        /// <summary>
        /// Toggles only the add and delete buttons of the image and document tabs. Load turns them
        /// back on for an editable episode.
        /// </summary>
        private void EnableDocumentControl(bool _enable)
        {
            btAdd.Enabled = _enable;
            btAddDoc.Enabled = _enable;
            btDelDoc.Enabled = _enable;
            btDelete.Enabled = _enable;
        }

        /// <summary>
        /// The image folder is &lt;images root&gt;\&lt;patient Id&gt;\&lt;episode Id text&gt;. This
        /// is the same layout SaveExamine uses when it copies files. The add and delete logs are
        /// reset after the view is pointed at the folder, so a save only acts on changes made from
        /// here on.
        /// </summary>
        private void LoadImage()
        {
            imageListView.Items.Clear();
            if (this.patient == null) return;
            int _patientID = this.patient.Id;
            string _examID = txt_ExaminationId.Text;
            string path = _patientID.ToString() + @"\" + _examID;
            string dirPath = DEST_IMAGES_FILE + @"\" + path;
            viewImageList(dirPath);
            listImageInsert = new List<string>();
            listImageDelete = new List<string>();
        }

        /// <summary>
        /// Lists the files of &lt;docs root&gt;\&lt;patient Id&gt;\&lt;episode Id text&gt;. Each
        /// row's Tag holds the full path and the file name goes in column 1. Thumbs.db files are
        /// skipped. The logs are reset before the patient check, so they are cleared even when
        /// there is no patient.
        /// </summary>
        private void LoadDocuments()
        {
            lv_documents.Items.Clear();
            listDocumentInsert = new List<string>();
            listDocumentDelete = new List<string>();
            if (this.patient == null) return;
            int _patientID = this.patient.Id;
            string _examID = txt_ExaminationId.Text;
            string path = _patientID.ToString() + @"\" + _examID;
            string dirPath = DEST_DOCS_FILE + @"\" + path;
            string[] filePaths = getAllFileInFolder(dirPath);
            ListViewItem lvi = null;
            for (int i = 0; i < filePaths.Length; i++)
            {
                lvi = new ListViewItem("");
                FileInfo fi = new FileInfo(filePaths[i]);
                String file_name = fi.Name;
                lvi.SubItems.Add(file_name);
                lvi.Tag = filePaths[i];
                if (!file_name.Contains("Thumbs.db"))
                {
                    lv_documents.Items.Add(lvi);
                }
            }
            if (lv_documents.Items.Count > 0)
            {
                lv_documents.Items[0].Selected = true;
            }
        }
        /// <summary>
        /// Any activation of the examine-type or act-parameter managers reloads the whole form,
        /// picking up changed templates and prices.
        /// </summary>
        void Monitor_OnExamineTypeParamActivate(Monitors.Events.DataChangedEvent e)
        {
            Load();
        }

        void Monitor_OnActParamManagerActivate(Monitors.Events.DataChangedEvent e)
        {
            Load();
        }

        /// <summary>
        /// Reset reloads everything from the in-memory episode and marks the form unmodified.
        /// </summary>
        void Function_OnResetData(object sender, EventArgs e)
        {
            Load();
            this.Function.endEdit();
        }

        /// <summary>
        /// Replaces the act with the same Id and redraws with that row selected. An act that is not
        /// found leaves the list unchanged and no row selected.
        /// </summary>
        void Monitor_GoToExammeFromExammeAct_Update(Monitors.Events.DataChangedEvent e)
        {
            if (this.Examination == null)
                return;
            // startEdit runs before the entity check, so even an event with no act marks the form
            // as modified.
            this.Function.startEdit();

            Examination_ActEntity entity = e.Entity as Examination_ActEntity;

            if (entity == null)
                return;

            if (this.Examination.FKtbExamination_Act == null)
                this.Examination.FKtbExamination_Act = new List<Examination_ActEntity>();

            IList<Examination_ActEntity> list = this.Examination.FKtbExamination_Act;

            for (int i = 0; i < list.Count; i++)
            {
                if (entity.Id == list[i].Id)
                {
                    list[i] = entity;
                    break;
                }
            }

            LoadListView_Examination_Act(list, entity);
            // Only state 1 locks the combo here. A state-2 act locks it on the next Load through
            // actState().
            if (entity.State == 1)
                cbb_ExamineType.Enabled = false;

            SetActState();
        }

        /// <summary>
        /// Appends the act returned by the add dialog and redraws with its row selected. The list
        /// is created when missing, so the first act of a new episode also works.
        /// </summary>
        void Monitor_GoToExammeFromExammeAct_Save(Monitors.Events.DataChangedEvent e)
        {
            if (this.Examination == null)
                return;
            this.Function.startEdit();

            Examination_ActEntity entity = e.Entity as Examination_ActEntity;

            if (entity == null)
                return;

            if (this.Examination.FKtbExamination_Act == null)
                this.Examination.FKtbExamination_Act = new List<Examination_ActEntity>();
            this.Examination.FKtbExamination_Act.Add(entity);

            LoadListView_Examination_Act(this.Examination.FKtbExamination_Act, entity);

            if (entity.State == 1)
                cbb_ExamineType.Enabled = false;

            SetActState();
        }
        /// <summary>
        /// Removes the first prescription with the same Id and redraws with the first row selected.
        /// Monitor_OnDeletePrescription, subscribed to OnDeletePrescription, is where
        /// FKtbPrescription loses the entry. The delete button only removes the row from the view.
        /// </summary>
        void Monitor_OnDeletePrescription(Monitors.Events.DataChangedEvent e)
        {
            if (this.Examination == null)
                return;
            PrescriptionEntity entity = e.Entity as PrescriptionEntity;
            IList<PrescriptionEntity> list = this.Examination.FKtbPrescription;
            for (int i = 0; i < list.Count; i++)
            {
                if (entity.Id == list[i].Id)
                {
                    list.Remove(list[i]);
                    break;
                }
            }

            LoadListViewPrescription(list, null);
        }

        /// <summary>
        /// Swaps in the edited prescription at the index of the matching Id and reselects it. With
        /// no match the list is only redrawn.
        /// </summary>
        void Monitor_OnUpdatePrescription(Monitors.Events.DataChangedEvent e)
        {
            if (this.Examination == null)
                return;
            PrescriptionEntity entity = e.Entity as PrescriptionEntity;
            IList<PrescriptionEntity> list = this.Examination.FKtbPrescription;
            for (int i = 0; i < list.Count; i++)
            {
                if (entity.Id == list[i].Id)
                {
                    list[i] = entity;
                    break;
                }
            }
            LoadListViewPrescription(list, entity);
        }
        /// <summary>
        /// Appends the new prescription to the episode's list and redraws with it selected.
        /// </summary>
        void Monitor_OnSavePrescription(Monitors.Events.DataChangedEvent e)
        {
            if (this.Examination == null)
                return;
            PrescriptionEntity entity = e.Entity as PrescriptionEntity;
            this.Examination.FKtbPrescription.Add(entity);
            IList<PrescriptionEntity> list = this.Examination.FKtbPrescription;
            LoadListViewPrescription(list, entity);
        }
        
        /// <summary>
        /// Re-show reloads the form and then reloads only the tab that is on screen.
        /// InitializeComponent adds the pages in the order tabPage1, tabPage3, tabPage4, tabPage2,
        /// so index 1 is the image page and index 2 the document page. Because of &amp;&amp;, the
        /// share path is checked only when one of those pages is showing.
        /// </summary>
        void ExamineManagerForm_OnReShowEvent(object sender, EventArgs e)
        {
            Load();
            this.Function.endEdit();
            imageListView.Items.Clear();
            lv_documents.Items.Clear();
            isTabImageFirstClick = true;
            isTabDocFirstClick = true;

            int tabIndex = tabControl1.SelectedIndex;

            if (tabIndex == 1 && getDocumentServerPath())
            {
                isTabImageFirstClick = false;
                LoadImage();
                return;
            }
            
            if (tabIndex == 2 && getDocumentServerPath())
            {
                isTabDocFirstClick = false;
                LoadDocuments();
                return;
            }

        }

        /// <summary>
        /// Fills every control from the in-memory episode. That covers the clinical records,
        /// prescription details, a provisional Id for a new episode, dates, patient, doctor, note,
        /// examine type, diagnosis text, the acts with their totals, and the prescriptions. Service
        /// errors are reported as messages and loading stops there.
        /// </summary>
        private void LoadExamintion()
        {
            try
            {
                if (this.Examination != null)
                {
                    LoadListViewClinicalRecord(this.BusiService().SelectAllClinicalRecord());

                    IList<Examination_ActEntity> listAct = this.Examination.FKtbExamination_Act;
                    IList<PrescriptionEntity> listPre = this.Examination.FKtbPrescription;

                    if (listPre != null)
                        for (int i = 0; i < listPre.Count; i++)
                        {
                            // One service call per prescription fetches its detail lines and
                            // stores them on the entity.
                            listPre[i].FKtbPrescriptionDetailtbPrescription = this.BusiService().SelectPre_DetailByPre(listPre[i]);
                        }

                    this.lv_ParamAct.Items.Clear();
                    this.lv_Prescription.Items.Clear();

                    // The five price boxes are set to "0" so that their TextChanged handlers,
                    // which convert each other's text, always find numbers.
                    this.txt_Price.Text = "0";
                    this.txt_PriceAct.Text = "0";
                    this.txt_PriceAmount.Text = "0";
                    this.txt_Promotion.Text = "0";
                    this.txt_UnPrice.Text = "0";

                    // Id 0 marks an unsaved episode. It gets the highest existing Id plus one: for
                    // existing Ids 3, 7 and 5 the new episode is 8. The value is only set in
                    // memory here and is stored by SaveExamine.
                    int maxID = this.Examination.Id;
                    #region Setting Exam ID
                    if (maxID == 0)
                    {
                        IList<ExaminationEntity> list = this.BusiService().SelectAllExamination();
                        if (list != null)
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (maxID < list[i].Id)
                                    maxID = list[i].Id;
                            }
                        maxID++;
                        this.Examination.Id = maxID;
                    }
                    this.txt_ExaminationId.Text = Communication.Commons.Defines.FunctionCommon.IntIdToString(maxID);

                    // The date is taken only when it is later than 2 January 0001, so a default
                    // StartDate leaves the picker at today.
                    if (this.Examination.StartDate.Date > new DateTime(0).AddDays(1).Date)
                        this.dtp_StartDay.Value = this.Examination.StartDate;
                    
                    this.txt_Patient.Text = patient.FullName;
                    // Doctor rules: an episode with no doctor, opened by a group-state-2 user,
                    // gets that user's name and a locked combo. An episode with a doctor shows it,
                    // locked only for group-state-1 users.
                    if (this.Examination.PersonSetting == null)
                    {
                        if (base.Module.Mainframe.getUser().Group.GroupState == 2)
                        {
                            this.cbb_Doctor.Text = base.Module.Mainframe.getUser().Employee.FullName;
                            cbb_Doctor.ReadOnly = true;
                        }
                    }
                    else
                    {
                        if (base.Module.Mainframe.getUser().Group.GroupState == 1)
                        {
                            this.cbb_Doctor.Text = this.Examination.PersonSetting.FullName;
                            cbb_Doctor.ReadOnly = true;
                        }
                        else
                            this.cbb_Doctor.Text = this.Examination.PersonSetting.FullName;
                    }
                    this.txt_Node.Text = this.Examination.Reduce;
                    #endregion

                    #region SetExaminestype

                    // Both conditions clear change, so the next SelectedIndexChanged only re-arms
                    // the flag and does not reload the template acts.
                    if (this.Examination.ExamineType == null && this.cbb_ExamineType.Text != "")
                    {
                        change = false;
                    }
                    if (this.Examination.ExamineType != null)
                    {
                        if (this.cbb_ExamineType.Text != this.Examination.ExamineType.ExamineTypeName)
                        {
                            change = false;
                            
                        }

                    }


                    // countAct is a field. It starts each load from zero and counts the episode's
                    // procedure acts.
                    countAct = 0;
                    if (listAct != null)
                    {
                        for (int i = 0; i <listAct.Count; i++)
                        {
                            // Counts every act not flagged as the common act. When the count is
                            // zero the episode has no procedure acts yet.
                            if (listAct[i].IsCommonAct != 1)   
                                countAct++;
                        }
                    }

                    // With no procedure acts the blank first entry (inserted by LoadExamineType)
                    // is selected. If that raises SelectedIndexChanged, change is set and
                    // isReloadData is still true from Load, so the handler clears isReloadData and
                    // does not rebuild the acts. Otherwise the saved type is selected by its
                    // display text.
                    if (countAct == 0)
                    {
                        change = true;
                        this.cbb_ExamineType.SelectedIndex = 0;
                        countAct = 0;
                    }
                    else if (this.Examination.ExamineType != null)
                    {
                        this.cbb_ExamineType.Text = this.Examination.ExamineType.ExamineTypeName;
                        countAct = 0;
                    }

                    // The first act flagged as common supplies the diagnosis text. With no such
                    // act the box is emptied.
                    bool noCommonAct = true;
                    if (listAct != null)
                    {
                        for (int i = 0; i < listAct.Count; i++)
                        {
                            if (listAct[i].IsCommonAct == 1)
                            {
                                this.txt_CommonAct.Text = listAct[i].Description;
                                noCommonAct = false;
                                break;
                            }
                        }
                        if (noCommonAct)
                            this.txt_CommonAct.Text = "";
                        // The common act has no ParamAct, so LoadListView_Examination_Act skips it
                        // and it never appears as a row.
                        LoadListView_Examination_Act(listAct);
                    }

                    #endregion

                    if (listPre != null)
                        this.LoadListViewPrescription(listPre, null);
                   
                }
                else
                {
                    ExMessageBox.Show("Bạn phải chọn đợt khám", LibraryGlobals.AIClinicApplicationName);
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
       
        /// <summary>
        /// Binds all examine types sorted by upper-cased name, with a blank entry inserted at index
        /// 0. Selecting that blank entry is how ComboboxExmaineType_IndexChanged clears the
        /// template acts. A null list from the service leaves the combo's previous binding.
        /// </summary>
        private void LoadExamineType()
        {
            try
            {
                IList<ExamineTypeEntity> list = this.ParamService().SelectAllExamineType(true);
                if (list == null) return;

                ExamineTypeEntity type_temp =null;
                if (list != null)
                {
                    for (int i = 0; i < list.Count -1; i++)
                    {

                        for (int j = i + 1; j < list.Count; j++)
                        {
                            if (list[i].ExamineTypeName.ToUpper().CompareTo(list[j].ExamineTypeName.ToUpper()) > 0)
                            {
                                type_temp = list[i];
                                list[i] = list[j];
                                list[j] = type_temp;
                            }
                        }
                    }
                }

                ExamineTypeEntity entity = new ExamineTypeEntity();
                entity.ExamineTypeName = "";
                list.Insert(0, entity);
                cbb_ExamineType.DisplayMember = "ExamineTypeName";
                cbb_ExamineType.ValueMember = "Entity";
                cbb_ExamineType.DataSource = list;
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns all patients from the business service. On a service error it shows the message
        /// and returns an empty list instead of null.
        /// </summary>
        public IList<PatientEntity> LoadAllPatient()
        {
            try
            {
                ISevicesLib.Factories.AbstractServiceFactory serviceFactory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices businessService = serviceFactory.CreateBusinessServices();
                return businessService.SelectAllPatient(true);
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return new List<PatientEntity>();
        }
        public void LoadListViewPatient(IList<PatientEntity> listPatient)
        {
            ListViewItem lvi = null;

            if (listPatient.Count > 0)
            {

                for (int i = 0; i < listPatient.Count; i++)
                {
                    lvi = new ListViewItem(Communication.Commons.Defines.FunctionCommon.IntIdToString(listPatient[i].Id));

                    lvi.SubItems.Add(listPatient[i].FullName);
                    lvi.SubItems.Add(listPatient[i].Birthday.ToString("dd-MM-yyyy"));
                    lvi.SubItems.Add(listPatient[i].Address);
                    lvi.SubItems.Add(listPatient[i].IdentityCard);
                    lvi.Tag = listPatient[i];

                    if (i == 0)
                        lvi.Selected = true;
                }

            }
        }
        /// <summary>
        /// Returns a new list holding every patient with the given Id, which is empty when none
        /// match.
        /// </summary>
        private IList<PatientEntity> SelectPatientById(IList<PatientEntity> listPatient, int id)
        {
            IList<PatientEntity> patientlist = new List<PatientEntity>();
            for (int i = 0; i < listPatient.Count; i++)
            {
                if (listPatient[i].Id == id)
                {
                    patientlist.Add(listPatient[i]);
                }
            }
            return patientlist;
        }
        public void LoadListViewExamination(IList<ExaminationEntity> listExamination, PatientEntity patient)
        {
        }

        /// <summary>
        /// Rebuilds the acts list from the given acts, skipping any act without a ParamAct, and
        /// recomputes the totals. Price sums every listed act. PriceAct sums acts in state 1 or 2.
        /// Promotion sums every discount. For example, act A at 200000 in state 1 with a 20000
        /// discount plus act B at 100000 in state 0 gives Price 300000, PriceAct 200000, UnPrice
        /// 100000, Promotion 20000 and PriceAmount 280000.
        /// </summary>
        private void LoadListView_Examination_Act(IList<Examination_ActEntity> list)
        {
            this.lv_ParamAct.Items.Clear();
            ListViewItem lvi = null;

            string price;
            string promotion;

            Decimal fee = 0;
            Decimal feeAct = 0;
            Decimal promotionAct = 0;
            Decimal feeTotal = 0;

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ParamAct == null) continue;

                fee = fee + list[i].Price;

                if (list[i].Promotion != 0)
                {
                    promotionAct = promotionAct + list[i].Promotion;
                }

                feeTotal = feeTotal + (fee - promotionAct);

                // Cells go in the column order set by InitializeComponent: code, name, date,
                // doctor, teeth, state, price, discount, payable, note. The editing handlers
                // depend on indices 2, 3 and 5 to 8.
                lvi = new ListViewItem(list[i].ParamAct.ParamActCode);

                lvi.SubItems.Add(list[i].ParamAct.ParamActName);

                // The date column stays blank for acts that were never started. This covers state
                // 0, or a StartTime still at its default (1/1/0001).
                if (list[i].StartTime.Date != DateTime.MinValue && list[i].State != 0)
                {
                    lvi.SubItems.Add(list[i].StartTime.ToString("dd-MM-yyyy"));
                }
                else lvi.SubItems.Add("");

                // An act without a doctor takes the doctor selected in the combo. The doctor is
                // stored on the act itself, so it is also saved.
                if (list[i].Doctor != null)
                    lvi.SubItems.Add(list[i].Doctor.FullName);
                else
                {
                    list[i].Doctor = this.cbb_Doctor.SelectedValue as EmployeeEntity;
                    lvi.SubItems.Add(list[i].Doctor.FullName);
                }

                // Shows the position text without its first two and last two characters. For
                // example, "[;11;]" is shown as "11". The values "[;]", "[]" and "" show an empty
                // cell.
                string txt = "";
                if (list[i].PositionProperty != "[;]" && list[i].PositionProperty!="[]" && list[i].PositionProperty!="")
                    txt = list[i].PositionProperty.Substring(2, list[i].PositionProperty.Length - 4);
                lvi.SubItems.Add(txt);

                if (list[i].State == 0)
                {
                    lvi.SubItems.Add("Chưa thực hiện");
                }

                if (list[i].State == 1)
                {
                    lvi.SubItems.Add("Đã thực hiện");
                    feeAct = feeAct + list[i].Price;
                }

                if (list[i].State == 2)
                {
                    lvi.SubItems.Add("Chưa hoàn thành");
                    feeAct = feeAct + list[i].Price;
                }
                // Cells hold display-formatted numbers. lv_ParamAct_SubItemEndEditing removes '.'
                // characters before converting them back to decimals.
                Communication.Commons.Defines.FunctionCommon.ModifyNumber(list[i].Price.ToString(), out price);

                lvi.SubItems.Add(price);

                Communication.Commons.Defines.FunctionCommon.ModifyNumber(list[i].Promotion.ToString(), out promotion);

                lvi.SubItems.Add(promotion);

                // The payable column is this act's price minus its own discount, whatever its
                // state.
                decimal amountToPay = list[i].Price - list[i].Promotion;
                string amount;
                Communication.Commons.Defines.FunctionCommon.ModifyNumber(amountToPay.ToString(), out amount);
                lvi.SubItems.Add(amount);

                lvi.SubItems.Add(list[i].Description);

                if (i == 0)
                    lvi.Selected = true;
                lvi.Tag = list[i];
                this.lv_ParamAct.Items.Add(lvi);



            }
            // The list is re-sorted after filling, so the rows follow the list's sort order rather
            // than the episode's act order.
            this.lv_ParamAct.ReSort();

            // The boxes are written in an order that leaves them consistent. Setting Price fires a
            // recalculation with the old values, but the following writes to UnPrice, PriceAct,
            // Promotion and PriceAmount, together with their own handlers, end with the figures
            // computed above.
            this.txt_Price.Text = fee.ToString();
            this.txt_UnPrice.Text = Convert.ToString(fee - feeAct);
            this.txt_PriceAct.Text = feeAct.ToString();
            this.txt_Promotion.Text = promotionAct.ToString();
            this.txt_PriceAmount.Text = Convert.ToString(fee - promotionAct);
        }
        /// <summary>
        /// Same rebuild and totals as the single-argument overload, but the selected row is the one
        /// whose act Id equals entity.Id, so entity must not be null. The monitor handlers use this
        /// to highlight the act that was just added or updated.
        /// </summary>
        private void LoadListView_Examination_Act(IList<Examination_ActEntity> list, Examination_ActEntity entity)
        {
            this.lv_ParamAct.Items.Clear();
            ListViewItem lvi = null;
            string price;
            string promotion;

            Decimal fee = 0;
            Decimal feeAct = 0;
            Decimal promotionAct = 0;
            Decimal feeTotal = 0;

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ParamAct == null) continue;

                fee = fee + list[i].Price;

                if (list[i].Promotion != 0)
                {
                    promotionAct = promotionAct + list[i].Promotion;
                }

                feeTotal = feeTotal + (fee - promotionAct);

                lvi = new ListViewItem(list[i].ParamAct.ParamActCode);

                lvi.SubItems.Add(list[i].ParamAct.ParamActName);

                // Blank date for unstarted acts or a default StartTime.
                if (list[i].StartTime.Date != DateTime.MinValue && list[i].State != 0)
                {
                    lvi.SubItems.Add(list[i].StartTime.ToString("dd-MM-yyyy"));
                }
                else lvi.SubItems.Add("");

                if (list[i].Doctor != null)
                    lvi.SubItems.Add(list[i].Doctor.FullName);
                else
                {
                    list[i].Doctor = this.cbb_Doctor.SelectedValue as EmployeeEntity;
                    lvi.SubItems.Add(list[i].Doctor.FullName);
                }

                string txt = "";
                if (list[i].PositionProperty != "[;]" && list[i].PositionProperty != "[]" && list[i].PositionProperty!="")
                    txt = list[i].PositionProperty.Substring(2, list[i].PositionProperty.Length - 4);
                lvi.SubItems.Add(txt);

                if (list[i].State == 0)
                {
                    lvi.SubItems.Add("Chưa thực hiện");
                }

                if (list[i].State == 1)
                {
                    lvi.SubItems.Add("Đã thực hiện");
                    feeAct = feeAct + list[i].Price;
                }

                if (list[i].State == 2)
                {
                    lvi.SubItems.Add("Chưa hoàn thành");
                    feeAct = feeAct + list[i].Price;
                }
                Communication.Commons.Defines.FunctionCommon.ModifyNumber(list[i].Price.ToString(), out price);

                lvi.SubItems.Add(price);

                Communication.Commons.Defines.FunctionCommon.ModifyNumber(list[i].Promotion.ToString(), out promotion);

                lvi.SubItems.Add(promotion);
                decimal amountToPay = list[i].Price - list[i].Promotion;
                string amount;
                Communication.Commons.Defines.FunctionCommon.ModifyNumber(amountToPay.ToString(), out amount);
                lvi.SubItems.Add(amount);

                lvi.SubItems.Add(list[i].Description);
                if (list[i].Id == entity.Id)
                    lvi.Selected = true;
                lvi.Tag = list[i];
                this.lv_ParamAct.Items.Add(lvi);



            }
            this.lv_ParamAct.ReSort();

            this.txt_Price.Text = fee.ToString();
            this.txt_UnPrice.Text = Convert.ToString(fee - feeAct);
            this.txt_PriceAct.Text = feeAct.ToString();
            this.txt_Promotion.Text = promotionAct.ToString();
            this.txt_PriceAmount.Text = Convert.ToString(fee - promotionAct);
        }
        /// <summary>
        /// The act stored in the Tag of the first selected row, or null when no row is selected.
        /// </summary>
        private Examination_ActEntity GetSelectedExamination_Act()
        {
            if (this.lv_ParamAct.SelectedItems.Count > 0)
            {
                return this.lv_ParamAct.SelectedItems[0].Tag as Examination_ActEntity;
            }
            else return null;
        }
        /// <summary>
        /// Removes only the row from the view, not the act from the episode. A row must be
        /// selected.
        /// </summary>
        private void RemoveItemExamination_Act()
        {
            this.lv_ParamAct.SelectedItems[0].Remove();
        }
        /// <summary>
        /// Last local Id handed out for a new act. NextExame_ActId advances it, so consecutive
        /// additions in one session get increasing Ids.
        /// </summary>
        private int Exame_ActId = 0;

        /// <summary>
        /// Finds the lowest free local Id above the counter. On a clash the counter is bumped and
        /// i = -1 restarts the scan from the first act. For example, with existing Ids 1, 2 and 4
        /// and the counter at 0, it tries 1, then 2, then settles on 3. The scan only ends once a
        /// full pass finds no clash.
        /// </summary>
        internal static int NextExame_ActId(ExaminationEntity examination, int Exame_ActId)
        {
            Exame_ActId++;
            for (int i = 0; i < examination.FKtbExamination_Act.Count; i++)
            {
                if (examination.FKtbExamination_Act[i].Id == Exame_ActId)
                {
                    Exame_ActId++;
                    // Setting i to -1 becomes 0 after the loop's increment, so the scan starts
                    // again from the first act with the new candidate.
                    i = -1;
                }
            }
            return Exame_ActId;
        }

        /// <summary>
        /// Turns one template row of an examine type into a new unstarted act priced from the
        /// template. It uses a fresh local Id and copies each template material line. It also
        /// subtracts that material's quantity from list_Materials_Quantity; for example, a template
        /// using 2 units of a material with 10 in stock leaves 8. The stock list must already be
        /// loaded.
        /// </summary>
        private Examination_ActEntity ExamineType_ParamActToExamination_Act(ExamineType_ParamActEntity entity)
        {
            Examination_ActEntity act = new Examination_ActEntity();
            Exame_ActId = NextExame_ActId(this.Examination, Exame_ActId);


            act.Id = Exame_ActId;
            act.FKtbActMaterialstbExaminationAct = new List<Act_MaterialsEntity>();
            act.ParamAct = entity.ParamAct;
            act.StartTime = DateTime.Now;
            act.EndTime = DateTime.Now;
            act.ExaminationID = this.Examination.Id;
            act.State = 0;

            // Only group-state-2 users become the act's doctor here. Otherwise
            // LoadListView_Examination_ParamAct fills the doctor from the combo.
            if (base.Module.Mainframe.getUser().Group.GroupState == 2)
                act.Doctor = base.Module.Mainframe.getUser().Employee;
            act.PositionProperty = "[]";
            act.Price = entity.ParamAct.Price;
            act.Description = entity.ParamAct.Description;
            act.Promotion = 0;
            IList<ParamAct_MaterialsEntity> paramAct_Materialses = entity.ParamAct.FKtbParamActMaterialstbParamAct;
            for (int i = 0; i < paramAct_Materialses.Count; i++)
            {
                Act_MaterialsEntity act_Materials = new Act_MaterialsEntity();
                Entities.PrimaryKeys.Act_MaterialsPK pk = new Entities.PrimaryKeys.Act_MaterialsPK();
                pk.MaterialID = paramAct_Materialses[i].Materials.Id;
                act_Materials.Id = pk;
                act_Materials.Description = paramAct_Materialses[i].Description;
                act_Materials.Examination_Act = act;
                act_Materials.Material = paramAct_Materialses[i].Materials;
                act_Materials.Quantity = paramAct_Materialses[i].Quantity;
                for (int j = 0; j < list_Materials_Quantity.Count; j++)
                {
                    if (list_Materials_Quantity[j].Id == act_Materials.Material.Id)
                    {
                        list_Materials_Quantity[j].Quantity -= act_Materials.Quantity;
                        break;
                    }
                }
                act.FKtbActMaterialstbExaminationAct.Add(act_Materials);
            }
            return act;
        }
        /// <summary>
        /// Removes every act that has a ParamAct and keeps the rest, such as the common act. The
        /// index only advances past kept entries, because Remove shifts later items down. For
        /// example, [common, A, B] ends as [common].
        /// </summary>
        private void RemovExami_Act(IList<Examination_ActEntity> list)
        {
            for (int i = 0; i < list.Count; )
            {
                if (list[i].ParamAct == null)
                {
                    i++;
                    continue;
                }
                list.Remove(list[i]);
            }
        }
        /// <summary>
        /// Replaces the episode's template acts with new acts built from the chosen type's rows and
        /// shows them all as unstarted, at full price with no discount. Price, UnPrice and
        /// PriceAmount are all set to the summed template price. PriceAct and Promotion are left as
        /// they were; this runs only when actState() is false.
        /// </summary>
        private void LoadListView_Examination_ParamAct(IList<ExamineType_ParamActEntity> list)
        {
            string price;

            Decimal fee = 0;
            this.lv_ParamAct.Items.Clear();
            this.RemovExami_Act(this.Examination.FKtbExamination_Act);
            ListViewItem lvi = null;
            Examination_ActEntity act = null;
            for (int i = 0; i < list.Count; i++)
            {

                fee = fee + list[i].ParamAct.Price;
                act = ExamineType_ParamActToExamination_Act(list[i]);
                this.Examination.FKtbExamination_Act.Add(act);

                lvi = new ListViewItem(act.ParamAct.ParamActCode);
                lvi.SubItems.Add(act.ParamAct.ParamActName);
                lvi.SubItems.Add("");

                if (act.Doctor != null)
                    lvi.SubItems.Add(act.Doctor.FullName);
                else
                {
                    act.Doctor = this.cbb_Doctor.SelectedValue as EmployeeEntity;
                    lvi.SubItems.Add(act.Doctor.FullName);
                }

                lvi.SubItems.Add("");
                lvi.SubItems.Add("Chưa thực hiện");

                Communication.Commons.Defines.FunctionCommon.ModifyNumber(act.ParamAct.Price.ToString(), out price);
                lvi.SubItems.Add(price);
                lvi.SubItems.Add("0");
                lvi.SubItems.Add(price);
                lvi.SubItems.Add(act.ParamAct.Description);
                if (i == 0)
                    lvi.Selected = true;
                lvi.Tag = act;
                this.lv_ParamAct.Items.Add(lvi);
            }
            this.txt_Price.Text = fee.ToString();
            this.txt_UnPrice.Text = fee.ToString();
            this.txt_PriceAmount.Text = fee.ToString();
        }

        /// <summary>
        /// Rebuilds the prescription list with issue date, prescribing employee (one service lookup
        /// per row) and description. The row whose Id matches entity is selected, or the first row
        /// when entity is null.
        /// </summary>
        public void LoadListViewPrescription(IList<PrescriptionEntity> list, PrescriptionEntity entity)
        {
            this.lv_Prescription.Items.Clear();

            ListViewItem lvi = null;
            for (int i = 0; i < list.Count; i++)
            {
                EmployeeEntity employee = BusiService().SelectEmployeeById(list[i].EmployeeID);

                lvi = new ListViewItem(list[i].DateOfIssuee.ToString("dd-MM-yyyy"));

                if (employee != null)
                    lvi.SubItems.Add(employee.FullName);

                lvi.SubItems.Add(list[i].Description);
                lvi.Tag = list[i];
                if (entity != null)
                {

                    if (list[i].Id == entity.Id)
                        lvi.Selected = true;
                }
                else
                {
                    if (i == 0)
                        lvi.Selected = true;
                }
                this.lv_Prescription.Items.Add(lvi);
            }
            lv_Prescription.ReSort();
        }
        /// <summary>
        /// The prescription in the Tag of the first selected row, or null when none is selected.
        /// </summary>
        private PrescriptionEntity GetSelectedPrescription()
        {
            if (this.lv_Prescription.SelectedItems.Count > 0)
            {
                return this.lv_Prescription.SelectedItems[0].Tag as PrescriptionEntity;
            }
            else return null;
        }
        private void PatientSearch()
        {
        }

        private void lv_PatientList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A null card number returns the same list object that was passed in. Otherwise
        /// SearchString.CheckString decides which patients match, and the matches are collected
        /// into a new list.
        /// </summary>
        private IList<PatientEntity> SelectPatientByIdentityCard(IList<PatientEntity> listPatient, string identityCard)
        {
            if (identityCard != null)
            {
                IList<PatientEntity> result = new List<PatientEntity>();
                for (int i = 0; i < listPatient.Count; i++)
                {
                    if (new SearchString().CheckString(identityCard, listPatient[i].IdentityCard))
                    {
                        result.Add(listPatient[i]);
                    }
                }
                return result;
            }
            else return listPatient;

        }
        private void bt_SearchPatient_Click(object sender, EventArgs e)
        {
            this.PatientSearch();
        }

        private void ChooseExamine()
        {
            this.SetActState();
        }
        private void bt_Choose_Click(object sender, EventArgs e)
        {
            this.ChooseExamine();
        }

        /// <summary>
        /// Applies an inline edit of the acts list to the act in the row's Tag and to the running
        /// totals. Column 6 is price, 7 is discount and 5 is state. Old cell values are read before
        /// the editor's DisplayText is written back. Any error is shown as a message and the
        /// remaining steps are skipped.
        /// </summary>
        private void lv_ParamAct_SubItemEndEditing(object sender, ListViewSorter.SubItemEndEditingEventArgs e)
        {
            try
            {
                this.Function.startEdit();
                Entities.Examination_ActEntity entity = e.Item.Tag as Entities.Examination_ActEntity;

                // A group-state-2 user who edits another doctor's act becomes its doctor, and
                // column 3 shows the new name.
                if (base.Module.Mainframe.getUser().Group.GroupState == 2 &&
                    base.Module.Mainframe.getUser().Employee.Id != entity.Doctor.Id)
                {
                    entity.Doctor = base.Module.Mainframe.getUser().Employee;
                    e.Item.SubItems[3].Text = entity.Doctor.FullName;
                }

                if (e.SubItem == 6)
                {

                    // The new price total is the old total minus the old cell value plus the
                    // entered value. For example, a total of 300000 with the cell at "100.000" and
                    // 150000 entered gives 350000. The cell is formatted, so its dots are removed
                    // before conversion, while DisplayText still holds the raw entry.
                    decimal fee = 0;

                    if (this.txt_Price.Text != null && this.txt_Price.Text != "")
                        fee = Convert.ToDecimal(this.txt_Price.Text);

                     
                    if (e.DisplayText != "")
                    {
                        if (e.Item.SubItems[6].Text != "")
                            fee = fee - Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", "")) + Convert.ToDecimal(e.DisplayText);
                        else fee += Convert.ToDecimal(e.DisplayText);

                    }
                    else
                    {
                        if (e.Item.SubItems[6].Text != "")
                            fee -= Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                    }
                    this.txt_Price.Text = fee.ToString();

                    if (e.DisplayText != "")
                        entity.Price = Convert.ToDecimal(e.DisplayText);
                    else entity.Price = 0;


                    // The performed-cost total changes the same way, but only when the row is not
                    // showing the state-0 label.
                    if (e.Item.SubItems[5].Text != "Chưa thực hiện")
                    {
                        decimal feeAct = Convert.ToDecimal(this.txt_PriceAct.Text);
                        if (e.DisplayText != "")
                        {
                            if (e.Item.SubItems[6].Text != "")
                                feeAct = feeAct - Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", "")) + Convert.ToDecimal(e.DisplayText);
                            else feeAct += Convert.ToDecimal(e.DisplayText);
                        }
                        else
                        {
                            if (e.Item.SubItems[6].Text != "")
                                feeAct -= Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                        }
                        this.txt_PriceAct.Text = feeAct.ToString();
                    }

                    // The entered price is shown formatted. The payable column is recomputed as
                    // price minus discount only when the discount cell has text; otherwise it
                    // shows 0.
                    if (e.DisplayText != "")
                    {
                        string price = "";
                        Communication.Commons.Defines.FunctionCommon.ModifyNumber(e.DisplayText, out price);
                        e.DisplayText = price;

                        decimal total_Fee = 0;
                        decimal prom = 0;
                        decimal total_Fee_Pay = 0;
                        if (e.Item.SubItems[7].Text != "")
                        {
                            total_Fee = Convert.ToDecimal(e.DisplayText.Replace(".", ""));
                            prom = Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                            total_Fee_Pay = total_Fee - prom;
                        }
                        string amount = "";
                        Communication.Commons.Defines.FunctionCommon.ModifyNumber(total_Fee_Pay.ToString(), out amount);
                        e.Item.SubItems[8].Text = amount;
                    }
                    else
                         e.DisplayText = "0";
                }
                // A discount above the row's price is refused: the old cell text is restored and
                // nothing else changes. A new discount changes the discount total and the act only
                // on started rows. On a state-0 row the act's discount is forced to 0 and the cell
                // shows "0".
                if (e.SubItem == 7)
                {
                    decimal prom = 0;

                    if (this.txt_Promotion.Text != null && this.txt_Promotion.Text != "")
                        prom = Convert.ToDecimal(this.txt_Promotion.Text);

                    
                    if (e.DisplayText != "")
                    {
                        if (Convert.ToDecimal(e.DisplayText)>Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".","")))
                        {
                            ExMessageBox.Show("Tổng giảm giá không được lớn hơn giá của thủ thuật.", LibraryGlobals.AIClinicApplicationName);
                            e.DisplayText = e.Item.SubItems[7].Text;
                            return;
                        }
                        if (e.Item.SubItems[7].Text != "")
                        {
                            if (e.Item.SubItems[5].Text.Trim() != "Chưa thực hiện")
                            {
                                prom = prom - Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", "")) + Convert.ToDecimal(e.DisplayText);
                            }
                        }
                    }
                    else
                    {
                        if (e.Item.SubItems[7].Text != "")
                            prom -= Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                    }
                        this.txt_Promotion.Text = prom.ToString();

                    // For example, a started row priced "200.000" with 50000 entered stores
                    // Promotion 50000 and shows 150.000 in the payable column.
                    if (e.DisplayText != "")
                    {
                        if (e.Item.SubItems[5].Text.Trim() != "Chưa thực hiện")
                        {
                            entity.Promotion = Convert.ToDecimal(e.DisplayText);

                            string price = "";
                            Communication.Commons.Defines.FunctionCommon.ModifyNumber(e.DisplayText, out price);
                            e.DisplayText = price;

                            decimal total_Fee = 0;
                            decimal prm = 0;
                            decimal total_Fee_Pay = 0;

                            if (e.Item.SubItems[6].Text != "")
                            {
                                total_Fee = Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                                prm = Convert.ToDecimal(e.DisplayText.Replace(".", ""));
                                total_Fee_Pay = total_Fee - prm;
                            }
                            string amount = "";
                            Communication.Commons.Defines.FunctionCommon.ModifyNumber(total_Fee_Pay.ToString(), out amount);
                            e.Item.SubItems[8].Text = amount;
                        }
                        else
                        {
                            entity.Promotion = 0;
                            e.DisplayText = "0";
                        }
                    }
                    else
                    {
                        entity.Promotion = 0;
                        e.DisplayText = "0";
                    }
                }

                // State edits move the row's price and discount in or out of the totals. Leaving a
                // started state subtracts them and zeroes the discount. Moving from the state-0
                // label to either started state adds them and takes StartTime from the date cell,
                // or from now when the cell is blank. Moving between the two started states
                // changes neither total.
                if (e.SubItem == 5)
                {
                    if (e.DisplayText == "Chưa thực hiện")
                    {

                        if (e.Item.SubItems[5].Text != "Chưa thực hiện")
                        {
                            decimal feeAct = Convert.ToDecimal(this.txt_PriceAct.Text);
                            feeAct -= Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                            this.txt_PriceAct.Text = feeAct.ToString();

                            decimal prom = Convert.ToDecimal(this.txt_Promotion.Text);
                            prom -= Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                            this.txt_Promotion.Text = prom.ToString();
                            e.Item.SubItems[7].Text = "0";
                            entity.Promotion = 0;
                            decimal total_Fee_Pay = 0;
                            decimal total_Fee = 0;
                            decimal prom1 = 0;

                            if ((e.Item.SubItems[6].Text != "") && (e.Item.SubItems[7].Text != ""))
                            {
                                total_Fee = Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                                prom1 = Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                                total_Fee_Pay = total_Fee - prom1;
                            }
                            string amount = "";
                            Communication.Commons.Defines.FunctionCommon.ModifyNumber(total_Fee_Pay.ToString(), out amount);
                            e.Item.SubItems[8].Text = amount;
                        }

                        entity.State = 0;
                        // A reset act gets the 1/1/0001 start and end times, which the list views
                        // treat as "no date" through the DateTime.MinValue check.
                        entity.StartTime = Convert.ToDateTime("1/1/0001");
                        entity.EndTime = Convert.ToDateTime("1/1/0001");
                    }
                    if (e.DisplayText == "Đã thực hiện")
                    {
                        if (e.Item.SubItems[5].Text == "Chưa thực hiện")
                        {
                            decimal feeAct = Convert.ToDecimal(this.txt_PriceAct.Text);
                            feeAct += Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                            this.txt_PriceAct.Text = feeAct.ToString();

                            decimal prom = Convert.ToDecimal(this.txt_Promotion.Text);
                            prom += Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                            this.txt_Promotion.Text = prom.ToString();

                            decimal total_Fee_Pay = 0;
                            decimal total_Fee = 0;
                            decimal prom1 = 0;

                            if ((e.Item.SubItems[6].Text != "") && (e.Item.SubItems[7].Text != ""))
                            {
                                total_Fee = Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                                prom1 = Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                                total_Fee_Pay = total_Fee - prom1;
                            }
                            string amount = "";
                            Communication.Commons.Defines.FunctionCommon.ModifyNumber(total_Fee_Pay.ToString(), out amount);
                            e.Item.SubItems[8].Text = amount;
                        }


                        entity.State = 1;
                        if (e.Item.SubItems[2].Text == "")
                            entity.StartTime = DateTime.Now;
                        else
                        {
                            try
                            {
                                entity.StartTime = Convert.ToDateTime(e.Item.SubItems[2].Text);
                            }
                            catch
                            {
                            }
                        }

                        entity.EndTime = DateTime.Now;
                    }
                    if (e.DisplayText == "Chưa hoàn thành")
                    {
                        if (e.Item.SubItems[5].Text == "Chưa thực hiện")
                        {
                            decimal feeAct = Convert.ToDecimal(this.txt_PriceAct.Text);
                            feeAct += Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                            this.txt_PriceAct.Text = feeAct.ToString();

                            decimal prom = Convert.ToDecimal(this.txt_Promotion.Text);
                            prom += Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                            this.txt_Promotion.Text = prom.ToString();

                            decimal total_Fee_Pay = 0;
                            decimal total_Fee = 0;
                            decimal prom1 = 0;

                            if ((e.Item.SubItems[6].Text != "") && (e.Item.SubItems[7].Text != ""))
                            {
                                total_Fee = Convert.ToDecimal(e.Item.SubItems[6].Text.Replace(".", ""));
                                prom1 = Convert.ToDecimal(e.Item.SubItems[7].Text.Replace(".", ""));
                                total_Fee_Pay = total_Fee - prom1;
                            }
                            string amount = "";
                            Communication.Commons.Defines.FunctionCommon.ModifyNumber(total_Fee_Pay.ToString(), out amount);
                            e.Item.SubItems[8].Text = amount;
                        }

                        entity.State = 2;
                        if (e.Item.SubItems[2].Text == "")
                            entity.StartTime = DateTime.Now;
                        else
                        {
                            try
                            {
                                entity.StartTime = Convert.ToDateTime(e.Item.SubItems[2].Text);
                            }
                            catch
                            {
                            }
                        }
                        entity.EndTime = DateTime.Now;
                    }
                    // Whatever state was chosen, EndTime ends up as midnight today.
                    // GetListExamine_Act(date) matches on this date for the save-and-print report.
                    entity.EndTime = DateTime.Now.Date;
                    // The row's Tag is normally the same object as the list entry, but the new
                    // State is also copied into the episode's act with the same Id.
                    if (this.Examination != null)
                    {
                        if (this.Examination.FKtbExamination_Act != null)
                        {
                            for (int i = 0; i < this.Examination.FKtbExamination_Act.Count; i++)
                            {
                                if (this.Examination.FKtbExamination_Act[i].Id == entity.Id)
                                {
                                    this.Examination.FKtbExamination_Act[i].State = entity.State;
                                    break;
                                }
                            }
                        }
                    }

                    // With no started act left, the type combo is enabled again, so the template
                    // can be switched.
                    this.SetActState();
                    if (actState())
                        cbb_ExamineType.Enabled = false;
                    else cbb_ExamineType.Enabled = true;
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        /// <summary>
        /// Maps a prescription template to a new prescription for this episode and patient, issued
        /// now. A null template gives null.
        /// </summary>
        private PrescriptionEntity ParamPrescription_To_Prescription(ParamPrescriptionEntity param)
        {
            if (param != null)
            {
                PrescriptionEntity entity = new PrescriptionEntity();
                entity.ExaminationID = this.Examination.Id;
                entity.PatientID = patient.Id;
                entity.EmployeeID = param.DoctorID;
                entity.DateOfIssuee = DateTime.Now;
                entity.Description = param.Description;
                return entity;
            }
            return null;
        }
        /// <summary>
        /// Ignored once any act has started. A type with a name replaces all template acts with
        /// that type's rows. The blank entry clears the list view and removes every act with a
        /// ParamAct, keeping the common act.
        /// </summary>
        private void ComboboxExmaineType_IndexChanged(ExamineTypeEntity entity)
        {
            try
            {
                if (!actState())
                {
                    if (entity.ExamineTypeName != "")
                    {
                        IList<ExamineType_ParamActEntity> list = this.ParamService().SelectAllExamineType_ParamActByExamineType(entity);
                        this.LoadListView_Examination_ParamAct(list);
                    }
                    else
                    {
                        this.lv_ParamAct.Items.Clear();
                        if (this.Examination != null)
                        {
                            if (this.Examination.FKtbExamination_Act != null)
                                this.RemovExami_Act(this.Examination.FKtbExamination_Act);
                        }
                    }
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Armed by the first type-combo change after a load. Until it is armed, changes of
        /// selection only arm it.
        /// </summary>
        bool change = false;
        /// <summary>
        /// Three outcomes. If change is not armed, the event only arms it. If it is armed and a
        /// reload is pending, the event only clears isReloadData. Otherwise it applies the selected
        /// type and marks the form as edited. For example, after Load the binding's event arms the
        /// flag and LoadExamintion's selection consumes isReloadData, so only a later user pick
        /// rebuilds the acts.
        /// </summary>
        private void cbb_ExamineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (!change)
            {
                change = true;
                if (isReloadData)
                {
                    isReloadData = false;
                }
            }
            else
            {
                if (isReloadData)
                {
                    isReloadData = false;
                }
                else
                {
                    ExamineTypeEntity entity = this.cbb_ExamineType.SelectedValue as ExamineTypeEntity;
                    this.ComboboxExmaineType_IndexChanged(entity);
                    this.Function.startEdit();
                }
            }
        }

        /// <summary>
        /// The same clearing as the blank-type branch of ComboboxExmaineType_IndexChanged, and
        /// likewise skipped once an act has started.
        /// </summary>
        private void ClearCbb()
        {
             if (!actState())
             {

                this.lv_ParamAct.Items.Clear();
                 if (this.Examination != null)
                 {
                     if (this.Examination.FKtbExamination_Act != null)
                         this.RemovExami_Act(this.Examination.FKtbExamination_Act);
                 }
             }
        }
        public void EndIndexChanged(Worker.Events.CallbackEvent e)
        {
        }
        /// <summary>
        /// Opens an inline editor only when CheckDoctor allows the selected act: a text editor for
        /// price (6) or discount (7), or a three-entry drop-down for state (5). The editor is added
        /// to the form's controls before StartEditing hands it the cell.
        /// lv_ParamAct_SubItemEndEditing then applies the result.
        /// </summary>
        private void lv_ParamAct_SubItemClicked(object sender, ListViewSorter.SubItemEventArgs e)
        {

            if (CheckDoctor())
            {
                if (e.SubItem == 6)
                {
                    TextBoxEditorControl.TextBoxEditor texteditor = new TextBoxEditorControl.TextBoxEditor();

                    this.Controls.Add(texteditor);

                    this.lv_ParamAct.StartEditing(texteditor, e.Item, e.SubItem);

                }
                else if (e.SubItem == 7)
                {
                    TextBoxEditorControl.TextBoxEditor texteditor = new TextBoxEditorControl.TextBoxEditor();

                    this.Controls.Add(texteditor);

                    this.lv_ParamAct.StartEditing(texteditor, e.Item, e.SubItem);
                }
                else if (e.SubItem == 5)
                {

                    ComboBox comboBox = new ComboBox();

                    this.Controls.Add(comboBox);

                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    Entities.Commons.StateEntity state = null;
                    IList<Entities.Commons.StateEntity> listState = new List<Entities.Commons.StateEntity>();
                    // The loop builds the three state entries in order, so each entry's Value
                    // equals the State code that LoadListView_Examination_Act shows with the same
                    // label.
                    for (short i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            state = new Entities.Commons.StateEntity();
                            state.Name = "Chưa thực hiện";
                            state.Value = i;
                        }
                        if (i == 1)
                        {
                            state = new Entities.Commons.StateEntity();
                            state.Name = "Đã thực hiện";
                            state.Value = i;
                        }
                        if (i == 2)
                        {
                            state = new Entities.Commons.StateEntity();
                            state.Name = "Chưa hoàn thành";
                            state.Value = i;
                        }
                        listState.Add(state);
                    }
                    comboBox.DisplayMember = "Name";
                    comboBox.ValueMember = "Value";
                    comboBox.DataSource = listState;
                    this.lv_ParamAct.StartEditing(comboBox, e.Item, e.SubItem);
                }
            }

        }

        /// <summary>
        /// Only the note column (2) of the clinical-record list can be edited. The checkbox column
        /// is handled by the list's SubItemChecking style.
        /// </summary>
        private void lv_ClinicalRecord_SubItemClicked(object sender, ListViewSorter.SubItemEventArgs e)
        {
            if (e.SubItem == 2)
            {
                TextBox textbox = new TextBox();

                this.Controls.Add(textbox);

                this.lv_ClinicalRecord.StartEditing(textbox, e.Item, e.SubItem);
            }
        }

        /// <summary>
        /// Copies the form into the episode and saves it with its acts and prescriptions, then the
        /// clinical records, then the image and document files. It returns false when a date is
        /// missing or the update call fails. It returns true on success, and also after an error
        /// shown once the update has gone through, so callers still move on.
        /// </summary>
        private bool SaveExamine()
        {
            try
            {
                // The pickers hold nullable dates, and both must be set before .Value.Value below
                // can be read.
                if (this.dtp_StartDay.Value == null || this.dtp_EndDay.Value == null)
                {
                    ExMessageBox.Show("Bạn phải nhập ngày bắt đầu và ngày thao tác cuối của đợt khám", LibraryGlobals.AIClinicApplicationName);
                    return false;
                }

                this.Examination.StartDate = this.dtp_StartDay.Value.Value;
                this.Examination.EndDate = this.dtp_EndDay.Value.Value;
                this.Examination.LastEditDate = DateTime.Now;
                // Amount is taken from the performed-cost total, not the overall price, and
                // Promotion from the discount total.
                this.Examination.Amount = Convert.ToDecimal(txt_PriceAct.Text);
                this.Examination.Promotion = Convert.ToDecimal(txt_Promotion.Text);
                this.Examination.Reduce = txt_Node.Text;
                this.Examination.PersonSetting = this.cbb_Doctor.SelectedValue as EmployeeEntity;

                // A blank combo text, meaning the blank first entry, saves the episode with no
                // examine type.
                if (this.cbb_ExamineType.Text != "")
                {
                    Entities.ExamineTypeEntity entity = cbb_ExamineType.SelectedValue as ExamineTypeEntity;
                    this.Examination.ExamineType = entity;
                }
                else
                {
                    this.Examination.ExamineType = null;
                }

                // The service receives this copy. Changes made to the copy below, such as dropping
                // an emptied common act, do not shrink the episode's own list.
                IList<Examination_ActEntity> listACT = new List<Examination_ActEntity>();
                if (this.Examination.FKtbExamination_Act != null)
                {
                    for(int i = 0 ;i <this.Examination.FKtbExamination_Act.Count;i++)
                    {
                        listACT.Add(this.Examination.FKtbExamination_Act[i]);

                    }    
                }

                bool noCommonAct = true;

                try
                {
                    if (listACT != null)
                    {
                        // The first common act gets the diagnosis text and a new end time. When
                        // the text is blank it is dropped from the copy and its description is
                        // cleared in the episode's list; the index is the same in both because the
                        // copy keeps the order. The loop breaks at once, so removing from the copy
                        // is safe.
                        for (int i = 0; i < listACT.Count; i++)
                        {
                            if (listACT[i].IsCommonAct == 1)
                            {
                                if (txt_CommonAct.Text != "")
                                {
                                    listACT[i].Description = txt_CommonAct.Text;
                                    listACT[i].EndTime = DateTime.Now;
                                }
                                else
                                {
                                    listACT.Remove(listACT[i]);
                                    this.Examination.FKtbExamination_Act[i].Description = "";
                                }
                                noCommonAct = false;
                                break;
                            }
                        }
                    }

                    // With no common act and diagnosis text present, a new one is added to both
                    // lists: state 1, no ParamAct, price 0, and the combo's doctor.
                    if (noCommonAct)
                    {
                        if (txt_CommonAct.Text != "")
                        {
                            Examination_ActEntity act = new Examination_ActEntity();
                            act.ExaminationID = this.Examination.Id;
                            act.StartTime = DateTime.Now;
                            act.EndTime = DateTime.Now;
                            act.ParamAct = null;
                            act.State = 1;
                            act.IsCommonAct = 1;
                            act.Price = 0;
                            act.Description = txt_CommonAct.Text;
                            act.Doctor = this.cbb_Doctor.SelectedValue as EmployeeEntity;
                            act.FKtbActMaterialstbExaminationAct = null;
                            listACT.Add(act);

                            this.Examination.FKtbExamination_Act.Add(act);
                        }
                    }

                    IList<PrescriptionEntity> listPre = new List<PrescriptionEntity>();
                    if (this.Examination.FKtbPrescription != null)
                    {
                        for (int i = 0; i < this.Examination.FKtbPrescription.Count; i++)
                        {
                            listPre.Add(this.Examination.FKtbPrescription[i]);

                        }
                    }

                    this.Examination.IsExamine = 1;
                    // The lists are detached from the entity for the service call, which takes
                    // them as separate arguments. They are put back after success and also when
                    // the service reports an error.
                    this.Examination.FKtbExamination_Act = null;
                    this.Examination.FKtbPrescription = null;
                    
                    // The second episode, when present, goes in with emptied act and prescription
                    // lists. Its presence also makes the Id come from the Id text box.
                    try
                    {
                        if (this.ExaminationTemp != null)
                        {
                            this.Examination.Id = Convert.ToInt32(this.txt_ExaminationId.Text);

                            this.ExaminationTemp.FKtbExamination_Act = new List<Examination_ActEntity>();
                            this.ExaminationTemp.FKtbPrescription = new List<PrescriptionEntity>();

                            this.BusiService().UpdateExamination(this.Examination, listACT, this.ExaminationTemp, listPre);
                        }
                        else
                        {
                            this.BusiService().UpdateExamination(this.Examination, listACT, null, listPre);
                        }

                        this.Examination.FKtbExamination_Act = listACT;
                        this.Examination.FKtbPrescription = listPre;

                        this.Function.endEdit();
                        cancelState = false;

                    }
                    catch (Exception ex)
                    {
                        this.Examination.FKtbExamination_Act = listACT;
                        this.Examination.FKtbPrescription = listPre;
                        MessageBox.Show(ex.Message, LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The clinical records are saved only after the episode update has succeeded.
                    // A failed update returns false above and skips them.
                    SaveListClinicalRecord();

                    //luu hinh anh va tai lieu               
                    int _patientID = this.patient.Id;
                    // Same <patient Id>\<episode Id text> layout as LoadImage and LoadDocuments,
                    // so files land in the folders those methods read.
                    string _examID = txt_ExaminationId.Text;
                    string path = _patientID.ToString() + @"\" + _examID;

                    string dirPath = DEST_IMAGES_FILE + @"\" + path;
                    string dirDocPath = DEST_DOCS_FILE + @"\" + path;

                    // Files are synced only for tabs loaded since the last LoadData, because the
                    // add and delete logs are only meaningful after LoadImage or LoadDocuments.
                    if (!isTabImageFirstClick)
                    {
                        UpdateImageToDataBase(dirPath);
                    }

                    if (!isTabDocFirstClick)
                    {
                        UpdateDocumentToDataBase(dirDocPath);
                    }
                }
                catch (AppcationExceptions.CommonException ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Function.endEdit();
                    return true;
                }
                catch (Exception ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Function.endEdit();
                    return true;
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        /// <summary>
        /// CheckSave returns true to block the save. After a successful save the patient manager is
        /// shown with this episode.
        /// </summary>
        private void bt_SaveExamination_Click(object sender, EventArgs e)
        {
            if (this.CheckSave()) return;
            if (this.SaveExamine())
            {
                base.Module.Show(typeof(PatientManagerForm), new Object[] { this.Examination });
            }
        }

        /// <summary>
        /// The dialog receives [episode, no prescription, editable], which opens it in add mode.
        /// </summary>
        private void bt_AddPrescription_Click(object sender, EventArgs e)
        {
            if (this.Examination != null)
            {
                base.Module.Show(typeof(AdditionPrescriptionForm), new Object[] { this.Examination, null, true });
            }
        }
        /// <summary>
        /// Lets an allowed user (group state 1, or the prescribing employee) edit the selected
        /// prescription. Any other user gets the same dialog with the editable flag false.
        /// CheckDoctor_Pre returns false when nothing is selected, so inside the first branch the
        /// selection is not null.
        /// </summary>
        private void ModifyPrescription()
        {
            if (CheckDoctor_Pre())
            {
                PrescriptionEntity PrescriptionEntity = GetSelectedPrescription();

                EmployeeEntity Employee = base.Module.Mainframe.getUser().Employee;

                // A group-state-2 user editing another employee's prescription takes over its
                // EmployeeID before the dialog opens.
                if (base.Module.Mainframe.getUser().Group.GroupState == 2 && Employee.Id != PrescriptionEntity.EmployeeID)
                    PrescriptionEntity.EmployeeID = Employee.Id;

                if (PrescriptionEntity != null)
                {
                    base.Module.Show(typeof(AdditionPrescriptionForm), new Object[] { this.Examination, PrescriptionEntity, true });

                }
                else ExMessageBox.Show("Bạn phải chọn đơn thuốc cần sửa", LibraryGlobals.AIClinicApplicationName);
                return;
            }

            PrescriptionEntity prescriptionEntity = GetSelectedPrescription();

            if (prescriptionEntity != null)
            {
                base.Module.Show(typeof(AdditionPrescriptionForm), new Object[] { this.Examination, prescriptionEntity, false });

            }
            else ExMessageBox.Show("Bạn phải chọn đơn thuốc cần sửa", LibraryGlobals.AIClinicApplicationName);
        }
        private void bt_ModifyPrescription_Click(object sender, EventArgs e)
        {

            ModifyPrescription();
        }

        /// <summary>
        /// After confirmation, removes the selected row from the view, passes the entity to
        /// Monitor.CreateDeletePrescription and marks the form as edited. Service errors are shown
        /// as messages.
        /// </summary>
        private void bt_DeletePrescription_Click(object sender, EventArgs e)
        {
            PrescriptionEntity entity = GetSelectedPrescription();

            try
            {
                if (entity != null)
                {
                    
                    DialogResult dialogResult = ExMessageBox.Show("Bạn muốn xóa đơn thuốc này không?", LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Comparing the enum's name gives the same result as comparing with
                    // DialogResult.Yes.
                    if (dialogResult.ToString() == "Yes")
                    {
                        this.lv_Prescription.Items.Remove(this.lv_Prescription.SelectedItems[0]);

                        this.Monitor.CreateDeletePrescription(entity);
                        this.Function.startEdit();
                    }
                }
                else ExMessageBox.Show("Bạn phải chọn đơn thuốc cần xóa", LibraryGlobals.AIClinicApplicationName);
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// The dialog receives [episode, no act, free Id, material stock, editable]. It reports
        /// back through GoToExammeFromExammeAct_Save, which Monitor_GoToExammeFromExammeAct_Save
        /// handles.
        /// </summary>
        private void bt_AddParamAct_Click(object sender, EventArgs e)
        {
            if (this.Examination != null)
            {
                // The free Id is handed to the add dialog, so a new act never reuses an Id
                // already in this episode.
                Exame_ActId = NextExame_ActId(this.Examination, Exame_ActId);

                base.Module.Show(typeof(AdditionalParamAct), new Object[] { Examination, null, Exame_ActId, list_Materials_Quantity, true });
            }
        }

        /// <summary>
        /// Whether the current user may edit the selected act. With no selection the answer is
        /// false. Group state 1 may always edit, the act's doctor may edit, and anyone else may
        /// edit only while the act is in state 0. For example, another doctor's act in state 1
        /// gives false. The act must have a doctor.
        /// </summary>
        private bool CheckDoctor()
        {
            Entities.Examination_ActEntity entity = GetSelectedExamination_Act();

            if (entity == null) return false;

            if (base.Module.Mainframe.getUser().Group.GroupState == 1)
                return true;
            if (base.Module.Mainframe.getUser().Employee.Id == entity.Doctor.Id)
                return true;
            if (base.Module.Mainframe.getUser().Employee.Id != entity.Doctor.Id && entity.State == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Whether the current user may edit the selected prescription: false with no selection,
        /// true for group state 1 or for the prescribing employee.
        /// </summary>
        private bool CheckDoctor_Pre()
        {
            Entities.PrescriptionEntity entity = GetSelectedPrescription();

            if (entity == null) return false;

            if (base.Module.Mainframe.getUser().Group.GroupState == 1)
                return true;
            if (base.Module.Mainframe.getUser().Employee.Id == entity.EmployeeID)
                return true;
            return false;
        }
        
        /// <summary>
        /// Opens the selected act in AdditionalParamAct. It is editable when CheckDoctor allows,
        /// after a group-state-2 user takes over the act's doctor, and read-only otherwise. The Id
        /// argument is 0 because an existing act keeps its own Id.
        /// </summary>
        private void ModifyParamAct()
        {
            if (CheckDoctor())
            {
                    Entities.Examination_ActEntity entity = GetSelectedExamination_Act();
                    
                    Entities.EmployeeEntity Employee = base.Module.Mainframe.getUser().Employee;

                    if (base.Module.Mainframe.getUser().Group.GroupState == 2 && Employee.Id != entity.Doctor.Id)
                        entity.Doctor = Employee;

                    if (entity != null)
                    {
                        base.Module.Show(typeof(AdditionalParamAct), new Object[] { this.Examination, entity, 0, list_Materials_Quantity, true });
                    }
                    else ExMessageBox.Show("Bạn phải chọn thủ thuật cần sửa", LibraryGlobals.AIClinicApplicationName);
                return;
            }

            Examination_ActEntity entity_temp = GetSelectedExamination_Act();

            if (entity_temp != null)
            {
                base.Module.Show(typeof(AdditionalParamAct), new Object[] { this.Examination, entity_temp, 0, list_Materials_Quantity, false });
            }
            else ExMessageBox.Show("Bạn phải chọn thủ thuật cần sửa", LibraryGlobals.AIClinicApplicationName);


        }
        private void bt_ModifyParamAct_Click(object sender, EventArgs e)
        {
            this.ModifyParamAct();
        }

        /// <summary>
        /// Adds the quantity back to every stock entry with that material Id. The loop does not
        /// stop at the first match.
        /// </summary>
        private void SetQuantityMaterials(int id, int quantity)
        {
            for (int i = 0; i < list_Materials_Quantity.Count; i++)
            {
                if (list_Materials_Quantity[i].Id == id)
                {
                    list_Materials_Quantity[i].Quantity += quantity;
                }
            }
        }
        /// <summary>
        /// Empties the temporary thumbnail folder first. After confirmation it returns the act's
        /// materials to stock, removes the act, redraws the list and totals, and marks the form as
        /// edited.
        /// </summary>
        private void bt_DeleteParamAct_Click(object sender, EventArgs e)
        {
            DeleteAllImageFromDataBase(@"C:\Temps");

            Entities.Examination_ActEntity entity = GetSelectedExamination_Act();

            try
            {
                if (entity != null)
                {
                    DialogResult dialogResult = ExMessageBox.Show("Bạn muốn xóa thủ thuật này không?", LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult.ToString() == "Yes")
                    {
                        for (int i = 0; i < this.Examination.FKtbExamination_Act.Count; i++)
                        {
                            if (this.Examination.FKtbExamination_Act[i].Id == entity.Id)
                            {
                                for (int j = 0; j < this.Examination.FKtbExamination_Act[i].FKtbActMaterialstbExaminationAct.Count; j++)
                                {
                                    this.SetQuantityMaterials(this.Examination.FKtbExamination_Act[i].FKtbActMaterialstbExaminationAct[j].Material.Id, this.Examination.FKtbExamination_Act[i].FKtbActMaterialstbExaminationAct[j].Quantity);
                                }
                                this.Examination.FKtbExamination_Act.Remove(this.Examination.FKtbExamination_Act[i]);
                                this.LoadListView_Examination_Act(this.Examination.FKtbExamination_Act);

                                this.Function.startEdit();

                                break;
                            }
                        }
                    }
                }
                else ExMessageBox.Show("Bạn phải chọn thủ thuật cần xóa", LibraryGlobals.AIClinicApplicationName);
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns true, after a message, when no doctor is chosen. Every save path stops on true.
        /// </summary>
        private bool CheckSave()
        {
            if (this.cbb_Doctor.Text == "")
            {
                ExMessageBox.Show("Bạn phải chọn bác sĩ cho đợt khám này.", LibraryGlobals.AIClinicApplicationName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows every clinical record as a row. The row is checked when the patient already has
        /// that record, with the patient's note in column 2; otherwise column 2 holds the
        /// placeholder text. SaveListClinicalRecord saves column 2 as the note, so checking a row
        /// without editing the note stores the placeholder text.
        /// </summary>
        private void LoadListViewClinicalRecord(IList<ClinicalRecordEntity> list)
        {
            this.lv_ClinicalRecord.Items.Clear();
            ListViewItem lvi = null;
            try
            {
                IList<Patient_ClinicalRecordEntity> listPatient_ClinicalRecord = BusiService().SelectClinicalRecordByPatient(patient.Id,true);

                for (int i = 0; i < list.Count; i++)
                {
                    String note = "Kích đúp để điền ghi chú";
                    lvi = new ListViewItem("");
                    for (int j = 0; j < listPatient_ClinicalRecord.Count; j++)
                    {
                        if (list[i].Id == listPatient_ClinicalRecord[j].ClinicalRecord.Id)
                        {
                            lvi.Checked = true;
                            note = listPatient_ClinicalRecord[j].Note;
                            break;
                        }
                    }
                    lvi.SubItems.Add(list[i].ClinicalRecordName);
                    lvi.SubItems.Add(note);
                    lvi.Tag = list[i];
                    if (i == 0)
                    {
                        this.lv_ClinicalRecord.SelectedItems.Clear();
                        lvi.Selected = true;
                    }

                    this.lv_ClinicalRecord.Items.Add(lvi);
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Matches each row to the patient's existing records by ClinicalRecord Id. A checked match
        /// updates the note and an unchecked match is deleted. A checked row with no match is
        /// inserted with a key of record Id and patient Id. When the patient has no records yet,
        /// every checked row is inserted.
        /// </summary>
        private void SaveListClinicalRecord()
        {
            try
            {
                IList<Patient_ClinicalRecordEntity> list = BusiService().SelectClinicalRecordByPatient(patient.Id,true);

                for (int i = 0; i < this.lv_ClinicalRecord.Items.Count; i++)
                {
                    ClinicalRecordEntity entity = this.lv_ClinicalRecord.Items[i].Tag as ClinicalRecordEntity;

                    Patient_ClinicalRecordEntity patient_ClinicalRecord = null;

                    if (list.Count > 0)
                    {


                        for (int j = 0; j < list.Count; j++)
                        {
                            if (entity.Id == list[j].ClinicalRecord.Id)
                            {
                                patient_ClinicalRecord = list[j];
                                if (this.lv_ClinicalRecord.Items[i].Checked)
                                {
                                    patient_ClinicalRecord.Note = this.lv_ClinicalRecord.Items[i].SubItems[2].Text;
                                    BusiService().UpdatePatient_ClinicalRecord(patient_ClinicalRecord);
                                    list.Add(patient_ClinicalRecord);
                                }
                                else
                                {
                                    BusiService().DeletePatient_ClinicalRecord(patient_ClinicalRecord);
                                    list.Remove(patient_ClinicalRecord);
                                }
                                break;
                            }
                            else
                            {
                                if (j == list.Count - 1)
                                {
                                    patient_ClinicalRecord = new Patient_ClinicalRecordEntity();
                                    if (this.lv_ClinicalRecord.Items[i].Checked)
                                    {
                                        Entities.PrimaryKeys.Patient_ClinicalRecordPK pk = new Entities.PrimaryKeys.Patient_ClinicalRecordPK();
                                        pk.ClinicalRecordID = entity.Id;
                                        pk.PatientID = patient.Id;
                                        patient_ClinicalRecord.Id = pk;
                                        patient_ClinicalRecord.ClinicalRecord = entity;
                                        patient_ClinicalRecord.Note = this.lv_ClinicalRecord.Items[i].SubItems[2].Text;
                                        BusiService().InsertPatient_ClinicalRecord(patient_ClinicalRecord);
                                        list.Add(patient_ClinicalRecord);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        patient_ClinicalRecord = new Patient_ClinicalRecordEntity();
                        if (this.lv_ClinicalRecord.Items[i].Checked)
                        {
                            Entities.PrimaryKeys.Patient_ClinicalRecordPK pk = new Entities.PrimaryKeys.Patient_ClinicalRecordPK();
                            pk.ClinicalRecordID = entity.Id;
                            pk.PatientID = patient.Id;
                            patient_ClinicalRecord.Id = pk;
                            patient_ClinicalRecord.ClinicalRecord = entity;
                            patient_ClinicalRecord.Note = this.lv_ClinicalRecord.Items[i].SubItems[2].Text;
                            BusiService().InsertPatient_ClinicalRecord(patient_ClinicalRecord);
                            list.Add(patient_ClinicalRecord);
                        }
                    }
                }
            }
            catch (AppcationExceptions.CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Acts with a non-zero state for the print form. A group-state-2 user gets only their own
        /// acts, and other users get all of them. Every act must have a doctor.
        /// </summary>
        private IList<Examination_ActEntity> GetListExamine_Act()
        {
            IList<Examination_ActEntity> list = new List<Examination_ActEntity>();

            if (this.Examination.FKtbExamination_Act != null)
                for (int i = 0; i < this.Examination.FKtbExamination_Act.Count; ++i)
                {
                    Examination_ActEntity Act = this.Examination.FKtbExamination_Act[i];

                    if (Act.State != 0)
                    {
                        if (base.Module.Mainframe.getUser().Group.GroupState == 2)
                        {
                            if (Act.Doctor.Id == base.Module.Mainframe.getUser().Employee.Id)
                                list.Add(Act);
                        }
                        else
                        {
                            list.Add(Act);
                        }
                    }
                }
            return list;
        }

        /// <summary>
        /// Like the overload above, but only acts whose EndTime falls on the given date. The state
        /// editor sets EndTime to today, so acts changed today qualify.
        /// </summary>
        private IList<Examination_ActEntity> GetListExamine_Act(DateTime date)
        {
            IList<Examination_ActEntity> list = new List<Examination_ActEntity>();

            if (this.Examination.FKtbExamination_Act != null)
                for (int i = 0; i < this.Examination.FKtbExamination_Act.Count; ++i)
                {
                    if (Examination.FKtbExamination_Act[i].EndTime.Date == date.Date && Examination.FKtbExamination_Act[i].State != 0)
                    {
                        if (base.Module.Mainframe.getUser().Group.GroupState == 2)
                        {
                            if (Examination.FKtbExamination_Act[i].Doctor.Id == base.Module.Mainframe.getUser().Employee.Id)
                                list.Add(this.Examination.FKtbExamination_Act[i]);
                        }
                        else
                        {
                            list.Add(this.Examination.FKtbExamination_Act[i]);
                        }
                    }
                }
            return list;
        }
        /// <summary>
        /// Saves, then opens the examination report with today's acts, the patient, the user's name
        /// for group state 2 (otherwise empty), the diagnosis text and the number 1.
        /// </summary>
        private void bt_Save_Print_Click(object sender, EventArgs e)
        {
            if (this.Examination != null)
            {
                if (this.CheckSave()) return;
                if (this.SaveExamine())
                {
                    string doctor = "";

                    if (base.Module.Mainframe.getUser().Group.GroupState == 2)
                    {
                        doctor = base.Module.Mainframe.getUser().Employee.FullName;
                    }

                    base.Module.Show(typeof(ExamineReportForm), new Object[] { this.Examination, GetListExamine_Act(DateTime.Now.Date), patient, doctor, this.txt_CommonAct.Text, 1 });
                }
            }
        }

        /// <summary>
        /// Saves, shows the patient manager, and then opens the state print form with all started
        /// acts.
        /// </summary>
        private void bt_Print_Click(object sender, EventArgs e)
        {
            if (this.Examination != null)
            {
                if (this.CheckSave()) return;
                if (this.SaveExamine())
                {
                    base.Module.Show(typeof(PatientManagerForm), new Object[] { this.Examination });

                    String doctor = "";

                    if (base.Module.Mainframe.getUser().Group.GroupState == 2)
                    {
                        doctor = base.Module.Mainframe.getUser().Employee.FullName;
                    }
                    else doctor = "";

                    base.Module.Show(typeof(StatePrintForm), new Object[] { this.Examination, GetListExamine_Act(), patient, doctor, this.txt_CommonAct.Text });
                }
            }

        }

        /// <summary>
        /// These handlers mark the function as edited on each change. Load and LoadData later call
        /// endEdit to clear that mark.
        /// </summary>
        private void lv_ClinicalRecord_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.Function.startEdit();
        }

        private void lv_ClinicalRecord_SubItemEndEditing(object sender, ListViewSorter.SubItemEndEditingEventArgs e)
        {
            this.Function.startEdit();
        }

        private void txt_CommonAct_TextChanged(object sender, EventArgs e)
        {
            this.Function.startEdit();
        }

        private void dtp_StartDay_ValueChanged(object sender, EventArgs e)
        {
            this.Function.startEdit();
        }

        private void xppa_Examination_Expanded(object sender, EventArgs e)
        {
        }

        private void xppa_Examination_Collapsed(object sender, EventArgs e)
        {
        }

        private void lv_ExaminationList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.ChooseExamine();
        }

        private void lv_ParamAct_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.ModifyParamAct();
        }

        private void lv_Prescription_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.ModifyPrescription();
        }

        /// <summary>
        /// Shows the patient manager without saving.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            base.Module.Show(typeof(PatientManagerForm));
        }

        /// <summary>
        /// Shared by both date pickers. The sender decides which picker gets the focus back after
        /// the format message.
        /// </summary>
        private void dtp_EndDay_InvalidDate(object sender, EventArgs e)
        {

            ExControls.ExDateTimePicker picker = sender as ExControls.ExDateTimePicker;

            if (picker == null)
                return;

            ExMessageBox.Show("Không đúng định dạng ngày(dd/mm/yyyy).", LibraryGlobals.AIClinicApplicationName);
            picker.Focus();
        }

        /// <summary>
        /// Adds one image picked from disk to the image tab and logs its path for the next save. A
        /// file name already shown in the view is refused. Image.FromFile throws
        /// OutOfMemoryException for a file that is not a valid image, which leads to the error
        /// message. If the dialog is cancelled, FileName is empty, new FileInfo throws
        /// ArgumentException, and the outer catch ends the method silently.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog theDialog = new OpenFileDialog();
                theDialog.Title = "Open Logo";
                theDialog.Filter = "All Image Files|*.bmp;*.jpg;*.gif;*.png;*.ico";
                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        _pathLogo = theDialog.FileName;
                        int pos = _pathLogo.IndexOf(".");
                        _logoType = _pathLogo.Substring(pos + 1, _pathLogo.Length - pos - 1);
                    }
                    catch (ArgumentException) { }
                }
                theDialog.Dispose();

                FileInfo fi = null;
                fi = new FileInfo(theDialog.FileName);
                string temp_file_name = fi.Name;

                for (int i = 0; i < imageListView.Items.Count; i++)
                {
                    FileInfo imagefi = new FileInfo((imageListView.Items[i]).Text);
                    if (temp_file_name == imagefi.Name)
                    {
                        ExMessageBox.Show("Ảnh này đã có, bạn phải chọn ảnh khác", LibraryGlobals.AIClinicApplicationName);
                        return;
                    }
                }

                listImageInsert.Add(fi.ToString());

                Image img = Image.FromFile(_pathLogo);
                img.Dispose();
                _logo = getImage(_pathLogo);
                imageListView.SetImageToListWiew(_pathLogo);
                this.Function.startEdit();
            }
            catch (System.OutOfMemoryException)
            {
                ExMessageBox.Show("Ảnh bị lỗi, không thể thêm vào được!", LibraryGlobals.AIClinicApplicationName);
            }
            catch (ArgumentException)
            { }
        }

        /// <summary>
        /// After confirmation, logs the selected item's Tag path for deletion at save time and
        /// removes it from the view.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (imageListView.SelectedItems.Count > 0)
            {
                ListViewItem item = imageListView.SelectedItems[0];
                if (ExMessageBox.Show("Bạn có muốn xoá ảnh đã chọn?", LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    listImageDelete.Add(item.Tag.ToString());
                    imageListView.Items.Remove(item);
                }
                this.Function.startEdit();
            }
        }

        private void imageListView_OnLoadComplete(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a separate picture window on the thumbnail view.
        /// </summary>
        private void imageListView_DoubleClick(object sender, EventArgs e)
        {
            frmShowPicture viewPicture = new frmShowPicture(imageListView);
            viewPicture.Show();
        }

        /// <summary>
        /// Points the thumbnail view at the folder and allows it to load. The view's items are then
        /// filled by the control itself.
        /// </summary>
        private void viewImageList(String strDir)
        {
            imageListView.CanLoad = true;
            imageListView.FolderName = strDir;
        }

        /// <summary>
        /// Reads the whole file into a new array with a single Read call and closes the stream.
        /// </summary>
        public Byte[] getImage(string path)
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            Byte[] data = new Byte[fs.Length];
            fs.Read(data, 0, (int)fs.Length);
            fs.Close();
            return data;
        }
        
        /// <summary>
        /// Opens the selected document with Process.Start; a failure is shown as a message. It then
        /// flips that row's checkbox.
        /// </summary>
        private void lv_documents_DoubleClick(object sender, EventArgs e)
        {
            if (lv_documents.Items.Count <= 0) return;

            if (lv_documents.SelectedItems.Count <= 0)
            {
                return;
            }
            
            try
            {
                String filePath = lv_documents.SelectedItems[0].Tag as String;
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            
            ListViewItem item=new ListViewItem("");
            item = lv_documents.SelectedItems[0];
            int index = item.Index;
            if (lv_documents.Items[index].Checked == true)
                lv_documents.Items[index].Checked = false;
            else
                lv_documents.Items[index].Checked = true;
        }

        /// <summary>
        /// Records the full source path in the insert log, as the row Tag that
        /// InsertDocumentToDataBase copies from, so a row added and removed before saving is not
        /// deleted from its source folder.
        /// </summary>
        private void btAddDoc_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog theDialog = new OpenFileDialog();
                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    ListViewItem lvi = null;
                    try
                    {
                        lvi = new ListViewItem("");
                        lvi.SubItems.Add(theDialog.FileName);
                        String filePath = theDialog.FileName;
                        FileInfo fileInfo = null;
                        fileInfo = new FileInfo(filePath);
                        string file_name = fileInfo.Name;
                        listDocumentInsert.Add(filePath);
                        lvi.Tag = filePath;
                        lv_documents.Items.Add(lvi);

                        if (lv_documents.Items.Count > 0)
                        {
                            lv_documents.Items[0].Selected = true;
                        }
                        this.Function.startEdit();
                    }
                    catch (ArgumentException) { }
                }
                theDialog.Dispose();
            }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// After confirmation, removes every checked row and logs its path for deletion at save
        /// time. It walks backwards so that a removal does not shift rows not yet visited: with
        /// rows 0 to 3 and rows 1 and 3 checked, 3 goes first and row 1 is still at index 1.
        /// Unchecking checkAll afterwards also unchecks the remaining rows through its handler.
        /// </summary>
        private void btDelDoc_Click(object sender, EventArgs e)
        {
            if (lv_documents.Items.Count <= 0) return;
            if (ExMessageBox.Show("Bạn có muốn xoá các tài liệu đã chọn?", LibraryGlobals.AIClinicApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            int result = 0;           
            for (int i = lv_documents.Items.Count - 1; i >= 0; i--)
            {
                if (lv_documents.Items[i].Checked == true)
                {
                    result = 1;
                    ListViewItem lvi = lv_documents.Items[i];
                    listDocumentDelete.Add(lvi.Tag.ToString());
                    lv_documents.Items.Remove(lvi);
                    this.Function.startEdit();                   
                }
            }
            checkAll.Checked = false;
            if (result == 0)
                ExMessageBox.Show("Bạn phải chọn tài liệu cần xoá.", LibraryGlobals.AIClinicApplicationName);
        }
        /// <summary>
        /// Creates the folder if needed and copies in each image the view points to. It skips files
        /// already present under the same name, so images already stored there are left alone.
        /// </summary>
        private void InsertImagesToDataBase(string folderPath)
        {
            string imagePath = "";
            FileInfo fileInfo = null;
            string imgPath = "";

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            for (int i=0; i< imageListView.Items.Count; i++)
            {
                imagePath = (string)imageListView.Items[i].Tag;
                if (File.Exists(imagePath))
                {
                    fileInfo = new FileInfo(imagePath);
                    imgPath = folderPath + @"\" + fileInfo.Name;
                    if (!File.Exists(imgPath))
                    {
                        File.Copy(imagePath, imgPath);
                    }
                }
            }
        }

        /// <summary>
        /// Deletions run before the copies. An image removed and then picked again from another
        /// place is deleted from the share and copied back in under the same name.
        /// </summary>
        private void UpdateImageToDataBase(string folderPath)
        {   
            //Xoa nhung anh bieu diien thao tac them nhung sau do xoa
            DeleteImagesWhenUpdateExamine();
            //Thuc hien them moi nhung anh ton tai sau khi album duoc update
            InsertImagesToDataBase(folderPath);
        }

        /// <summary>
        /// Same copy rule as for images, for every document row whose Tag path exists, skipping
        /// names already present in the folder.
        /// </summary>
        private void InsertDocumentToDataBase(string folderPath)
        {
            string documentPath = "";
            FileInfo fileInfo = null;
            string destPath = "";

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            for (int i=0; i< lv_documents.Items.Count; i++)
            {
                documentPath = (string)lv_documents.Items[i].Tag;
                if (File.Exists(documentPath))
                {
                    fileInfo = new FileInfo(documentPath);
                    destPath = folderPath + @"\" + fileInfo.Name;
                    if (!File.Exists(destPath))
                    {
                        File.Copy(documentPath, destPath);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes before copying, as for images, so a removed document that was added back from
        /// elsewhere is replaced rather than skipped.
        /// </summary>
        private void UpdateDocumentToDataBase(string folderPath)
        {
            DeleteDocumentWhenUpdateExamine();

            InsertDocumentToDataBase(folderPath);
        }

        /// <summary>
        /// Deletes every file directly inside the folder. A missing folder deletes nothing.
        /// </summary>
        private void DeleteAllImageFromDataBase(string folderPath)
        {
            //Xoa toan bo thu  trong thu muc tam truoc khi sua : thumbnail
            String[] filePaths = getAllFileInFolder(folderPath);
            for (int i = 0; i < filePaths.Length; i++)
            {
                string path = filePaths[i];
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// Deletes only files removed and not also added since the last load, as selected by
        /// getAndCheckListDelete. For example, with deleted {a, b} and inserted {b}, only a is
        /// deleted.
        /// </summary>
        private void DeleteImagesWhenUpdateExamine()
        {
            List<string> listImageDel = new List<string>();
            listImageDel = getAndCheckListDelete(listImageInsert, listImageDelete);
            for (int i = 0; i < listImageDel.Count; i++)
            {
                string filePath = listImageDel[i];
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
        }
        /// <summary>
        /// Deletes the document files removed and not re-added since the last LoadDocuments, using
        /// the same rule as for images.
        /// </summary>
        private void DeleteDocumentWhenUpdateExamine()
        {
            List<string> listdocDel = new List<string>();
            listdocDel = getAndCheckListDelete(listDocumentInsert, listDocumentDelete);
            for (int i = 0; i < listdocDel.Count; i++)
            {
                string filePath = listdocDel[i];
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
        }

        /// <summary>
        /// Creates the folder, then copies the images added and not removed since the last load. It
        /// skips sources that no longer exist and names already in the folder.
        /// </summary>
        private void InsertImagesWhenUpdateExamine(string folderPath)
        {
            List<string> listImageIns = new List<string>();

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            //Tim list anh them sau khi cap nhat lai album
            listImageIns = getAndCheckListInsert(listImageInsert, listImageDelete);

            FileInfo fileInfo = null;
            string imgPath = "";
            for (int i = 0; i < listImageIns.Count; i++)
            {
                string imagePath = listImageIns[i];
                fileInfo = new FileInfo(imagePath);
                imgPath = folderPath + @"\" + fileInfo.Name;
                if (File.Exists(imagePath) && !File.Exists(imgPath))
                {
                    File.Copy(imagePath, imgPath);
                }
            }
        }

        /// <summary>
        /// Entries added and not removed since the last load, by exact string. For example, with
        /// inserted {a, b} and deleted {b}, it returns {a}.
        /// </summary>
        private List<string> getAndCheckListInsert(List<string> listInsert, List<string> listDelete)
        {
            List<string> listTemp = new List<string>();

            for (int i = 0; i < listInsert.Count; i++)
            {
                if (!listDelete.Contains(listInsert[i]))
                    listTemp.Add(listInsert[i]);
            }
            return listTemp;
        }

        /// <summary>
        /// Items removed that were not also added since the last load, matched by exact string.
        /// </summary>
        private List<string> getAndCheckListDelete(List<string> listInsert, List<string> listDelete)
        {
            List<string> listTemp = new List<string>();

            for (int i = 0; i < listDelete.Count; i++)
            {
                if (!listInsert.Contains(listDelete[i]))
                    listTemp.Add(listDelete[i]);
            }
            return listTemp;
        }

        /// <summary>
        /// Index 1 is the image page and index 2 the document page, by the order
        /// InitializeComponent adds them. getDocumentServerPath runs before the first-click flag is
        /// tested, so every visit to those pages probes the share again and may show its message.
        /// Only the first successful visit loads the content.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tabIndex = tabControl1.SelectedIndex;
            if (tabIndex == 1 && getDocumentServerPath() && isTabImageFirstClick)
            {
                LoadImage();
                isTabImageFirstClick = false;
                return;
            }

            if (tabIndex == 2 && getDocumentServerPath() && isTabDocFirstClick)
            {
                isTabDocFirstClick = false;
                LoadDocuments();
                return;
            }
        }

        /// <summary>
        /// Sets every document row's check to match checkAll. Unchecking it also clears rows the
        /// user checked one by one.
        /// </summary>
        private void checkAll_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkAll.Checked)
            {
                for (int i = 0; i < lv_documents.Items.Count; i++)
                {
                    lv_documents.Items[i].Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < lv_documents.Items.Count; i++)
                {
                    lv_documents.Items[i].Checked = false;
                }
            }
        }        

        /// <summary>
        /// The prescription buttons follow CheckDoctor_Pre for the new selection and are disabled
        /// when nothing is selected.
        /// </summary>
        private void lv_Prescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bt_DeletePrescription.Enabled = CheckDoctor_Pre();
            this.bt_ModifyPrescription.Enabled = CheckDoctor_Pre();
        }

        /// <summary>
        /// The act buttons follow CheckDoctor for the new selection, and a read-only form keeps
        /// them disabled regardless.
        /// </summary>
        private void lv_ParamAct_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bt_DeleteParamAct.Enabled = CheckDoctor();
            this.bt_ModifyParamAct.Enabled = CheckDoctor();
            if (this.IsReadOnly)
            {
                this.bt_DeleteParamAct.Enabled = false;
                this.bt_ModifyParamAct.Enabled = false;
            }
        }

        /// <summary>
        /// Payment needs a performed-cost total other than the text "0". It then runs the doctor
        /// check and the save. Only after a successful save does it pass the patient to the main
        /// frame and activate the payment function by its id.
        /// </summary>
        private void btPayment_Click(object sender, EventArgs e)
        {
            if (this.txt_PriceAct.Text == "0")
            {
                MessageBox.Show("Bạn phải thực hiện ít nhất một thủ thuật thì mới được thanh toán !",LibraryGlobals.AIClinicApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            if (this.CheckSave()) return;

            if (this.SaveExamine())
            {
                this.Module.Mainframe.setPatient(patient);
                this.Module.Mainframe.activeWithFunctionID("MD_06_03");
            }
        }
    }
}
