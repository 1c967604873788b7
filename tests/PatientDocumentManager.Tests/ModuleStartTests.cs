/*
 * Checks how the patient document module starts in a test host and how it switches between its
 * functions. It must register exactly three functions, each pointing back to the module, and open
 * on the patient records function. Each switch retitles the shared title label and raises a leave
 * event and an enter event. A function ID the module does not own is reported, and the active
 * function stays the same.
 */
using System.Linq;
using System.Windows.Forms;
using PatientDocumentManager.Functions.Forms;
using Xunit;

namespace PatientDocumentManager.Tests
{
    public class ModuleStartTests
    {
        [Fact]
        public void StartRegistersTheThreeFunctionsAndOpensPatientRecords()
        {
            using (var host = new TestHost())
            {
                var module = host.Frame.Module;
                // The IDs are sorted before comparing, so the order in which the module registers
                // its functions does not matter.
                Assert.Equal(new[] { "MD_02_01", "MD_02_02", "MD_02_04" }, module.Functions.Select(f => f.FunctionID).OrderBy(id => id));
                Assert.All(module.Functions, f => Assert.Same(module, f.Module));
                Assert.Equal("MD_02_01", module.ActiveFunction.FunctionID);
                Assert.IsType<PatientManagerForm>(host.Screen);
            }
        }

        [Fact]
        public void ChoosingAFunctionActivatesItAndShowsItsScreen()
        {
            using (var host = new TestHost())
            {
                var module = host.Frame.Module;
                // The title label is reached through the module's form space holder, yet it must
                // be a visible control of the frame itself.
                Label title = TestHost.Field<Label>(module.FormSpaceHolder, "lb_FunctionTitle");
                Assert.True(host.Frame.Contains(title) && title.Visible);
                Assert.Equal("Sổ khám bệnh - Hồ sơ bệnh nhân", title.Text);
                object left = null, entered = null;
                // The handlers keep the sender of each event, so the asserts can tell which
                // function was left and which was entered.
                module.OnUnActiveFunction += (s, e) => left = s;
                module.OnActiveFunction += (s, e) => entered = s;

                Assert.True(module.activeWithFunction("MD_02_04"));

                Assert.Same(module.getFunctionWithId("MD_02_01"), left);
                Assert.Same(module.getFunctionWithId("MD_02_04"), entered);
                Assert.IsType<ExaminationManagerForm>(host.Screen);
                // The part of the title before the dash stays the same; only the part after it
                // follows the active function.
                Assert.Equal("Sổ khám bệnh - Sổ khám bệnh", title.Text);
            }
        }

        [Fact]
        public void AFunctionOfAnotherModuleIsReportedNotLoaded()
        {
            using (var host = new TestHost())
            {
                host.Frame.activeWithFunctionID("MD_07_01");

                Assert.Contains(host.Messages, m => m.Contains("MD_07_01"));
                // The request for another module's function leaves MD_02_01 active.
                Assert.Equal("MD_02_01", host.Frame.Module.ActiveFunction.FunctionID);
            }
        }
    }
}
