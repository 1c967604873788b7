/*
 * Drives the patient records screen the way a user does. It finds controls by their field names,
 * sets their text, selects list rows and clicks buttons, and pumps the message loop after each
 * step so the screen's handlers have run before the asserts. Dialogs are answered through handlers
 * registered on the host before the click that opens them, and confirmation boxes through the
 * host's reply. The static helpers are also used by the report tests to reach an episode on the
 * examine screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entities;
using ISevicesLib.Factories;
using PatientDocumentManager.Functions.Forms;
using Xunit;

namespace PatientDocumentManager.Tests
{
    /// <summary>The patient records screen (MD_02_01) as the program opens it.</summary>
    public class PatientRecordsTests
    {
        internal static ListView Patients(Control screen)
        {
            return TestHost.Field<ListView>(screen, "lv_Patient");
        }

        internal static int[] ShownIds(Control screen)
        {
            // Reads each row's Tag as the patient it shows, in the list's display order; a row
            // whose Tag is not a PatientEntity makes the cast throw.
            return Patients(screen).Items.Cast<ListViewItem>().Select(i => ((PatientEntity)i.Tag).Id).ToArray();
        }

        internal static void SelectPatient(Control screen, int id)
        {
            // First throws when the patient is not among the rows shown, so the caller must get
            // the patient listed first, by searching if needed.
            ListViewItem item = Patients(screen).Items.Cast<ListViewItem>().First(i => ((PatientEntity)i.Tag).Id == id);
            // Clearing the selection first leaves the chosen patient as the only selected row.
            Patients(screen).SelectedItems.Clear();
            item.Selected = true;
            // DoEvents lets the messages queued by the selection change be handled before the
            // helper returns.
            Application.DoEvents();
        }

        internal static void Click(Control screen, string button)
        {
            // PerformClick raises the button's Click event; the message loop is then pumped for
            // the same reason as in SelectPatient.
            TestHost.Field<Button>(screen, button).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void FirstLoadShowsTheLastTwelvePatients()
        {
            using (var host = new TestHost())
            {
                // Range(4, 12) is IDs 4 through 15 in ascending order: the twelve highest of the
                // fifteen patients the other tests count on.
                Assert.Equal(Enumerable.Range(4, 12), ShownIds(host.Screen));
            }
        }

        [Fact]
        public void EnterInTheCodeBoxSearchesAllPatientsByCode()
        {
            using (var host = new TestHost())
            {
                TextBox code = TestHost.Field<TextBox>(host.Screen, "txtMaBenhNhan");
                code.Text = "2";
                // Setting Text raises no key event, so the protected OnKeyDown is invoked through
                // reflection with the Return key to start the code search.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(code, new object[] { new KeyEventArgs(Keys.Return) });

                // Only patient 2 comes back, although 12 also contains the digit 2, so the code
                // search matches the whole code, not a part of it.
                Assert.Equal(new[] { 2 }, ShownIds(host.Screen));
            }
        }

        [Fact]
        public void SearchButtonFindsByNameOverAllPatients()
        {
            using (var host = new TestHost())
            {
                TestHost.Field<TextBox>(host.Screen, "txtTen").Text = "bình";
                Click(host.Screen, "btSearch");

                // The lower-case "bình" finds patient 2, so the name search ignores case. Patient
                // 2 is outside the twelve shown on first load, so the search covers all patients.
                Assert.Equal(new[] { 2 }, ShownIds(host.Screen));
            }
        }

        [Fact]
        public void SelectingAPatientListsTheirEpisodes()
        {
            using (var host = new TestHost())
            {
                SelectPatient(host.Screen, 5);

                ListView episodes = TestHost.Field<ListView>(host.Screen, "lv_ExaminationList");
                Assert.Equal(new[] { 2, 3 }, episodes.Items.Cast<ListViewItem>().Select(i => ((ExaminationEntity)i.Tag).Id).OrderBy(id => id));
            }
        }

        [Fact]
        public void AddSavesANewPatientWhoIsListedAndSelected()
        {
            using (var host = new TestHost())
            {
                // The handler is registered before the click that opens the dialog, so it is in
                // place when the dialog appears.
                host.OnNextDialog(dialog =>
                {
                    Assert.IsType<AdditionalPraticientForm>(dialog);
                    TestHost.Field<TextBox>(dialog, "txt_FirstName").Text = "Phan Văn";
                    TestHost.Field<TextBox>(dialog, "txt_Name").Text = "Tài";
                    TestHost.Field<TextBox>(dialog, "txt_Age").Text = "33";
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                });
                Click(host.Screen, "bt_Add");

                // Single fails unless exactly one row ends up selected, and that row must be the
                // new patient.
                ListViewItem selected = Patients(host.Screen).SelectedItems.Cast<ListViewItem>().Single();
                // Sub-item 1 joins the first-name and name boxes with a space; sub-item 3 is the
                // age.
                Assert.Equal("Phan Văn Tài", selected.SubItems[1].Text);
                Assert.Equal("33", selected.SubItems[3].Text);
                // The new patient gets ID 16, the next after the fifteen already stored.
                Assert.Equal(16, ((PatientEntity)selected.Tag).Id);
            }
        }

        [Fact]
        public void ModifySavesThePatientAndTheRowUpdatesInTheSearchedList()
        {
            using (var host = new TestHost())
            {
                // Searching with empty boxes lists every patient, so patient 2, who is outside the
                // first-load twelve, can be selected.
                Click(host.Screen, "btSearch");
                SelectPatient(host.Screen, 2);
                host.OnNextDialog(dialog =>
                {
                    // The dialog opens already filled with the selected patient's stored name.
                    Assert.Equal("Bình", TestHost.Field<TextBox>(dialog, "txt_Name").Text);
                    TestHost.Field<TextBox>(dialog, "txt_Name").Text = "Bính";
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                });
                Click(host.Screen, "bt_Modify");

                // All fifteen IDs are still listed after the save. They are sorted because only
                // the set of IDs is checked, not the row order.
                Assert.Equal(Enumerable.Range(1, 15), ShownIds(host.Screen).OrderBy(id => id));
                Assert.Equal("Trần Thị Bính", Patients(host.Screen).SelectedItems[0].SubItems[1].Text);
                Assert.Equal("Trần Thị Bính", TestHost.Field<Label>(host.Screen, "lbl_PatienName").Text);
                // Reads patient 2 back through a new services object to prove the change was
                // stored and not only shown.
                Assert.Equal("Bính", AbstractServiceFactory.getServiceFactory().CreateBusinessServices().SelectPatientById(2, true).Name);
            }
        }

        [Fact]
        public void DetailShowsThePatientReadOnly()
        {
            using (var host = new TestHost())
            {
                SelectPatient(host.Screen, 12);
                string name = null;
                // saveShown starts true and name starts null, so the asserts fail if the dialog
                // handler never ran.
                bool saveShown = true;
                host.OnNextDialog(dialog =>
                {
                    name = TestHost.Field<TextBox>(dialog, "txt_Name").Text;
                    saveShown = TestHost.Field<Button>(dialog, "bt_Save").Visible;
                });
                Click(host.Screen, "bt_Detail");

                Assert.Equal("Ngọc", name);
                Assert.False(saveShown);
            }
        }

        [Fact]
        public void ModifyAndDetailWithNoPatientSelectedSaySo()
        {
            using (var host = new TestHost())
            {
                // With nothing selected, each button reports a message; the two messages are
                // checked in click order.
                Patients(host.Screen).SelectedItems.Clear();
                Click(host.Screen, "bt_Modify");
                Click(host.Screen, "bt_Detail");

                Assert.Equal(new[] { "Bạn phải chọn bệnh nhân cần sửa", "Bạn phải chọn bệnh nhân cần xem" }, host.Messages);
            }
        }

        [Fact]
        public void DeleteAsksThenRemovesThePatientTheirEpisodesAndTheirFolders()
        {
            using (var host = new TestHost())
            {
                // Episode folders sit under the share's Images folder, by patient ID and then by
                // episode ID padded to six digits; here that is patient 5 and episode 2.
                string episodeFolder = TestHost.Share + "/Images/5/000002";
                Directory.CreateDirectory(episodeFolder);
                File.WriteAllText(episodeFolder + "/x.jpg", "x");
                SelectPatient(host.Screen, 5);

                // Answering No to the confirmation must leave patient 5 in place; only the second
                // try, answered Yes, deletes.
                host.Reply = DialogResult.No;
                Click(host.Screen, "bt_Del");
                Assert.Contains(5, ShownIds(host.Screen));

                host.Reply = DialogResult.Yes;
                Click(host.Screen, "bt_Del");

                // The same question is asked on both tries.
                Assert.Equal(new[] { "Bạn muốn xóa hồ sơ bệnh nhân này?", "Bạn muốn xóa hồ sơ bệnh nhân này?" }, host.Messages);
                Assert.DoesNotContain(5, ShownIds(host.Screen));
                // After the delete, another patient becomes the one shown. The episode list and
                // the name label both switch to that patient, whose only episode is 000001.
                Assert.Equal(new[] { "000001" }, TestHost.Field<ListView>(host.Screen, "lv_ExaminationList").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Lê Hoàng Cường", TestHost.Field<Label>(host.Screen, "lbl_PatienName").Text);
                Assert.Null(AbstractServiceFactory.getServiceFactory().CreateBusinessServices().SelectPatientById(5, true));
                // Deleting the patient also removes the episode folder made above, together with
                // the file inside it.
                Assert.False(Directory.Exists(episodeFolder));
            }
        }

        [Fact]
        public void KhamBenhOpensTheExamineScreenOnANewEpisodeOfThePatient()
        {
            using (var host = new TestHost())
            {
                SelectPatient(host.Screen, 7);
                Click(host.Screen, "bt_AddExame");

                // The click switches the module to MD_02_02 and the screen to the examine form.
                Assert.IsType<ExamineManagerForm>(host.Screen);
                Assert.Equal("MD_02_02", host.Frame.Module.ActiveFunction.FunctionID);
                // The new episode's PersonSetting is the very employee object of the signed-in
                // user, not an equal copy.
                Assert.Same(host.Frame.getUser().Employee, TestHost.Field<ExaminationEntity>(host.Screen, "Examination").PersonSetting);
                Assert.Equal(7, TestHost.Field<PatientEntity>(host.Screen, "patient").Id);
            }
        }

        [Fact]
        public void ChoosingAnEpisodeOpensTheExamineScreenOnIt()
        {
            using (var host = new TestHost())
            {
                SelectPatient(host.Screen, 8);
                TestHost.Field<ListView>(host.Screen, "lv_ExaminationList").Items[0].Selected = true;
                Click(host.Screen, "bt_ModifyExame");

                Assert.IsType<ExamineManagerForm>(host.Screen);
                // Episode 4 is the first episode listed for patient 8.
                Assert.Equal(4, TestHost.Field<ExaminationEntity>(host.Screen, "Examination").Id);
            }
        }

        [Fact]
        public void SavingAnEpisodeWhileAnotherOfItsPatientIsSelectedHereUpdatesOnlyItsOwnRow()
        {
            using (var host = new TestHost())
            {
                SelectPatient(host.Screen, 5);
                ListView episodes = TestHost.Field<ListView>(host.Screen, "lv_ExaminationList");
                ListViewItem first = episodes.Items.Cast<ListViewItem>().Single(i => ((ExaminationEntity)i.Tag).Id == 2);
                ListViewItem second = episodes.Items.Cast<ListViewItem>().Single(i => ((ExaminationEntity)i.Tag).Id == 3);
                // The note column of episode 3 is kept so the test can check that saving leaves it
                // untouched.
                string secondNote = second.SubItems[3].Text;
                first.Selected = true;
                Click(host.Screen, "bt_ModifyExame");
                // Going back to the records, selecting episode 3 there, then returning to MD_02_02
                // without clicking must leave the examine screen on episode 2.
                host.Frame.Module.activeWithFunction("MD_02_01");
                episodes.SelectedItems.Clear();
                second.Selected = true;
                host.Frame.Module.activeWithFunction("MD_02_02");

                TestHost.Field<TextBox>(host.Screen, "txt_Node").Text = "Tái khám sau 1 tuần";
                Click(host.Screen, "bt_SaveExamination");

                // Saving returns to the records screen, and the new note appears only on episode
                // 2's row.
                Assert.IsType<PatientManagerForm>(host.Screen);
                Assert.Equal("Tái khám sau 1 tuần", first.SubItems[3].Text);
                Assert.Equal(secondNote, second.SubItems[3].Text);
                // No message was raised during the whole sequence.
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void DeletingAnUnexaminedEpisodeAsksAndRemovesIt()
        {
            using (var host = new TestHost())
            {
                var services = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
                // A fresh episode for patient 10 is saved straight through the services. Patient
                // 10's list then holds only that episode, as the empty list after the delete
                // shows.
                services.SaveExamination(new ExaminationEntity { PatientID = 10, CreateDate = DateTime.Now, PersonSetting = host.Frame.getUser().Employee });
                SelectPatient(host.Screen, 10);
                ListView episodes = TestHost.Field<ListView>(host.Screen, "lv_ExaminationList");
                episodes.Items[0].Selected = true;

                Click(host.Screen, "bt_DeleteExame");

                // No reply is set in this test, yet the delete goes through after its single
                // confirmation, as the empty list and the services show.
                Assert.Equal(new[] { "Bạn có chắc chắn muốn xóa không?" }, host.Messages);
                Assert.Empty(episodes.Items);
                Assert.Empty(services.SelectExaminationByPatient(10, true));
            }
        }

        [Fact]
        public void BookingHandsThePatientToTheMainFrameAndAsksForBooking()
        {
            using (var host = new TestHost())
            {
                SelectPatient(host.Screen, 4);
                Click(host.Screen, "btDatLichHenKham");

                // The chosen patient is handed to the main frame before MD_07_01 is requested.
                // That function is not part of this module, so the host records a message naming
                // it.
                Assert.Equal(4, host.Frame.Patient.Id);
                Assert.Contains(host.Messages, m => m.Contains("MD_07_01"));
            }
        }
    }
}
