/*
 * The add-in's start. Excel creates ThisAddIn and hands it the running Application, which every
 * ribbon handler reaches through Globals.ThisAddIn.Application. Excel then asks for the ribbons,
 * and loads each one that it gets back. Globals.Ribbons keeps them, so Globals.Ribbons.Ribbon1 is
 * the ribbon that Excel shows.
 */
namespace EZCalc
{
    public partial class ThisAddIn
    {
        internal Microsoft.Office.Interop.Excel.Application Application;

        public ThisAddIn(Microsoft.Office.Interop.Excel.Application application)
        {
            this.Application = application;
            Globals.ThisAddIn = this;
        }

        /// <summary>
        /// Builds the ribbons for Excel to load. Ribbon1 builds its controls only when the registry
        /// holds an install folder.
        /// </summary>
        public Microsoft.Office.Tools.Ribbon.RibbonReadOnlyCollection CreateRibbonObjects()
        {
            Globals.Ribbons = new ThisRibbonCollection(new Ribbon1());
            return Globals.Ribbons;
        }
    }

    /// <summary>
    /// What the add-in's code reaches from anywhere: the add-in, and the ribbons that it made.
    /// </summary>
    internal static partial class Globals
    {
        internal static ThisAddIn ThisAddIn;
        internal static ThisRibbonCollection Ribbons;
    }

    internal partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonReadOnlyCollection
    {
        internal ThisRibbonCollection(params Microsoft.Office.Tools.Ribbon.OfficeRibbon[] ribbons)
            : base(ribbons)
        {
        }
    }
}
