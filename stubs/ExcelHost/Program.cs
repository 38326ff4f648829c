/*
 * STAND-IN for Excel, the program that loads EZCalc. It does Excel's part and no more: it creates
 * the add-in and hands it Excel (the stand-in of stubs/Office), loads each ribbon that the add-in
 * returns and prints the ribbon as a user would see it. Then it carries out its arguments in order,
 * as a user would: new, open:FILE, sheet, sheet:N, book:NAME, close, or the Name of a ribbon
 * control to click. After each one it prints the macros that ran and whether the EZ-Calc Functions
 * group is shown.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;

namespace ExcelHost
{
    /// <summary>
    /// A console host that does much less than Excel: it draws no window and has no user, so it
    /// prints each loaded ribbon as indented text and takes its command-line arguments as the
    /// user's actions, one after another. An action that throws is printed as failed and the run
    /// goes on to the next argument, and Main returns 0 when it ends.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            RibbonReadOnlyCollection ribbons = new EZCalc.ThisAddIn(excel).CreateRibbonObjects();
            foreach (OfficeRibbon ribbon in ribbons)
            {
                ribbon.PerformLoad();
                Print(ribbon);
            }
            int macrosSeen = excel.MacrosRun.Count;
            foreach (string arg in args)
            {
                Console.WriteLine("> " + arg);
                try
                {
                    Do(excel, ribbons, arg);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("  failed: " + ex.Message);
                }
                for (; macrosSeen < excel.MacrosRun.Count; macrosSeen++)
                    Console.WriteLine("  macro ran: " + excel.MacrosRun[macrosSeen]);
                foreach (RibbonGroup group in Groups(ribbons))
                    if (group.Name == "group1")
                        Console.WriteLine("  " + group.Label + ": " + (group.Visible ? "shown" : "hidden"));
            }
            return 0;
        }

        private static void Do(Microsoft.Office.Interop.Excel.Application excel, RibbonReadOnlyCollection ribbons, string arg)
        {
            string[] parts = arg.Split(new[] { ':' }, 2);
            Microsoft.Office.Interop.Excel.Workbook active = excel.ActiveWorkbook;
            switch (parts[0])
            {
                case "new":
                    excel.Workbooks.Add();
                    return;
                case "open":
                    excel.Workbooks.Open(System.IO.Path.GetFullPath(parts[1]));
                    return;
                case "sheet":
                    if (parts.Length == 1)
                        active.Worksheets.Add().Activate();
                    else
                        active.Worksheets[int.Parse(parts[1])].Activate();
                    return;
                case "book":
                    foreach (Microsoft.Office.Interop.Excel.Workbook wb in excel.Workbooks)
                        if (wb.Name == parts[1])
                            wb.Activate();
                    return;
                case "close":
                    active.Close();
                    return;
            }
            foreach (RibbonGroup group in Groups(ribbons))
                foreach (RibbonControl control in Controls(group.Items))
                {
                    if (control.Name != arg)
                        continue;
                    if (!group.Visible || !control.Enabled)
                    {
                        Console.WriteLine("  " + control.Label + " can't be clicked: " + (group.Visible ? "it is disabled" : group.Label + " is hidden"));
                        return;
                    }
                    control.PerformClick();
                    if (control is RibbonCheckBox)
                        Console.WriteLine("  " + control.Label + ": " + (((RibbonCheckBox)control).Checked ? "checked" : "unchecked"));
                    return;
                }
            Console.WriteLine("  no such control or command");
        }

        /// <summary>The groups of every tab of every ribbon.</summary>
        private static IEnumerable<RibbonGroup> Groups(RibbonReadOnlyCollection ribbons)
        {
            foreach (OfficeRibbon ribbon in ribbons)
                foreach (RibbonTab tab in ribbon.Tabs)
                    foreach (RibbonGroup group in tab.Groups)
                        yield return group;
        }

        /// <summary>The controls of a group, with those inside its menus.</summary>
        private static IEnumerable<RibbonControl> Controls(List<RibbonControl> items)
        {
            foreach (RibbonControl control in items)
            {
                yield return control;
                if (control is RibbonMenu)
                    foreach (RibbonControl inner in Controls(((RibbonMenu)control).Items))
                        yield return inner;
            }
        }

        private static void Print(OfficeRibbon ribbon)
        {
            if (ribbon.Tabs.Count == 0)
                Console.WriteLine(ribbon.GetType().Name + ": no tab");
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                Console.WriteLine("Tab " + tab.Label);
                foreach (RibbonGroup group in tab.Groups)
                {
                    Console.WriteLine("  Group " + group.Label + (group.Visible ? "" : " (hidden)"));
                    Print(group.Items, "    ");
                }
            }
        }

        private static void Print(List<RibbonControl> items, string indent)
        {
            foreach (RibbonControl control in items)
            {
                if (control is RibbonSeparator)
                    continue;
                string state = control is RibbonCheckBox ? (((RibbonCheckBox)control).Checked ? " [x]" : " [ ]") : "";
                Console.WriteLine(indent + (control is RibbonMenu ? "Menu " : "") + control.Label + state + (control.Enabled ? "" : " (disabled)"));
                if (control is RibbonMenu)
                    Print(((RibbonMenu)control).Items, indent + "  ");
            }
        }
    }
}
