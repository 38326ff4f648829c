/*
 * Small questions about the state of Excel that the ribbon asks.
 */
namespace EZCalc
{
    internal static class ExcelHelper
    {
        /// <summary>
        /// The name of the active workbook, or "" when no workbook is open.
        /// </summary>
        public static string GetWorkbookName()
        {
            Microsoft.Office.Interop.Excel.Workbook wb = Globals.ThisAddIn.Application.ActiveWorkbook;
            return wb == null ? "" : wb.Name;
        }
    }
}
