/*
 * Creates a new examination record for one patient and, optionally, books an appointment with a
 * doctor, while a day-view calendar shows the appointments already booked. LoadData fills the
 * day-count list, the patient boxes, the doctor list, the colour legend and the time boxes.
 * Choosing a doctor loads that doctor's appointments, or every appointment for the blank entry,
 * into m_Appointments; the calendar's ResolveAppointments handler then picks from that list the
 * ones in its visible range. Clicking a calendar slot or appointment copies its times into the
 * appointment panel. Saving checks the input, asks for confirmation, stores the examination, then
 * the appointment, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AppcationExceptions;
using BaseImplementModule.Commons.Forms;
using CommonDBConstants;
using Entities;
using Entities.Commons;
using ISevicesLib;
using ISevicesLib.Factories;
using PlugIns;
using SupportLibrary.Forms;
using Translator;
using Calendar;

namespace PatientDocumentManager.Functions.Forms
{
    public partial class AdditionExaminationForm : BaseDialog
    {
        #region private variable
        /// <summary>
        /// Patient the examination and appointment are created for; LoadPatient, SaveExamination
        /// and SaveAppointment all read it.
        /// </summary>
        private PatientEntity _patientEntity;
        /// <summary>
        /// Calendar entries shared by LoadAppointments, which rebuilds the list, and
        /// dv_Examination_ResolveAppointments, which filters it for display.
        /// </summary>
        private IList<Appointment> _m_Appointments;
        #endregion

        #region public property
        /// <summary>
        /// implement patientInfo
        /// </summary>
        public PatientEntity patientEntity
        {
            get { return _patientEntity; }
            set { _patientEntity = value; }
        }

        public IList<Appointment> m_Appointments
        {
            get { return _m_Appointments; }
            set { _m_Appointments = value; }
        }

        #endregion

        #region constructors
        /// <summary>
        /// This constructor sets neither patientEntity nor m_Appointments, so callers assign both
        /// through the properties before LoadData runs, since LoadPatient and LoadAppointments read
        /// them.
        /// </summary>
        public AdditionExaminationForm()
        {
            InitializeComponent();
            FunctionID = "MD_02_01";           
            // Both pickers get a value here because LoadData and SetAMPM read Value.Value without
            // checking HasValue.
            dtp_DateTime.Value = DateTime.Now;
            dtp_FromDate.Value = DateTime.Now; 
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus the patient and an empty calendar
        /// list, so this form is ready for LoadData.
        /// </summary>
        public AdditionExaminationForm(PatientEntity entity)
        {
            InitializeComponent();
            FunctionID = "MD_02_01";
            patientEntity = entity;
            m_Appointments = new List<Appointment>();
            dtp_DateTime.Value = DateTime.Now;
            dtp_FromDate.Value = DateTime.Now; 
           
        }
       
        public override void LoadData()
        {
            // Starts the calendar at midnight of the chosen day, so the first visible column is
            // that whole day.
            dv_Examination.StartDate = dtp_FromDate.Value.Value.Date;
            if (IsReadOnly)
            {
                bt_Save.Enabled = false;
            }
            // Calendar setup and the patient boxes come first. The doctor list is filled next;
            // setting its DataSource can raise SelectedIndexChanged, which loads appointments into
            // the already-created list.
            SetNumDay();
            LoadPatient();
            Loadcbb_Employee();
            // The legend labels use the same three colour constants as setAppoimentColorState, so
            // the legend matches the calendar blocks.
            lb_NotPerform.BackColor = SystemConstants.NOTPERFORM_COLOR;
            lb_OverTime.BackColor = SystemConstants.OVERTIME_COLOR;
            lb_Perform.BackColor = SystemConstants.PERFORM_COLOR;
            // Runs last, after the picker holds the current time from the constructor, so the
            // suggested slot is the half hour around now.
            SetAMPM();
        }

        #endregion

        #region Override
        public override void RefreshWithParams(object[] args)
        {
            // A non-PatientEntity argument leaves patientEntity null, because of the 'as' cast.
            patientEntity = args[0] as PatientEntity;
            // Only the doctor list and the two pickers are refreshed here; the time boxes and
            // calendar start keep the values LoadData set.
            Loadcbb_Employee();
            dtp_DateTime.Value = DateTime.Now;
            dtp_FromDate.Value = DateTime.Now;
        }
        #endregion

        #region private method

        private void LoadPatient()
        {
            txt_PatientId.Text = patientEntity.Id.ToString();
            txt_PatientFullName.Text = patientEntity.FullName;
        }

        private void SetNumDay()
        {
            IList<DateEntity> dates = new List<DateEntity>();
            // Builds the choices 1 to 7 days, each shown with the suffix " ngày" and valued by its
            // number.
            for (int i = 1; i < 8; i++)
            {
                DateEntity date = new DateEntity(i + " ngày", i);
                dates.Add(date);
            }
            cbb_NumDay.DisplayMember = "Name";
            cbb_NumDay.ValueMember = "Value";
            cbb_NumDay.DataSource = dates;
            // Selecting 3 matches the DaysToShow = 3 the designer gives the calendar, so the list
            // and the view agree from the start.
            cbb_NumDay.SelectedValue = 3;
        }

        /// <summary>
        /// Fills the appointment time boxes from the picker's current time. Start is kept in the
        /// Start* boxes and end in the End* boxes, on a 12-hour scale with index 0 "Sáng" and 1
        /// "Chiều". Start is rounded down to the half hour and end is half an hour later: 9:10
        /// gives 9:00 to 9:30 Sáng, and 9:45 gives start 9:30 Sáng and end 10:00 Sáng.
        /// </summary>
        private void SetAMPM()
        {
            Decimal hour = dtp_DateTime.Value.Value.Hour;
            Decimal minute = dtp_DateTime.Value.Value.Minute;
            // Items are inserted on each call, so the two-entry lists rely on this method running
            // once per form.
            dud_StartAMPM.Items.Insert(0, "Sáng");
            dud_StartAMPM.Items.Insert(1, "Chiều");

            dud_EndAMPM.Items.Insert(0, "Sáng");
            dud_EndAMPM.Items.Insert(1, "Chiều");

            // Hour 12 stays at index 0 with hour 12, and hour 0 stays as 0; GetStartTime adds 12
            // only for index 1, so both read back unchanged.
            dud_StartAMPM.SelectedIndex = hour <= 12 ? 0 : 1;
            dud_EndAMPM.SelectedIndex = hour <= 12 ? 0 : 1;

            nud_StartHour.Value = hour <= 12 ? hour : hour - 12;
            nud_EndHour.Value = hour <= 12 ? hour : hour - 12;

            nud_StartMinute.Value = minute < 30 ? 0 : 30;
            if (minute >= 30)
            {
                // The end is half an hour later and may cross 12: at 12:45 the start is 12:30 at
                // index 0 (read back as 12:30) and the end becomes 1 at index 1, read back as
                // 13:00.
                if (nud_EndHour.Value == 12)
                {
                    nud_EndHour.Value = 1;
                    dud_EndAMPM.SelectedIndex = 1;
                }
                else nud_EndHour.Value++;
                nud_EndMinute.Value = 0;
            }
            else nud_EndMinute.Value = 30;
        }

        /// <summary>
        /// Rebuilds the calendar list from scratch, so entries from the previously chosen doctor
        /// are dropped. Null entries are skipped. A missing doctor or patient is fetched by id, and
        /// each fetch shows its own error box and returns null on failure; the title then has no
        /// line for it. Appointments are locked so the calendar can't move them.
        /// </summary>
        private void LoadAppointments(IList<AppointmentEntity> listAppointmentEntity)
        {
            Appointment app = null;
            // Clearing the shared list first means the calendar shows only the doctor now chosen.
            m_Appointments.Clear();
            for (int i = 0; i < listAppointmentEntity.Count; i++)
            {
                app = new Appointment();
                app.Locked = true;
                if (listAppointmentEntity[i] == null)
                {
                    continue;
                }
                if (listAppointmentEntity[i].Doctor == null)
                {
                    listAppointmentEntity[i].Doctor = getEmployee(listAppointmentEntity[i].DoctorID);
                }
                if (listAppointmentEntity[i].Doctor != null)
                {
                    app.BorderColor = listAppointmentEntity[i].Doctor.EmployeeColor;
                }

                //add patient
                if (listAppointmentEntity[i].Patient == null && listAppointmentEntity[i].PatientID >= 0)
                {
                    listAppointmentEntity[i].Patient = selectPatient(listAppointmentEntity[i].PatientID);
                }
                app.StartDate = listAppointmentEntity[i].StartTime;
                app.EndDate = listAppointmentEntity[i].EndTime;
                app.Title = listAppointmentEntity[i].Doctor != null ? "Bác sỹ: " + listAppointmentEntity[i].Doctor.FullName + "\r\n" : "";
                if (listAppointmentEntity[i].Patient != null)
                {
                    app.Title += "Bệnh nhân :" + listAppointmentEntity[i].Patient.FullName + "\r\n";
                }
                app.Title += "Nội dung: " + listAppointmentEntity[i].Content;
                // Colour is set last, after the dates, because the overdue check compares EndTime
                // with the current time.
                setAppoimentColorState(listAppointmentEntity[i], ref app);
                m_Appointments.Add(app);
            }
            // Asks the calendar to repaint so it reads the rebuilt list.
            dv_Examination.Invalidate();
        }

        public void setAppoimentColorState(AppointmentEntity entity, ref Appointment appointment)
        {
            // Performed (state 2) takes priority over overdue. An appointment that ended yesterday
            // shows PERFORM_COLOR if its state is 2 and OVERTIME_COLOR otherwise; a future one
            // that is not done keeps NOTPERFORM_COLOR.
            appointment.Color = SystemConstants.NOTPERFORM_COLOR;
            if (entity.State == 2)//Đã thực hiện state 2
            {
                appointment.Color = SystemConstants.PERFORM_COLOR;
            }
            else if (entity.EndTime < DateTime.Now)//Quá hẹn
            {
                appointment.Color = SystemConstants.OVERTIME_COLOR;
            }
        }

        /// <summary>
        /// Loads a patient by id for appointment titles; any error is shown in a message box and
        /// null is returned, so callers must accept null.
        /// </summary>
        public PatientEntity selectPatient(int id)
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = factory.CreateBusinessServices();
                return businessServices.SelectPatientByIdWithNoPicture(id);
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Loads an employee by id in the same way as selectPatient: an error box on failure and a
        /// null result.
        /// </summary>
        public EmployeeEntity getEmployee(int employeeId)
        {
            try
            {
                AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = factory.CreateBusinessServices();
                return businessServices.SelectEmployeeByIdWithNoPicture(employeeId);

            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        private void Loadcbb_Employee()
        {
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
                // Group state 2 is the same value checked below against the logged-in user's
                // group.
                IList<EmployeeEntity> employeeEntities = businessServices.SelectEmployeeByGroupState(2);
                EmployeeEntity temp = null;
                // Exchange sort by full name, ascending and ignoring case via ToUpper. With zero
                // or one employee the outer loop never runs. Equal names are not swapped.
                for (int i = 0; i < employeeEntities.Count - 1; i++)
                {
                    for (int j = i + 1; j < employeeEntities.Count; j++)
                    {
                        if (employeeEntities[i].FullName.ToUpper().CompareTo(employeeEntities[j].FullName.ToUpper()) > 0)
                        {
                            temp = employeeEntities[i];
                            employeeEntities[i] = employeeEntities[j];
                            employeeEntities[j] = temp;
                        }
                    }
                }
                // A blank first entry stands for "no doctor"; its Id is left unset, and both
                // CheckToSave and cbb_Employee_SelectedIndexChanged treat Id 0 as this choice.
                EmployeeEntity employeeEntity = new EmployeeEntity();
                employeeEntity.FirstName = "";
                employeeEntity.Name = "";
                employeeEntities.Insert(0, employeeEntity);
                cbb_Employee.DisplayMember = "FullName";
                // SelectedValue is read back elsewhere with 'as EmployeeEntity', so the value
                // member must yield the entity itself.
                cbb_Employee.ValueMember = "Entity";
                cbb_Employee.DataSource = employeeEntities;

                if (Module.Mainframe.getUser().Group.GroupState == 2)//Bác sĩ
                {

                    // Setting Text selects the list item with that display name, so a logged-in
                    // user of group 2 starts with their own name chosen.
                    cbb_Employee.Text = Module.Mainframe.getUser().Employee.FullName;
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private bool CheckToSave()
        {
            // Returns true when input is invalid, and the caller stops on true; false means the
            // save may go ahead.
            if ((cbb_Employee.SelectedValue as EmployeeEntity).Id == 0)
            {
                MessageBox.Show("Phải chọn bác sĩ cho đợt khám", "Đa Khoa Số", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            if (cb_Appoment.Checked)
            {
                // Date and time checks apply only when an appointment is booked; an examination
                // alone needs just a doctor.
                if (!dtp_DateTime.Value.HasValue)
                {
                    ExMessageBox.Show("Bạn phải chọn ngày tháng cho cuộc hẹn.", "Đa Khoa Số",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
                // Equal times are rejected too: a start and end of 9:30 on the same day fail this
                // check.
                if (GetStartTime() >= GetEndTime())
                {
                    ExMessageBox.Show("Chọn lại thời gian bắt đầu và kết thúc", "Đa Khoa Số",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// When booking, the examination is dated by the appointment day, otherwise by the current
        /// moment. Errors are shown here and give false, so the caller saves no appointment and
        /// keeps the form open.
        /// </summary>
        private bool SaveExamination(IBusinessServices businessService)
        {
            ExaminationEntity entity = new ExaminationEntity();
            // The action and prescription lists below start empty; this form records only the
            // visit itself.
            entity.PatientID = patientEntity.Id;
            if (cb_Appoment.Checked && dtp_DateTime.Value.HasValue)
                entity.CreateDate = dtp_DateTime.Value.Value.Date;
            else entity.CreateDate = DateTime.Now;
            // The logged-in employee is recorded as the one who entered the record, separate from
            // the chosen doctor.
            entity.PersonSetting = Module.Mainframe.getUser().Employee;
            entity.FKtbExamination_Act = new List<Examination_ActEntity>();
            entity.FKtbPrescription = new List<PrescriptionEntity>();
            try
            {
                businessService.SaveExamination(entity);
                return true;
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        private void SaveAppointment(IBusinessServices businessService)
        {
            AppointmentEntity entity = new AppointmentEntity();
            entity.Doctor = cbb_Employee.SelectedValue as EmployeeEntity;
            entity.Patient = patientEntity;
            entity.Content = txt_Note.Text;
            // New appointments get state 1. setAppoimentColorState treats only 2 as done, so a new
            // booking shows as not performed until its end time passes.
            entity.State = 1;
            // Times are rebuilt from the controls here, after the confirmation text was built from
            // the same calls.
            entity.StartTime = GetStartTime();
            entity.EndTime = GetEndTime();
            entity.PersonSetting = Module.Mainframe.getUser().Employee;
            // An exception here goes to the caller's catch: the examination from the step before
            // is already stored, the error is shown and the form stays open.
            businessService.SaveAppointment(entity);
        }

        /// <summary>
        /// Order: validate, confirm, save the examination, then the appointment, then close.
        /// Answering No, or a failed examination save, leaves the form open with its inputs
        /// unchanged.
        /// </summary>
        private void SaveExamination()
        {
            if (CheckToSave())
                return;
            AbstractServiceFactory factory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices businessService = factory.CreateBusinessServices();
            string strMessage = "";
            // The confirmation lists times and note only when an appointment will be booked.
            if (cb_Appoment.Checked)
            {
                strMessage =
                    "Bệnh nhân: " + txt_PatientFullName.Text
                    + "\r\n"
                    + "Bác sĩ: " + (cbb_Employee.SelectedValue as EmployeeEntity).FullName
                    + "\r\n"
                    + "TG bắt đầu: " + GetStartTime().ToShortTimeString()
                    + "\r\n"
                    + "TG kết thúc: " + GetEndTime().ToShortTimeString()
                    + "\r\n"
                    + "Nội dung: " + txt_Note.Text
                    + "\r\n"
                    + "Bạn có thực sự muốn lưu thông tin này không?";
            }
            else
            {
                strMessage =
                    "Bệnh nhân: " + txt_PatientFullName.Text
                    + "\r\n"
                    + "Bác sĩ: " + (cbb_Employee.SelectedValue as EmployeeEntity).FullName
                    + "\r\n"
                    + "Bạn có thực sự muốn lưu thông tin này không?";

            }
            DialogResult result = ExMessageBox.Show(strMessage, "Đa Khoa Số",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Compares the enum name, so only a Yes answer saves.
            if (result.ToString() == "Yes")
            {
                try
                {
                    // A failed examination save has already shown its own error; returning here
                    // skips the appointment and keeps the form open.
                    if (!SaveExamination(businessService))
                        return;
                    if (cb_Appoment.Checked)
                    {
                        SaveAppointment(businessService);
                    }
                    // Close is reached only after every requested save has finished.
                    this.Close();
                }
                catch (CommonException ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region event
        private void bt_Save_Click(object sender, EventArgs e)
        {
            SaveExamination();
        }

        private void tb_Examination_Scroll(object sender, EventArgs e)
        {
            // The trackbar range of 10 to 50 (default 20) sets the calendar's pixel height for
            // each half hour, zooming the view.
            dv_Examination.HalfHourHeight = tb_Examination.Value;
        }

        private void dtp_DateTime_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void dv_Examination_ResolveAppointments(object sender, ResolveAppointmentsEventArgs args)
        {
            // Keeps appointments whose start lies in the requested range, both ends included; one
            // that starts before the range is left out even if it runs into it.
            List<Appointment> appointments = new List<Appointment>();
            foreach (Appointment item in m_Appointments)
            {
                if (item.StartDate >= args.StartDate && item.StartDate <= args.EndDate)
                    appointments.Add(item);
            }
            args.Appointments = appointments;
        }
        #endregion

        private void cbb_NumDay_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the list is being bound. The values are the day
            // counts 1 to 7 from SetNumDay.
            if (cbb_NumDay.SelectedValue != null) dv_Examination.DaysToShow = (int)cbb_NumDay.SelectedValue;
        }

        /// <summary>
        /// Writes a start time into the Start* boxes, the ones GetStartTime reads back. Hours
        /// above 12 lose 12 and select "Chiều".
        /// </summary>
        private void SetStartTime(DateTime time)
        {
            // The minute is copied as is into a box whose designer range is 0 to 30 in steps of
            // 30.
            nud_StartHour.Value = time.Hour <= 12 ? time.Hour : time.Hour - 12;
            nud_StartMinute.Value = time.Minute;
            dud_StartAMPM.SelectedIndex = time.Hour <= 12 ? 0 : 1;
        }

        /// <summary>
        /// Writes an end time into the End* boxes, the ones GetEndTime reads back.
        /// </summary>
        private void SetEndTime(DateTime time)
        {
            nud_EndHour.Value = time.Hour <= 12 ? time.Hour : time.Hour - 12;
            nud_EndMinute.Value = time.Minute;
            dud_EndAMPM.SelectedIndex = time.Hour <= 12 ? 0 : 1;
        }

        /// <summary>
        /// Rebuilds the start time from the picker's date plus the Start* boxes. Index 1 adds 12
        /// hours, so 2 Chiều 30 on a date gives that date at 14:30. Every call reads the controls
        /// fresh, so the confirmation text and the saved appointment match only if nothing changes
        /// between them.
        /// </summary>
        private DateTime GetStartTime()
        {
            DateTime start = dtp_DateTime.Value.Value.Date;
            if (dud_StartAMPM.SelectedIndex == 1)
                start = start.AddHours((double)nud_StartHour.Value + 12);
            else
                start = start.AddHours((double)nud_StartHour.Value);
            start = start.AddMinutes((double)nud_StartMinute.Value);
            return start;
        }

        /// <summary>
        /// Same as the start time, but built from the End* boxes, which hold the end of the
        /// appointment.
        /// </summary>
        private DateTime GetEndTime()
        {
            DateTime end = dtp_DateTime.Value.Value.Date;
            if (dud_EndAMPM.SelectedIndex == 1)
                end = end.AddHours((double)nud_EndHour.Value + 12);
            else
                end = end.AddHours((double)nud_EndHour.Value);
            end = end.AddMinutes((double)nud_EndMinute.Value);
            return end;
        }

        private void dv_Examination_SelectionChanged(object sender, EventArgs e)
        {
            // Checking the box enables the panel and calendar through cb_Appoment_CheckedChanged,
            // so picking a slot always leads to booking.
            cb_Appoment.Checked = true;
            if (dv_Examination.SelectedAppointment == null)
            {
                // With no appointment selected, the empty slot's bounds are used; otherwise the
                // selected appointment's own times are copied.
                SetStartTime(dv_Examination.SelectionStart);
                SetEndTime(dv_Examination.SelectionEnd);
                // The date goes into the picker after the boxes because GetStartTime and
                // GetEndTime join the picker's date with the box times.
                dtp_DateTime.Value = dv_Examination.SelectionStart.Date;
            }
            else
            {
                SetStartTime(dv_Examination.SelectedAppointment.StartDate);
                SetEndTime(dv_Examination.SelectedAppointment.EndDate);
                dtp_DateTime.Value = dv_Examination.SelectedAppointment.StartDate.Date;
            }
        }

        private void cbb_Employee_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbb_Employee.SelectedValue != null)
                {
                    AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                    IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
                    IList<AppointmentEntity> appointmentEntities = null;
                    // The blank "no doctor" entry shows every appointment; any other entry shows
                    // only that employee's.
                    if ((cbb_Employee.SelectedValue as EmployeeEntity).Id == 0)
                    {
                        appointmentEntities = businessServices.SelectAllAppointmentWithNotCommponent();
                    }
                    else
                    {
                        EmployeeEntity employeeEntity = (cbb_Employee.SelectedValue as EmployeeEntity);
                        if (employeeEntity != null)
                        {
                            appointmentEntities = businessServices.SelectAppointmentByEmployeeId(employeeEntity.Id);
                        }
                    }
                    // Any service error is caught below and shown, and the calendar keeps the
                    // entries it had.
                    LoadAppointments(appointmentEntities); 
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_Save_Examine_Click(object sender, EventArgs e)
        {

        }

        private void cb_Appoment_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the calendar as well, so a calendar click cannot re-check the
            // box until the user does.
            p_Appoment.Enabled = cb_Appoment.Checked;
            dv_Examination.Enabled = cb_Appoment.Checked;
        }

        private void dtp_FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (!dtp_FromDate.Value.HasValue) return;
            dv_Examination.StartDate = dtp_FromDate.Value.Value.Date;
        }

        private void dtp_FromDate_TextChanged(object sender, EventArgs e)
        {
            // The text changes while the user types, and an incomplete date leaves the picker with
            // no value, so the calendar moves only when the date is complete.
            if (!dtp_FromDate.Value.HasValue) return;
            dv_Examination.StartDate = dtp_FromDate.Value.Value.Date;
        }

        private void dtp_DateTime_InvalidDate(object sender, EventArgs e)
        {
            // The designer wires both pickers' InvalidDate to this handler, so the sender tells
            // which one to refocus.
            var dateSender = sender as ExControls.ExDateTimePicker;
            if (dateSender == null) return;

            ExMessageBox.Show("Không đúng định dạng ngày(dd/mm/yyyy).", "Đa Khoa Số");
            // Focus goes back to the picker that had the bad text so the user can correct it at
            // once.
            dateSender.Focus();
        }
    }
}
