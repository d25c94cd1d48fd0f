/*
 * Builds a throwaway key tree under the current user's hive, exports it to a .reg file and checks
 * the text line by line. The expected output has the version header and a blank line, then key
 * paths in lower case with each key followed by its values, and children after their parent, depth
 * first. A fresh GUID in the key name keeps runs apart, and the finally block removes the key and
 * the temp file.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Utils;
using Xunit;

namespace LibraryTests
{
    public class RegistryExporterTests
    {
        [Fact]
        public void ExportsValuesAndSubkeysDepthFirst()
        {
            string keyName = @"Software\LibraryTests" + Guid.NewGuid().ToString("N");
            string regFile = Path.GetTempFileName();
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
                {
                    key.SetValue("Path", @"C:\Music ""best""");
                    key.SetValue("Count", -1, RegistryValueKind.DWord);
                    key.SetValue("Home", "%HOME%", RegistryValueKind.ExpandString);
                    key.SetValue("Blob", new byte[] { 1, 2 }, RegistryValueKind.Binary);
                    using (RegistryKey child = key.CreateSubKey("Child"))
                    {
                        child.SetValue("Size", 255, RegistryValueKind.DWord);
                        child.CreateSubKey("Grandchild").Close();
                    }
                }

                using (RegistryExporter exporter = new RegistryExporter(regFile))
                {
                    exporter.ExportHKCU(keyName);
                    // Exporting a key that does not exist adds nothing, which the final length
                    // check depends on.
                    exporter.ExportHKCU(keyName + @"\Missing");
                }

                string root = @"HKEY_CURRENT_USER\" + keyName.ToLowerInvariant();
                string[] lines = File.ReadAllLines(regFile);
                // The byte order mark is trimmed because the file may start with one.
                Assert.Equal("Windows Registry Editor Version 5.00", lines[0].TrimStart('\uFEFF'));
                Assert.Equal("", lines[1]);
                int keyLine = Array.IndexOf(lines, "[" + root + "]");
                int childLine = Array.IndexOf(lines, "[" + root + @"\child]");
                int grandchildLine = Array.IndexOf(lines, "[" + root + @"\child\grandchild]");
                Assert.Equal(2, keyLine);
                // Backslashes and quotes inside string values are escaped with a backslash.
                Assert.Contains(@"""Path""=""C:\\Music \""best\""""", lines);
                // DWORDs are written as eight upper-case hex digits, so -1 becomes FFFFFFFF and
                // 255 becomes 000000FF.
                Assert.Contains(@"""Count""=dword:FFFFFFFF", lines);
                // Expandable strings become hex(2) of their UTF-16 bytes plus a terminating zero
                // pair. Binary values are not written at all.
                Assert.Contains(@"""Home""=hex(2):25,00,48,00,4f,00,4d,00,45,00,25,00,00,00", lines);
                Assert.DoesNotContain(lines, line => line.StartsWith("\"Blob\""));
                Assert.True(childLine > keyLine);
                Assert.Equal(@"""Size""=dword:000000FF", lines[childLine + 1]);
                // Each key block ends with one blank line. That gives child header, Size line,
                // blank, grandchild header, blank, then end of file.
                Assert.Equal(childLine + 3, grandchildLine);
                Assert.Equal(grandchildLine + 2, lines.Length);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
                File.Delete(regFile);
            }
        }
    }
}
