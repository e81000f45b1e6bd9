/*
 * Answers whether a program is installed by searching names read from the local machine registry.
 * On the first query it collects display names from the uninstall keys for native and 32-bit
 * programs, and product names from the Windows Installer products key, into a static list; later
 * queries search that cached list without reading the registry again.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.CF.WizardShared
{
    public static class AB_RegistryHelper
    {
        /// <summary>
        /// Null means not yet loaded; once filled it is never refreshed, so programs installed
        /// after the first query are not seen for the rest of the process.
        /// </summary>
        private static List<string> _installedPrograms = null;

        /// <summary>
        /// Determines whether [is program installed] [the specified program name].
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        /// <returns>
        ///   <c>true</c> if [is program installed] [the specified program name]; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="System.Exception">
        /// Error in getting a list of installed programs
        /// </exception>
        public static bool IsProgramInstalled(string programName)
        {
            try
            {
                if (_installedPrograms == null)
                {
                    // Any registry error is rethrown as a general exception that keeps the
                    // original as its inner exception.
                    getInstalledPrograms();
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error in getting a list of installed programs", ex);
            }

            foreach (var prg in _installedPrograms)
            {
                // Entries are null for subkeys without a name value, hence the guard. Contains is
                // an ordinal, case-sensitive substring test: asking for "Studio" matches "My
                // Studio Suite" but not "my studio suite".
                if (!string.IsNullOrEmpty(prg) && prg.Contains(programName))
                {
                    return true;
                }
            }

            return false;
        }

        private static void getInstalledPrograms()
        {
            // A fresh list is created before reading, so the results of all three keys are added
            // to the same list.
            _installedPrograms = new List<string>();
            string displayName;
            string registryKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
            {
                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        displayName = (string)subkey.GetValue("DisplayName");
                        _installedPrograms.Add(displayName);
                    }
                }
            }

            //32 bit programs on 64 bit Windows
            registryKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
            {
                // This key exists only on 64-bit Windows, so when it is missing it is skipped
                // rather than treated as an error.
                if (key != null)
                {
                    foreach (string subkey_name in key.GetSubKeyNames())
                    {
                        using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                        {
                            displayName = (string)subkey.GetValue("DisplayName");
                            _installedPrograms.Add(displayName);
                        }
                    }
                }
            }

            //Windows Installer products
            registryKey = @"SOFTWARE\Classes\Installer\Products";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
            {
                // Reading this key is the last step, so a missing products key simply ends
                // collection with the entries gathered so far.
                if (key == null)
                {
                    return;
                }
                foreach (string subkey_name in key.GetSubKeyNames())
                {
                    using (RegistryKey subkey = key.OpenSubKey(subkey_name))
                    {
                        // Installer product entries are read from the ProductName value rather
                        // than DisplayName.
                        displayName = (string)subkey.GetValue("ProductName");
                        _installedPrograms.Add(displayName);
                    }
                }
            }
        }
    }
}
