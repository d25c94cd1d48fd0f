/*
 * Creates performance counters from English category and counter names on systems where those
 * names are localized. The constructor loads a name-to-index map from the registry's Perflib
 * Counter value. CreatePerfCounter passes both names through Localize, which looks up the index
 * and asks PDH for the local name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace Utils {
    public class PerfCounterHelper {
        private string instanceName;

        private Dictionary<string, string> name2idMap;

        [DllImport("pdh.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern uint PdhLookupPerfNameByIndex(string szMachineName, uint dwNameIndex,
            StringBuilder szNameBuffer, ref uint pcchNameBufferSize);

        public PerfCounterHelper( string instanceName ) {
            this.instanceName = instanceName;
            name2idMap = new Dictionary<string, string>( );
            using( RegistryKey perflibKey =
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Perflib\009"))
            {
                string[] nameIdPairs =
                    perflibKey.GetValue( "Counter" ) as string[];
                // The Counter value alternates index and name, so entries are read in pairs. With
                // five entries, pairs 0–1 and 2–3 are read and entry 4 is skipped. A name that
                // appears twice keeps its last index.
                for( int i = 0; i + 1 < nameIdPairs.Length; i += 2 ) {
                    String id = nameIdPairs[i];
                    String name = nameIdPairs[i + 1];
                    name2idMap[name] = id;
                }
            }
        }

        public PerformanceCounter CreatePerfCounter( string englishCategoryName, string englishName ) {
            string locCategoryName = Localize( englishCategoryName );
            string locName = Localize( englishName );
            return new PerformanceCounter( locCategoryName, locName,
                instanceName, true );
        }

        private string Localize( string englishName ) {
            // A name missing from the map throws KeyNotFoundException.
            String id = name2idMap[englishName];
            uint idAsInt = UInt32.Parse( id );
            StringBuilder sb = new StringBuilder( 1000 );
            uint bufSize = 1000;
            PdhLookupPerfNameByIndex( null, idAsInt, sb, ref bufSize );
            return sb.ToString( );
        }
    }

}
