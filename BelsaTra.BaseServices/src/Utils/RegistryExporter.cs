namespace Utils
{
    using Microsoft.Win32;
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using BelsaTra.Utils;
    using System.Text;

    //This class provides a means to export registry entries
    public class RegistryExporter : IDisposable    
    {
        /*This constructor opens the given file and writes the registry
        * file header.
        */
        public RegistryExporter(string filename)
        {
            // The file is created or overwritten as UTF-8; Dispose must be called to flush and
            // close it.
            this.outFile = new StreamWriter(filename, false, Encoding.UTF8);
            // Header line of the registry file format; a blank line must follow before the first
            // key.
            this.outFile.WriteLine("Windows Registry Editor Version 5.00");
            this.outFile.WriteLine();
        }

        /*This method exports HKEY_LOCAL_MACHINE with the given subkey
        * to the specified file.
        */
        public void ExportHKLM(string subKey)
        {
            // A missing subkey opens as null and is skipped without writing anything.
            using (RegistryKey UseKey = Registry.LocalMachine.OpenSubKey(subKey))
            {
                ExportKey(UseKey);
            }
        }

        /*This method exports the HKEY_CURRENT_USER with the given subkey to
         * the specified file.
         */
        public void ExportHKCU(string subKey)
        {
            using (RegistryKey UseKey = Registry.CurrentUser.OpenSubKey(subKey))
            {
                ExportKey(UseKey);
            }
        }

        /*This subroutine writes a key,  all values within that key,
        * all subkeys, and all values within each subkey, to the specified
        * file.
        */
        private void ExportKey(RegistryKey Key)
        {
            if (Key == null)
                return;
            ExportValues(Key);
            ExportSubKeys(Key);
        }

        /*This subroutine writes the string and dword values of the key
         * to the specified file.
         */
        private void ExportValues(RegistryKey Key)
        {
            // RegistryKey.ToString gives the full path including the hive name, as the file format
            // expects.
            outFile.WriteLine(String.Format("[{0}]", Key));
            string[] Names = Key.GetValueNames();

            object keyValue;
            foreach (string Name in Names)
            {
				keyValue = Key.GetValue(Name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
				// Only REG_SZ and REG_EXPAND_SZ strings and DWORDs are written; other value kinds,
				// such as binary, QWORD and multi-string, are silently skipped.
				if (keyValue is string && Key.GetValueKind(Name) == RegistryValueKind.ExpandString)
				{
					// Written unexpanded as hex(2): the UTF-16LE bytes with the terminating null.
					byte[] data = Encoding.Unicode.GetBytes(keyValue + "\0");
					outFile.WriteLine(String.Format("\"{0}\"=hex(2):{1}", Escape(Name), BitConverter.ToString(data).Replace('-', ',').ToLowerInvariant()));
				}
				else if (keyValue is string)
                {
					outFile.WriteLine(String.Format("\"{0}\"=\"{1}\"", Escape(Name), Escape(keyValue.ToString())));
                }

				else if (keyValue is int)
				{
					// X8 prints the full 32-bit pattern, so -1 is written as FFFFFFFF.
					string value = ((int)keyValue).ToString("X8");
					outFile.WriteLine(String.Format("\"{0}\"=dword:{1}", Escape(Name), value));
				}
			}
            outFile.WriteLine();
        }

        /*This function escapes quotes and backslashes in a string as required
         * by the registry file format
         */
        private static string Escape(string Value)
        {
            // Backslashes must be doubled before quotes are escaped, or the quote escapes would be
            // doubled too.
            Value = Value.Replace(@"\", @"\\");
            Value = Value.Replace("\"", "\\\"");
            return Value;
        }

        /*This does a depth-first export of all subkeys in the given subkey. It
         * calls ExportKey(), so that values within subkeys are written, then
         * subkeys of subkeys and so forth, until the entire tree has been
         * exported.
         */
        private void ExportSubKeys(RegistryKey SubKey)
        {
            string[] SubKeyNames = SubKey.GetSubKeyNames();
            foreach (string SubKeyName in SubKeyNames)
            {
                // A subkey that cannot be opened is returned as null, and ExportKey then skips it.
                using (RegistryKey key = SubKey.OpenSubKey(SubKeyName))
                {
                    ExportKey(key);
                }
            }
        }

        /*This subroutine closes the registry file.
         */
        public void Dispose()
        {
            this.outFile.Close();
        }

        // This is the writer we use to write to the file
        private StreamWriter outFile;
    }
}
