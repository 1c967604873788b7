/*
 * Checks the printed reports. Episodes are built through the services, and report windows are
 * opened either from the examine screen, as a user would, or straight through the module's Show
 * method. The asserts read the tables each report is bound to. Rows flattens a report table into
 * cell texts, so the asserts compare formatted strings, such as amounts with dot thousands
 * separators. Print clicks a report's print button and returns the viewer's text next to the print
 * preview's text. Nested dialog handlers follow the order in which windows open: the print choice
 * first, then the report it opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using PatientDocumentManager.Functions.Forms;
using PatientDocumentManager.Functions.Forms.ExamineReport;
using PatientDocumentManager.Functions.Forms.PrescriptionReport;
using Xunit;

namespace PatientDocumentManager.Tests
{
    /// <summary>The printed reports: the examination sheet, the print choice, the prescription and the payment slip.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Computed once, when the class is first used; Earlier is midnight three days before
        /// Today.
        /// </summary>
        private static readonly DateTime Today = DateTime.Now.Date;
        private static readonly DateTime Earlier = DateTime.Now.Date.AddDays(-3);

        private static IBusinessServices Services
        {
            // A new services object is created on each access.
            get { return AbstractServiceFactory.getServiceFactory().CreateBusinessServices(); }
        }

        /// <summary>
        /// Builds a finished procedure (state 1, one count) priced from the parameter act with the
        /// given ID. It starts at 9:00 on the given day, and its end time is that day's midnight.
        /// </summary>
        private static Examination_ActEntity Act(int paramActId, decimal promotion, DateTime day, int doctorId)
        {
            ParamActEntity paramAct = AbstractServiceFactory.getServiceFactory().CreateParamServices().SelectAllParamAct(true).Single(p => p.Id == paramActId);
            EmployeeEntity doctor = Services.SelectEmployeeById(doctorId);
            return new Examination_ActEntity { ParamAct = paramAct, State = 1, Description = paramAct.Description, Price = paramAct.Price, Promotion = promotion, NumberAct = 1, StartTime = day.AddHours(9), EndTime = day, Doctor = doctor };
        }

        /// <summary>
        /// A new episode of patient 7 (type 1), made through the services: the common act, two
        /// procedures done today by the signed-in doctor, one done three days ago and one of another doctor.
        /// </summary>
        private static ExaminationEntity MakeEpisode(TestHost host)
        {
            // Only the common act has no parameter act; the other four differ by day and by
            // doctor, which the report filters below separate.
            ExaminationEntity episode = new ExaminationEntity
            {
                PatientID = 7, CreateDate = Earlier, StartDate = Earlier, EndDate = Today, LastEditDate = Today,
                PersonSetting = host.Frame.getUser().Employee, IsExamine = 1,
                ExamineType = AbstractServiceFactory.getServiceFactory().CreateParamServices().SelectAllExamineType(true).Single(t => t.Id == 1),
                FKtbExamination_Act = new List<Examination_ActEntity>
                {
                    new Examination_ActEntity { IsCommonAct = 1, State = 1, Description = "Sâu răng 36", StartTime = Earlier, EndTime = Earlier, Doctor = host.Frame.getUser().Employee },
                    Act(1, 0, Today, 1),
                    Act(3, 50000, Today, 1),
                    Act(2, 0, Earlier, 1),
                    Act(4, 0, Earlier, 2),
                },
            };
            // The tests use episode.Id after this call, so they rely on the save setting it.
            Services.SaveExamination(episode);
            return episode;
        }

        /// <summary>Opens the examine screen on the episode, from the patient records as a user does.</summary>
        private static void OpenExamineScreen(TestHost host, ExaminationEntity episode)
        {
            // The patient must already be among the rows shown; patient 7 is in the first-load
            // list.
            PatientRecordsTests.SelectPatient(host.Screen, episode.PatientID);
            TestHost.Field<ListView>(host.Screen, "lv_ExaminationList").Items.Cast<ListViewItem>().Single(i => ((ExaminationEntity)i.Tag).Id == episode.Id).Selected = true;
            PatientRecordsTests.Click(host.Screen, "bt_ModifyExame");
            Assert.IsType<ExamineManagerForm>(host.Screen);
        }

        internal static CrystalReportViewer Viewer(Form report)
        {
            // Single fails unless the window holds exactly one viewer.
            return report.Controls.OfType<CrystalReportViewer>().Single();
        }

        /// <summary>The rows of a report table, each as its cells' text.</summary>
        internal static string[][] Rows(Form report, string table)
        {
            // The viewer's report source is cast to ReportDocument to reach the DataSet the report
            // was filled from.
            DataSet data = ((ReportDocument)Viewer(report).ReportSource).DataSource;
            // Cells are read with "as string", so a cell holding any other type reads as null.
            return data.Tables[table].Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(c => c as string).ToArray()).ToArray();
        }

        /// <summary>Clicks the report window's print button; returns what the viewer shows and what the opened print preview prints.</summary>
        internal static string[] Print(Form report, string button)
        {
            TestHost.Field<Button>(report, button).PerformClick();
            // The click must have opened exactly one print preview owned by the report window, and
            // that preview is closed before its text is read.
            ReportPrintPreview preview = report.OwnedForms.OfType<ReportPrintPreview>().Single();
            preview.Close();
            return new[] { Viewer(report).RenderedText, preview.ReportText };
        }

        private static string[] Column(string[][] rows, int column)
        {
            return rows.Select(r => r[column]).ToArray();
        }

        [Fact]
        public void SaveAndPrintOpensTheSheetOfTodaysProcedures()
        {
            using (var host = new TestHost())
            {
                ExaminationEntity episode = MakeEpisode(host);
                OpenExamineScreen(host, episode);
                string[][] acts = null, examine = null, patient = null, clinic = null;
                host.OnNextDialog(report =>
                {
                    Assert.IsType<ExamineReportForm>(report);
                    acts = Rows(report, "dt_Examine_Act");
                    examine = Rows(report, "dt_Examine");
                    patient = Rows(report, "dt_Patient");
                    clinic = Rows(report, "dt_PhongKham");
                });
                PatientRecordsTests.Click(host.Screen, "bt_Save_Print");

                // Of the five acts, only the two procedures done today by doctor 1 are listed,
                // numbered 1 and 2. The common act, the act from three days ago and the other
                // doctor's act are left out.
                Assert.Equal(new[] { "1", "2" }, Column(acts, 5));
                Assert.Equal(new[] { "Khám tổng quát", "Trám răng Composite" }, Column(acts, 1));
                Assert.Equal(new[] { "100.000", "300.000" }, Column(acts, 4));
                Assert.Equal(new[] { "0", "50.000" }, Column(acts, 7));
                // Price minus promotion gives the amount: 300.000 − 50.000 = 250.000 on the second
                // row, while the first keeps its 100.000.
                Assert.Equal(new[] { "100.000", "250.000" }, Column(acts, 8));
                // The episode ID is printed padded to six digits, and the total of 350.000 is the
                // sum of the two listed amounts.
                Assert.Equal(new[] { episode.Id.ToString("000000"), "Khám và trám răng", "Sâu răng 36", "350.000" }, examine[0].Take(4));
                Assert.Equal("Bùi Quang Huy", patient[0][1]);
                Assert.Equal("Phòng khám Nha khoa Hòa Bình", clinic[0][0]);
            }
        }

        [Fact]
        public void PrintOpensTheChoiceThatPrintsTheWholeEpisode()
        {
            using (var host = new TestHost())
            {
                ExaminationEntity episode = MakeEpisode(host);
                OpenExamineScreen(host, episode);
                string[][] acts = null, labels = null;
                host.OnNextDialog(choice =>
                {
                    // By the time the choice opens, the examine screen has already given way to
                    // the patient records.
                    Assert.IsType<PatientManagerForm>(host.Screen);
                    Assert.IsType<StatePrintForm>(choice);
                    // The report handler is registered inside the choice handler, because the
                    // report opens only when bt_in is clicked.
                    host.OnNextDialog(report =>
                    {
                        acts = Rows(report, "dt_Examine_Act");
                        labels = Rows(report, "dt_Nhan");
                    });
                    TestHost.Field<RadioButton>(choice, "rb_AllPrint").Checked = true;
                    TestHost.Field<Button>(choice, "bt_in").PerformClick();
                });
                PatientRecordsTests.Click(host.Screen, "bt_Print");

                // Choosing all prints doctor 1's three procedures from both days; the other
                // doctor's act and the common act are still left out.
                Assert.Equal(new[] { "Khám tổng quát", "Trám răng Composite", "Chụp phim X-quang răng" }, Column(acts, 1));
                // The label row then spans the episode's start and end dates.
                Assert.Equal(new[] { "Thực hiện", " từ ngày ", " đến ngày ", Earlier.ToShortDateString(), Today.ToShortDateString(), "" }, labels[0].Take(6));
            }
        }

        [Fact]
        public void PrintStateOneLabelsTheDateOfTheActsAndTwoTheEpisodesRange()
        {
            using (var host = new TestHost())
            {
                ExaminationEntity episode = Services.SelectExaminationById(1);
                PatientEntity patient = Services.SelectPatientById(3, true);
                // Only the acts after the first three of the stored episode 1 are passed to the
                // report.
                IList<Examination_ActEntity> acts = episode.FKtbExamination_Act.Skip(3).ToList();
                var labels = new List<string[]>();
                foreach (int state in new[] { 1, 2 })
                {
                    host.OnNextDialog(report => labels.Add(Rows(report, "dt_Nhan")[0]));
                    // The last argument picks the label layout; state 1 passes no doctor name and
                    // state 2 passes one.
                    host.Frame.Module.Show(typeof(ExamineReportForm), episode, acts, patient, state == 1 ? "" : "Nguyễn Thị Lan", "", state);
                }

                // State 1 leaves the range cells empty and fills the single-date wording, the
                // clinic name and a date. State 2 instead fills the range from the episode's dates
                // and another caption.
                Assert.Equal(new[] { "", "", "", "", "", "Ngày thực hiện", "Phòng khám Nha khoa Hòa Bình", "24-09-2024" }, labels[0]);
                Assert.Equal(new[] { "Thực hiện", " từ ngày ", " đến ngày ", new DateTime(2024, 9, 10).ToShortDateString(), new DateTime(2024, 9, 24).ToShortDateString(), "", "Chữ ký của bác sĩ", "" }, labels[1]);
            }
        }

        [Fact]
        public void PrintByDateKeepsTheSignedInDoctorsActsOfThatDay()
        {
            using (var host = new TestHost())
            {
                ExaminationEntity episode = MakeEpisode(host);
                PatientEntity patient = Services.SelectPatientById(7, true);
                string[][] acts = null;
                host.OnNextDialog(choice =>
                {
                    host.OnNextDialog(report => acts = Rows(report, "dt_Examine_Act"));
                    // The picker is set to 17:00 on the earlier day while the acts there start at
                    // 9:00, so the match is by date alone.
                    TestHost.Field<DateTimePicker>(choice, "dp_date").Value = Earlier.AddHours(17);
                    TestHost.Field<Button>(choice, "bt_in").PerformClick();
                });
                // Called without a state argument, which opens the print choice rather than a
                // report.
                host.Frame.Module.Show(typeof(StatePrintForm), episode, episode.FKtbExamination_Act, patient, "Nguyễn Thị Lan", "");

                // Only the act built by Act(2, 0, Earlier, 1) remains; Act(4, 0, Earlier, 2) falls
                // on the same day but belongs to doctor 2.
                Assert.Equal(new[] { "Chụp phim X-quang răng" }, Column(acts, 1));
            }
        }

        [Fact]
        public void ThePrescriptionPrintsFromInAndFromSaveAndPrintOfTheExamineScreensDialog()
        {
            using (var host = new TestHost())
            {
                // Patient 3 is not among the twelve shown on first load, so a search by code puts
                // them in the list before the episode is opened.
                TestHost.Field<TextBox>(host.Screen, "txtMaBenhNhan").Text = "3";
                PatientRecordsTests.Click(host.Screen, "btSearch");
                OpenExamineScreen(host, Services.SelectExaminationById(1));
                TestHost.Field<TabControl>(host.Screen, "tabControl1").SelectedIndex = 3;
                ListView prescriptions = TestHost.Field<ListView>(host.Screen, "lv_Prescription");
                var texts = new List<string[][]>();
                int released = 0;
                // Each pass double-clicks the first prescription to open its dialog, then clicks
                // one of the two dialog buttons; both buttons lead to the report.
                foreach (string button in new[] { "bt_Print", "bt_SaveAndPrint" })
                {
                    host.OnNextDialog(form =>
                    {
                        host.OnNextDialog(report =>
                        {
                            texts.Add(Rows(report, "Prescription"));
                            texts.Add(Rows(report, "Patient"));
                            texts.Add(Rows(report, "Examination"));
                            ((ReportDocument)Viewer(report).ReportSource).Disposed += (s, e) => released++;
                        });
                        TestHost.Field<Button>(form, button).PerformClick();
                    });
                    prescriptions.Items[0].Selected = true;
                    // The double-click handler is called directly with a two-click left-button
                    // event, because selecting the row raises no mouse events.
                    TestHost.Call(host.Screen, "lv_Prescription_MouseDoubleClick", prescriptions, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                }

                // Two passes of three tables each give six captures and two disposals.
                Assert.Equal(6, texts.Count);
                Assert.Equal(2, released);
                Assert.Equal(new[] { "1", "Paracetamol 500mg", "Uống", "6", "Khi đau uống 1 viên, cách nhau 4-6 giờ", "Viên" }, texts[0].Single());
                Assert.Equal("Lê Hoàng Cường", texts[1][0][0]);
                Assert.Equal(new[] { "Nguyễn Thị Lan", "Giảm đau sau trám" }, texts[2][0].Skip(4).Take(2));
                // texts[3] is the prescription table of the second pass, so both buttons must
                // print the same medicines.
                Assert.Equal(Column(texts[0], 1).OrderBy(n => n), Column(texts[3], 1).OrderBy(n => n));
            }
        }

        [Fact]
        public void ThePaymentSlipShowsTheProceduresMedicinesAppointmentsAndAmounts()
        {
            using (var host = new TestHost())
            {
                ExaminationEntity episode = Services.SelectExaminationById(2);
                // Acts with no parameter act, such as the common act, are left out of the slip.
                IList<Examination_ActEntity> procedures = episode.FKtbExamination_Act.Where(a => a.ParamAct != null).ToList();
                // The first procedure's count is set to zero, yet the slip's column 10 reads 1 on
                // every row.
                procedures[0].NumberAct = 0;
                IList<AppointmentEntity> appointments = Services.SelectAppointmentByEmployeeId(2);
                // The three amounts are passed as plain digit strings and come out with dot
                // separators on every act row.
                using (var slip = new frmPhieuIn(5, procedures, episode.FKtbPrescription, appointments, "Răng 48 mọc lệch", "1580000", "1000000", "580000"))
                {
                    slip.Module = host.Frame.Module;
                    slip.Show(host.Frame);
                    Application.DoEvents();

                    string[][] acts = Rows(slip, "tbThuThuat");
                    Assert.Equal(new[] { "Khám tổng quát", "Chụp phim X-quang răng", "Nhổ răng khôn" }, Column(acts, 1));
                    Assert.All(acts, r => Assert.Equal(new[] { "1.580.000", "1.000.000", "580.000" }, r.Skip(4).Take(3)));
                    Assert.Equal(new[] { "0", "0", "100.000" }, Column(acts, 9));
                    Assert.Equal(new[] { "1", "1", "1" }, Column(acts, 10));
                    // Skip(7) together with the index filter picks columns 7, 12 and 13 of the
                    // slip's header row.
                    Assert.Equal(new[] { "Vũ Đức Hải", "Nam", "000005" }, Rows(slip, "tbPhieuIn")[0].Skip(7).Where((c, i) => i == 0 || i == 5 || i == 6));
                    Assert.Equal("Răng 48 mọc lệch", Rows(slip, "tbDotKham")[0][1]);
                    Assert.Equal(new[] { "1", "2", "3" }, Column(Rows(slip, "tbDonThuoc"), 0));
                    // The appointment's start time is expected as ToShortTimeString gives it, so
                    // this part of the row follows the current culture.
                    Assert.Equal(new[] { "22-01-2025", "Cắt chỉ sau nhổ răng khôn", appointments[0].StartTime.ToShortTimeString(), "HẸN KHÁM LẠI", "Lúc:", "Bs: Trần Văn Hùng", "ĐT: 0983 221 456" }, Rows(slip, "tbLichHenKhamLai")[0]);
                    Assert.Empty(host.Messages);
                }
            }
        }

        [Fact]
        public void EachReportsPrintButtonPrintsWhatItsViewerShows()
        {
            using (var host = new TestHost())
            {
                ExaminationEntity episode = Services.SelectExaminationById(2);
                PatientEntity patient = Services.SelectPatientById(5, true);
                var printed = new List<string[]>();
                host.OnNextDialog(report => printed.Add(Print(report, "bt_in")));
                // ExamineReportForm with state 2, then PrescriptionPrint with the first
                // prescription; each is opened through the module and printed from its dialog
                // handler.
                host.Frame.Module.Show(typeof(ExamineReportForm), episode, episode.FKtbExamination_Act, patient, "", "", 2);
                host.OnNextDialog(report => printed.Add(Print(report, "bt_in")));
                host.Frame.Module.Show(typeof(PrescriptionPrint), episode, episode.FKtbPrescription[0], patient);
                // The slip is also built with no acts, no appointments and zero amounts. It is
                // shown with Show rather than as a dialog, so its print button is clicked
                // directly.
                using (var slip = new frmPhieuIn(5, new List<Examination_ActEntity>(), episode.FKtbPrescription, null, "", "0", "0", "0"))
                {
                    slip.Module = host.Frame.Module;
                    slip.Show(host.Frame);
                    Application.DoEvents();
                    printed.Add(Print(slip, "bt_Print"));
                }

                Assert.Equal(3, printed.Count);
                Assert.Contains("Tiểu phẫu nhổ răng 48", printed[0][0]);
                Assert.Contains("Paracetamol 500mg", printed[1][0]);
                Assert.Contains("Nước súc miệng", printed[2][0]);
                // Each entry pairs the viewer's text with the preview's text, and the two must
                // match for all three reports.
                Assert.All(printed, p => Assert.Equal(p[0], p[1]));
            }
        }
    }
}
