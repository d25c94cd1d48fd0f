/*
 * Groups stateless static helpers in two classes. ParsingUtils reads ini-style text: RemoveComment
 * cuts trailing comments, MakeGoodSection builds on it to take a section name out of its brackets,
 * and SplitLeftFromRight, GetNumbers and GetStrings split key/value pairs and separated lists. On
 * bad input they log and return false, null or empty. GenUtils holds independent helpers for file
 * and resource reading, loose object conversion, hashing, drag-and-drop data, rectangle scaling,
 * file-name cleanup and reducing station names to lowercase ASCII text.
 */
namespace BelsaTra.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Security.Cryptography;
    using System.Windows.Resources;

    public class ParsingUtils
    {
        // All trim
		public static string RemoveComment(string str)
		{
			if (str == null)
			{
				return null;
			}
			if (str == String.Empty)
			{
				return str;
			}

			// Everything from the first ';' onward is cut, then everything from the first "//", so
			// a ';' inside a value ends it too: "a = x;y" becomes "a = x". Null comes back as null
			// and an empty string as itself.
			Int32 pos = str.IndexOf(';');
			if (pos != -1)
			{
				str = str.Substring(0, pos);
			}
			
			pos = str.IndexOf("//");
			if (pos != -1)
			{
				str = str.Substring(0, pos);
			}

			// This will fix c# comments in the ini section 
			// e.g. [text(210, 166)] // should make initial width field

			return str.Trim();
		}
		
		// Remove comment and whitespaces
		// [Interface] // Top section
		// [Interface]
		// [Interface] some invalid tail
		public static string MakeGoodSection(string sectionName)
		{
			// Every rejected input is logged at Debug and gives String.Empty, never null;
			// "[Interface] // Top section" becomes "[Interface]" and then "Interface", while
			// "[Interface] some invalid tail" ends in 'l', not ']', and gives empty.
			if(sectionName == null) {
				Logger.Instance().WriteLog(LogLevels.Debug, "NULL section name.");
				return String.Empty;
			}
			
			sectionName = RemoveComment(sectionName);
			sectionName = sectionName.Trim();
			if(sectionName == String.Empty) {
				Logger.Instance().WriteLog(LogLevels.Debug, "Empty or invalid section name.");

				return String.Empty;
			}
			
			// There must be at least 3 chars
			if(sectionName.Length < 3 || sectionName[0] != '[' || sectionName[sectionName.Length-1] != ']') {
				Logger.Instance().WriteLog(LogLevels.Debug, "Invalid section name: " + sectionName);
				return String.Empty;
			}
			
			// Only the outer brackets are removed; "[]" has already failed the length check.
			sectionName = sectionName.Substring(1, sectionName.Length - 2);
			return sectionName;
		}
		
		/// <summary>
		/// Uses '=' as the separator.
		/// </summary>
		public static bool SplitLeftFromRight(string strIN, out string strLeft, out string strRight) {
			return SplitLeftFromRight(strIN, out strLeft, out strRight, '=');
		}
		
		// 'A = b / c' or 'A / c' -> A; b / c
		// 'A=b/c' or 'A/c' -> A; b / c
		public static bool SplitLeftFromRight(string strIN, out string strLeft, out string strRight, char separator) {
			// Both outs are null on every false return. The input is trimmed before the checks, so
			// "  =x" fails as a missing left side. Only the first separator splits, so "A = b = c"
			// gives left "A" and right "b = c".
			strLeft =  strRight = null;
			if(strIN == null) {
				return false;
			}
			
			// checked
			string str = strIN.Trim();
			
			Int32 pos = str.IndexOf(separator);
			if(pos < 0) {
				Logger.Instance().WriteLog(LogLevels.Debug, "Separator is missing: " + str);
				return false;
			}
			
			// Missed left?
			if(pos == 0) {
				Logger.Instance().WriteLog(LogLevels.Debug, "Left side missing: " + str);
				return false;
			}
			
			// Missed right?
			if(pos == str.Length - 1) {
				Logger.Instance().WriteLog(LogLevels.Debug, "Right side missing: " + str);
				return false;
			}
			
			strRight = str.Substring(pos + 1).Trim();
			strLeft = str.Substring(0, pos).Trim();

			return true;
		}		
		
		/// <summary>
		/// Returns null if any piece fails Int32.TryParse or the text ends with a separator:
		/// "1,2,3" gives [1,2,3], "1,,2" gives null because the empty piece does not parse, and ""
		/// gives null. A null input throws NullReferenceException at Trim.
		/// </summary>
		public static List<int> GetNumbers(string strSeparated, char separator) {
			string str = strSeparated.Trim();
			string left;
			int pos;
			int val;
			
			List<int> list = new List<int>();

			// Each pass takes the text before the next separator and keeps the rest; when no
			// separator is left, the loop ends and the rest is parsed below as the last number.
			while(true) {
				pos = str.IndexOf(separator);
				if(pos == -1) {
					// good
					break;
				}
				left = str.Substring(0, pos);				
				if(pos == str.Length - 1) {
					return null;
				}
				str = str.Substring(pos + 1, str.Length - pos - 1);
				left.Trim();
				if(!Int32.TryParse(left, out val)) {
					return null;
				}
				list.Add(val);
			}
			
			str.Trim();
			if(!Int32.TryParse(str, out val)) {
				return null;
			}			
			list.Add(val);	
			return list;
		}
		
		/// <summary>
		/// Cuts like GetNumbers but keeps each trimmed piece as text, so empty pieces survive: "a,
		/// b ,,c" gives ["a","b","","c"]. A trailing separator still returns null, and empty input
		/// gives a one-element list holding "".
		/// </summary>
		public static List<string> GetStrings(string strSeparated, char separator) {
			string str = strSeparated.Trim();
			string left;
			int pos;
			
			List<string> list = new List<string>();

			while(true) {
				pos = str.IndexOf(separator);
				if(pos == -1) {
					// good
					break;
				}
				left = str.Substring(0, pos);				
				if(pos == str.Length - 1) {
					return null;
				}
				str = str.Substring(pos + 1, str.Length - pos - 1);
				list.Add(left.Trim());
			}
			
			list.Add(str.Trim());
			return list;
		}
		
        public static bool IsBadString(string str)
        {
            // Whitespace-only text counts as bad, the same as null or empty.
            if (str == null || str.Trim() == string.Empty)
            {
                return true;
            }

            return false;
        }
        
        public static TextAlignment TextAlignFromString(string str)
        {
        	if(str == null) {
        		return TextAlignment.Left;
        	}
        	// Matching ignores case through ToLower; any value other than right or center,
        	// including null, gives Left.
        	str = str.ToLower();
        	switch(str) {
        		case "right":
        			return TextAlignment.Right;
        			
        		case "center":
        			return TextAlignment.Center;
        	}
        	
        	return TextAlignment.Left;
        }
    }

    public class GenUtils
    {
        /// <summary>
        /// Clipboard format names that the drag helpers check with GetDataPresent before calling
        /// GetData.
        /// </summary>
        private const string STR_FILE_DROP = "FileDrop";
        private const string STR_SEARCH_LINK_DROP = "{C81CDA3A-1D5C-11E0-96B0-577ADFD72085}"; //"OpenSearchDescription Format";

        /// <summary>
        /// Returns the whole file as text, or null after logging the message when opening or
        /// reading throws.
        /// </summary>
        public static string FileToString(string path)
        {
            try
            {
                TextReader txtReader = new StreamReader(path);
                string content = txtReader.ReadToEnd();
                txtReader.Close();
                return content;
            }
            catch (Exception exc)
            {
                Logger.Instance().WriteLog(LogLevels.Debug, exc.Message);
            }

            return null;
        }
        
        //Convert a string to a stream
        public static Stream StreamFromString(string data)
        {
         	// Encoding.ASCII turns each character outside 0-127 into '?', so the stream holds one
         	// byte per character.
         	byte[] dataBytes = Encoding.ASCII.GetBytes(data);
         	return new MemoryStream(dataBytes);
        }

        public static string NormalizePath(string path)
        {
            if (path == null)
            {
                return path;
            }

            // Lowercases, turns '/' into the platform separator and drops one trailing separator,
            // so "C:/Data/Logs/" becomes "c:\data\logs" on Windows.
            string normPath = path.ToLower();
            normPath = normPath.Replace('/', Path.DirectorySeparatorChar);
            if (normPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                normPath = normPath.Substring(0, normPath.Length - 1);
            }

            return normPath;
        }

        public static string MakeMultiline(string str)
        {
            if (str == null || str == String.Empty)
            {
                return str;
            }

            // Replaces the two-character sequence backslash-n with a real newline; other escapes
            // stay as written.
            return str.Replace(@"\n", "\n");
        }

        public static string GetAppDir()
        {
            // Uses the location of this assembly, not of the entry assembly.
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        public static int MakeInt(int? val)
        {
            if (val == null)
            {
                return 0;
            }

            return (int)val;
        }

        /// <summary>
        /// Opens with FileShare.Read so other readers may keep the file open. On any exception the
        /// message is logged, bytes is null, size is 0 and false is returned.
        /// </summary>
        public static bool FileToBytes(string path, out byte[] bytes, out long size)
        {
            try
            {
                using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ReadStreamBytes(stream, out bytes, out size);
                }
                return true;
            }
            catch (Exception exc)
            {
                Logger.Instance().WriteLog(LogLevels.Debug, exc.Message);
                bytes = null;
                size = 0;
            }

            return false;
        }

        /// <summary>
        /// Reads into a buffer sized to stream.Length with a single Read call, then closes the
        /// stream, which callers must not use afterwards. Convert.ToInt32 throws OverflowException
        /// for lengths above Int32.MaxValue, and both public callers catch it.
        /// </summary>
        private static void ReadStreamBytes(System.IO.Stream stream, out byte[] bytes, out long size)
        {
            long length = stream.Length;
            byte[] data = new byte[length];
            stream.Read(data, 0, Convert.ToInt32(length));
            stream.Close();
            bytes = data;
            size = length;
        }

        /// <summary>
        /// Builds a relative pack URI and reads the resource through ReadStreamBytes; failures are
        /// logged and reported the same way as in FileToBytes.
        /// </summary>
        public static bool ResourceFileToBytes(string resPath, out byte[] bytes, out long size)
        {
            try
            {
                // The resource is looked up in the "TormeraGUI" assembly under its Resources
                // folder.
                var uri = new Uri("TormeraGUI;component/" + "Resources/" + resPath, UriKind.Relative);
                StreamResourceInfo info = Application.GetResourceStream(uri);
                ReadStreamBytes(info.Stream, out bytes, out size);

                return true;
            }
            catch (Exception exc)
            {
                Logger.Instance().WriteLog(LogLevels.Debug, exc.Message);
                bytes = null;
                size = 0;
            }

            return false;
        }

        public static double ObjectToDouble(object o)
        {
            // Null, objects that are not IConvertible and failed conversions all give 0.
            // InvariantCulture makes "1.5" parse as 1.5 in any user locale.
            double val = 0;
            try
            {
                var convertObj = o as IConvertible;
                if (convertObj != null)
                {
                    val = Convert.ToDouble(convertObj, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ) { }

            return val;
        }

        public static int ObjectToInt(object o)
        {
            int val = 0;
            try
            {
                IConvertible convertObj = o as IConvertible;
                if (convertObj != null)
                {
                    // Convert.ToInt32 rounds fractions to even, so 2.5 gives 2 and 3.5 gives 4;
                    // "12" converts, while "1.5" throws FormatException and leaves 0.
                    val = Convert.ToInt32(convertObj, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ) {	}

            return val;
        }

        public static bool ObjectToBool(object o)
        {
           bool val = false;
           try
           {
            	var convertObj = o as IConvertible;
				if(convertObj != null) {
					// Strings must read "true" or "false" in any case; numbers give true when
					// non-zero; anything that throws, such as the string "1", gives false.
					val = Convert.ToBoolean(convertObj, System.Globalization.CultureInfo.InvariantCulture);
				}
            }
            catch(Exception ) {}
            
            return val;
        }
        
        /// <summary>
        /// Hashes the ASCII bytes of the input and returns the 16-byte digest as 32 lowercase hex
        /// characters.
        /// </summary>
        public static string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            foreach(var b in hash)
            {
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// The reader owns the FileStream, and the caller must dispose the reader; FileShare.Read
        /// lets others open the file for reading in the meantime.
        /// </summary>
        public static StreamReader GetSharedStreamReader(string filePath)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            return new StreamReader(fileStream);
        }

        public static string[] GetDragFilePaths(System.Windows.IDataObject dataObject)
        {
            string[] results = null;
            // Stays null when the drop carries no file list or its data is not a string array.
            if (dataObject.GetDataPresent(STR_FILE_DROP))
            {
                results = dataObject.GetData(STR_FILE_DROP) as System.String[];
            }
            return results;
        }

        public static System.IO.MemoryStream GetDragSearchLinks(System.Windows.IDataObject dataObject)
        {
            System.IO.MemoryStream result = null;
            // Stays null when the format is absent or its data is not a MemoryStream.
            if (dataObject.GetDataPresent(STR_SEARCH_LINK_DROP))
            {
                result = dataObject.GetData(STR_SEARCH_LINK_DROP) as System.IO.MemoryStream;
            }
            return result;
        }

        public static bool IsTouchDevice()
        {
            // Returns true as soon as any tablet device reports Touch; a stylus-only device does
            // not count.
            foreach (TabletDevice tabletDevice in Tablet.TabletDevices)
            {
                if (tabletDevice.Type == TabletDeviceType.Touch)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only Width and Height are divided and X and Y stay, so the rectangle shrinks about its
        /// top-left corner; Rect is a value type, so the caller's copy is untouched. (10,20,100,50)
        /// at zoom 2 gives (10,20,50,25).
        /// </summary>
        public static Rect UnzoomRect(Rect r, double zoom)
        {
            var rc = r;
            rc.Width /= zoom;
            rc.Height /= zoom;

            return rc;
        }

        /// <summary>
        /// The inverse of UnzoomRect: (10,20,100,50) at zoom 2 gives (10,20,200,100).
        /// </summary>
        public static Rect ZoomRect(Rect r, double zoom)
        {
            var rc = r;
            rc.Width *= zoom;
            rc.Height *= zoom;

            return rc;
        }

        /// <summary>
        /// Replaces each character from Path.GetInvalidFileNameChars, so "a:b?.txt" becomes
        /// "a_b_.txt"; the result goes back through ref.
        /// </summary>
        public static void FileNameMakeSystemCompliant(ref string fileName, char replacement = '_')
        {
            var invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
            foreach (var c in invalidFileNameChars)
            {
                fileName = fileName.Replace(c, replacement);
            }
        }

        /// <summary>Extracts the extension (including the dot) from the end of a url.</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055:UriReturnValuesShouldNotBeStrings", Justification = "Return value should not be treated as file path on Macintosh.")]
        public static string ExtractAndFixExtensionFromUrl(string url)
        {
          string ext = System.IO.Path.GetExtension(url);

          if (!string.IsNullOrEmpty(ext))
          {
            for (int i = 1; i < ext.Length; ++i)
            {
              if (!char.IsLetterOrDigit(ext[i]))
              {
                ext = ext.Substring(0, i);
                break;
              }
            }
          }
          return ext;
        }

		// This is kludge, but since there is no way to convert one charset to another, we do a poor's man type conversion to a single byte encoding
		// explicitly for the accented Latin letters we are expecting, without resorting to table lookup
		// see http://stackoverflow.com/questions/5223/strip-all-non-ascii-characters-from-a-string-in-c-sharp
		public static string normalizeStationName4DirectLinks(string originalName)
		{
			// The failure limit is half the full name's length, although only the first 25
			// characters are read; for a one-character name half is 0, so one unknown character
			// rejects it.
			int half = originalName.Length / 2;
			int maxlen = (originalName.Length > 25) ? 25 : originalName.Length;
			StringBuilder stationNameBytes = new StringBuilder();

			int errorCount = 0;
			for (int i = 0; i < maxlen; ++i)
			{
				char chr = originalName[i];

				// ASCII letters and digits pass through as they are; case is lowered only at the
				// end.
				if (((chr >= 'A') && (chr <= 'Z')) || ((chr >= 'a') && (chr <= 'z')) || ((chr >= '0') && (chr <= '9')))
				{
					stationNameBytes.Append(chr);

					continue;
				}

				// Only these lowercase accented letters are spelled out; uppercase forms such as
				// 'Ä' fall through and count as errors.
				switch (chr)
				{
					case 'ä':
						stationNameBytes.Append("ae");
						continue;

					case 'ü':
						stationNameBytes.Append("ue");
						continue;

					case 'ö':
						stationNameBytes.Append("oe");
						continue;

					case 'è':
					case 'é':
					case 'ê':
						stationNameBytes.Append('e');
						continue;

					case 'ß':
						stationNameBytes.Append("ss");
						continue;

					default:
						break;
				}

				// Every other character is an error; once the count reaches half, the whole name
				// becomes empty. "a b" has half 1, so the space returns empty, while "Café 1"
				// (half 3) gives "cafe-1".
				if (++errorCount >= half)
				{
					return string.Empty;
				}

				// for now we replace all non standard characters with -, this is a kludge specifically
				// designed to avoid running a table lookup. The chosen character will disapear eventually when we strip the existing
				// special characters during the crunch operation
				stationNameBytes.Append('-');
			}

			return stationNameBytes.ToString().ToLower();
		}
    }
}
