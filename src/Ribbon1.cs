/*
 * Connects the ribbon to macros in a separate workbook add-in and shows or hides the function
 * group as workbooks and sheets change. The constructor builds the controls only when the registry
 * holds an install folder. On load, the code restores the gridline checkboxes from the registry,
 * then uses ConnectXLA to make sure the macro workbook answers before it subscribes to application
 * events. Every click handler runs one named macro through Application.Run, ignores any failure,
 * and turns screen updating back on. The two gridline handlers also save the checkbox state, so
 * the next load can restore it.
 */
using System;
using System.Windows.Forms;

namespace EZCalc
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Static, so these values are shared by every Ribbon1 instance and last as long as the
        /// add-in is loaded.
        /// </summary>
        public static int nselrows =0;
        public static int SetCopyRowNo = 0;
        public static int RowStart = 1;


        /// <summary>
        /// Controls are built only when an install folder is recorded. Without InitializeComponent,
        /// no tab is added and the Load handler is never attached, so the add-in shows no ribbon at
        /// all.
        /// </summary>
        public Ribbon1()
        {
            try
            {
                // RegistryUtils must be pointed at its hive before the first read. A failure here,
                // or in the read below, takes the catch path and leaves the ribbon unbuilt.
                RegistryUtils.setHKLM();
                string instfolder = RegistryUtils.ReadRegKey("Installfolder");
                // The empty check comes first but is harmless for null, because string equality in
                // C# does not dereference its operands.
                if (instfolder =="" || instfolder == null)
                {
                    return;
                }
            }
            catch
            {
                // Any registry error is treated the same as a missing install folder.
                return;
            }

            InitializeComponent();
        }
        
        /// <summary>
        /// Returns 1 when the macro workbook is usable and 0 when it is not. It first probes by
        /// running Macro. If that throws, it opens the XLA file from the startup folder and returns
        /// 1 once the open succeeds, without probing again. For example, Macro "TestCALCXLA" with
        /// XLA "EZCalc" opens "&lt;StartUpExcel value&gt;\EZCalc.xla".
        /// </summary>
        private int ConnectXLA(string Macro, string XLA)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;

            //XLA has run in full previously, but needs to be called again to register in a new Excel session
            // Only possible to call registered functions in a module
            // run a dummy macro
            object missing = System.Type.Missing;
            // Starts optimistic: 1 means the probe macro ran. The catch below changes it to 0.
            int XLAerr = 1;
            try
            {
                // Application.Run takes the macro name plus 30 optional arguments. Each unused
                // slot gets Type.Missing so the macro receives no arguments.
                app.Run(Macro, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);

            }
            catch
            {
                XLAerr = 0;
            }

            // Events and screen updating are turned back on whether or not the probe ran, so a
            // macro that failed midway does not leave Excel frozen or deaf to events.
            app.EnableEvents = true;
            app.ScreenUpdating = true;

            // Run full xla if not registered
            string startupfol = RegistryUtils.ReadRegKey("", "StartUpExcel");
            // The path is built by plain concatenation. If the registry value already ends in a
            // backslash, the path will contain two of them.
            string startupexcel = startupfol + @"\" + XLA + ".xla";

            // Only an unanswered probe triggers the file open. A workbook that is already
            // registered is never reopened.
            if (XLAerr == 0)
            {

                try
                {
                    // If the open throws, XLAerr stays 0, and Ribbon1_Load then skips event
                    // subscription.
                    app.Workbooks.Open(startupexcel, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                    XLAerr = 1;
                }
                catch
                {
                }
            }

            // Only 0 and 1 are ever returned.
            return XLAerr;
        }
        /// <summary>
        /// Runs after InitializeComponent, because that is where this handler is attached. Settings
        /// are restored before the XLA check, so the label and checkboxes reflect the registry even
        /// when the macros are unavailable.
        /// </summary>
        private void Ribbon1_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {

            string Status = RegistryUtils.ReadRegKey("Status");
            // The label shows whatever the registry returns. The designer's "Registered" text is
            // always replaced here.
            this.Status.Label = "Status: " + Status;

            // Checkboxes are only ever set to true here. Any value other than "1" leaves the
            // designer default of unchecked. The click handlers write "PGridLines" and
            // "DGridLines" with different casing, and these still match because registry value
            // names ignore case.
            if (RegistryUtils.ReadRegKey("PGridlines") == "1")
            {
                this.PrintGridlines.Checked = true;
            }
            if (RegistryUtils.ReadRegKey("DGridlines") == "1")
            {
                this.ViewGridLines.Checked = true;
            }
          
            int XLAErr = ConnectXLA("TestCALCXLA", "EZCalc");
            // On failure, no application events are subscribed. group1 then keeps its designer
            // setting of hidden for the whole session.
            if (XLAErr == 0)
                // XLA failed - abort user interface
            { return; }

            // Subscribe to global events at Excel Application level
            ApplyGlobalEventHandlers();

        }

        /// <summary>
        /// Lets the EZ-Calc Functions group follow Excel: each workbook or sheet that comes into
        /// view re-checks it, and closing the last workbook hides it.
        /// </summary>
        private void ApplyGlobalEventHandlers()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            app.WorkbookActivate += new Microsoft.Office.Interop.Excel.AppEvents_WorkbookActivateEventHandler(WorkbookActivate);
            app.SheetActivate += new Microsoft.Office.Interop.Excel.AppEvents_SheetActivateEventHandler(SheetChange);
            app.WorkbookOpen += new Microsoft.Office.Interop.Excel.AppEvents_WorkbookOpenEventHandler(BookChange);
            app.NewWorkbook += new Microsoft.Office.Interop.Excel.AppEvents_NewWorkbookEventHandler(BookChange);
            app.WorkbookBeforeClose += new Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeCloseEventHandler(BeforeBookClose);
        }


        /// <summary>
        /// Its signature matches Excel's workbook-activate event. It ignores wb and re-evaluates
        /// visibility from whatever sheet is now active.
        /// </summary>
        private void WorkbookActivate(Microsoft.Office.Interop.Excel.Workbook wb)
        {
            Microsoft.Office.Interop.Excel.Application Excel = Globals.ThisAddIn.Application;
            SheetChange(Excel.ActiveSheet);
        }

        /// <summary>
        /// The ws1 argument is ignored. The active sheet is read again, so the result depends only
        /// on what Excel shows now. If the active sheet is not a Worksheet (for example a chart
        /// sheet), the cast gives null. The UsedRange access then throws, and the catch hides the
        /// group, as there is no worksheet data to act on.
        /// </summary>
        private void SheetChange(object ws1)
        {
            Microsoft.Office.Interop.Excel.Application Excel = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet excelsheet = Excel.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

            Boolean MenuVisible = true;
            try
            {
                // The group needs at least two used rows and two used columns. Data in A1:C1 gives
                // 1 row and hides it; A1:B2 gives 2×2 and shows it. UsedRange is measured from its
                // own top-left corner, so a sheet whose data is only B5:C6 also counts as 2×2.
                if (excelsheet.UsedRange.Rows.Count < 2 || excelsheet.UsedRange.Columns.Count < 2)
                {
                    MenuVisible = false;
                }
            }
            catch
            {
                MenuVisible = false;
            }

            // Visibility is always assigned, even when the check threw, so each call fully decides
            // the group's state.
            this.group1.Visible = MenuVisible;
        }

        /// <summary>
        /// First shows the group if a workbook name is returned, then calls SheetChange.
        /// SheetChange always reassigns Visible, so it has the last word. The ws argument is passed
        /// through only to match the signature.
        /// </summary>
        private void BookChange(object ws)
        {
            Boolean MenuVisible = false;
            try
            {
                if (ExcelHelper.GetWorkbookName() != "")
                {
                    MenuVisible = true;
                }
                this.group1.Visible = MenuVisible;
            }
            catch
            {
            }
            // Runs outside the try, so the data-size check still happens when the name lookup
            // throws.
            SheetChange(ws);
        }

        /// <summary>
        /// Runs before the book closes. If this is the only open workbook (count 1), no workbook
        /// will remain, so the group is hidden. Otherwise the group is shown without checking the
        /// next sheet's data. Cancel is never set, so the close always goes ahead.
        /// </summary>
        private void BeforeBookClose(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Application Excel = Globals.ThisAddIn.Application;
                if (Excel.Workbooks.Count == 1)
                {
                    this.group1.Visible = false;
                }
                else
                {
                    this.group1.Visible = true;
                }
            }
            catch
            {
                // A message box appears only if reading the workbook count fails. The close itself
                // is not stopped.
                MessageBox.Show("problem closing book");
            }

        }

        #region Event Handlers

        /// <summary>
        /// Each handler below follows the same pattern: run one macro from the XLA, ignore any
        /// exception it raises, and then force screen updating back on. Screen updating is restored
        /// because a macro that fails midway may leave it off.
        /// </summary>
        private void OpenBook_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("EZCalcOpen1", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Uninstall is delegated entirely to the XLCUninstall macro. Nothing on the ribbon is
        /// hidden or reset here.
        /// </summary>
        private void Uninstall_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCUninstall", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        private void Company_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCCompanyUser", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        private void Purchase_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCPurchase", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        private void PageSetup_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCApplyPageFormat", missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        private void CopySheet_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCCopySheet", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Unlike most handlers, this one also saves a setting. The checkbox has already flipped
        /// when Click fires, so Checked holds the new state. That state is saved as "1" or "0" even
        /// if the macro threw.
        /// </summary>
        private void ViewGridLines_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCDisplayGridLines", missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            // The saved value is read back as "DGridlines" in Ribbon1_Load on the next start,
            // which restores this checkbox.
            if (this.ViewGridLines.Checked)
                RegistryUtils.WriteRegKey("DGridLines", "1");
            else
                RegistryUtils.WriteRegKey("DGridLines", "0");
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Same as ViewGridLines_Click, except the state is saved under the print-gridlines key.
        /// </summary>
        private void PrintGridlines_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCPrintGridLines", missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            // Only the exact value "1" restores the checked state on load. "0" leaves the checkbox
            // unchecked.
            if (this.PrintGridlines.Checked)
                RegistryUtils.WriteRegKey("PGridLines", "1");
            else
                RegistryUtils.WriteRegKey("PGridLines", "0");
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// This and the other group1 buttons can only be clicked while group1 is visible, which
        /// SheetChange allows only for a sheet with at least a 2×2 used range.
        /// </summary>
        private void ExcelFormula_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCMakeExcelFormulaAdd", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Opens the fiscal calendar workbook through a macro. The ribbon does not track whether it
        /// is open.
        /// </summary>
        private void FiscalCalendar_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCFiscalOpen", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Resetting is done entirely by XLCFiscalReset. A failure is ignored with no message
        /// shown.
        /// </summary>
        private void ResetFiscal_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCFiscalReset", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs XLCMakeVLookAdd. Any error it raises is swallowed, the same as for the other group1
        /// buttons.
        /// </summary>
        private void FiscalCalendarVLookup_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCMakeVLookAdd", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// The macro name SpreadToColumns1 does not follow the XLC prefix the other buttons use. It
        /// must match exactly what the XLA exposes.
        /// </summary>
        private void SpreadColumns_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("SpreadToColumns1", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs XLCMakeExcelStringAdd, the macro behind the Extract Text button.
        /// </summary>
        private void ExtractText_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCMakeExcelStringAdd", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs XLCMakeAgeDateAdd, the macro behind the Aging Period button.
        /// </summary>
        private void AgingPeriod_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCMakeAgeDateAdd", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs XLCMakeFormatDateAdd, the macro behind the Reformatted Date button.
        /// </summary>
        private void ReformatDate_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCMakeFormatDateAdd", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs XLCMakePctRunAdd, the macro behind the Percent or Running Total button.
        /// </summary>
        private void PercentTotal_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCMakePctRunAdd", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs XLCMakeCondNegAdd, the macro behind the Conditional Negative button.
        /// </summary>
        private void ConditionalNeg_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCMakeCondNegAdd", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Sits in the Settings menu, so it stays clickable even when group1 is hidden. The
        /// XLCEditField macro must handle sheets without data.
        /// </summary>
        private void EditField_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = System.Type.Missing;
            try
            {
                app.Run("XLCEditField", missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                missing, missing);
            }
            catch
            {
            }
            app.ScreenUpdating = true;
        }




        #endregion

    }
}
