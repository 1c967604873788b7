/*
 * Drives the examine screen (MD_02_02) and its procedure, prescription, image, document and viewer
 * dialogs through the same controls a user touches, and checks the result both on screen and in
 * storage. Private controls are reached through TestHost.Field by their field names, and protected
 * event methods are invoked by reflection so the form's own handlers run. A dialog's actions are
 * registered with host.OnNextDialog or ChooseFile before the click that opens it, because the
 * dialog is modal and the click does not return until it closes. Message boxes are answered
 * through host.Reply and read back from host.Messages or PlainMessage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using ListViewSorter;
using PatientDocumentManager.Functions.Forms;
using Xunit;

namespace PatientDocumentManager.Tests
{
    /// <summary>The examine screen (MD_02_02) and its dialogs, opened as the program opens them.</summary>
    public class ExamineScreenTests
    {
        /// <summary>
        /// Each read asks the factory for a fresh business services object. The tests use it only
        /// to read what the screen stored, after the user-level steps have run.
        /// </summary>
        private static IBusinessServices Services
        {
            get { return AbstractServiceFactory.getServiceFactory().CreateBusinessServices(); }
        }

        /// <summary>Patient records: finds the patient by code, chooses the episode and presses Khám.</summary>
        private static Control OpenEpisode(TestHost host, int patientId, int episodeId)
        {
            // The patient records screen must be current here. Its code box is filled, and Enter
            // is then raised on it, as the first step of finding the patient.
            TextBox code = TestHost.Field<TextBox>(host.Screen, "txtMaBenhNhan");
            code.Text = patientId.ToString();
            // OnKeyDown is protected, so it is looked up on Control with NonPublic and invoked on
            // the TextBox. The form's own key handling then runs as if Return had been typed.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(code, new object[] { new KeyEventArgs(Keys.Return) });
            PatientRecordsTests.SelectPatient(host.Screen, patientId);
            // The episode row is matched on the Id of the ExaminationEntity held in its Tag, not
            // on its text. First throws if that episode is not listed for the patient, which fails
            // the test early.
            TestHost.Field<ListView>(host.Screen, "lv_ExaminationList").Items.Cast<ListViewItem>().First(i => ((ExaminationEntity)i.Tag).Id == episodeId).Selected = true;
            // The click on bt_ModifyExame replaces host.Screen with the examine screen, which is
            // why the method returns host.Screen after the click rather than before it.
            PatientRecordsTests.Click(host.Screen, "bt_ModifyExame");
            return host.Screen;
        }

        /// <summary>Patient records: Khám bệnh on a new episode of the patient.</summary>
        private static Control OpenNewEpisode(TestHost host, int patientId)
        {
            // Unlike OpenEpisode, no episode row is chosen. bt_AddExame opens the examine screen
            // on an episode that has not yet been stored.
            PatientRecordsTests.SelectPatient(host.Screen, patientId);
            PatientRecordsTests.Click(host.Screen, "bt_AddExame");
            return host.Screen;
        }

        private static string Text(Control form, string box)
        {
            // Any named control works here, since only Text is read. Text boxes, date pickers and
            // combo boxes all answer through the same property.
            return TestHost.Field<Control>(form, box).Text;
        }

        private static ListViewItem[] Rows(Control form, string list)
        {
            // The items are copied into an array, so later edits to the list do not change a
            // result already taken.
            return TestHost.Field<ListView>(form, list).Items.Cast<ListViewItem>().ToArray();
        }

        private static ListViewItem Row(Control form, string list, string first)
        {
            // A row matches on its first column or its second. The second column is read only when
            // the first does not match, which lets procedure codes and names both be used as keys.
            return Rows(form, list).First(i => i.Text == first || i.SubItems[1].Text == first);
        }

        /// <summary>A click on the cell, the text entered in the editor the form opens there, then Enter.</summary>
        private static void EditCell(ListView list, ListViewItem item, int column, string text)
        {
            // Only the target row is left selected, so handlers that act on the selection see this
            // row alone.
            Select(item);
            // OnSubItemClicked is a protected member of ListViewEx. Invoking it with the row and
            // column index makes the list open its in-place editor over that cell.
            typeof(ListViewEx).GetMethod("OnSubItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new SubItemEventArgs(item, column) });
            // The editor the list opened is read from its private editingControl field. It is a
            // ComboBox for choice columns such as a procedure's state, and a text box otherwise.
            Control editor = TestHost.Field<Control>(list, "editingControl");
            ComboBox combo = editor as ComboBox;
            // FindStringExact returns -1 when no item matches. That value then clears the
            // selection instead of choosing an item.
            if (combo != null)
                combo.SelectedIndex = combo.FindStringExact(text);
            else
                editor.Text = text;
            ((ListViewEx)list).EndEditing(true);
        }

        private static void Raise(Control control, string onEvent, EventArgs e)
        {
            // The protected method is found on the control's runtime type. This lets one helper
            // raise OnMouseDoubleClick on list views and OnDoubleClick on the image list.
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static void ChooseProcedure(Form dialog, string group, string name)
        {
            // The group has to be chosen first. The later lookup in cbb_ParamACt assumes the
            // procedure list now holds that group's procedures.
            ComboBox groups = TestHost.Field<ComboBox>(dialog, "cbb_Hothuthat");
            groups.SelectedIndex = groups.FindStringExact(group);
            ComboBox acts = TestHost.Field<ComboBox>(dialog, "cbb_ParamACt");
            acts.SelectedIndex = acts.FindStringExact(name);
        }

        private static void Select(ListViewItem item)
        {
            // Other selected rows are cleared first, so the dialogs and buttons act on exactly
            // this row.
            item.ListView.SelectedItems.Clear();
            item.Selected = true;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Walks the control tree depth first, yielding each control before its children.
            // Controls nested inside panels of a dialog are therefore found as well.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>The user types the path into the file dialog the screen opens and presses Open.</summary>
        private static void ChooseFile(string path)
        {
            // The handler is queued for the next window whose type has this full name. ChooseFile
            // must therefore be called before the click that opens the file dialog.
            TestHost.AnswerNextWindow("System.Windows.Forms.CommonDialog+DialogForm", dialog =>
            {
                // The editable combo box, the first one with DropDown style, is taken as the file
                // name box. The full path is typed into it.
                Descendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                // The ampersand mnemonic marker is removed from each button's text before
                // comparing it with "Open".
                Descendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        [Fact]
        public void AnEpisodeOpensWithItsProceduresTotalsPrescriptionsAndClinicalRecords()
        {
            using (var host = new TestHost())
            {
                // Episode 2 of patient 5 holds three procedures, a prescription and a ticked
                // clinical record. Its contents are compared field by field.
                Control screen = OpenEpisode(host, 5, 2);

                // The episode id is shown padded to six digits, so episode 2 appears as 000002.
                Assert.Equal("000002", Text(screen, "txt_ExaminationId"));
                Assert.Equal("Vũ Đức Hải", Text(screen, "txt_Patient"));
                Assert.Equal("15/01/2025", Text(screen, "dtp_StartDay"));
                Assert.Equal("Trần Văn Hùng", Text(screen, "cbb_Doctor"));
                Assert.Equal("Nhổ răng khôn", Text(screen, "cbb_ExamineType"));
                Assert.Equal("Răng khôn 48 mọc lệch, viêm lợi trùm", Text(screen, "txt_CommonAct"));
                Assert.Equal(new[] { "KB01", "NR02", "XQ01" }, Rows(screen, "lv_ParamAct").Select(i => i.Text).OrderBy(t => t));
                ListViewItem wisdom = Row(screen, "lv_ParamAct", "NR02");
                // Columns 2 to 8 of the NR02 row are date, doctor, tooth, state, price, discount
                // and net price. The net is 1.500.000 minus 100.000, which gives 1.400.000.
                Assert.Equal(new[] { "15-01-2025", "Trần Văn Hùng", "48", "Đã thực hiện", "1.500.000", "100.000", "1.400.000" }, wisdom.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Take(7).Select(s => s.Text));
                // The total boxes hold plain digits while list cells use dot thousands separators.
                // Of the 1680000 total, 100000 is discount, so the amount due is 1680000 − 100000
                // = 1580000, and nothing is unperformed.
                Assert.Equal(new[] { "1680000", "1680000", "0", "100000", "1580000" }, new[] { "txt_Price", "txt_PriceAct", "txt_UnPrice", "txt_Promotion", "txt_PriceAmount" }.Select(b => Text(screen, b)));
                Assert.Equal("Sau nhổ răng khôn", Rows(screen, "lv_Prescription").Single().SubItems[2].Text);
                ListViewItem record = Row(screen, "lv_ClinicalRecord", "Cao huyết áp");
                Assert.True(record.Checked);
                Assert.Equal("Huyết áp 150/90, đang điều trị", record.SubItems[2].Text);

                // Opening an episode and filling its controls does not count as an edit. The first
                // change a user makes, here the start date, turns IsEditing on.
                Assert.False(host.Frame.Module.ActiveFunction.IsEditing);
                TestHost.Field<Control>(screen, "dtp_StartDay").Text = "16/01/2025";
                Assert.True(host.Frame.Module.ActiveFunction.IsEditing);
            }
        }

        [Fact]
        public void ASaveTheServiceRefusesIsReportedAndTheScreenKeepsTheEpisodesLists()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                // The service fails with its common error while it stores the episode.
                Monitors.DataMonitor.Current.OnUpdateExamination += e => { throw new AppcationExceptions.CommonException("Mất kết nối tới máy chủ."); };

                // PlainMessage runs the click and returns the text of the message box it produced.
                string shown = TestHost.PlainMessage(() => PatientRecordsTests.Click(screen, "bt_SaveExamination"));

                Assert.Equal("Mất kết nối tới máy chủ.", shown);
                // After the failure the screen stays current and its episode still holds both
                // procedures and the prescription. This means a refused save leaves the in-memory
                // lists in place.
                Assert.Same(screen, host.Screen);
                ExaminationEntity episode = TestHost.Field<ExaminationEntity>(screen, "Examination");
                Assert.Equal(2, episode.FKtbExamination_Act.Count);
                Assert.NotNull(episode.FKtbPrescription);
            }
        }

        [Fact]
        public void ChoosingAnExamineTypeFillsItsProceduresAndAStartedOneLocksTheType()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenNewEpisode(host, 7);
                ComboBox type = TestHost.Field<ComboBox>(screen, "cbb_ExamineType");
                // Choosing a type on a new episode fills the procedure list from that type, with
                // every procedure not yet performed.
                type.SelectedIndex = type.FindStringExact("Khám và trám răng");

                Assert.Equal(new[] { "KB01", "TR01", "XQ01" }, Rows(screen, "lv_ParamAct").Select(i => i.Text).OrderBy(t => t));
                // Columns 5 onward of TR01 are state, price, discount, net and description. All
                // three totals are 480000 because nothing is performed or discounted yet.
                Assert.Equal(new[] { "Chưa thực hiện", "300.000", "0", "300.000", "Trám một mặt răng" }, Row(screen, "lv_ParamAct", "TR01").SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(5).Select(c => c.Text));
                Assert.Equal(new[] { "480000", "480000", "480000" }, new[] { "txt_Price", "txt_UnPrice", "txt_PriceAmount" }.Select(b => Text(screen, b)));
                Assert.True(type.Enabled);

                ListView acts = TestHost.Field<ListView>(screen, "lv_ParamAct");
                // Marking KB01 performed moves its price into the performed total, so txt_PriceAct
                // becomes 100000. With a procedure started, the type combo is disabled and the
                // type can no longer change.
                EditCell(acts, Row(screen, "lv_ParamAct", "KB01"), 5, "Đã thực hiện");

                Assert.False(type.Enabled);
                Assert.Equal("100000", Text(screen, "txt_PriceAct"));
            }
        }

        [Fact]
        public void InPlaceEditsOfPriceDiscountAndStateKeepTheTotals()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 3, 1);
                ListView acts = TestHost.Field<ListView>(screen, "lv_ParamAct");
                string[] totals = { "txt_Price", "txt_PriceAct", "txt_UnPrice", "txt_Promotion", "txt_PriceAmount" };
                // Episode 1 of patient 3 starts with all 480000 performed and no discount.
                Assert.Equal(new[] { "480000", "480000", "0", "0", "480000" }, totals.Select(b => Text(screen, b)));

                // Column 7 is the discount. A 50000 discount on TR01 turns its 300.000 price into
                // a net of 250.000, shown in column 8.
                EditCell(acts, Row(screen, "lv_ParamAct", "TR01"), 7, "50000");
                Assert.Equal("250.000", Row(screen, "lv_ParamAct", "TR01").SubItems[8].Text);
                // Column 6 is the price. Raising XQ01 moves the total from 480000 to 490000, so
                // its price was 80000 before the edit. The 50000 discount lowers the amount due to
                // 440000.
                EditCell(acts, Row(screen, "lv_ParamAct", "XQ01"), 6, "90000");
                Assert.Equal(new[] { "490000", "490000", "0", "50000", "440000" }, totals.Select(b => Text(screen, b)));

                // Setting TR01 back to not performed moves its 300000 into the unperformed total,
                // leaving 490000 − 300000 = 190000 performed. Its discount is dropped, so
                // promotion returns to 0 and the amount due to 490000.
                EditCell(acts, Row(screen, "lv_ParamAct", "TR01"), 5, "Chưa thực hiện");
                Assert.Equal(new[] { "490000", "190000", "300000", "0", "490000" }, totals.Select(b => Text(screen, b)));
                Examination_ActEntity filling = (Examination_ActEntity)Row(screen, "lv_ParamAct", "TR01").Tag;
                // The edits are written to the Examination_ActEntity in the row's Tag as well.
                // State and Promotion are zero there, and XQ01's Price is 90000.
                Assert.Equal(new[] { 0m, 0m }, new[] { (decimal)filling.State, filling.Promotion });
                Assert.Equal(90000m, ((Examination_ActEntity)Row(screen, "lv_ParamAct", "XQ01").Tag).Price);
                Assert.True(host.Frame.Module.ActiveFunction.IsEditing);
            }
        }

        [Fact]
        public void AddingAProcedureTakesItsTeethDoctorNumberOfActsAndMaterials()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                var shownStock = new List<string>();
                // Everything inside this handler runs while the AdditionalParamAct dialog is
                // modal. It therefore has to be registered before bt_AddParamAct is clicked.
                host.OnNextDialog(dialog =>
                {
                    Assert.IsType<AdditionalParamAct>(dialog);
                    ChooseProcedure(dialog, "Phẫu thuật - Nhổ răng", "Nhổ răng thường");
                    Control teeth = TestHost.Field<Control>(dialog, "setOfTeeth");
                    // Each tooth check box carries its tooth number in Tag. Teeth 14 and 3 are
                    // ticked and later come back in ascending order.
                    foreach (CheckBox tooth in teeth.Controls.OfType<CheckBox>().Where(t => (int)t.Tag == 14 || (int)t.Tag == 3))
                        tooth.Checked = true;
                    TestHost.Field<TextBox>(dialog, "txtNumberAct").Text = "2";

                    ListView used = TestHost.Field<ListView>(dialog, "lv_Materials");
                    // The film's stock is read from the search list each time. The test can then
                    // see how the shown stock follows the quantities taken.
                    Func<string> filmStock = () => Row(dialog, "lv_SearchMaterials", "Phim X-quang răng").SubItems[1].Text;
                    shownStock.Add(filmStock());
                    Select(Row(dialog, "lv_SearchMaterials", "Phim X-quang răng"));
                    TestHost.Field<Button>(dialog, "bt_ChooseMaterials").PerformClick();
                    // Choosing a material opens the quantity editor of the used list straight
                    // away. The quantity is typed into that editor and committed without another
                    // click.
                    TestHost.Field<Control>(used, "editingControl").Text = "2";
                    ((ListViewEx)used).EndEditing(true);
                    shownStock.Add(filmStock());
                    EditCell(used, Row(dialog, "lv_Materials", "Phim X-quang răng"), 1, "3");
                    shownStock.Add(filmStock());
                    Select(Row(dialog, "lv_Materials", "Găng tay y tế"));
                    TestHost.Field<Button>(dialog, "bt_DeleteMaterials").PerformClick();

                    host.Reply = DialogResult.No;
                    // Reply No answers the question asked at this save, and the dialog then
                    // closes.
                    TestHost.Field<Button>(dialog, "bt_SaveExamination_Act").PerformClick();
                });
                PatientRecordsTests.Click(screen, "bt_AddParamAct");

                // The stock shown falls as the film is taken: 117 before, 115 after choosing two,
                // and 114 after raising the quantity to three.
                Assert.Equal(new[] { "117", "115", "114" }, shownStock);
                ListViewItem row = Row(screen, "lv_ParamAct", "NR01");
                // Columns 3 to 6 of the new row hold doctor, teeth, state and price. The price
                // 600.000 is for two acts.
                Assert.Equal(new[] { "Nguyễn Thị Lan", "3;14", "Chưa thực hiện", "600.000" }, new[] { 3, 4, 5, 6 }.Select(c => row.SubItems[c].Text));
                Examination_ActEntity added = (Examination_ActEntity)row.Tag;
                Assert.Equal("[;3;14;]", added.PositionProperty);
                Assert.Equal(2, added.NumberAct);
                // Cotton and the anaesthetic were never added by the test, so they come from the
                // dialog. Gloves are absent because the test deleted them, and the film keeps its
                // edited quantity of 3.
                Assert.Equal(new[] { "Bông gòn vô trùng:1", "Phim X-quang răng:3", "Thuốc tê Lidocaine 2%:1" },
                    added.FKtbActMaterialstbExaminationAct.Select(m => m.Material.MaterialsName + ":" + m.Quantity).OrderBy(t => t));
                // The episode total becomes LC01's 200000 plus the new 600000, which is 800000.
                Assert.Equal("800000", Text(screen, "txt_Price"));
            }
        }

        [Fact]
        public void EachProcedureMadeThroughCreateAnotherHasItsOwnIdSoModifyingOneLeavesTheOther()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                host.OnNextDialog(dialog =>
                {
                    ChooseProcedure(dialog, "Phẫu thuật - Nhổ răng", "Nhổ răng thường");
                    // This save keeps the dialog open, so a second procedure can be chosen in the
                    // same dialog. Reply is set to No only before the save that ends it.
                    TestHost.Field<Button>(dialog, "bt_SaveExamination_Act").PerformClick();
                    ChooseProcedure(dialog, "Nha khoa điều trị", "Tẩy trắng răng");
                    host.Reply = DialogResult.No;
                    TestHost.Field<Button>(dialog, "bt_SaveExamination_Act").PerformClick();
                });
                PatientRecordsTests.Click(screen, "bt_AddParamAct");
                // TT01 is selected so that the double click below opens the dialog on that
                // procedure.
                Select(Row(screen, "lv_ParamAct", "TT01"));
                host.OnNextDialog(dialog =>
                {
                    TestHost.Field<TextBox>(dialog, "txtNumberAct").Text = "2";
                    TestHost.Field<Button>(dialog, "bt_SaveExamination_Act").PerformClick();
                });
                Raise(TestHost.Field<ListView>(screen, "lv_ParamAct"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));

                // Modifying TT01 left NR01 unchanged, so the two saves produced separate
                // procedures. With LC01's 200000 and TT01 at 5.000.000, the total of 5500000
                // leaves 300000 for one NR01 act.
                Assert.Equal(new[] { "LC01", "NR01", "TT01" }, Rows(screen, "lv_ParamAct").Select(i => i.Text).OrderBy(t => t));
                Assert.Equal("5.000.000", Row(screen, "lv_ParamAct", "TT01").SubItems[6].Text);
                Assert.Equal("5500000", Text(screen, "txt_Price"));
            }
        }

        [Fact]
        public void AProcedureIsModifiedByDoubleClickAndDeleted()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                ListView acts = TestHost.Field<ListView>(screen, "lv_ParamAct");
                Select(Row(screen, "lv_ParamAct", "LC01"));
                string shownPrice = null;
                host.OnNextDialog(dialog =>
                {
                    // The modify dialog shows LC01's stored price of 200.000, and its procedure
                    // combo is disabled so the procedure itself cannot change.
                    shownPrice = Text(dialog, "txt_PriceAct");
                    Assert.False(TestHost.Field<ComboBox>(dialog, "cbb_ParamACt").Enabled);
                    TestHost.Field<TextBox>(dialog, "txtNumberAct").Text = "3";
                    host.Reply = DialogResult.No;
                    // Here bt_Act closes the modify dialog with the new number of acts. Reply No
                    // answers the question it asks.
                    TestHost.Field<Button>(dialog, "bt_Act").PerformClick();
                });
                Raise(acts, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));

                Assert.Equal("200.000", shownPrice);
                ListViewItem row = Row(screen, "lv_ParamAct", "LC01");
                // Three acts at 200.000 give 600.000, and the row is already performed, so both
                // the total and the performed total become 600000.
                Assert.Equal(new[] { "Đã thực hiện", "600.000" }, new[] { 5, 6 }.Select(c => row.SubItems[c].Text));
                Assert.Equal(new[] { "600000", "600000" }, new[] { "txt_Price", "txt_PriceAct" }.Select(b => Text(screen, b)));

                // Reply Yes confirms the delete question, whose text is then found among
                // host.Messages.
                host.Reply = DialogResult.Yes;
                Select(row);
                PatientRecordsTests.Click(screen, "bt_DeleteParamAct");

                // Deleting the only procedure empties the list and returns the total to 0.
                Assert.Empty(acts.Items);
                Assert.Equal("0", Text(screen, "txt_Price"));
                Assert.Contains("Bạn muốn xóa thủ thuật này không?", host.Messages);
            }
        }

        [Fact]
        public void PrescriptionsAreAddedModifiedAndDeleted()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                host.OnNextDialog(dialog =>
                {
                    // The prescription dialog shows the patient's name without the last word: "Vũ
                    // Đức" out of "Vũ Đức Hải".
                    Assert.Equal("Vũ Đức", Text(dialog, "txt_PatientFirstName"));
                    ComboBox template = TestHost.Field<ComboBox>(dialog, "cbb_ParamPrescription");
                    // Choosing the template fills the dialog's medicine lines. The test then adds,
                    // edits and removes lines on top of them.
                    template.SelectedIndex = template.FindStringExact("DM02 - Viêm lợi");
                    TestHost.Field<TextBox>(dialog, "txt_MedicineNameSearch").Text = "ibu";
                    TestHost.Field<Button>(dialog, "bt_Search").PerformClick();
                    // Single makes the test fail unless the search for "ibu" lists exactly one
                    // medicine.
                    Select(Rows(dialog, "lv_Medicine").Single());
                    TestHost.Field<Button>(dialog, "bt_AddMedicine").PerformClick();
                    ListView lines = TestHost.Field<ListView>(dialog, "lv_MedicineOfPrescription");
                    // On a prescription line, column 3 is the quantity and column 4 is the
                    // direction.
                    EditCell(lines, Row(dialog, "lv_MedicineOfPrescription", "IBU400"), 3, "6");
                    EditCell(lines, Row(dialog, "lv_MedicineOfPrescription", "IBU400"), 4, "Khi đau");
                    Select(Row(dialog, "lv_MedicineOfPrescription", "VITC500"));
                    TestHost.Field<Button>(dialog, "bt_MedicineRemove").PerformClick();
                    TestHost.Field<TextBox>(dialog, "txt_PrescriptionDescription").Text = "Viêm lợi sau lấy cao";
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                });
                // Tab 3 holds the prescriptions, and it is selected before its add button is
                // clicked.
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 3;
                PatientRecordsTests.Click(screen, "bt_AddPrescription");

                PrescriptionEntity added = (PrescriptionEntity)Rows(screen, "lv_Prescription").Single().Tag;
                // The stored lines are the template's lines with VITC500 removed and IBU400 added
                // at quantity 6. Only the direction "Khi đau" is added to the text, so other
                // directions are ignored.
                Assert.Equal(new[] { "CHX012:1", "IBU400:6:Khi đau", "MET250:14" }, Services.SelectPre_DetailByPre(added)
                    .Select(d => d.Medicine.MedicineCode + ":" + d.Quantity + (d.Direction == "Khi đau" ? ":Khi đau" : "")).OrderBy(t => t));

                host.OnNextDialog(dialog =>
                {
                    // On reopening, the dialog loads the three stored lines.
                    Assert.Equal(3, Rows(dialog, "lv_MedicineOfPrescription").Length);
                    TestHost.Field<TextBox>(dialog, "txt_PrescriptionDescription").Text = "Viêm lợi";
                    TestHost.Field<Button>(dialog, "bt_Save").PerformClick();
                });
                Raise(TestHost.Field<ListView>(screen, "lv_Prescription"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.Equal("Viêm lợi", Rows(screen, "lv_Prescription").Single().SubItems[2].Text);

                // Deleting the prescription removes it from the list at once. The episode save
                // that follows is what removes it from storage.
                PatientRecordsTests.Click(screen, "bt_DeletePrescription");
                Assert.Empty(Rows(screen, "lv_Prescription"));
                PatientRecordsTests.Click(screen, "bt_SaveExamination");
                Assert.Empty(Services.SelectPrescriptionByExamination(new ExaminationEntity { Id = 3 }));
            }
        }

        [Fact]
        public void ATickedClinicalRecordWithItsNoteIsSavedWithTheEpisode()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                ListViewItem diabetes = Row(screen, "lv_ClinicalRecord", "Tiểu đường");
                diabetes.Checked = true;
                // Column 2 of a clinical record row holds its note. The row is ticked before the
                // note is entered.
                EditCell(TestHost.Field<ListView>(screen, "lv_ClinicalRecord"), diabetes, 2, "Đường huyết 7,2");
                // Hypertension, ticked on this episode, is unticked before the save.
                Row(screen, "lv_ClinicalRecord", "Cao huyết áp").Checked = false;
                PatientRecordsTests.Click(screen, "bt_SaveExamination");

                // After the save only the ticked diabetes record is stored for patient 5, with its
                // note.
                Assert.Equal(new[] { "Tiểu đường:Đường huyết 7,2" }, Services.SelectClinicalRecordByPatient(5, true).Select(r => r.ClinicalRecord.ClinicalRecordName + ":" + r.Note));
            }
        }

        [Fact]
        public void SaveStoresTheNewEpisodeWithItsProceduresAndThePatientRecordsListIt()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenNewEpisode(host, 7);
                ComboBox type = TestHost.Field<ComboBox>(screen, "cbb_ExamineType");
                type.SelectedIndex = type.FindStringExact("Khám và trám răng");
                // Only TR01 is performed, so the stored amount is its 300000.
                EditCell(TestHost.Field<ListView>(screen, "lv_ParamAct"), Row(screen, "lv_ParamAct", "TR01"), 5, "Đã thực hiện");
                TestHost.Field<TextBox>(screen, "txt_CommonAct").Text = "Sâu răng 16";
                TestHost.Field<TextBox>(screen, "txt_Node").Text = "Đã trám 16";
                PatientRecordsTests.Click(screen, "bt_SaveExamination");

                // A successful save of a new episode returns to the patient records screen, which
                // lists the episode as 000005 with its note.
                Assert.IsType<PatientManagerForm>(host.Screen);
                ListViewItem listed = TestHost.Field<ListView>(host.Screen, "lv_ExaminationList").Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "000005", "Đã trám 16" }, new[] { listed.Text, listed.SubItems[3].Text });
                ExaminationEntity stored = Services.SelectExaminationById(5);
                Assert.Equal(new[] { 300000m, 7m }, new[] { stored.Amount, stored.PatientID });
                Assert.Equal("Khám và trám răng", stored.ExamineType.ExamineTypeName);
                // The common finding is stored as a procedure with no ParamAct and IsCommonAct 1,
                // carrying its text and state 1. The three type procedures keep their own states,
                // and only TR01 has state 1.
                Assert.Equal(new[] { ":Sâu răng 16:1", "KB01::0", "TR01::1", "XQ01::0" }, Services.SelectAllExamination_ActByExamination(stored)
                    .Select(a => (a.ParamAct == null ? "" : a.ParamAct.ParamActCode) + ":" + (a.IsCommonAct == 1 ? a.Description : "") + ":" + a.State).OrderBy(t => t));
                // Stock of material 2 is checked after the save, since performing TR01 draws
                // materials from stock.
                Assert.Equal(485, AbstractServiceFactory.getServiceFactory().CreateParamServices().SelectMaterialsById(2).CurentQuantity);
                // After the save the examine function no longer counts as editing.
                Assert.False(host.Frame.Module.getFunctionWithId("MD_02_02").IsEditing);
            }
        }

        [Fact]
        public void LeavingWithUnsavedEditsAsksAndLeavingRestoresTheEpisode()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                ExaminationEntity episode = TestHost.Field<ExaminationEntity>(screen, "Examination");
                Select(Row(screen, "lv_ParamAct", "LC01"));
                // The delete changes the in-memory episode only, which leaves one procedure.
                PatientRecordsTests.Click(screen, "bt_DeleteParamAct");
                Assert.Single(episode.FKtbExamination_Act);

                host.Reply = DialogResult.No;
                // Reply No to the unsaved-data question keeps the examine screen current.
                PatientRecordsTests.Click(screen, "bt_Cancel");
                Assert.Same(screen, host.Screen);

                host.Reply = DialogResult.Yes;
                // Leaving through the menu asks the same question again, and Yes leaves. The
                // episode object and storage then both hold the two original procedures, so
                // leaving undid the unsaved delete.
                host.Frame.Module.activeWithFunction("MD_02_01");

                Assert.Equal("Dữ liệu chưa được lưu. Bạn có muốn thoát mà không lưu không?", host.Messages.Last());
                Assert.Equal(2, host.Messages.Count(m => m.StartsWith("Dữ liệu chưa được lưu")));
                Assert.IsType<PatientManagerForm>(host.Screen);
                Assert.Equal(2, episode.FKtbExamination_Act.Count);
                Assert.Equal(2, Services.SelectAllExamination_ActByExamination(episode).Count);
            }
        }

        [Fact]
        public void ImagesAreCopiedIntoTheShareOnSaveViewedAndDeleted()
        {
            // Images are kept under the share by patient id and padded episode id. The folder is
            // removed first so that files from an earlier run do not affect the result.
            string folder = TestHost.Share + "/Images/11/000005";
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            string scratch = Path.Combine(Path.GetTempPath(), "examine-images");
            using (var host = new TestHost())
            {
                Control screen = OpenNewEpisode(host, 11);
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 1;
                Directory.CreateDirectory(scratch);
                foreach (string name in new[] { "a.png", "b.png", "c.png" })
                {
                    // A 40 by 30 PNG is written, so each chosen file is a real image.
                    new Bitmap(40, 30).Save(Path.Combine(scratch, name), ImageFormat.Png);
                    ChooseFile(Path.Combine(scratch, name));
                    PatientRecordsTests.Click(screen, "btAdd");
                }
                // The three images are copied into the share only when the new episode is saved.
                PatientRecordsTests.Click(screen, "bt_SaveExamination");
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));

                screen = OpenEpisode(host, 11, 5);
                // Switching to another tab and back selects the image tab again on the reopened
                // episode.
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 0;
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 1;
                ListView images = TestHost.Field<ListView>(screen, "imageListView");
                Select(images.Items[0]);
                Raise(images, "OnDoubleClick", EventArgs.Empty);
                // Single fails unless exactly one viewer opened from the double click.
                frmShowPicture viewer = Application.OpenForms.OfType<frmShowPicture>().Single();
                TestHost.Field<Button>(viewer, "btnNext").PerformClick();
                Assert.Equal("b.png", viewer.Text);
                TestHost.Field<Button>(viewer, "btnPrevious").PerformClick();
                Assert.Equal("a.png", viewer.Text);
                // Deleting in the viewer removes the image it shows, which is a.png after the
                // previous click, from the screen's list.
                viewer.PerformDelete();
                viewer.Close();
                Assert.Equal(new[] { "b.png", "c.png" }, images.Items.Cast<ListViewItem>().Select(i => i.Text));

                Select(images.Items[0]);
                PatientRecordsTests.Click(screen, "btDelete");
                Select(images.Items[0]);
                Raise(images, "OnDoubleClick", EventArgs.Empty);
                // Deleting the last image through the viewer also closes the viewer, as the next
                // assertion checks.
                Application.OpenForms.OfType<frmShowPicture>().Single().PerformDelete();
                Assert.Empty(Application.OpenForms.OfType<frmShowPicture>());
                Assert.Empty(images.Items);
                PatientRecordsTests.Click(screen, "bt_SaveExamination");
                // Deletions made on screen reach the share only at save time, and the folder is
                // empty afterwards.
                Assert.Empty(Directory.GetFiles(folder));
            }
        }

        [Fact]
        public void DocumentsAreAddedIntoTheShareOnSaveAndDeleted()
        {
            string folder = TestHost.Share + "/Docs/11/000005";
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            // Both source files are written to the temp folder so that the documents added have
            // known content.
            string source = Path.Combine(Path.GetTempPath(), "ket-qua-xet-nghiem.txt");
            File.WriteAllText(source, "Đường huyết 7,2");
            string other = Path.Combine(Path.GetTempPath(), "don-thuoc-cu.txt");
            File.WriteAllText(other, "Amoxicillin 500mg");
            using (var host = new TestHost())
            {
                Control screen = OpenNewEpisode(host, 11);
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 2;
                ChooseFile(source);
                PatientRecordsTests.Click(screen, "btAddDoc");
                PatientRecordsTests.Click(screen, "bt_SaveExamination");
                // The saved document keeps its file name and content in the episode's folder.
                Assert.Equal("Đường huyết 7,2", File.ReadAllText(folder + "/ket-qua-xet-nghiem.txt"));

                screen = OpenEpisode(host, 11, 5);
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 2;
                ChooseFile(other);
                PatientRecordsTests.Click(screen, "btAddDoc");
                // btDelDoc deletes the checked rows, including the document added but not yet
                // saved.
                foreach (ListViewItem row in Rows(screen, "lv_documents"))
                    row.Checked = true;
                PatientRecordsTests.Click(screen, "btDelDoc");
                PatientRecordsTests.Click(screen, "bt_SaveExamination");

                Assert.Empty(Directory.GetFiles(folder));
                // Deleting documents from the episode leaves the files that were chosen in place.
                Assert.True(File.Exists(source) && File.Exists(other));
            }
        }

        [Fact]
        public void PaymentRefusesWithNoProcedureStartedElseSavesAndAsksForPayment()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                // While no procedure is performed, payment is refused with a message and no
                // patient is handed to the frame.
                string refusal = TestHost.PlainMessage(() => PatientRecordsTests.Click(screen, "btPayment"));
                Assert.Equal("Bạn phải thực hiện ít nhất một thủ thuật thì mới được thanh toán !", refusal);
                Assert.Null(host.Frame.Patient);

                EditCell(TestHost.Field<ListView>(screen, "lv_ParamAct"), Row(screen, "lv_ParamAct", "LC01"), 5, "Đã thực hiện");
                // With LC01 performed, the payment click stores the episode with LC01's 200000 as
                // its amount, sets the frame's patient and shows a message that mentions MD_06_03.
                PatientRecordsTests.Click(screen, "btPayment");

                Assert.Equal(5, host.Frame.Patient.Id);
                Assert.Contains(host.Messages, m => m.Contains("MD_06_03"));
                Assert.Equal(200000m, Services.SelectExaminationById(3).Amount);
            }
        }

        [Fact]
        public void FromTheMenuWithNoEpisodeTheScreenShowsWithItsEditingControlsOff()
        {
            using (var host = new TestHost())
            {
                // Opening MD_02_02 from the menu shows the screen without an episode and without
                // any message.
                host.Frame.Module.activeWithFunction("MD_02_02");
                Control screen = host.Screen;
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 1;

                Assert.IsType<ExamineManagerForm>(screen);
                Assert.Empty(host.Messages);
                // With no episode, saving, printing and the episode's fields stay disabled.
                Assert.All(new[] { "bt_SaveExamination", "bt_Save_Print", "bt_Print", "txt_CommonAct", "lv_ClinicalRecord", "dtp_StartDay", "dtp_EndDay" },
                    name => Assert.False(TestHost.Field<Control>(screen, name).Enabled));

                TestHost.Field<TextBox>(screen, "txt_Node").Text = "Chưa có đợt khám";
                // Text typed with no episode open does not block going back to patient records.
                host.Frame.Module.activeWithFunction("MD_02_01");
                Assert.IsType<PatientManagerForm>(host.Screen);
            }
        }

        [Fact]
        public void AProcedureEditTheUserMayNotMakeIsNotReportedAsSaved()
        {
            using (var host = new TestHost())
            {
                // The user's group state and employee are changed before the episode opens. The
                // screen works with them from then on.
                host.Frame.getUser().Group.GroupState = 3;
                host.Frame.getUser().Employee = Services.SelectEmployeeById(5);
                Control screen = OpenEpisode(host, 5, 3);
                Select(Row(screen, "lv_ParamAct", "LC01"));
                host.OnNextDialog(dialog =>
                {
                    ComboBox doctor = TestHost.Field<ComboBox>(dialog, "cbb_Doctor");
                    doctor.SelectedIndex = doctor.FindStringExact("Trần Văn Hùng");
                    TestHost.Field<Button>(dialog, "bt_SaveExamination_Act").PerformClick();
                });
                Raise(TestHost.Field<ListView>(screen, "lv_ParamAct"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));

                // Changing the doctor of LC01 as this user ends with a message saying the user may
                // not modify the procedure. That message is the last one shown.
                Assert.StartsWith("Bạn không có quyền sửa thủ thuật này", host.Messages.Last());
            }
        }

        [Fact]
        public void ATemplateMaterialRaisedWithinStockIsSaved()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 5, 3);
                string refusal = "";
                host.OnNextDialog(dialog =>
                {
                    ChooseProcedure(dialog, "Nha khoa điều trị", "Trám răng Composite");
                    EditCell(TestHost.Field<ListView>(dialog, "lv_Materials"), Row(dialog, "lv_Materials", "Composite trám răng"), 1, "30");
                    host.Reply = DialogResult.No;
                    // PlainMessageIfAny returns null when no message box appears during the save,
                    // and the test asserts exactly that.
                    refusal = PlainMessageIfAny(() => TestHost.Field<Button>(dialog, "bt_SaveExamination_Act").PerformClick());
                });
                PatientRecordsTests.Click(screen, "bt_AddParamAct");

                Assert.Null(refusal);
                Examination_ActEntity added = (Examination_ActEntity)Row(screen, "lv_ParamAct", "TR01").Tag;
                // The composite raised to 30 within the template is stored with quantity 30 on the
                // new TR01.
                Assert.Equal(30, added.FKtbActMaterialstbExaminationAct.Single(m => m.Material.Id == 4).Quantity);
            }
        }

        [Fact]
        public void CancelUndoesMaterialQuantityEditsMadeSinceTheDialogOpenedOrLastSaved()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 3, 1);
                Select(Row(screen, "lv_ParamAct", "XQ01"));
                Examination_ActEntity act = (Examination_ActEntity)Row(screen, "lv_ParamAct", "XQ01").Tag;
                // Reads the quantity of material 6 from the act entity itself. What the dialog
                // writes back can then be checked after it closes.
                Func<int> film = () => act.FKtbActMaterialstbExaminationAct.Single(m => m.Material.Id == 6).Quantity;
                Action<Form, string> editFilm = (dialog, quantity) => EditCell(TestHost.Field<ListView>(dialog, "lv_Materials"), Row(dialog, "lv_Materials", "Phim X-quang răng"), 1, quantity);
                host.OnNextDialog(dialog =>
                {
                    editFilm(dialog, "3");
                    TestHost.Field<Button>(dialog, "bt_Cancel").PerformClick();
                });
                Raise(TestHost.Field<ListView>(screen, "lv_ParamAct"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                // Cancel without a save restores the film's stored quantity of 1.
                Assert.Equal(1, film());

                host.OnNextDialog(dialog =>
                {
                    editFilm(dialog, "3");
                    TestHost.Field<Button>(dialog, "bt_SaveExamination_Act").PerformClick();
                    editFilm(dialog, "5");
                    TestHost.Field<Button>(dialog, "bt_Cancel").PerformClick();
                });
                Raise(TestHost.Field<ListView>(screen, "lv_ParamAct"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                // Cancel after a save returns to the saved 3, not to the 1 the dialog opened with.
                Assert.Equal(3, film());
            }
        }

        [Fact]
        public void APrescriptionThatFailsToSaveIsNotPrintedOrClosedAndCancelKeepsItsStoredLines()
        {
            using (var host = new TestHost())
            {
                Control screen = OpenEpisode(host, 3, 1);
                TestHost.Field<TabControl>(screen, "tabControl1").SelectedIndex = 3;
                var stillOpen = new List<bool>();
                Action<Form, string, string> saveAndPrintWithoutQuantity = (dialog, template, code) =>
                {
                    ComboBox templates = TestHost.Field<ComboBox>(dialog, "cbb_ParamPrescription");
                    templates.SelectedIndex = templates.FindStringExact(template);
                    // Emptying a line's quantity makes the save fail. The dialog must then neither
                    // print nor close.
                    EditCell(TestHost.Field<ListView>(dialog, "lv_MedicineOfPrescription"), Row(dialog, "lv_MedicineOfPrescription", code), 3, "");
                    TestHost.Field<Button>(dialog, "bt_SaveAndPrint").PerformClick();
                    // The dialog's Visible state is recorded after each failed save and checked at
                    // the end.
                    stillOpen.Add(dialog.Visible);
                };
                host.OnNextDialog(dialog => saveAndPrintWithoutQuantity(dialog, "DM02 - Viêm lợi", "MET250"));
                PatientRecordsTests.Click(screen, "bt_AddPrescription");

                Select(Rows(screen, "lv_Prescription").Single());
                host.OnNextDialog(dialog =>
                {
                    saveAndPrintWithoutQuantity(dialog, "DM01 - Sau nhổ răng", "AMO500");
                    TestHost.Field<Button>(dialog, "bt_Cancel").PerformClick();
                });
                Raise(TestHost.Field<ListView>(screen, "lv_Prescription"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));

                Assert.Equal(new[] { true, true }, stillOpen);
                // Cancel on the reopened prescription 1 leaves its stored lines as they were.
                Assert.Equal(new[] { "PARA500:6" }, Services.SelectPre_DetailByPre(new PrescriptionEntity { Id = 1 }).Select(d => d.Medicine.MedicineCode + ":" + d.Quantity));
            }
        }

        /// <summary>Runs the action; returns the text of a plain MessageBox it shows (closing it), else null.</summary>
        private static string PlainMessageIfAny(Action action)
        {
            string text = null;
            // Application.Idle fires while the modal message box runs its message loop. This lets
            // the handler find the box, read its text and close it.
            EventHandler idle = (s, e) =>
            {
                // Only a visible MessageBox form counts, so dialogs and already closed boxes are
                // skipped.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && f.Visible);
                if (box == null)
                    return;
                // The text is read from the box's private msgbox_text field. When several boxes
                // appear, the last one overwrites the text.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                // The handler is removed even when the action throws, so it cannot answer message
                // boxes in later tests.
                Application.Idle -= idle;
            }
            return text;
        }
    }
}
