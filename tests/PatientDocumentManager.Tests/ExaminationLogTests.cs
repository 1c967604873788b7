/*
 * Drives the examination log (function MD_02_04) and its new-episode dialog through a TestHost,
 * and checks the results against what the business services have stored. The tests click buttons
 * and set fields that they find by name. Helpers open the log and either choose a patient or only
 * select one. Another helper opens the dialog and runs a handler, registered for the next dialog,
 * while it is open. The calendar checks call the dialog's own resolve handler to learn which
 * appointments it would draw. Each test builds its own host in a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calendar;
using CommonDBConstants;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using PatientDocumentManager.Functions.Forms;
using Xunit;

namespace PatientDocumentManager.Tests
{
    /// <summary>The examination log (MD_02_04) and its new-episode dialog, as the program opens them.</summary>
    public class ExaminationLogTests
    {
        /// <summary>
        /// A fixed day used for new bookings, so a test can pick out the appointments it made by
        /// their date alone.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2030, 5, 6);

        /// <summary>
        /// A service object is fetched on every read, and the assertions go through it to see what
        /// the screens stored.
        /// </summary>
        private static IBusinessServices Services
        {
            get { return AbstractServiceFactory.getServiceFactory().CreateBusinessServices(); }
        }

        /// <summary>
        /// The log is activated through the frame's module, and host.Screen is then taken to be the
        /// log control.
        /// </summary>
        private static Control OpenLog(TestHost host)
        {
            host.Frame.Module.activeWithFunction("MD_02_04");
            return host.Screen;
        }

        private static int[] PatientIds(Control log)
        {
            // Returns the patient ids behind the list rows, sorted, so the asserts don't depend on
            // the order of the list.
            return TestHost.Field<ListView>(log, "lv_Patient").Items.Cast<ListViewItem>().Select(i => ((PatientEntity)i.Tag).Id).OrderBy(id => id).ToArray();
        }

        private static ListView Episodes(Control log)
        {
            return TestHost.Field<ListView>(log, "lv_Examination");
        }

        private static int[] EpisodeIds(Control log)
        {
            return Episodes(log).Items.Cast<ListViewItem>().Select(i => ((ExaminationEntity)i.Tag).Id).OrderBy(id => id).ToArray();
        }

        private static void Search(Control log, string name, string phone)
        {
            // Both boxes are filled before the click, so passing an empty string clears a filter
            // left over from an earlier search.
            TestHost.Field<TextBox>(log, "txt_Name").Text = name;
            TestHost.Field<TextBox>(log, "txt_Phone").Text = phone;
            TestHost.Field<Button>(log, "bt_Search").PerformClick();
        }

        /// <summary>Selects the patient's row without choosing it, so the episodes shown stay.</summary>
        private static void SelectPatientRow(Control log, int id)
        {
            ListView patients = TestHost.Field<ListView>(log, "lv_Patient");
            // Clearing the selection first makes this row the only selected one, so a later
            // SelectedItems[0] is this patient.
            patients.SelectedItems.Clear();
            patients.Items.Cast<ListViewItem>().First(i => ((PatientEntity)i.Tag).Id == id).Selected = true;
        }

        private static void ChoosePatient(Control log, int id)
        {
            SelectPatientRow(log, id);
            // Clicking bt_Select is the step that lists the patient's episodes and collapses the
            // patient panel, as the choosing test checks.
            TestHost.Field<Button>(log, "bt_Select").PerformClick();
        }

        /// <summary>Opens the new-episode dialog with the add button and runs the handler on it.</summary>
        private static void AddEpisode(TestHost host, Control log, Action<Form> handler)
        {
            // The handler is registered before the click because the click itself opens the
            // dialog.
            host.OnNextDialog(handler);
            TestHost.Field<Button>(log, "button1").PerformClick();
        }

        private static IList<Appointment> Shown(Form dialog)
        {
            DayView view = TestHost.Field<DayView>(dialog, "dv_Examination");
            // The range ends on the last tick before StartDate plus DaysToShow. For example, 10
            // March 2025 with 3 days gives 10 March 00:00 up to 12 March 23:59:59.9999999.
            var args = new ResolveAppointmentsEventArgs(view.StartDate, view.StartDate.AddDays(view.DaysToShow).AddTicks(-1));
            // Calls the dialog's own resolve handler, so the result is the list the dialog would
            // hand the calendar to draw.
            TestHost.Call(dialog, "dv_Examination_ResolveAppointments", view, args);
            return args.Appointments;
        }

        [Fact]
        public void TheLogListsAllPatientsAndSearchesByNameAndPhone()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                // The seed data holds patients 1 to 15.
                Assert.Equal(Enumerable.Range(1, 15), PatientIds(log));

                // The name fragment finds only patient 2 and the phone fragment only patient 5.
                // Clearing both boxes brings all 15 back.
                Search(log, "bình", "");
                Assert.Equal(new[] { 2 }, PatientIds(log));
                Search(log, "", "3557");
                Assert.Equal(new[] { 5 }, PatientIds(log));
                Search(log, "", "");
                Assert.Equal(15, PatientIds(log).Length);
            }
        }

        [Fact]
        public void ChoosingAPatientListsTheirEpisodesAndCollapsesThePatientPanel()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 5);

                UIComponents.XPPanel panel = TestHost.Field<UIComponents.XPPanel>(log, "xpPanel_Patient");
                // In the seed data, patient 5 has episodes 2 and 3. The collapsed panel's caption
                // shows the id and the name.
                Assert.Equal(new[] { 2, 3 }, EpisodeIds(log));
                Assert.Equal(UIComponents.XPPanelState.Collapsed, panel.PanelState);
                Assert.Equal("5 - Vũ Đức Hải", panel.Caption);
            }
        }

        [Fact]
        public void SavingANewEpisodeWithAnAppointmentAsksThenStoresBothAndTheLogShowsTheEpisode()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 5);
                bool closed = false;
                AddEpisode(host, log, dialog =>
                {
                    // The dialog opens on the chosen patient and on this doctor, whose bookings
                    // are read below as employee 1.
                    Assert.Equal("Vũ Đức Hải", TestHost.Field<TextBox>(dialog, "txt_PatientFullName").Text);
                    Assert.Equal("Nguyễn Thị Lan", TestHost.Field<ComboBox>(dialog, "cbb_Employee").Text);
                    // Selecting 14:00 to 15:30 on the calendar sets the times that the save books.
                    TestHost.Field<DayView>(dialog, "dv_Examination").SelectRange(Day.AddHours(14), Day.AddHours(15.5));
                    TestHost.Field<TextBox>(dialog, "txt_Note").Text = "Tái khám";
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                    // Visible is read right after the click to show that a successful save closes
                    // the dialog.
                    closed = !dialog.Visible;
                });

                Assert.True(closed);
                // The only message is the confirmation question. It opens with the patient and the
                // doctor and ends with the note.
                string question = host.Messages.Single();
                Assert.StartsWith("Bệnh nhân: Vũ Đức Hải\r\nBác sĩ: Nguyễn Thị Lan\r\n", question);
                Assert.EndsWith("Nội dung: Tái khám\r\nBạn có thực sự muốn lưu thông tin này không?", question);

                // The new episode is the row with an id above 4. Its row shows the date as
                // dd-MM-yyyy and the doctor in column 4.
                ListViewItem row = Episodes(log).Items.Cast<ListViewItem>().Single(i => ((ExaminationEntity)i.Tag).Id > 4);
                Assert.Equal("06-05-2030", row.SubItems[1].Text);
                Assert.Equal("Nguyễn Thị Lan", row.SubItems[4].Text);
                Assert.Contains(Services.SelectExaminationByPatient(5, true), e => e.Id == ((ExaminationEntity)row.Tag).Id);

                // The booking lands under employee 1 for patient 5, with the selected times and
                // the note as its content, and with State 1.
                AppointmentEntity appointment = Services.SelectAppointmentByEmployeeId(1).Single(a => a.StartTime.Date == Day);
                Assert.Equal(5, appointment.PatientID);
                Assert.Equal(Day.AddHours(14), appointment.StartTime);
                Assert.Equal(Day.AddHours(15.5), appointment.EndTime);
                Assert.Equal("Tái khám", appointment.Content);
                Assert.Equal(1, appointment.State);
            }
        }

        [Fact]
        public void ASavedEpisodeIsListedOnlyWhereItsPatientIsShown()
        {
            using (var host = new TestHost())
            {
                // The patient-records screen shows patient 4 before the log opens, so its episode
                // list is a second view to check.
                PatientRecordsTests.SelectPatient(host.Screen, 4);
                ListView recordsEpisodes = TestHost.Field<ListView>(host.Screen, "lv_ExaminationList");
                Control log = OpenLog(host);
                ChoosePatient(log, 3);
                // Saving with all defaults adds an episode for patient 3, giving two. The records
                // screen, which shows patient 4, lists none of them.
                AddEpisode(host, log, dialog => TestHost.Field<Button>(dialog, "bt_Save").PerformClick());

                Assert.Equal(2, EpisodeIds(log).Length);
                Assert.Empty(recordsEpisodes.Items);

                // An episode saved straight through the service reaches the records screen, which
                // shows patient 4. The log, which shows patient 3, stays at two.
                var episode = new ExaminationEntity { PatientID = 4, CreateDate = DateTime.Now, PersonSetting = host.Frame.getUser().Employee };
                Services.SaveExamination(episode);

                Assert.Equal(2, EpisodeIds(log).Length);
                Assert.Equal(episode.Id, ((ExaminationEntity)recordsEpisodes.Items.Cast<ListViewItem>().Single().Tag).Id);

                // Patient 4's row is only selected, so patient 3's episodes stay shown.
                SelectPatientRow(log, 4);
                // The dialog saves for patient 4, the selected row, even though patient 3's
                // episodes stay listed. Patient 4 now has two episodes and the log's list is
                // unchanged.
                AddEpisode(host, log, dialog => TestHost.Field<Button>(dialog, "bt_Save").PerformClick());
                Assert.Equal(2, EpisodeIds(log).Length);
                Assert.Equal(2, Services.SelectExaminationByPatient(4, true).Count);
            }
        }

        [Fact]
        public void AFailedEpisodeSaveKeepsTheDialogOpenAndBooksNoAppointment()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 5);
                // A listener that throws on the save event makes the episode save fail with this
                // message. The test then expects the message shown, the dialog still open and no
                // appointment on Day.
                Monitors.DataMonitor.Current.OnSaveExamination += e => { throw new AppcationExceptions.CommonException("Mất kết nối cơ sở dữ liệu"); };
                bool open = false;
                AddEpisode(host, log, dialog =>
                {
                    TestHost.Field<DayView>(dialog, "dv_Examination").SelectRange(Day.AddHours(10), Day.AddHours(10.5));
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                    open = dialog.Visible;
                });

                Assert.True(open);
                Assert.Equal("Mất kết nối cơ sở dữ liệu", host.Messages.Last());
                Assert.Empty(Services.SelectAppointmentByEmployeeId(1).Where(a => a.StartTime.Date == Day));
            }
        }

        [Fact]
        public void DoubleClickingTheEpisodesOpensTheDialogAndAddWithNoPatientSaysSo()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 8);
                Form opened = null;
                host.OnNextDialog(dialog => opened = dialog);
                // OnMouseDoubleClick is protected, so it is reached through reflection to raise a
                // double click on the episode list.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Episodes(log), new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 30, 0) });
                // The dialog opened by the double click is for the chosen patient 8.
                Assert.Equal("Đỗ Thu Hằng", TestHost.Field<TextBox>(Assert.IsType<AdditionExaminationForm>(opened), "txt_PatientFullName").Text);

                // A search that matches no one leaves no patient selected. The add button then
                // reports this and opens no dialog, so this message is the only one.
                Search(log, "không có ai", "");
                TestHost.Field<Button>(log, "button1").PerformClick();
                Assert.Equal(new[] { "Bạn phải chọn bệnh nhân cần thêm đợt khám" }, host.Messages);
            }
        }

        [Fact]
        public void DeletingAnEpisodeAsksThenRemovesItsRowWhicheverRowsAreSelected()
        {
            using (var host = new TestHost())
            {
                // Before the screens open, patient 10 gets one episode saved straight through the
                // service, and the records screen is set to show patient 9.
                var episode = new ExaminationEntity { PatientID = 10, CreateDate = DateTime.Now, PersonSetting = host.Frame.getUser().Employee };
                Services.SaveExamination(episode);
                PatientRecordsTests.SelectPatient(host.Screen, 9);
                Control log = OpenLog(host);
                ChoosePatient(log, 10);
                PatientEntity patient = (PatientEntity)TestHost.Field<ListView>(log, "lv_Patient").SelectedItems[0].Tag;
                // The search empties the patient list, but the episode list still holds patient
                // 10's episode, and the delete must still work from it.
                Search(log, "không có ai", "");
                Episodes(log).Items[0].Selected = true;

                // Answering No keeps the episode and its row.
                host.Reply = DialogResult.No;
                TestHost.Field<Button>(log, "bt_Delete").PerformClick();
                Assert.Equal(new[] { episode.Id }, EpisodeIds(log));

                host.Reply = DialogResult.Yes;
                // Answering Yes removes the row, the episode in the patient object's collection
                // and the stored record.
                TestHost.Field<Button>(log, "bt_Delete").PerformClick();

                // Both delete clicks asked the same question.
                Assert.Equal(Enumerable.Repeat("Bạn có chắc chắn muốn xóa không?", 2), host.Messages);
                Assert.Empty(EpisodeIds(log));
                // The patient object taken from the list before the search must also lose the
                // episode from FKExaminationtbPatient.
                Assert.DoesNotContain(patient.FKExaminationtbPatient, e => e.Id == episode.Id);
                Assert.Empty(Services.SelectExaminationByPatient(10, true));
            }
        }

        // ---- The rules the dialog rests on ----

        [Fact]
        public void SaveIsRefusedWithNoDoctorOrAStartNotBeforeTheEnd()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 7);
                string noDoctor = null, badTimes = null;
                bool open = false;
                AddEpisode(host, log, dialog =>
                {
                    ComboBox doctors = TestHost.Field<ComboBox>(dialog, "cbb_Employee");
                    // Index 0 is the choice that save refuses with the no-doctor message.
                    doctors.SelectedIndex = 0;
                    noDoctor = TestHost.PlainMessage(() => TestHost.Field<Button>(dialog, "bt_Save").PerformClick());

                    doctors.Text = "Trần Văn Hùng";
                    TestHost.Field<DayView>(dialog, "dv_Examination").SelectRange(Day.AddHours(9), Day.AddHours(9.5));
                    // An end hour of 8 puts the end before the 9:00 start, so save refuses the
                    // times.
                    TestHost.Field<NumericUpDown>(dialog, "nud_EndHour").Value = 8;
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                    badTimes = host.Messages.LastOrDefault();
                    open = dialog.Visible;
                });

                // Both refusals leave the dialog open, and neither an episode for patient 7 nor a
                // booking on Day for employee 2 is stored.
                Assert.Equal("Phải chọn bác sĩ cho đợt khám", noDoctor);
                Assert.Equal("Chọn lại thời gian bắt đầu và kết thúc", badTimes);
                Assert.True(open);
                Assert.Empty(Services.SelectExaminationByPatient(7, true));
                Assert.Empty(Services.SelectAppointmentByEmployeeId(2).Where(a => a.StartTime.Date == Day));
            }
        }

        [Fact]
        public void WithTheAppointmentUntickedOnlyTheEpisodeIsSavedDatedNow()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 7);
                int appointments = Services.SelectAllAppointmentWithNotCommponent().Count;
                AddEpisode(host, log, dialog =>
                {
                    // Unticking the appointment box disables the calendar. The episode is then
                    // dated today and the appointment count stays the same.
                    TestHost.Field<CheckBox>(dialog, "cb_Appoment").Checked = false;
                    Assert.False(TestHost.Field<DayView>(dialog, "dv_Examination").Enabled);
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                });

                Assert.Equal(DateTime.Today, Services.SelectExaminationByPatient(7, true).Single().CreateDate.Date);
                Assert.Equal(appointments, Services.SelectAllAppointmentWithNotCommponent().Count);
            }
        }

        [Fact]
        public void TheTimeBoxesOpenOnAHalfHourAndFollowTheCalendarIn12HourHalves()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 7);
                AddEpisode(host, log, dialog =>
                {
                    var start = (DateTime)TestHost.Call(dialog, "GetStartTime");
                    var end = (DateTime)TestHost.Call(dialog, "GetEndTime");
                    // On opening, start and end are half an hour apart, and the start falls on a
                    // whole or a half hour.
                    Assert.Equal(TimeSpan.FromMinutes(30), end - start);
                    Assert.Equal(0, start.Minute % 30);

                    // 11:30 to 13:00 shows as 11:30 Sáng to 1:00 Chiều, with hours from a 12-hour
                    // box and a half-day box beside them. GetEndTime turns 1 Chiều back into
                    // 13:00, and the date picker follows the selected day.
                    TestHost.Field<DayView>(dialog, "dv_Examination").SelectRange(Day.AddHours(11.5), Day.AddHours(13));
                    Assert.Equal(new object[] { 11m, 30m, "Sáng", 1m, 0m, "Chiều" }, new object[]
                    {
                        TestHost.Field<NumericUpDown>(dialog, "nud_StartHour").Value, TestHost.Field<NumericUpDown>(dialog, "nud_StartMinute").Value, TestHost.Field<DomainUpDown>(dialog, "dud_StartAMPM").Text,
                        TestHost.Field<NumericUpDown>(dialog, "nud_EndHour").Value, TestHost.Field<NumericUpDown>(dialog, "nud_EndMinute").Value, TestHost.Field<DomainUpDown>(dialog, "dud_EndAMPM").Text,
                    });
                    Assert.Equal(Day.AddHours(13), TestHost.Call(dialog, "GetEndTime"));
                    Assert.Equal(Day, TestHost.Field<ExControls.ExDateTimePicker>(dialog, "dtp_DateTime").Value);
                });
            }
        }

        [Fact]
        public void TheCalendarShowsTheChosenDoctorsAppointmentsOverTheChosenDays()
        {
            using (var host = new TestHost())
            {
                Control log = OpenLog(host);
                ChoosePatient(log, 7);
                AddEpisode(host, log, dialog =>
                {
                    ComboBox doctors = TestHost.Field<ComboBox>(dialog, "cbb_Employee");
                    ComboBox days = TestHost.Field<ComboBox>(dialog, "cbb_NumDay");
                    DayView view = TestHost.Field<DayView>(dialog, "dv_Examination");
                    // The day-count box offers seven choices, and the calendar opens on three
                    // days.
                    Assert.Equal(7, days.Items.Count);
                    Assert.Equal(3, view.DaysToShow);

                    TestHost.Field<ExControls.ExDateTimePicker>(dialog, "dtp_FromDate").Value = new DateTime(2025, 3, 10);
                    // From 10 March 2025, with the doctor the dialog opens on, one appointment
                    // shows, at 14:00.
                    Assert.Equal(new[] { new DateTime(2025, 3, 10, 14, 0, 0) }, Shown(dialog).Select(a => a.StartDate));

                    doctors.SelectedIndex = 0;
                    // Index 0 widens the list to appointments on the 10th and the 12th within the
                    // three days.
                    Assert.Equal(new[] { 10, 12 }, Shown(dialog).Select(a => a.StartDate.Day).OrderBy(d => d));
                    // SelectedValue carries the day count itself, so setting it to 1 cuts
                    // DaysToShow to 1 and leaves only the 10th.
                    days.SelectedValue = 1;
                    Assert.Equal(1, view.DaysToShow);
                    Assert.Equal(new[] { 10 }, Shown(dialog).Select(a => a.StartDate.Day));

                    doctors.Text = "Lê Minh Tuấn";
                    days.SelectedValue = 7;
                    // With seven days shown, this doctor has one appointment. Its title puts the
                    // doctor, the patient and the content on three lines.
                    Assert.Equal(new[] { "Bác sỹ: Lê Minh Tuấn\r\nBệnh nhân :Đỗ Thu Hằng\r\nNội dung: Tiếp tục điều trị tủy răng 26" }, Shown(dialog).Select(a => a.Title));
                });
            }
        }

        [Fact]
        public void AppointmentsAreColouredByStateAsTheLegendShows()
        {
            using (var host = new TestHost())
            {
                // An extra booking on Day with State 1 is expected to take the not-performed
                // colour.
                Services.SaveAppointment(new AppointmentEntity { DoctorID = 2, PatientID = 4, StartTime = Day.AddHours(8), EndTime = Day.AddHours(9), State = 1 });
                Control log = OpenLog(host);
                ChoosePatient(log, 7);
                AddEpisode(host, log, dialog =>
                {
                    TestHost.Field<ComboBox>(dialog, "cbb_Employee").SelectedIndex = 0;
                    // Colours are read from the dialog's appointment field after index 0 is
                    // chosen, keyed by start time.
                    var colours = TestHost.Field<IList<Appointment>>(dialog, "_m_Appointments").ToDictionary(a => a.StartDate, a => a.Color);

                    Assert.Equal(SystemConstants.PERFORM_COLOR, colours[new DateTime(2025, 1, 22, 9, 0, 0)]);
                    Assert.Equal(SystemConstants.OVERTIME_COLOR, colours[new DateTime(2025, 3, 10, 14, 0, 0)]);
                    Assert.Equal(SystemConstants.NOTPERFORM_COLOR, colours[Day.AddHours(8)]);
                    // The three legend labels carry the same colours as the appointments they
                    // explain.
                    Assert.Equal(new[] { SystemConstants.PERFORM_COLOR, SystemConstants.NOTPERFORM_COLOR, SystemConstants.OVERTIME_COLOR },
                        new[] { "lb_Perform", "lb_NotPerform", "lb_OverTime" }.Select(l => TestHost.Field<Label>(dialog, l).BackColor));
                });
            }
        }
    }
}
