/*
 * STAND-IN for Excel's object model (Microsoft.Office.Interop.Excel), which only Excel on Windows
 * supplies. It holds the members that EZCalc calls, plus what a host needs to drive them, with
 * Excel's plain behaviour: workbooks are opened from .csv files or made empty, macro workbooks
 * (.xla) are text files that list their macro names one a line (lines starting with ' are
 * comments), and Run runs a macro of an open macro workbook by recording its name. A backslash in
 * a path is taken as the folder separator. Events fire only while EnableEvents is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_SheetActivateEventHandler(object Sh);
    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);
    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public class Application
    {
        public bool EnableEvents { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook { get; internal set; }

        /// <summary>The names of the macros that ran, in order.</summary>
        public List<string> MacrosRun { get; } = new List<string>();

        /// <summary>The open macro workbooks, which Excel keeps apart from Workbooks.</summary>
        public List<Workbook> MacroWorkbooks { get; } = new List<Workbook>();

        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        public event AppEvents_SheetActivateEventHandler SheetActivate;
        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        public event AppEvents_NewWorkbookEventHandler NewWorkbook;
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>Null when no workbook is open.</summary>
        public object ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        /// <summary>
        /// Runs a macro of an open macro workbook. Any other name fails, as in Excel.
        /// </summary>
        public object Run(object Macro, params object[] Args)
        {
            foreach (Workbook xla in MacroWorkbooks)
            {
                if (xla.Macros.Exists(m => string.Equals(m, (string)Macro, StringComparison.OrdinalIgnoreCase)))
                {
                    MacrosRun.Add((string)Macro);
                    return null;
                }
            }
            throw new COMException("Cannot run the macro '" + Macro + "'. The macro may not be available in this workbook.");
        }

        internal void OnWorkbookActivate(Workbook wb) { if (EnableEvents && WorkbookActivate != null) WorkbookActivate(wb); }
        internal void OnSheetActivate(Worksheet ws) { if (EnableEvents && SheetActivate != null) SheetActivate(ws); }
        internal void OnWorkbookOpen(Workbook wb) { if (EnableEvents && WorkbookOpen != null) WorkbookOpen(wb); }
        internal void OnNewWorkbook(Workbook wb) { if (EnableEvents && NewWorkbook != null) NewWorkbook(wb); }

        internal bool OnWorkbookBeforeClose(Workbook wb)
        {
            bool cancel = false;
            if (EnableEvents && WorkbookBeforeClose != null)
                WorkbookBeforeClose(wb, ref cancel);
            return cancel;
        }
    }

    public class Workbooks : IEnumerable<Workbook>
    {
        private readonly Application app;
        private readonly List<Workbook> books = new List<Workbook>();
        private int newBooks = 0;

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        public int Count { get { return books.Count; } }

        /// <summary>1-based, as in Excel.</summary>
        public Workbook this[int index] { get { return books[index - 1]; } }

        /// <summary>
        /// Opens a .xla as a macro workbook, or any other file as comma-separated cells, which
        /// becomes the active workbook. The optional arguments are ignored.
        /// </summary>
        public Workbook Open(string Filename, params object[] Options)
        {
            string path = Filename.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                throw new COMException("'" + Filename + "' could not be found.");
            string[] lines = File.ReadAllLines(path);
            Workbook wb = new Workbook(app, Path.GetFileName(path));
            if (Path.GetExtension(path).Equals(".xla", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string line in lines)
                    if (line.Trim() != "" && !line.StartsWith("'"))
                        wb.Macros.Add(line.Trim());
                app.MacroWorkbooks.Add(wb);
                return wb;
            }
            Worksheet ws = wb.Worksheets.Add();
            for (int row = 0; row < lines.Length; row++)
            {
                string[] cells = lines[row].Split(',');
                for (int col = 0; col < cells.Length; col++)
                    if (cells[col].Trim() != "")
                        ws.Use(row + 1, col + 1);
            }
            books.Add(wb);
            wb.Activate();
            app.OnWorkbookOpen(wb);
            return wb;
        }

        /// <summary>A new workbook of one empty sheet, made active.</summary>
        public Workbook Add()
        {
            Workbook wb = new Workbook(app, "Book" + (++newBooks));
            wb.Worksheets.Add();
            books.Add(wb);
            wb.Activate();
            app.OnNewWorkbook(wb);
            return wb;
        }

        internal void Remove(Workbook wb)
        {
            books.Remove(wb);
        }

        public IEnumerator<Workbook> GetEnumerator() { return books.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Workbook
    {
        private readonly Application app;

        internal Workbook(Application app, string name)
        {
            this.app = app;
            Name = name;
            Worksheets = new Sheets(this);
        }

        public string Name { get; }
        public Sheets Worksheets { get; }
        internal Application Application { get { return app; } }
        public Worksheet ActiveSheet { get; internal set; }

        /// <summary>The macros of a macro workbook.</summary>
        internal List<string> Macros { get; } = new List<string>();

        public void Activate()
        {
            app.ActiveWorkbook = this;
            app.OnWorkbookActivate(this);
        }

        /// <summary>
        /// Raises WorkbookBeforeClose first; unless that cancels, the workbook goes and the last
        /// remaining one becomes active.
        /// </summary>
        public void Close()
        {
            if (app.OnWorkbookBeforeClose(this))
                return;
            app.Workbooks.Remove(this);
            if (app.ActiveWorkbook != this)
                return;
            app.ActiveWorkbook = null;
            if (app.Workbooks.Count > 0)
                app.Workbooks[app.Workbooks.Count].Activate();
        }
    }

    public class Sheets
    {
        private readonly Workbook wb;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets(Workbook wb)
        {
            this.wb = wb;
        }

        public int Count { get { return sheets.Count; } }

        /// <summary>1-based, as in Excel.</summary>
        public Worksheet this[int index] { get { return sheets[index - 1]; } }

        /// <summary>A new empty sheet. The first sheet of a workbook is its active one.</summary>
        public Worksheet Add()
        {
            Worksheet ws = new Worksheet(wb, "Sheet" + (sheets.Count + 1));
            sheets.Add(ws);
            if (wb.ActiveSheet == null)
                wb.ActiveSheet = ws;
            return ws;
        }
    }

    public class Worksheet
    {
        private readonly Workbook wb;
        private int top, left, bottom, right;

        internal Worksheet(Workbook wb, string name)
        {
            this.wb = wb;
            Name = name;
        }

        public string Name { get; }

        /// <summary>Marks a cell as holding data.</summary>
        internal void Use(int row, int column)
        {
            top = top == 0 ? row : Math.Min(top, row);
            left = left == 0 ? column : Math.Min(left, column);
            bottom = Math.Max(bottom, row);
            right = Math.Max(right, column);
        }

        /// <summary>
        /// From the top-left used cell to the bottom-right one; a single cell on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get { return top == 0 ? new Range(1, 1) : new Range(bottom - top + 1, right - left + 1); }
        }

        public void Activate()
        {
            wb.ActiveSheet = this;
            if (wb.Application.ActiveWorkbook == wb)
                wb.Application.OnSheetActivate(this);
        }
    }

    public class Range
    {
        private readonly int rows, columns;

        internal Range(int rows, int columns)
        {
            this.rows = rows;
            this.columns = columns;
        }

        public int Count { get { return rows * columns; } }
        public Range Rows { get { return new Range(rows, 1); } }
        public Range Columns { get { return new Range(1, columns); } }
    }
}
