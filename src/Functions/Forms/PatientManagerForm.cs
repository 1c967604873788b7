/*
 * Shows patients and the examination episodes of the selected patient, and starts the add, edit,
 * detail, delete, examine and appointment actions on them. Patients come from the business
 * services' SelectAllPatient(true) into listPatient. SearchPatients narrows them by the Id box or
 * the name box, and LoadListViewPatient draws them, keeping only the last 12 entries unless the
 * searchClick flag is set. Choosing a patient row loads that patient's episodes into the lower
 * list, whose rows carry their ExaminationEntity in Tag. Other forms are opened through
 * Module.Show with argument arrays, and monitor events raised elsewhere redraw either list;
 * deleting a patient also deletes that patient's subfolders on a shared document folder found from
 * the database configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Management;

using BaseImplementModule.Commons.Forms;
using SupportLibrary.Forms;
using Monitors;

using Entities;
using Entities.SystemInfoEntities;

using PatientDocumentManager.Functions.Configs;
using ListViewSorter.Comparers;
using AppcationExceptions;
using Translator;
using Communication.Commons.Defines;
using Communication.Supports;
using ConfigSupport;
using ExControls;

namespace PatientDocumentManager.Functions.Forms
{
    public partial class PatientManagerForm : BaseForm
    {
        /// <summary>
        /// Root folder for patient images, set by getDocumentServerPath to the document path plus
        /// "\Images". DeleteAllImageAndDocument then appends the patient Id. It stays empty until
        /// getDocumentServerPath has run at least once.
        /// </summary>
        private String DEST_IMAGES_FILE = "";
        /// <summary>
        /// Root folder for patient documents, set by getDocumentServerPath to the document path
        /// plus "\Docs". It is read the same way as the images root.
        /// </summary>
        private String DEST_DOCS_FILE = "";
        /// <summary>
        /// When true, SearchPatients, Monitor_OnUpdatePatient and both LoadListViewPatient
        /// overloads work over every loaded patient. When false, they keep only the last 12 entries
        /// of the list. The search button and the Enter key set it just around the search and clear
        /// it afterwards, so LoadData and the monitor handlers normally see false.
        /// </summary>
        private bool searchClick = false;
        /// <summary>
        /// The last full patient list from SelectAllPatient(true), shared by the search and the
        /// monitor handlers. When a reload throws, the handlers catch and show the error, so the
        /// field keeps its previous value. It is null only before the first successful load.
        /// </summary>
        private IList<PatientEntity> listPatient = null;

        public PatientManagerForm()
        {
            InitializeComponent();            
            this.FunctionID = "MD_02_01";
        }

        /// <summary>
        /// Opens the form straight at an episode. A null entity is skipped; otherwise the episode
        /// row with the same Id is updated through ModifyItemExamination.
        /// </summary>
        public PatientManagerForm(ExaminationEntity entity)
        {
            InitializeComponent();
            this.FunctionID = "MD_02_01";
            if (entity != null)
                this.ModifyItemExamination(entity);
        }

       

        /// <summary>
        /// Lọc bệnh nhân theo ngày và bác sĩ
        /// Trả lại danh sách bệnh nhân đó
        /// </summary>
        /// <param name="list_Patient"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        private IList<PatientEntity> GetListPatient(IList<PatientEntity> list_Patient,
            DateTime? startDate, DateTime? endDate, int doctorId)
        {
            // Keeps the patients that have an appointment in the date range, in input order. Each
            // patient is listed at most once, because the inner loop stops at the first match.
            // Example: patients with Ids 5 and 9 and appointments for PatientID 9 give a result
            // holding only patient 9. Both dates must have values, because .Value on an empty
            // nullable DateTime throws InvalidOperationException.
            IList<PatientEntity> list_PatientTemp = new List<PatientEntity>();

            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                    ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();


            for (int i = 0; i < list_Patient.Count; i++)
            {
                IList<AppointmentEntity> listappointment = null;
                // A doctorId of 0 means all doctors: appointments are taken by date alone. Any
                // other value also filters the appointments by that doctor.
                if (doctorId == 0)
                    listappointment = businessServices.SelectPatientByDate(startDate.Value, endDate.Value);
                else
                    listappointment = businessServices.SelectPatientByDateAndDoctor(startDate.Value, endDate.Value, doctorId);

                for (int j = 0; j < listappointment.Count; j++)
                {
                    // Matching uses the appointment's PatientID field, not a Patient object as the
                    // doctor overload below does.
                    if (list_Patient[i].Id == listappointment[j].PatientID)
                    {
                        list_PatientTemp.Add(list_Patient[i]);
                        break;
                    }
                }
            }

            return list_PatientTemp;
        }

        /// <summary>
        /// Lọc bệnh nhân theo bác sỹ
        /// Trả lại danh sách bệnh nhân đó
        /// </summary>
        /// <param name="list_Patient"></param>
        /// <param name="doctor"></param>
        /// <returns></returns>
        private IList<PatientEntity> GetListPatient(IList<PatientEntity> list_Patient, EmployeeEntity doctor)
        {
            // Keeps, in input order, the patients that have at least one appointment with the
            // given employee. The appointment list is fetched inside the patient loop, so it is
            // requested once per patient; an empty input list makes no request.
            IList<PatientEntity> list_PatientTemp = new List<PatientEntity>();

            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                    ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();


            for (int i = 0; i < list_Patient.Count; i++)
            {
                IList<AppointmentEntity> listappointment = businessServices.SelectAppointmentByEmployee(doctor);

                for (int j = 0; j < listappointment.Count; j++)
                {
                    // Appointments without a loaded Patient object cannot be matched and are
                    // skipped, so no null dereference occurs on the next line.
                    if (listappointment[j].Patient == null)
                        continue;
                    if (list_Patient[i].Id == listappointment[j].Patient.Id)
                    {
                        list_PatientTemp.Add(list_Patient[i]);
                        break;
                    }
                }
            }

            return list_PatientTemp;
        }

        /// <summary>
        /// Load dữ liệu 
        /// </summary>
        public override void LoadData()
        {
            // In read-only mode, the patient add, delete and modify buttons are disabled while the
            // three episode buttons are enabled. Otherwise only the three patient buttons are
            // enabled, and the episode buttons keep their designer state.
            if (IsReadOnly)
            {
                bt_Add.Enabled = false;
                bt_Del.Enabled = false;
                bt_Modify.Enabled = false;

                bt_AddExame.Enabled = true;
                bt_ModifyExame.Enabled = true;
                bt_DeleteExame.Enabled = true;
            }
            else
            {
                bt_Add.Enabled = true;
                bt_Del.Enabled = true;
                bt_Modify.Enabled = true;
            }
            // searchClick is false here, so the first fill takes its candidates only from the last
            // 12 loaded patients and filters them by whatever the two search boxes hold.
            SearchPatients();
            Loadcbb_Employee();

            
        }

        public override void RefreshWithParams(object[] args)
        {
            // Only args[0] is read, so a non-null array must have at least one element. A first
            // element that is not an ExaminationEntity becomes null through "as" and is ignored.
            if (args == null) return;

            ExaminationEntity examEntity = args[0] as ExaminationEntity;

            if (examEntity != null)
                ModifyItemExamination(examEntity);
        }

        /// <summary>
        /// Khởi tạo form
        /// </summary>
        private void Setting()
        {
            // Index 3 is the fourth patient column, the age column in the designer's column order.
            // The culture comes from the shared environment settings.
            lv_Patient.setDateColumnStyle(3, CommonVariables.EnvironmentVars.getCultureInfo());
            // Sets the episode list's sort to descending. The later ReSort calls in this form
            // reapply it after rows are added or changed.
            lv_ExaminationList.SortByType(ListViewSorter.Common.Collections.SortOrder.Descending);
        }

        public override void connectHandler()
        {
            // Setting runs before the monitor subscriptions, so the sort styles are already in
            // place when the first event redraws a list.
            Setting();

            // These six handlers keep both lists in step with inserts, updates and deletes made on
            // other forms. base.connectHandler runs after them.
            Monitor.OnInsertPatient += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertPatient);
            Monitor.OnUpdatePatient += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdatePatient);
            Monitor.OnDeletePatient += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeletePatient);
            Monitor.OnSaveExamination += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnSaveExamination);
            Monitor.OnUpdateExamination += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateExamination);
            Monitor.OnDeleteExamination += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteExamination);

            base.connectHandler();
        }

        private void Monitor_OnDeleteExamination(Monitors.Events.DataChangedEvent e)
        {
            // The deleted episode's row is found by its Id: the episode may have been deleted from
            // another screen, while another row or none is selected here.
            foreach (ListViewItem item in lv_ExaminationList.Items)
            {
                // Every row's Tag is an ExaminationEntity, because only AddItemExamination and
                // LoadListViewExamination add rows and both set it. e.Entity is expected to be an
                // ExaminationEntity here.
                if ((item.Tag as ExaminationEntity).Id == (e.Entity as ExaminationEntity).Id)
                {
                    item.Remove();
                    // Only the first matching row is removed; episode Ids are treated as unique in
                    // the list.
                    return;
                }
            }
        }

        private void Monitor_OnUpdateExamination(Monitors.Events.DataChangedEvent e)
        {
            ExaminationEntity examEntity = (e.Entity as ExaminationEntity);

            // Events whose entity is not an ExaminationEntity are ignored.
            if (examEntity == null)
                return;

            // The update is applied to the row whose Id matches the entity, as the delete handler
            // does: another row or none may be selected here. Without such a row nothing changes.
            foreach (ListViewItem item in lv_ExaminationList.Items)
            {
                if ((item.Tag as ExaminationEntity).Id != examEntity.Id)
                    continue;

                // Thông tin cụ thể

                if (examEntity.StartDate.ToString("dd-MM-yyyy") != "01-01-0001")
                    item.SubItems[1].Text = examEntity.StartDate.ToString("dd-MM-yyyy");
                // As with StartDate above, a DateTime left at its default value formats as
                // 01-01-0001 and leaves its cell unchanged. A set EndDate goes into column 2, the
                // column that LoadListViewExamination fills from LastEditDate.
                if (examEntity.EndDate.ToString("dd-MM-yyyy") != "01-01-0001")
                    item.SubItems[2].Text = examEntity.EndDate.ToString("dd-MM-yyyy");
                // Reduce is always copied into the assessment column, even when it is empty. The
                // Tag keeps the older entity object.
                item.SubItems[3].Text = examEntity.Reduce;
                return;
            }
        }

        /// <summary>
        /// A saved episode is added as a new row when it belongs to the patient selected at that moment.
        /// </summary>
        private void Monitor_OnSaveExamination(Monitors.Events.DataChangedEvent e)
        {
            ExaminationEntity entity = e.Entity as ExaminationEntity;
            if (entity == null)
                return;

            // AddItemExamination checks the patient, so saves for patients who are not selected
            // here change nothing.
            AddItemExamination(entity);
        }

        private void LoadSex()
        {
            

        }

        private void Monitor_OnDeletePatient(Monitors.Events.DataChangedEvent e)
        {

            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                   ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

            try
            {

                // A full reload that also replaces listPatient for later searches and monitor
                // events. When it throws, the message is shown and the old list is drawn below.
                listPatient = businessServices.SelectAllPatient(true);

            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The deleted patient's episodes and name leave the screen here: clearing the patient
            // list need not raise a selection change that would empty them.
            lv_ExaminationList.Items.Clear();
            lbl_PatienName.Text = "";
            // The search boxes are not applied here. With searchClick false, the last 12 entries
            // of the reloaded list are shown, or all entries when fewer, and the first row drawn
            // is preselected.
            LoadListViewPatient(listPatient);
        }

        private void Monitor_OnUpdatePatient(Monitors.Events.DataChangedEvent e)
        {
            // searchClick is forced to true, so the updated patient is searched within the full
            // list and not only the last 12. It is cleared again once the list is redrawn.
            searchClick = true;
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                   ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

            try
            {

                listPatient = businessServices.SelectAllPatient(true);

            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Stops without redrawing when no load has ever succeeded or the service returned
            // null.
            if (listPatient == null)
                return;

            DataSearch<PatientEntity> dataSearch = new DataSearch<PatientEntity>();
            IList<PatientEntity> listSearch = new List<PatientEntity>();
            if (searchClick)
            {
                for (int i = 0; i < listPatient.Count; i++)
                {
                    listSearch.Add(listPatient[i]);
                }
            }
            else
            {
                // Keeps the last 12 entries; with 30 patients that is indices 18 to 29. Since
                // searchClick was just set to true, the branch above is the one taken in this
                // handler.
                if (listPatient.Count >= 12)
                {
                    for (int i = listPatient.Count - 12; i < listPatient.Count; i++)
                    {
                        listSearch.Add(listPatient[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < listPatient.Count; i++)
                    {
                        listSearch.Add(listPatient[i]);
                    }
                }
            }
            // An empty Id box means a name search. DataSearch filters the copied list on the
            // FullName property using the text in txtTen.
            if (txtMaBenhNhan.Text == "")
            {
                listSearch = dataSearch.Search(listSearch, "FullName", txtTen.Text);
                LoadListViewPatient(listSearch);

            }
            else
            {
                // The Id box is configured for integer input with MaxLength 8, so a typed Id has
                // at most 8 digits, for example 99999999, and fits in an int.
                listSearch = SelectPatientByPatientID(listSearch, Convert.ToInt32(txtMaBenhNhan.Text));
                LoadListViewPatient(listSearch);

            }
            // The filtered list is drawn again here. This later call decides the final selection:
            // with a patient entity, the row with the same Id is selected; otherwise the first row
            // drawn is selected.
            PatientEntity patient = e.Entity as PatientEntity;
            if (patient == null)
                LoadListViewPatient(listSearch);
            else LoadListViewPatient(listSearch, patient);
            // Clears the flag set at the start, so later LoadData and monitor redraws go back to
            // the last-12 window.
            searchClick = false;
            
        }

        private void Monitor_OnInsertPatient(Monitors.Events.DataChangedEvent e)
        {
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                   ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

            try
            {

                // The same full reload as in the delete and update handlers, with the same error
                // reporting.
                listPatient = businessServices.SelectAllPatient(true);

            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The new patient's row is selected only if it is among the rows drawn. With
            // searchClick false, those are the last 12 entries of the list. A null listPatient
            // makes LoadListViewPatient clear the episode list instead.
            PatientEntity patient = e.Entity as PatientEntity;
            if (patient == null)
                LoadListViewPatient(listPatient);
            else LoadListViewPatient(listPatient,patient);
        }

        /// <summary>
        /// Redraws the patient list and preselects one row. Example: with searchClick false and 15
        /// entries, indices 3 to 14 are drawn and index 3 is preselected; with 8 entries, or during
        /// a search, every entry is drawn and index 0 is preselected. A null or empty list also
        /// empties the episode list, since no patient row remains.
        /// </summary>
        private void LoadListViewPatient(IList<PatientEntity> listPatient)
        {
            lv_Patient.Items.Clear();
            if (listPatient != null && listPatient.Count > 0)
            {
                ListViewItem item = null;
                // With exactly 12 entries, both branches draw indices 0 to 11. They differ only in
                // which index is preselected, and that is index 0 either way.
                if (listPatient.Count >= 12 && !searchClick)
                {
                    for (int i = listPatient.Count - 12; i < listPatient.Count; i++)
                    {
                        item = new ListViewItem(FunctionCommon.IntIdToString(listPatient[i].Id));
                        // The shown name joins FirstName and Name with one space, so an empty
                        // FirstName leaves a leading space.
                        item.SubItems.Add(listPatient[i].FirstName + " " + listPatient[i].Name);

                        // Sex 1 shows the first label; any other value, including 0, shows the
                        // second.
                        if (listPatient[i].Sex == 1)
                            item.SubItems.Add("Nam");
                        else item.SubItems.Add("Nữ");

                        // A non-empty Year gives the age as the current year minus Year, ignoring
                        // month and day; a Year 30 below the current year shows 30. Without a
                        // Year, a non-zero Age field is shown as stored, and otherwise the cell is
                        // left empty.
                        if (listPatient[i].Year != "")
                        {
                            int age = 0;
                            age = System.DateTime.Now.Year - Convert.ToInt32(listPatient[i].Year);
                            item.SubItems.Add(age.ToString());
                        }
                        else if (listPatient[i].Age != 0)
                        {
                            item.SubItems.Add(listPatient[i].Age.ToString());
                        }
                        else item.SubItems.Add("");
                        item.SubItems.Add(listPatient[i].IdentityCard);
                        item.SubItems.Add(listPatient[i].Phone);
                        item.SubItems.Add(listPatient[i].MobiPhone);
                        // GetSelectedPatientEntity reads the patient back from this Tag.
                        item.Tag = listPatient[i];
                        // Only the first entry shown is preselected.
                        if (i == listPatient.Count - 12)
                        {
                            item.Selected = true;
                        }
                        lv_Patient.Items.Add(item);
                    }
                }
                else
                {
                    for (int i = 0; i < listPatient.Count; i++)
                    {
                        item = new ListViewItem(FunctionCommon.IntIdToString(listPatient[i].Id));
                        item.SubItems.Add(listPatient[i].FirstName + " " + listPatient[i].Name);

                        if (listPatient[i].Sex == 1)
                            item.SubItems.Add("Nam");
                        else item.SubItems.Add("Nữ");

                        if (listPatient[i].Year != "")
                        {
                            int age = 0;
                            age = System.DateTime.Now.Year - Convert.ToInt32(listPatient[i].Year);
                            item.SubItems.Add(age.ToString());
                        }
                        else if (listPatient[i].Age != 0)
                        {
                            item.SubItems.Add(listPatient[i].Age.ToString());
                        }
                        else item.SubItems.Add("");
                        item.SubItems.Add(listPatient[i].IdentityCard);
                        item.SubItems.Add(listPatient[i].Phone);
                        item.SubItems.Add(listPatient[i].MobiPhone);
                        item.Tag = listPatient[i];
                        if (i == 0)
                        {
                            item.Selected = true;
                        }
                        lv_Patient.Items.Add(item);
                    }
                }
                // ReSort reorders the rows with the list's sorter, so the preselected row need not
                // be the first one shown.
                lv_Patient.ReSort();
            }
            else
            {
                // Without patients, no row can be selected to drive the episode list, so it is
                // emptied here.
                lv_ExaminationList.Items.Clear();
            }
        }

        /// <summary>
        /// Same as the single-argument version, but it selects the row whose Id matches entity.
        /// entity must not be null.
        /// </summary>
        private void LoadListViewPatient(IList<PatientEntity> listPatient, PatientEntity entity)
        {
            lv_Patient.Items.Clear();
            if (listPatient != null && listPatient.Count > 0)
            {
                ListViewItem item = null;
                if (listPatient.Count >= 12 && !searchClick)
                {
                    for (int i = listPatient.Count - 12; i < listPatient.Count; i++)
                    {
                        item = new ListViewItem(FunctionCommon.IntIdToString(listPatient[i].Id));
                        item.SubItems.Add(listPatient[i].FirstName + " " + listPatient[i].Name);

                        if (listPatient[i].Sex == 1)
                            item.SubItems.Add("Nam");
                        else item.SubItems.Add("Nữ");

                        if (listPatient[i].Year != "")
                        {
                            int age = 0;
                            age = System.DateTime.Now.Year - Convert.ToInt32(listPatient[i].Year);
                            item.SubItems.Add(age.ToString());
                        }
                        else if (listPatient[i].Age != 0)
                        {
                            item.SubItems.Add(listPatient[i].Age.ToString());
                        }
                        else item.SubItems.Add("");
                        item.SubItems.Add(listPatient[i].IdentityCard);
                        item.SubItems.Add(listPatient[i].Phone);
                        item.SubItems.Add(listPatient[i].MobiPhone);
                        item.Tag = listPatient[i];
                        // When the matching patient falls outside the rows drawn, for example
                        // outside the last 12, no row is selected.
                        if (listPatient[i].Id == entity.Id)
                        {
                            item.Selected = true;
                        }
                        lv_Patient.Items.Add(item);
                    }
                }
                else
                {
                    for (int i = 0; i < listPatient.Count; i++)
                    {
                        item = new ListViewItem(FunctionCommon.IntIdToString(listPatient[i].Id));
                        item.SubItems.Add(listPatient[i].FirstName + " " + listPatient[i].Name);

                        if (listPatient[i].Sex == 1)
                            item.SubItems.Add("Nam");
                        else item.SubItems.Add("Nữ");

                        if (listPatient[i].Year != "")
                        {
                            int age = 0;
                            age = System.DateTime.Now.Year - Convert.ToInt32(listPatient[i].Year);
                            item.SubItems.Add(age.ToString());
                        }
                        else if (listPatient[i].Age != 0)
                        {
                            item.SubItems.Add(listPatient[i].Age.ToString());
                        }
                        else item.SubItems.Add("");
                        item.SubItems.Add(listPatient[i].IdentityCard);
                        item.SubItems.Add(listPatient[i].Phone);
                        item.SubItems.Add(listPatient[i].MobiPhone);
                        item.Tag = listPatient[i];
                        if (listPatient[i].Id == entity.Id)
                        {
                            item.Selected = true;
                        }
                        lv_Patient.Items.Add(item);
                    }
                }
                lv_Patient.ReSort();
            }
            else
            {
                // Same as the other overload: with no patients, the episode list is emptied.
                lv_ExaminationList.Items.Clear();
            }
        }

        /// <summary>
        /// Trả về PatientEntity đang được chọn trong danh sách bệnh nhân
        /// </summary>
        /// <returns></returns>
        public PatientEntity GetSelectedPatientEntity()
        {
            ListViewItem item = null;
            PatientEntity patientEntity = null;

            // lv_Patient has MultiSelect off, so at most one row is selected and index 0 is that
            // row. The result is null when nothing is selected.
            if (this.lv_Patient.SelectedItems.Count > 0)
            {
                item = this.lv_Patient.SelectedItems[0];
                patientEntity = item.Tag as PatientEntity;
            }

            return patientEntity;
        }

        /// <summary>
        /// Xóa một bệnh nhân trong danh sách
        /// Trả lại trạng thái đã xóa hay chưa
        /// </summary>
        /// <param name="patientEntity"></param>
        /// <returns></returns>
        public bool DeletePatient(PatientEntity patientEntity)
        {
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                               ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
            
            try
            {
                if (patientEntity != null)
                {
                    
                    // The record is deleted only after a Yes answer. The patient list is not
                    // redrawn in this method; Monitor_OnDeletePatient redraws it when that event
                    // arrives.
                    DialogResult result = ExMessageBox.Show("Bạn muốn xóa hồ sơ bệnh nhân này?", "Đa Khoa Số",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // DialogResult.Yes turns into the string "Yes", so this test is the same as
                    // comparing with DialogResult.Yes.
                    if (result.ToString() == "Yes")
                    {
                        // The record is deleted before its folders. If the service throws, no
                        // folder is touched and the error is shown.
                        businessServices.DeletePatient(patientEntity);
                        // If this step throws after the record is gone, the catch below runs and
                        // the method returns false even though the patient was deleted. Errors
                        // inside DelAllFileInFolder are caught and shown there instead.
                        DeleteAllImageAndDocument(patientEntity);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    ExMessageBox.Show("Bạn phải chọn bệnh nhân cần xóa", "Đa Khoa Số");
                    return false;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                // Any failure other than a CommonException shows this fixed warning and does not
                // show the exception's own message.
                MessageBox.Show("Bệnh nhân này không được xóa", "Cảnh báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return false; 
        }

        /// <summary>
        /// Tìm theo mã bệnh nhân
        /// </summary>
        /// <param name="listPatient"></param>
        /// <param name="PatientID"></param>
        /// <returns></returns>
        private IList<PatientEntity> SelectPatientByPatientID(IList<PatientEntity> listPatient, int PatientID)
        {
            // A linear scan that keeps every entry with the given Id in input order, so duplicate
            // Ids all stay. No match gives an empty list, which LoadListViewPatient shows as an
            // empty patient list.
            IList<PatientEntity> list_PatientTemp = new List<PatientEntity>();

            for (int i = 0; i < listPatient.Count; i++)
            {
                if (PatientID == listPatient[i].Id)
                {
                    list_PatientTemp.Add(listPatient[i]);
                }
            }

            return list_PatientTemp;
        }

        /// <summary>
        /// Tìm theo số chứng minh thư
        /// </summary>
        /// <param name="listPatient"></param>
        /// <param name="IdentityCard"></param>
        /// <returns></returns>
        private IList<PatientEntity> SelectPatientByIdentityCard(IList<PatientEntity> listPatient, String IdentityCard)
        {
            // An exact, case-sensitive string comparison. A null IdentityCard argument matches
            // only patients whose card is null.
            IList<PatientEntity> list_PatientTemp = new List<PatientEntity>();

            for (int i = 0; i < listPatient.Count; i++)
            {
                if (IdentityCard == listPatient[i].IdentityCard)
                {
                    list_PatientTemp.Add(listPatient[i]);
                }
            }

            return list_PatientTemp;
        }

        private void Loadcbb_Employee()
        {
        }

        /// <summary>
        /// Tìm kiếm kết quả theo Họ và Tên, mã bệnh nhân
        /// </summary>
        private void SearchPatients()
        {
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                   ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

            try
            {

                // Every search reloads all patients from the service and replaces listPatient.
                listPatient = businessServices.SelectAllPatient(true);

            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (listPatient == null)
                return;

            DataSearch<PatientEntity> dataSearch = new DataSearch<PatientEntity>();
            IList<PatientEntity> listSearch = new List<PatientEntity>();
            // The flag decides the candidates. Through the search button or the Enter key, all
            // patients are searched. Through LoadData, only the last 12 are searched, so with 40
            // patients a match at index 5 is found only by an explicit search.
            if (searchClick)
            {
                for (int i = 0; i < listPatient.Count; i++)
                {
                    listSearch.Add(listPatient[i]);
                }
            }
            else
            {
                if (listPatient.Count >= 12)
                {
                    for (int i = listPatient.Count - 12; i < listPatient.Count; i++)
                    {
                        listSearch.Add(listPatient[i]);
                    }
                }
                else 
                {
                    for (int i = 0; i < listPatient.Count; i++)
                    {
                        listSearch.Add(listPatient[i]);
                    }
                }
            }
            // The Id box wins: when it holds any text, the name box is ignored.
            if (txtMaBenhNhan.Text == "")
            {
                listSearch = dataSearch.Search(listSearch, "FullName", txtTen.Text);
                LoadListViewPatient(listSearch);

            }
            else
            {
                // Convert.ToInt32 reads the box text; the list then holds only patients with
                // exactly that Id.
                listSearch = SelectPatientByPatientID(listSearch, Convert.ToInt32(txtMaBenhNhan.Text));
                LoadListViewPatient(listSearch);

            }
        }

        /// <summary>
        /// Thêm bệnh nhân
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            // mở cửa sổ thêm bệnh nhân mới
            this.Module.Show(typeof(AdditionalPraticientForm));
        }

        /// <summary>
        /// Sửa bệnh nhân
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Modify_Click(object sender, EventArgs e)
        {
            // mở cửa sổ sửa bệnh nhân
            
            PatientEntity patientEntity = GetSelectedPatientEntity();
            if (patientEntity != null)
            {
                // The selected patient is passed as the only element of the argument array that
                // ModifyPatientForm receives.
                object[] f_arg = new object[1];
                f_arg[0] = patientEntity;
                this.Module.Show(typeof(ModifyPatientForm),f_arg);
            }
            else ExMessageBox.Show("Bạn phải chọn bệnh nhân cần sửa", "Đa Khoa Số");
        }

        /// <summary>
        /// Xóa bệnh nhân
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Del_Click(object sender, EventArgs e)
        {
            PatientEntity patientEntity = GetSelectedPatientEntity();

            // The returned bool is not used here. The list changes only through the delete-patient
            // monitor event.
            DeletePatient(patientEntity);

        }

        /// <summary>
        /// Hiển thị chi tiết thông tin của bệnh nhân đang được chọn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Detail_Click(object sender, EventArgs e)
        {
            // Hiển thị chi tiết thông tin của bệnh nhân đang được chọn

            PatientEntity patientEntity = GetSelectedPatientEntity();

            if (patientEntity != null)
            {
                // Same argument shape as the modify action: a one-element array holding the
                // selected patient.
                object[] f_arg = new object[1];
                f_arg[0] = patientEntity;
                this.Module.Show(typeof(DetailPatientForm), f_arg);          
            }
            else ExMessageBox.Show("Bạn phải chọn bệnh nhân cần xem", "Đa Khoa Số");
        }


        // Click vao nut khám bệnh
        private void bt_ExamineDocument_Click(object sender, EventArgs e)
        {
            // Them moi hoac kham
            AddExamine();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // The flag is set only for this call, so that both SearchPatients and
            // LoadListViewPatient use the full patient list. It is cleared right after, so the
            // later LoadData and monitor redraws go back to the last-12 window.
            searchClick = true;
            SearchPatients();
            searchClick = false;
        }

        private void KeyDownEnter(KeyEventArgs e)
        {
            // Only the Enter key triggers a search. It then behaves exactly like the search
            // button.
            if (e.KeyCode == Keys.Return)
            {
                searchClick = true;
                SearchPatients();
                searchClick = false;
            }
        }

        private void txtMaBenhNhan_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired by the designer to the Id box's KeyDown event.
            KeyDownEnter(e);
        }

        private void txtHo_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer attaches this handler to txtTen's KeyDown, so Enter in the name box
            // starts the search.
            KeyDownEnter(e);
        }

        private void txtTen_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownEnter(e);
        }

        private void txtCMT_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownEnter(e);
        }

        private void dtpBirthday_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownEnter(e);
        }

        private void cbbSex_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownEnter(e);
        }

        /// <summary>
        /// Thêm mới và khám cho bệnh nhân
        /// </summary>
        private void AddExamine()
        {
            // Kiem tra thong tin bac si
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                   ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

            // Continues only when the group-state query with argument 2 returns at least one
            // employee. An empty result shows the message and returns before any patient check.
            IList<EmployeeEntity> listDoctorGroup = businessServices.SelectEmployeeByGroupState(2);
            if (listDoctorGroup.Count == 0)
            {
                ExMessageBox.Show("Không có bác sĩ nào trong hệ thống, để tiếp tục bạn cần nhập bác sĩ vào hệ thống.", "Đa Khoa Số.");
                return;
            }

            // Kiem tra benh nhan
            PatientEntity patientEntity = GetSelectedPatientEntity();
            // Two separate entities are filled with the same values: a creation time, empty act
            // and prescription lists, the patient Id, and the current user's employee.
            // ExamineManagerForm receives them as the first and third arguments, with the patient
            // between them.
            ExaminationEntity entity = new ExaminationEntity();
            ExaminationEntity examinationTemp = new ExaminationEntity();
            if (patientEntity != null)
            {

                try
                {
                    entity.CreateDate = DateTime.Now;
                    entity.FKtbExamination_Act = new List<Examination_ActEntity>();
                    entity.FKtbPrescription = new List<PrescriptionEntity>();
                    entity.PatientID = patientEntity.Id;
                    entity.PersonSetting = this.Module.Mainframe.getUser().Employee;

                    examinationTemp.CreateDate = DateTime.Now;
                    examinationTemp.FKtbExamination_Act = new List<Examination_ActEntity>();
                    examinationTemp.FKtbPrescription = new List<PrescriptionEntity>();
                    examinationTemp.PatientID = patientEntity.Id;
                    examinationTemp.PersonSetting = this.Module.Mainframe.getUser().Employee;
                    // ChooseExamine uses the same three-slot layout but passes null in the third
                    // slot, so that slot is filled only when a new episode is started.
                    object[] f_arg = new object[3] { entity, patientEntity, examinationTemp };
                    this.Module.Show(typeof(ExamineManagerForm), f_arg);

                }
                catch (Exception ex)
                {
                    // Any exception while building the entities or opening the form is reported;
                    // no episode form is left open from this call.
                    ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else ExMessageBox.Show("Bạn phải chọn bệnh nhân cần thêm đợt khám", "Đa Khoa Số");
            
        }

        private void lv_Patient_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           // Hiển thị chi tiết thông tin
            PatientEntity patientEntity = GetSelectedPatientEntity();

            // A double-click does the same as the detail button: it opens DetailPatientForm for
            // the selected patient.
            if (patientEntity != null)
            {
                object[] f_arg = new object[1];
                f_arg[0] = patientEntity;
                this.Module.Show(typeof(DetailPatientForm), f_arg);
            }
            else ExMessageBox.Show("Bạn phải chọn bệnh nhân cần xem", "Đa Khoa Số");

        }

        /// <summary>
        /// Thêm đợt khám mới vào danh sách đợt khám của bệnh nhân
        /// </summary>
        /// <param name="entity"></param>
        private void AddItemExamination(ExaminationEntity entity)
        {
            // Only an episode of the selected patient, whose episodes are shown, is added.
            PatientEntity patientEntity = GetSelectedPatientEntity();
            if (patientEntity == null || entity.PatientID != patientEntity.Id)
                return;
            ListViewItem item = new ListViewItem(FunctionCommon.IntIdToString(entity.Id));
            // A default StartDate, which formats as 01-01-0001, gives an empty cell instead of
            // that text.
            if (entity.StartDate.ToString("dd-MM-yyyy") != "01-01-0001")
                item.SubItems.Add(entity.StartDate.ToString("dd-MM-yyyy"));
            else item.SubItems.Add("");
            // LastEditDate is shown only when its date is later than one day after
            // DateTime.MinValue. A value at MinValue, or one day after it, leaves the cell empty.
            if (entity.LastEditDate.Date > DateTime.MinValue.AddDays(1).Date)
                item.SubItems.Add(entity.LastEditDate.ToString("dd-MM-yyyy"));
            else item.SubItems.Add("");
            item.SubItems.Add(entity.Reduce);
            item.Tag = entity;
            // The new row is selected.
            item.Selected = true;
            lv_ExaminationList.Items.Add(item);
            // Because of the descending sort set in Setting, the new row may land anywhere in the
            // list, not at the end.
            lv_ExaminationList.ReSort();
        }

        /// <summary>
        /// Chỉnh sửa đã khám
        /// </summary>
        /// <param name="entity"></param>
        private void ModifyItemExamination(ExaminationEntity entity)
        {
            // Finds the row with the same Id, writes EndDate into column 2 without the
            // default-date check that the update handler uses, and writes Reduce into column 3. It
            // replaces the Tag, so SelectedExaminationEntity then returns the new object, then
            // selects the row and resorts. Without a matching row, nothing changes.
            for (int i = 0; i < lv_ExaminationList.Items.Count; i++)
            {
                ExaminationEntity entityTemp = (lv_ExaminationList.Items[i].Tag as ExaminationEntity);
                if (entityTemp.Id == entity.Id)
                {
                    lv_ExaminationList.Items[i].SubItems[2].Text = entity.EndDate.ToString("dd-MM-yyyy");
                    lv_ExaminationList.Items[i].SubItems[3].Text = entity.Reduce;
                    lv_ExaminationList.Items[i].Tag = entity;
                    lv_ExaminationList.Items[i].Selected = true;
                    lv_ExaminationList.ReSort();
                    return;
                }
            }
        }

        /// <summary>
        /// lấy toàn bộ danh sách đợt khám của bệnh nhân
        /// </summary>
        /// <param name="listExamination"></param>
        /// <param name="patient"></param>
        public void LoadListViewExamination(IList<ExaminationEntity> listExamination, PatientEntity patient)
        {
            // listExamination must not be null; an empty list leaves the episode list empty. Cells
            // are filled the same way as in AddItemExamination, and the first entry in input order
            // is preselected before ReSort moves it.
            lv_ExaminationList.Items.Clear();
            ListViewItem item = null;
            for (int i = 0; i < listExamination.Count; i++)
            {
                item = new ListViewItem(FunctionCommon.IntIdToString(listExamination[i].Id));
                if (listExamination[i].StartDate.ToString("dd-MM-yyyy") != "01-01-0001")
                    item.SubItems.Add(listExamination[i].StartDate.ToString("dd-MM-yyyy"));
                else item.SubItems.Add("");
                if (listExamination[i].LastEditDate.Date > DateTime.MinValue.AddDays(1).Date)
                    item.SubItems.Add(listExamination[i].LastEditDate.ToString("dd-MM-yyyy"));
                else item.SubItems.Add("");
                item.SubItems.Add(listExamination[i].Reduce);
                item.Tag = listExamination[i];
                if (i == 0)
                    item.Selected = true;
                lv_ExaminationList.Items.Add(item);
            }
            
            lv_ExaminationList.ReSort();
        }

        /// <summary>
        /// Sắp xếp theo ID giảm dần
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private IList<ExaminationEntity> GetListExami(IList<ExaminationEntity> list)
        {
            // Sorts the given list in place by Id, descending, and returns that same list. Each
            // pass i swaps list[i] with any later entry that has a larger Id. Ids [3,7,5]: for i=0
            // swap with 7 to get [7,3,5], and 7 is not below 5; for i=1 swap 3 with 5 to get
            // [7,5,3].
            for (int i = 0; i < list.Count - 1; i++)
            {
                ExaminationEntity examEntity = null;
                for (int j = i + 1; j < list.Count; j++)
                {
                    if (list[i].Id < list[j].Id)
                    {
                        examEntity = list[i];
                        list[i] = list[j];
                        list[j] = examEntity;
                    }
                }
            }

            return list;
        }


        /// <summary>
        /// Lấy toàn bộ đợt khám của bệnh nhân khi chọn vào bệnh nhân cần xem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_Patient_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Also runs when the selection is cleared: then GetSelectedPatientEntity returns null
            // and the episode list is emptied. The outer catches cover only creating the services
            // and reading the selection, because the inner catch takes every failure of the
            // episode load.
            try
            {
                ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                    ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

                PatientEntity patientEntity = GetSelectedPatientEntity();
                if (patientEntity != null)
                {
                    try
                    {
                        // The second argument true is passed to the service unchanged. The
                        // episodes are drawn in the order the service returns them, then resorted.
                        IList<ExaminationEntity> listExam = businessServices.SelectExaminationByPatient(patientEntity.Id,true);
                        LoadListViewExamination(listExam, patientEntity);
                        // The label changes only after a successful load. On failure or with no
                        // selection it keeps the previous patient's name.
                        this.lbl_PatienName.Text = patientEntity.FullName;
                        // Keeps keyboard focus on the patient list after choosing a row, so the
                        // arrow keys keep moving through patients.
                        lv_Patient.TabIndex = 0;
                        lv_Patient.Focus();
                    }
                    catch 
                    {
                        MessageBox.Show("Không có bệnh nhân này.", "Đa Khoa Số",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lv_ExaminationList.Items.Clear();
                    }
                }
                else lv_ExaminationList.Items.Clear();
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

        /// <summary>
        /// Trả lại thông tin đợt khám đang được chọn
        /// </summary>
        /// <returns></returns>
        private ExaminationEntity SelectedExaminationEntity()
        {
            ExaminationEntity exEntity = null;
            if (lv_ExaminationList.SelectedItems.Count > 0) 
            {
                // Like the patient list, lv_ExaminationList has MultiSelect off, so this returns
                // the single selected episode, or null.
                exEntity = lv_ExaminationList.SelectedItems[0].Tag as ExaminationEntity;
            }

            return exEntity;
        }

        /// <summary>
        /// Xóa một đợt khám với điều kiện đợt khám này chưa từng được khám
        /// </summary>
        private void DeleteExamination()
        {
            ExaminationEntity examination = SelectedExaminationEntity();
            try
            {
                if (examination != null)
                {
                    ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                        ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
                    ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

                    IList<Examination_ActEntity> listExa_Act = businessServices.SelectAllExamination_ActByExamination(examination);
                    // An episode is deleted only when it has no Examination_Act records. Otherwise
                    // the second message explains why it cannot be deleted.
                    if (listExa_Act.Count == 0)
                    {
                        DialogResult result = ExMessageBox.Show("Bạn có chắc chắn muốn xóa không?", "Đa Khoa Số", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Same string test as in DeletePatient: only a Yes answer deletes.
                        if (result.ToString() == "Yes")
                        {
                            // The row is not removed here. The monitor's delete-examination event
                            // removes the deleted episode's row.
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

        private void bt_DeleteExame_Click(object sender, EventArgs e)
        {
            // Xoa cac dot kham
            DeleteExamination();
        }

        /// <summary>
        /// Chọn đợt khám để khám tiếp
        /// </summary>
        private void ChooseExamine()
        {
            // An Id of 0 stands for no selected episode, which assumes no stored episode has Id 0.
            // The entity is loaded from the service before that test, with its acts and
            // prescriptions attached.
            int examinationIdSelected = SelectedExaminationId();
            ExaminationEntity examinationEntity = SelectExaminationById(examinationIdSelected);
            if (examinationIdSelected != 0)
            {
                ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                   ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
                ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

                // Kiem tra thong tin bac si
                IList<EmployeeEntity> listDoctorGroup = businessServices.SelectEmployeeByGroupState(2);
                // The same doctor check as AddExamine: an empty result with argument 2 shows a
                // message and stops before the form opens.
                if (listDoctorGroup.Count == 0)
                {
                    ExMessageBox.Show("Không có bác sĩ nào trong hệ thống, để tiếp tục bạn cần nhập bác sĩ vào hệ thống",
                        "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Passes the freshly loaded episode, the selected patient and a null third slot.
                // AddExamine fills that third slot when it starts a new episode.
                object[] f_arg = new object[3] { examinationEntity, GetSelectedPatientEntity(), null };
                this.Module.Show(typeof(ExamineManagerForm), f_arg);
            }
            else ExMessageBox.Show("Bạn phải chọn đợt khám", "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lấy id của đợt khám từ danh sách đợt khám
        /// </summary>
        /// <returns></returns>
        private int SelectedExaminationId()
        {
            if (lv_ExaminationList.SelectedItems.Count > 0)
            {
                ExaminationEntity examinationEntity = lv_ExaminationList.SelectedItems[0].Tag as ExaminationEntity;
                // The row's Tag is an ExaminationEntity, set when the row was added. No selection
                // returns 0, which ChooseExamine reads as no episode chosen.
                return examinationEntity.Id;
            }
            else return 0;
        }

        /// <summary>
        /// Lấy xem thông tin đợt khám tương ứng từ ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ExaminationEntity SelectExaminationById(int id)
        {
            ISevicesLib.Factories.AbstractServiceFactory serviceFactory =
                     ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
            ISevicesLib.IBusinessServices businessServices = serviceFactory.CreateBusinessServices();

            // Returns null when the service finds no episode. Otherwise the entity's act and
            // prescription lists are replaced with newly loaded ones, the acts being requested
            // with a second argument of false.
            ExaminationEntity entity = businessServices.SelectExaminationById(id);
            if (entity == null) return null;
            IList<Examination_ActEntity> list_Exa_Act = businessServices.SelectAllExamination_ActByExamination(entity, false);
            IList<PrescriptionEntity> list_Pres = businessServices.SelectPrescriptionByExamination(entity);
            entity.FKtbExamination_Act = list_Exa_Act;
            entity.FKtbPrescription = list_Pres;
            return entity;
        }

        private void bt_ModifyExame_Click(object sender, EventArgs e)
        {
            // Chon dot kham de kham tiep
            ChooseExamine();
        }

        /// <summary>
        /// A double-click on an episode row does the same as the examine button.
        /// </summary>
        private void lv_ExaminationList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChooseExamine();
        }

        private void dtp_EndDate_InvalidDate(object sender, EventArgs e)
        {
            ExDateTimePicker dtp = sender as ExDateTimePicker;
            // Only an ExDateTimePicker sender is handled. After the format message, focus returns
            // to that picker so the date can be corrected.
            if (dtp == null) return;

            ExMessageBox.Show("Không đúng định dạng ngày(dd/mm/yyyy).", "Đa Khoa Số");
            dtp.Focus();
        }

        private void DeleteAllImageAndDocument(PatientEntity patientEntity)
        {
            // The folder name is the patient Id in decimal: patient 42 maps to the images root
            // plus "\42" and the documents root plus "\42".
            int patientID = patientEntity.Id;
            string patientIDSub = patientID.ToString();
            

            // getDocumentServerPath must run first: it sets DEST_IMAGES_FILE and DEST_DOCS_FILE
            // and reports whether the shared folder can be listed. When it returns false, no file
            // is touched.
            if (getDocumentServerPath())
            {
                string folderImage = DEST_IMAGES_FILE + "\\" + patientIDSub;
                string folderDoc = DEST_DOCS_FILE + "\\" + patientIDSub;
                DelAllFileInFolder(folderImage);
                DelAllFileInFolder(folderDoc);
            }
        }

        private void DelAllFileInFolder(string folder)
        {
            try
            {
                // A missing patient folder is not an error; nothing is deleted and no message is
                // shown.
                if (!Directory.Exists(folder))
                    return;
                // Only the files inside the direct subfolders are deleted, and then those
                // subfolders themselves with whatever they still hold. Files lying directly in the
                // folder are not touched. A file that cannot be deleted is reported.
                string[] subFolder = Directory.GetDirectories(folder);
                for (int i = 0; i < subFolder.Length; i++)
                {
                    string[] allFile = Directory.GetFiles(subFolder[i]);
                    for (int j = 0; j < allFile.Length; j++)
                    {
                        File.Delete(allFile[j]);
                    }
                    // Deleting with recursive true also removes nested folders and any files still
                    // inside them. The loop is inside the try, so the first failure stops the
                    // remaining subfolders.
                    Directory.Delete(subFolder[i], true);

                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool getDocumentServerPath()
        {
            string documentPath = "";
            bool exitsPath = true;

            // Lay server gui Document ra tu config
            DBInfoEntity config = ConfigManager.getConfiguration().getConfig("DB_INFO") as DBInfoEntity;
            // The DB_INFO configuration must be a DBInfoEntity. Otherwise the method returns false
            // and leaves the two destination fields unchanged.
            if (config != null)
            {
                string serverIP = config.Server;
                if (serverIP.Contains("localhost") || serverIP.Contains("127.0.0.1"))
                {
                    documentPath = this.getLocalhostDocumentShared();
                    
                }
                else
                {
                    // A remote server maps to a UNC path: for a server value "dbhost", this gives
                    // \\dbhost\Document_nks.
                    documentPath = @"\\" + serverIP + @"\Document_nks";
                }
            }
            else { return false; }

            // Both roots are set before the empty check, so with an empty document path they
            // become just "\Images" and "\Docs" while the method still returns false.
            DEST_IMAGES_FILE = documentPath + "\\Images";
            DEST_DOCS_FILE = documentPath + "\\Docs";

            if (documentPath == "")
            {
                
                return false;
            }
            else
            {
                // A non-empty path counts only if its subfolders can be listed.
                // checkDocumentSharedFolder makes that call.
                exitsPath = checkDocumentSharedFolder(documentPath);
                return exitsPath;
            }
        }

        private string getLocalhostDocumentShared()
        {
            string path = "";
            // Tim thu muc share bang class Management
            string shareName = "Document_nks";
            // Asks WMI for the Win32_Share entry with this name. The using blocks dispose the
            // searcher and the result collection, also when the loop below returns early.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_Share where Name = '" + shareName + "'"))
            using (ManagementObjectCollection shares = searcher.Get())
            {
                if (shares.Count == 0)
                {
                    // When no share of that name exists, only a console line is written, and the
                    // empty path makes getDocumentServerPath return false.
                    Console.WriteLine("Share name '{0}' not recognized", shareName);
                }
                else
                {
                    foreach (ManagementObject share in shares)
                    {
                        // Replacing the whole share name yields exactly the share's Path property
                        // as text; String.Format turns a null Path into an empty string. The first
                        // share found is returned.
                        path = shareName.Replace(shareName, String.Format("{0}", share["Path"]));
                        return path;
                    }
                }
            }

             

            return path;
        }

        private bool checkDocumentSharedFolder(string folderPath)
        {
            // kiem tra
        
            try
            {
                try
                {
                    // Listing the subfolders serves only as an access test; the result is not
                    // kept. Any exception other than the three caught below passes on to the
                    // caller.
                    Directory.GetDirectories(folderPath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (DirectoryNotFoundException)
                {
                    // DirectoryNotFoundException is caught before IOException, of which it is a
                    // subclass. Both give the same false result.
                    return false; ;
                }
                catch (IOException)
                {
                    return false;
                }
            }
            finally
            {
               
            }
            return true;
            
        }

        private void btDatLichHenKham_Click(object sender, EventArgs e)
        {
            PatientEntity patient = GetSelectedPatientEntity();
            if (patient != null)
            {
                // The selected patient is handed to the main frame before the other function is
                // activated.
                this.Module.Mainframe.setPatient(patient);
                this.Module.Mainframe.activeWithFunctionID("MD_07_01");
            }
            else
            {
                ExMessageBox.Show("Bạn phải chọn bệnh nhân cần đặt lịch hẹn khám", "Đa Khoa Số");
            }
        }
    }
}
