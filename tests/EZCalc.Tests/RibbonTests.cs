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

        private readonly Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();

        /// <summary>
        /// Leaves in the registry what the installer leaves, then the given names and values.
        /// </summary>
        private static void Install(params string[] namesAndValues)
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\EZCalc", false);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\EZCalc"))
            {
                key.SetValue("Installfolder", "EZCalc");
                key.SetValue("StartUpExcel", XlStart);
                key.SetValue("Status", "Unregistered");
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
            }
        }

        [Fact]
        public void Start_builds_the_tab_only_with_an_install_folder()
        {
            Install();
            RibbonReadOnlyCollection ribbons = new ThisAddIn(excel).CreateRibbonObjects();
            Assert.Same(ribbons.Single(), Globals.Ribbons.Ribbon1);
            Assert.Equal("EZCalc", Globals.Ribbons.Ribbon1.Tabs.Single().Label);

            Install("Installfolder", "");
            Assert.Empty(new ThisAddIn(excel).CreateRibbonObjects().Single().Tabs);
        }
    }
}
