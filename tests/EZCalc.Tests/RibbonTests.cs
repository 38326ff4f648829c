/*
 * Runs EZCalc's jobs as Excel joins it: ThisAddIn is handed the stand-in Excel, the ribbon's Load
 * is raised, then controls are clicked and workbooks opened, switched and closed. Each test sets
 * up the registry it starts from; the tests share it and Globals, so none runs in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EZCalc.Tests
{
    public class RibbonTests
    {
        /// <summary>The folder of the stand-in EZCalc.xla, copied beside the tests.</summary>
        private static readonly string XlStart = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XLSTART");

        /// <summary>A folder that holds no EZCalc.xla.</summary>
        private static readonly string NoXla = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        /// <summary>
        /// xUnit builds a new RibbonTests for each test, so every test gets its own Excel with no
        /// open workbook and an empty MacrosRun.
        /// </summary>
        private readonly Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();

        /// <summary>
        /// Leaves in the registry what the installer leaves, then the given names and values.
        /// </summary>
        private static void Install(params string[] namesAndValues)
        {
            // false lets the delete pass when the key is missing; deleting first drops values that
            // an earlier test saved, such as a gridline box.
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\EZCalc", false);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\EZCalc"))
            {
                key.SetValue("Installfolder", "EZCalc");
                key.SetValue("StartUpExcel", XlStart);
                key.SetValue("Status", "Unregistered");
                // namesAndValues must hold name, value pairs, and an odd count throws at i + 1.
                // The pairs are written after the defaults, so Install("Installfolder", "")
                // replaces the install folder.
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
            }
        }

        /// <summary>Starts the add-in in Excel and loads its ribbon.</summary>
        private Ribbon1 Start()
        {
            // Each call makes a new ThisAddIn, which replaces Globals.ThisAddIn and
            // Globals.Ribbons, so a second Start returns a second, freshly loaded ribbon on the
            // same Excel.
            foreach (OfficeRibbon ribbon in new ThisAddIn(excel).CreateRibbonObjects())
                ribbon.PerformLoad();
            return Globals.Ribbons.Ribbon1;
        }

        private void Open(string csv)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllText(path, csv);
            excel.Workbooks.Open(path);
            File.Delete(path);
        }

        private static RibbonControl Control(Ribbon1 ribbon, string name)
        {
            // A name with no such private field makes GetField return null, and the call then
            // throws NullReferenceException.
            return (RibbonControl)typeof(Ribbon1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);
        }

        [Fact]
        public void Start_builds_the_tab_only_with_an_install_folder()
        {
            // No Load is raised here, so the tab has to come from creating the ribbon alone.
            Install();
            RibbonReadOnlyCollection ribbons = new ThisAddIn(excel).CreateRibbonObjects();
            Assert.Same(ribbons.Single(), Globals.Ribbons.Ribbon1);
            Assert.Equal("EZCalc", Globals.Ribbons.Ribbon1.Tabs.Single().Label);

            Install("Installfolder", "");
            Assert.Empty(new ThisAddIn(excel).CreateRibbonObjects().Single().Tabs);
        }

        [Fact]
        public void Load_shows_the_status_and_restores_the_gridline_boxes()
        {
            // Both boxes saved as "1" are expected checked after Load, and the status label
            // carries the installer's Status value.
            Install("DGridlines", "1", "PGridlines", "1");
            Ribbon1 ribbon = Start();
            Assert.Equal("Status: Unregistered", ribbon.Status.Label);
            Assert.True(ribbon.ViewGridLines.Checked);
            Assert.True(ribbon.PrintGridlines.Checked);
        }

        [Fact]
        public void Load_opens_the_macro_workbook_then_follows_Excel()
        {
            Install();
            Ribbon1 ribbon = Start();
            Assert.Equal("EZCalc.xla", excel.MacroWorkbooks.Single().Name);
            Open("a,b\nc,d");
            Assert.True(ribbon.group1.Visible);
        }

        [Fact]
        public void Load_opens_nothing_again_when_the_probe_answers()
        {
            Install();
            // The macro workbook is open before Load; a second Open would add a second entry,
            // which Assert.Single rules out.
            excel.Workbooks.Open(Path.Combine(XlStart, "EZCalc.xla"));
            Ribbon1 ribbon = Start();
            Assert.Single(excel.MacroWorkbooks);
            Open("a,b\nc,d");
            Assert.True(ribbon.group1.Visible);
        }

        [Fact]
        public void Without_the_macro_workbook_the_group_stays_hidden_and_clicks_are_ignored()
        {
            // NoXla names a folder that is never created, so no EZCalc.xla can be found there.
            Install("StartUpExcel", NoXla);
            Ribbon1 ribbon = Start();
            Open("a,b\nc,d");
            Assert.False(ribbon.group1.Visible);

            // ScreenUpdating is turned off first, so the test can see that the ignored click still
            // leaves it on.
            excel.ScreenUpdating = false;
            ribbon.PageSetup.PerformClick();
            Assert.Empty(excel.MacrosRun);
            Assert.True(excel.ScreenUpdating);
        }

        [Fact]
        public void The_functions_group_follows_workbooks_and_sheets()
        {
            Install();
            Ribbon1 ribbon = Start();
            Open("a,b,c\nd,e,f\ng,h,i");
            Microsoft.Office.Interop.Excel.Workbook data = excel.ActiveWorkbook;
            Assert.True(ribbon.group1.Visible);
            // A new sheet is empty, so its UsedRange is one cell and the group hides; Activate
            // raises SheetActivate because data is the active workbook.
            data.Worksheets.Add().Activate();
            Assert.False(ribbon.group1.Visible);
            data.Worksheets[1].Activate();
            Assert.True(ribbon.group1.Visible);
            excel.Workbooks.Add();
            Assert.False(ribbon.group1.Visible);
            data.Activate();
            Assert.True(ribbon.group1.Visible);
        }

        /// <summary>
        /// In the third case rows 1 to 4 hold only empty cells and rows 5 and 6 use columns 2 and
        /// 3, so UsedRange spans 2 rows by 2 columns and the group shows; the first two cases give
        /// 1 by 3 and 3 by 1.
        /// </summary>
        [Theory]
        [InlineData("a,b,c", false)]
        [InlineData("a\nb\nc", false)]
        [InlineData(",,\n,,\n,,\n,,\n,b,c\n,b,c", true)]
        public void The_group_needs_two_used_rows_and_columns(string csv, bool shown)
        {
            Install();
            Ribbon1 ribbon = Start();
            Open(csv);
            Assert.Equal(shown, ribbon.group1.Visible);
        }

        [Fact]
        public void Closing_a_workbook_leaves_the_group_to_what_remains()
        {
            Install();
            Ribbon1 ribbon = Start();
            Open("a,b\nc,d");
            Open("a,b");
            excel.ActiveWorkbook.Close();
            Assert.True(ribbon.group1.Visible);
            excel.ActiveWorkbook.Close();
            Assert.False(ribbon.group1.Visible);
        }

        [Theory]
        [InlineData("OpenBook", "EZCalcOpen1")]
        [InlineData("Company", "XLCCompanyUser")]
        [InlineData("Purchase", "XLCPurchase")]
        [InlineData("Uninstall", "XLCUninstall")]
        [InlineData("PageSetup", "XLCApplyPageFormat")]
        [InlineData("CopySheet", "XLCCopySheet")]
        [InlineData("EditField", "XLCEditField")]
        [InlineData("FiscalCalendar", "XLCFiscalOpen")]
        [InlineData("ResetFiscal", "XLCFiscalReset")]
        [InlineData("ExcelFormula", "XLCMakeExcelFormulaAdd")]
        [InlineData("ExtractText", "XLCMakeExcelStringAdd")]
        [InlineData("AgingPeriod", "XLCMakeAgeDateAdd")]
        [InlineData("ReformatDate", "XLCMakeFormatDateAdd")]
        [InlineData("PercentTotal", "XLCMakePctRunAdd")]
        [InlineData("ConditionalNeg", "XLCMakeCondNegAdd")]
        [InlineData("FiscalCalendarVLookup", "XLCMakeVLookAdd")]
        [InlineData("SpreadColumns", "SpreadToColumns1")]
        public void A_button_runs_its_macro(string control, string macro)
        {
            Install();
            Ribbon1 ribbon = Start();
            Open("a,b\nc,d");
            Control(ribbon, control).PerformClick();
            Assert.Equal(new[] { macro }, excel.MacrosRun);
        }

        [Theory]
        [InlineData("ViewGridLines", "XLCDisplayGridLines")]
        [InlineData("PrintGridlines", "XLCPrintGridLines")]
        public void A_gridline_box_runs_its_macro_and_is_restored_on_the_next_load(string control, string macro)
        {
            Install();
            Control(Start(), control).PerformClick();
            Assert.Equal(new[] { macro }, excel.MacrosRun);
            // The second Start reads the registry again and is expected to find the box checked.
            Assert.True(((RibbonCheckBox)Control(Start(), control)).Checked);
        }

        [Fact]
        public void Only_1_checks_a_gridline_box_and_unchecking_saves_0()
        {
            // Only the exact value "1" is expected to check a box, so "yes" leaves Print gridlines
            // unchecked.
            Install("DGridlines", "1", "PGridlines", "yes");
            Ribbon1 ribbon = Start();
            Assert.False(ribbon.PrintGridlines.Checked);
            // This click unchecks View gridlines, which Load had checked, and the next Load is
            // expected to read it back as unchecked.
            ribbon.ViewGridLines.PerformClick();
            Assert.False(Start().ViewGridLines.Checked);
        }
    }
}
