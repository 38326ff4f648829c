/*
 * Reads and writes the add-in's settings, which the installer leaves under Software\EZCalc.
 * Value names match ignoring case, as in the Windows registry: Ribbon1 writes "PGridLines" and
 * reads "PGridlines". A missing key or value reads as null.
 */
using Microsoft.Win32;

namespace EZCalc
{
    internal static class RegistryUtils
    {
        private const string EZCalcKey = @"Software\EZCalc";

        /// <summary>
        /// The hive that holds EZCalcKey. It stays null until setHKLM is called.
        /// </summary>
        private static RegistryKey hive;

        public static void setHKLM()
        {
            hive = Registry.LocalMachine;
        }

        public static string ReadRegKey(string name)
        {
            return ReadRegKey("", name);
        }

        /// <summary>
        /// Reads a value of Software\EZCalc\subKey, or of Software\EZCalc itself when subKey is "".
        /// </summary>
        public static string ReadRegKey(string subKey, string name)
        {
            string path = subKey == "" ? EZCalcKey : EZCalcKey + @"\" + subKey;
            using (RegistryKey key = hive.OpenSubKey(path))
            {
                if (key == null)
                    return null;
                object value = key.GetValue(ValueName(key, name));
                return value == null ? null : value.ToString();
            }
        }

        public static void WriteRegKey(string name, string value)
        {
            using (RegistryKey key = hive.CreateSubKey(EZCalcKey))
            {
                key.SetValue(ValueName(key, name), value);
            }
        }

        /// <summary>
        /// The key's own spelling of name, or name itself when the key has no such value.
        /// </summary>
        private static string ValueName(RegistryKey key, string name)
        {
            foreach (string existing in key.GetValueNames())
            {
                if (string.Equals(existing, name, System.StringComparison.OrdinalIgnoreCase))
                    return existing;
            }
            return name;
        }
    }
}
