/*
 * A screen for finding a patient, listing that patient's examination episodes, and adding or
 * deleting episodes. LoadData fetches every patient through the business services, caches them in
 * listPatient and fills lv_Patient; searching filters that cache. Choosing a patient, by button or
 * double-click, fetches the episodes and fills lv_Examination while recording shownPatient. Add
 * opens AdditionExaminationForm and delete calls the service, but neither edits the episode grid
 * itself. The grid changes only through the Monitor save and delete events that connectHandler
 * subscribes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Communication.Commons.Defines;
using AppcationExceptions;
using Translator;
using SupportLibrary.Forms;
using ISevicesLib;
using ISevicesLib.Factories;
using Communication.Supports;
using Entities;
using CommonVariables;


namespace PatientDocumentManager.Functions.Forms
{
    public partial class ExaminationManagerForm : BaseForm
    {
        /// <summary>
        /// Full patient list from the last LoadAllPatient call that succeeded (empty until one
        /// does). SearchPatient always filters this cached copy, not the grid, so a search never
        /// needs a server round trip and clearing all fields restores every patient.
        /// </summary>
        private IList<PatientEntity> listPatient = new List<PatientEntity>();

        /// <summary>The patient whose episodes lv_Examination shows (null until one is chosen).</summary>
        private PatientEntity shownPatient = null;

        public ExaminationManagerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on load and again on every re-show, so the patient grid is always rebuilt from a
        /// fresh server read. In read-only mode the add, delete and appointment buttons are
        /// disabled first.
        /// </summary>
        public override void LoadData()
        {
            if (IsReadOnly)
            {
                button1.Enabled = false;
                bt_Delete.Enabled = false;
                button2.Enabled = false;
            }
            // LoadAllPatient both returns the list and overwrites listPatient, so later searches
            // filter the same data shown here. If the read throws, the grid is emptied but
            // listPatient keeps its earlier contents.
            LoadPartient(LoadAllPatient());
        }

        /// <summary>
        /// Wires the Monitor save and delete events and the re-show event, then gives the sorting
        /// grids column types.
        /// </summary>
        public override void connectHandler()
        {
            Monitor.OnSaveExamination += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnSaveExamination);
            Monitor.OnDeleteExamination += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteExamination);
            this.OnReShowEvent += new System.EventHandler(ExaminationManagerForm_OnReShowEvent);
            //
            lv_Patient.setDateColumnStyle(2, EnvironmentVars.getCultureInfo());
            // Column indexes must match the SubItems order built in LoadPartient: 0 is the id and
            // 2 is the birthday.
            lv_Patient.setColumnStyle(0, ListViewSorter.HeaderStyles.Number);
            //
            lv_Examination.setColumnStyle(0, ListViewSorter.HeaderStyles.Number);
            // These indexes match LoadExamination: 1 is the create date and 2 is the last edit
            // date.
            lv_Examination.setDateColumnStyle(1, EnvironmentVars.getCultureInfo());
            lv_Examination.setDateColumnStyle(2, EnvironmentVars.getCultureInfo());

            base.connectHandler();
        }

        /// <summary>
        /// Only the patient list is reloaded here; the episode grid and shownPatient are left as
        /// they were.
        /// </summary>
        private void ExaminationManagerForm_OnReShowEvent(object sender, System.EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Returns an empty list rather than throwing when the service fails, after showing the
        /// translated error. The CommonException branch goes through Translate, and any other
        /// exception goes through UnknowException.
        /// </summary>
        public IList<PatientEntity> LoadAllPatient()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
                listPatient = businessServices.SelectAllPatientNoPicture();
                return listPatient;
            }

            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return new List<PatientEntity>();
        }

        /// <summary>
        /// Removes the episode's row from the grid by Id, then drops it from the cached patient's
        /// FKExaminationtbPatient list.
        /// </summary>
        private void Monitor_OnDeleteExamination(Monitors.Events.DataChangedEvent e)
        {
            RemoveItemExamination(e.Entity as ExaminationEntity);
            // The episode also leaves the episode list of its own patient, found by the episode's
            // PatientID whichever patient row is selected (Monitor events are not limited to
            // deletes made from this form).
            foreach (PatientEntity patient in SelectPatientById(listPatient, (e.Entity as ExaminationEntity).PatientID))
            {
                IList<ExaminationEntity> list = patient.FKExaminationtbPatient;
                // The return after the first matching Id ends the whole handler, so at most one
                // cached entry is removed even if several patients share the PatientID.
                for (int i = 0; i < list.Count; i++)
                {
                    if ((e.Entity as ExaminationEntity).Id == list[i].Id)
                    {
                        list.Remove(list[i]);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only the grid is updated; unlike the delete handler, the cached patient's episode list
        /// is left unchanged.
        /// </summary>
        private void Monitor_OnSaveExamination(Monitors.Events.DataChangedEvent e)
        {
            AddItemExamination(e.Entity as ExaminationEntity);
        }

        /// <summary>
        /// Clears and rebuilds the patient grid from the given list. Each row's Tag holds its
        /// PatientEntity, which SelectedPatientEntity returns. The first row is marked selected
        /// before ReSort, so after sorting the selected row need not be at the top. An empty list
        /// leaves the grid empty.
        /// </summary>
        private void LoadPartient(IList<PatientEntity> listPatient)
        {
            lv_Patient.Items.Clear();
            ListViewItem listViewItem = null;
            for (int i = 0; i < listPatient.Count; i++)
            {
                listViewItem = new ListViewItem(FunctionCommon.IntIdToString(listPatient[i].Id));
                listViewItem.SubItems.Add(listPatient[i].FullName);
                // Formatted as day-month-year with two-digit day and month, e.g. the 5th of March
                // becomes "05-03-" followed by the year; column 2 is declared a date column for
                // this text.
                listViewItem.SubItems.Add(listPatient[i].Birthday.ToString("dd-MM-yyyy"));
                listViewItem.SubItems.Add(listPatient[i].IdentityCard);
                listViewItem.SubItems.Add(listPatient[i].Phone);
                listViewItem.Tag = listPatient[i];
                if (i == 0) listViewItem.Selected = true;
                lv_Patient.Items.Add(listViewItem);
            }
            lv_Patient.ReSort();
        }

        /// <summary>
        /// lv_Patient has MultiSelect off, so there is at most one selected row. Returns null when
        /// nothing is selected.
        /// </summary>
        private PatientEntity SelectedPatientEntity()
        {
            if (lv_Patient.SelectedItems.Count > 0)
            {
                return lv_Patient.SelectedItems[0].Tag as PatientEntity;
            }
            else return null;
        }

        /// <summary>
        /// A linear scan that returns every match in a new list, or an empty list when the id is
        /// absent.
        /// </summary>
        private IList<PatientEntity> SelectPatientById(IList<PatientEntity> listPatient, int id)
        {
            IList<PatientEntity> result = new List<PatientEntity>();
            for (int i = 0; i < listPatient.Count; i++)
            {
                if (listPatient[i].Id == id)
                {
                    result.Add(listPatient[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// A null card returns the given list instance itself, unfiltered. Otherwise each patient's
        /// IdentityCard is tested with SearchString.CheckString.
        /// </summary>
        private IList<PatientEntity> SelectPatientByIdentityCard(IList<PatientEntity> listPatient, string identityCard)
        {
            if (identityCard != null)
            {
                IList<PatientEntity> result = new List<PatientEntity>();
                for (int i = 0; i < listPatient.Count; i++)
                {
                    if (new PatientDocumentManager.Commons.SearchString().CheckString(identityCard, listPatient[i].IdentityCard))
                    {
                        result.Add(listPatient[i]);
                    }
                }
                return result;
            }
            else return listPatient;
        }

        /// <summary>
        /// Works on a copy of listPatient, so filtering never shrinks the cache. Only one kind of
        /// search applies, in this order: id if the id box is filled, else identity card, else name
        /// and phone together. For example, with "12" in the id box only patient 12 is listed,
        /// whatever the other boxes hold.
        /// </summary>
        private void SearchPatient()
        {
            IList<PatientEntity> result = new List<PatientEntity>();
            DataSearch<PatientEntity> search = new DataSearch<PatientEntity>();
            for (int i = 0; i < listPatient.Count; i++)
            {
                result.Add(listPatient[i]);
            }
            // With no cached patients the grid is left untouched.
            if (result.Count == 0) return;
            if (txt_PatientId.Text != "")
            {
                try
                {
                    // Convert.ToInt32 throws on text such as "12a" or on a value beyond int range.
                    // The empty catch then leaves the previous grid showing, and it also swallows
                    // any error from LoadPartient.
                    LoadPartient(SelectPatientById(result, Convert.ToInt32(txt_PatientId.Text)));
                }
                catch { }
            }
            else
            {
                if (txt_IdentityCard.Text != "")
                {
                    LoadPartient(SelectPatientByIdentityCard(result, txt_IdentityCard.Text));
                }
                else
                {
                    // The phone filter runs on the name filter's result, so a patient must pass
                    // both.
                    result = search.Search(result, "FullName", txt_Name.Text);
                    result = search.Search(result, "Phone", txt_Phone.Text);
                    LoadPartient(result);
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the episode grid and records the patient so AddItemExamination can
        /// tell which saved episodes belong here. Each row is id, create date, last edit date, type
        /// name, creator name and payment state, with the entity in Tag.
        /// </summary>
        private void LoadExamination(IList<ExaminationEntity> listExamination, PatientEntity patient)
        {
            lv_Examination.Items.Clear();
            shownPatient = patient;
            ListViewItem listViewItem = null;
            for (int i = 0; i < listExamination.Count; i++)
            {
                listViewItem = new ListViewItem(listExamination[i].Id.ToString());
                listViewItem.SubItems.Add(listExamination[i].CreateDate.ToString("dd-MM-yyyy"));
                // A LastEditDate on or before the day after DateTime.MinValue, such as an unset
                // default value, shows as a blank cell; any later day is formatted.
                if (listExamination[i].LastEditDate.Date > DateTime.MinValue.AddDays(1).Date)
                {
                    listViewItem.SubItems.Add(listExamination[i].LastEditDate.ToString("dd-MM-yyyy"));
                }
                else listViewItem.SubItems.Add("");
                if (listExamination[i].ExamineType != null) listViewItem.SubItems.Add(listExamination[i].ExamineType.ExamineTypeName);
                else listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add(listExamination[i].PersonSetting.FullName);
                // Only the value 1 shows the paid text; every other value shows the placeholder.
                if (listExamination[i].IsCompletedPayment == 1) listViewItem.SubItems.Add("Thanh toán");
                else listViewItem.SubItems.Add(" -- -- ");
                listViewItem.Tag = listExamination[i];
                if (i == 0) listViewItem.Selected = true;
                lv_Examination.Items.Add(listViewItem);
            }
            lv_Examination.ReSort();
        }

        private ExaminationEntity SelectedExaminationEntity()
        {
            if (lv_Examination.SelectedItems.Count > 0)
            {
                return lv_Examination.SelectedItems[0].Tag as ExaminationEntity;
            }
            else return null;
        }

        /// <summary>
        /// Builds a row with the same six columns as LoadExamination, so the two must be changed
        /// together. An entity whose Id is already in the grid is not replaced; another row is
        /// added beside it.
        /// </summary>
        private void AddItemExamination(ExaminationEntity entity)
        {
            PatientEntity patient = shownPatient;
            // Only an episode of the patient whose episodes are shown is added, whichever patient
            // row is selected.
            if (patient == null || entity.PatientID != patient.Id)
                return;
            ListViewItem listViewItem = new ListViewItem(entity.Id.ToString());
            listViewItem.SubItems.Add(entity.CreateDate.ToString("dd-MM-yyyy"));
            if (entity.LastEditDate.Date > DateTime.MinValue.AddDays(1).Date)
            {
                listViewItem.SubItems.Add(entity.LastEditDate.ToString("dd-MM-yyyy"));
            }
            else listViewItem.SubItems.Add("");
            if (entity.ExamineType != null) listViewItem.SubItems.Add(entity.ExamineType.ExamineTypeName);
            else listViewItem.SubItems.Add("");
            listViewItem.SubItems.Add(entity.PersonSetting.FullName);
            if (entity.IsCompletedPayment == 1) listViewItem.SubItems.Add("Thanh toán");
            else listViewItem.SubItems.Add(" -- -- ");
            listViewItem.Tag = entity;
            // No ReSort here, so a newly saved examination appears at the end until the list is
            // reloaded.
            lv_Examination.Items.Add(listViewItem);
        }

        /// <summary>
        /// Removes only the first row whose tagged Id matches and stops; when no row matches,
        /// nothing happens.
        /// </summary>
        private void RemoveItemExamination(ExaminationEntity entity)
        {
            for (int j = 0; j < lv_Examination.Items.Count; j++)
            {
                if (entity.Id == (lv_Examination.Items[j].Tag as ExaminationEntity).Id)
                {
                    lv_Examination.Items[j].Remove();
                    return;
                }
            }
        }
        /// <summary>
        /// Deletes the selected episode only if the service reports no Examination_Act records for
        /// it, and only after a Yes confirmation. The grid is not touched here. Service errors are
        /// shown as messages rather than thrown.
        /// </summary>
        private void DeleteExamination()
        {
            ExaminationEntity examination = SelectedExaminationEntity();
            try
            {
                if (examination != null)
                {
                    AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                    IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
                    IList<Examination_ActEntity> listExamination_Act = businessServices.SelectAllExamination_ActByExamination(examination);
                    if (listExamination_Act.Count == 0)
                    {
                        DialogResult answer = ExMessageBox.Show("Bạn có chắc chắn muốn xóa không?", "Đa Khoa Số", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // DialogResult.Yes formats as "Yes", so only the Yes button deletes; No or
                        // closing the box does nothing.
                        if (answer.ToString() == "Yes")
                        {
                            businessServices.DeleteExamination(examination);
                        }
                    }
                    else ExMessageBox.Show("Đợt khám này đã được thực hiện nên không được xóa", "Đa Khoa Số");
                }
                else ExMessageBox.Show("Bạn phải chọn đợt khám cần xóa", "Đa Khoa Số");
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Search_Click(object sender, System.EventArgs e)
        {
            SearchPatient();
        }

        /// <summary>
        /// Updates the panel caption to "id - name" for the selected row, or to a prompt when the
        /// selection is cleared.
        /// </summary>
        private void lv_Patient_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (SelectedPatientEntity() != null) xpPanel_Patient.Caption = SelectedPatientEntity().Id.ToString() + " - " + SelectedPatientEntity().FullName;
            else xpPanel_Patient.Caption = "Chọn bệnh nhân";
        }

        /// <summary>
        /// Does nothing without a selected patient. The panel is collapsed before the service call,
        /// so if the call fails the panel stays collapsed and the old episodes stay listed.
        /// </summary>
        private void SelectPatient()
        {
            PatientEntity patient = SelectedPatientEntity();
            try
            {
                if (patient != null)
                {
                    xpPanel_Patient.PanelState = UIComponents.XPPanelState.Collapsed;
                    AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                    IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
                    IList<ExaminationEntity> listExamination = businessServices.SelectExaminationByPatient(patient.Id, true);
                    xpPanel_Patient.Caption = patient.Id.ToString() + " - " + patient.FullName;
                    // Also sets shownPatient, which decides which later save events reach the
                    // grid.
                    LoadExamination(listExamination, patient);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void bt_Select_Click(object sender, System.EventArgs e)
        {
            SelectPatient();
        }

        /// <summary>
        /// Uses the patient selected in lv_Patient, which may differ from shownPatient. A saved
        /// episode then reaches the grid only if it belongs to shownPatient.
        /// </summary>
        private void AddExamination()
        {
            PatientEntity patient = SelectedPatientEntity();
            if (patient != null)
            {
                object[] pars = new object[] { patient };
                Module.Show(typeof(AdditionExaminationForm), pars);
            }
            else ExMessageBox.Show("Bạn phải chọn bệnh nhân cần thêm đợt khám", "Đa Khoa Số");
        }
        private void button1_Click(object sender, System.EventArgs e)
        {
            AddExamination();
        }

        private void bt_Delete_Click(object sender, System.EventArgs e)
        {
            DeleteExamination();
        }

        private void lv_Patient_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectPatient();
        }

        /// <summary>
        /// Double-clicking an episode opens the add form for the selected patient; it does not open
        /// that episode.
        /// </summary>
        private void lv_Examination_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AddExamination();
        }
    }
}
