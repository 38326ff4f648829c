namespace EZCalc
{
    public partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tab1 = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group2 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.menu1 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.OpenBook = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator3 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Company = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Purchase = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator2 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Uninstall = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator4 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Status = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.menu2 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.ViewGridLines = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.PrintGridlines = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.separator5 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.PageSetup = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.CopySheet = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.EditField = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator6 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.FiscalCalendar = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ResetFiscal = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.ExcelFormula = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator9 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.ExtractText = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator7 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.AgingPeriod = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ReformatDate = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator8 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.PercentTotal = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator10 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.ConditionalNeg = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator12 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.FiscalCalendarVLookup = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator11 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.SpreadColumns = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.tab1.SuspendLayout();
            this.group2.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.group2);
            this.tab1.Groups.Add(this.group1);
            this.tab1.Label = "EZCalc";
            this.tab1.Name = "tab1";
            // 
            // group2
            // 
            this.group2.Items.Add(this.menu1);
            this.group2.Items.Add(this.menu2);
            this.group2.Label = "EZCalc Settings";
            this.group2.Name = "group2";
            // 
            // menu1
            // 
            this.menu1.Items.Add(this.OpenBook);
            this.menu1.Items.Add(this.separator3);
            this.menu1.Items.Add(this.Company);
            this.menu1.Items.Add(this.Purchase);
            this.menu1.Items.Add(this.separator2);
            this.menu1.Items.Add(this.Uninstall);
            this.menu1.Items.Add(this.separator4);
            this.menu1.Items.Add(this.Status);
            this.menu1.Label = "Options";
            this.menu1.Name = "menu1";
            // 
            // OpenBook
            // 
            this.OpenBook.Label = "Open Sample Workbook";
            this.OpenBook.Name = "OpenBook";
            this.OpenBook.ShowImage = true;
            this.OpenBook.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OpenBook_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // Company
            // 
            this.Company.Label = "Company and User";
            this.Company.Name = "Company";
            this.Company.ShowImage = true;
            this.Company.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Company_Click);
            // 
            // Purchase
            // 
            this.Purchase.Label = "Purchase / Activate";
            this.Purchase.Name = "Purchase";
            this.Purchase.ShowImage = true;
            this.Purchase.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Purchase_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // Uninstall
            // 
            this.Uninstall.Label = "Complete Uninstall";
            this.Uninstall.Name = "Uninstall";
            this.Uninstall.ShowImage = true;
            this.Uninstall.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Uninstall_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // Status
            // 
            this.Status.Enabled = false;
            this.Status.Label = "Status: Registered";
            this.Status.Name = "Status";
            this.Status.ShowImage = true;
            // 
            // menu2
            // 
            this.menu2.Items.Add(this.ViewGridLines);
            this.menu2.Items.Add(this.PrintGridlines);
            this.menu2.Items.Add(this.separator5);
            this.menu2.Items.Add(this.PageSetup);
            this.menu2.Items.Add(this.CopySheet);
            this.menu2.Items.Add(this.EditField);
            this.menu2.Items.Add(this.separator6);
            this.menu2.Items.Add(this.FiscalCalendar);
            this.menu2.Items.Add(this.ResetFiscal);
            this.menu2.Label = "Settings";
            this.menu2.Name = "menu2";
            // 
            // ViewGridLines
            // 
            this.ViewGridLines.Label = "View Gridlines";
            this.ViewGridLines.Name = "ViewGridLines";
            this.ViewGridLines.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ViewGridLines_Click);
            // 
            // PrintGridlines
            // 
            this.PrintGridlines.Label = "Print Gridlines";
            this.PrintGridlines.Name = "PrintGridlines";
            this.PrintGridlines.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PrintGridlines_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // PageSetup
            // 
            this.PageSetup.Label = "Titles and Page Setup";
            this.PageSetup.Name = "PageSetup";
            this.PageSetup.ShowImage = true;
            this.PageSetup.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PageSetup_Click);
            // 
            // CopySheet
            // 
            this.CopySheet.Label = "Copy to New Worksheet";
            this.CopySheet.Name = "CopySheet";
            this.CopySheet.ShowImage = true;
            this.CopySheet.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.CopySheet_Click);
            // 
            // EditField
            // 
            this.EditField.Label = "Edit Formula Field";
            this.EditField.Name = "EditField";
            this.EditField.OfficeImageId = "E";
            this.EditField.ShowImage = true;
            this.EditField.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.EditField_Click);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // FiscalCalendar
            // 
            this.FiscalCalendar.Label = "Fiscal Calendar Workbook";
            this.FiscalCalendar.Name = "FiscalCalendar";
            this.FiscalCalendar.ShowImage = true;
            this.FiscalCalendar.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.FiscalCalendar_Click);
            // 
            // ResetFiscal
            // 
            this.ResetFiscal.Label = "Reset Fiscal Workbook";
            this.ResetFiscal.Name = "ResetFiscal";
            this.ResetFiscal.ShowImage = true;
            this.ResetFiscal.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ResetFiscal_Click);
            // 
            // group1
            // 
            this.group1.Items.Add(this.ExcelFormula);
            this.group1.Items.Add(this.separator9);
            this.group1.Items.Add(this.ExtractText);
            this.group1.Items.Add(this.separator7);
            this.group1.Items.Add(this.AgingPeriod);
            this.group1.Items.Add(this.ReformatDate);
            this.group1.Items.Add(this.separator8);
            this.group1.Items.Add(this.PercentTotal);
            this.group1.Items.Add(this.separator10);
            this.group1.Items.Add(this.ConditionalNeg);
            this.group1.Items.Add(this.separator12);
            this.group1.Items.Add(this.FiscalCalendarVLookup);
            this.group1.Items.Add(this.separator11);
            this.group1.Items.Add(this.SpreadColumns);
            this.group1.Label = "EZ-Calc Functions";
            this.group1.Name = "group1";
            this.group1.Visible = false;
            // 
            // ExcelFormula
            // 
            this.ExcelFormula.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ExcelFormula.Label = "Excel Formula";
            this.ExcelFormula.Name = "ExcelFormula";
            this.ExcelFormula.OfficeImageId = "FunctionWizard";
            this.ExcelFormula.ShowImage = true;
            this.ExcelFormula.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ExcelFormula_Click);
            // 
            // separator9
            // 
            this.separator9.Name = "separator9";
            // 
            // ExtractText
            // 
            this.ExtractText.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ExtractText.Label = "Extract Text";
            this.ExtractText.Name = "ExtractText";
            this.ExtractText.OfficeImageId = "TextBoxNextLinked";
            this.ExtractText.ShowImage = true;
            this.ExtractText.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ExtractText_Click);
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            // 
            // AgingPeriod
            // 
            this.AgingPeriod.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.AgingPeriod.Label = "Aging Period";
            this.AgingPeriod.Name = "AgingPeriod";
            this.AgingPeriod.OfficeImageId = "ContentControlDate";
            this.AgingPeriod.ShowImage = true;
            this.AgingPeriod.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.AgingPeriod_Click);
            // 
            // ReformatDate
            // 
            this.ReformatDate.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ReformatDate.Label = "Reformatted Date";
            this.ReformatDate.Name = "ReformatDate";
            this.ReformatDate.OfficeImageId = "DateAndTimeInsert";
            this.ReformatDate.ShowImage = true;
            this.ReformatDate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ReformatDate_Click);
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            // 
            // PercentTotal
            // 
            this.PercentTotal.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.PercentTotal.Label = "Percent or Running Total";
            this.PercentTotal.Name = "PercentTotal";
            this.PercentTotal.OfficeImageId = "PercentStyle";
            this.PercentTotal.ShowImage = true;
            this.PercentTotal.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PercentTotal_Click);
            // 
            // separator10
            // 
            this.separator10.Name = "separator10";
            // 
            // ConditionalNeg
            // 
            this.ConditionalNeg.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ConditionalNeg.Label = "Conditional Negative";
            this.ConditionalNeg.Name = "ConditionalNeg";
            this.ConditionalNeg.OfficeImageId = "ConditionalFormattingHighlightLessThan";
            this.ConditionalNeg.ShowImage = true;
            this.ConditionalNeg.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ConditionalNeg_Click);
            // 
            // separator12
            // 
            this.separator12.Name = "separator12";
            // 
            // FiscalCalendarVLookup
            // 
            this.FiscalCalendarVLookup.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.FiscalCalendarVLookup.Label = "Fiscal Calendar VLookup";
            this.FiscalCalendarVLookup.Name = "FiscalCalendarVLookup";
            this.FiscalCalendarVLookup.OfficeImageId = "LookUp";
            this.FiscalCalendarVLookup.ShowImage = true;
            this.FiscalCalendarVLookup.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.FiscalCalendarVLookup_Click);
            // 
            // separator11
            // 
            this.separator11.Name = "separator11";
            // 
            // SpreadColumns
            // 
            this.SpreadColumns.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SpreadColumns.Label = "Spread to Columns";
            this.SpreadColumns.Name = "SpreadColumns";
            this.SpreadColumns.OfficeImageId = "TableExcelSpreadsheetInsert";
            this.SpreadColumns.ShowImage = true;
            this.SpreadColumns.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SpreadColumns_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab1);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExcelFormula;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton OpenBook;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Uninstall;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Company;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Purchase;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Status;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu2;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox ViewGridLines;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox PrintGridlines;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton PageSetup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CopySheet;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ResetFiscal;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FiscalCalendar;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator6;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExtractText;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AgingPeriod;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ReformatDate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton PercentTotal;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ConditionalNeg;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator9;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator7;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator8;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator10;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FiscalCalendarVLookup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SpreadColumns;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator12;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator11;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton EditField;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }
    }
}
