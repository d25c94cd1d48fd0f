using System.IO;
using System.Text;
using System.Windows;
using BelsaTra.Utils;
using Xunit;

namespace LibraryTests
{
    public class GenUtilsTests
    {
        [Fact]
        public void ReadsFilesAndStreams()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "line one\nline two");
                Assert.Equal("line one\nline two", GenUtils.FileToString(path));

                byte[] bytes;
                long size;
                Assert.True(GenUtils.FileToBytes(path, out bytes, out size));
                // 8 + 1 + 8 single-byte characters give 17.
                Assert.Equal(17, size);
                Assert.Equal(File.ReadAllBytes(path), bytes);

                // otherReader holds the file with FileShare.Read, so GetSharedStreamReader
                // succeeds only if it opens read-only and shares with existing readers.
                using (StreamReader otherReader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)))
                using (StreamReader reader = GenUtils.GetSharedStreamReader(path))
                {
                    Assert.Equal("line one", reader.ReadLine());
                }
            }
            finally
            {
                File.Delete(path);
            }

            using (StreamReader reader = new StreamReader(GenUtils.StreamFromString("Köln")))
            {
                // StreamFromString writes "ö" as '?', so it reads back as "K?ln".
                Assert.Equal("K?ln", reader.ReadToEnd());
            }
        }

        [Fact]
        public void MissingFileGivesNullOrFalseAndALogLine()
        {
            string path = Path.Combine(Path.GetTempPath(), "no-such-file-" + System.Guid.NewGuid());
            byte[] bytes;
            long size;
            LogCapture.Clear();
            // A missing file gives null or false instead of throwing, and each failure writes one
            // DEBUG line.
            Assert.Null(GenUtils.FileToString(path));
            Assert.False(GenUtils.FileToBytes(path, out bytes, out size));
            Assert.Null(bytes);
            Assert.Equal(0, size);
            string[] lines = LogCapture.Lines();
            Assert.Equal(2, lines.Length);
            Assert.All(lines, line => Assert.StartsWith("DEBUG ", line));
            // Unlike the two calls above, GetSharedStreamReader lets FileNotFoundException
            // through.
            Assert.Throws<FileNotFoundException>(() => GenUtils.GetSharedStreamReader(path));
        }

        [Fact]
        public void TextHelpers()
        {
            char sep = Path.DirectorySeparatorChar;
            // Forward slashes become the platform separator, the trailing one is dropped and
            // everything is lower-cased.
            Assert.Equal("c:" + sep + "a" + sep + "b", GenUtils.NormalizePath("C:/A/B/"));
            Assert.Null(GenUtils.NormalizePath(null));
            // The verbatim string holds a backslash followed by 'n'. MakeMultiline turns that pair
            // into a real newline.
            Assert.Equal("a\nb", GenUtils.MakeMultiline(@"a\nb"));
            Assert.Equal("", GenUtils.MakeMultiline(""));
            Assert.Equal(Path.GetDirectoryName(typeof(GenUtils).Assembly.Location), GenUtils.GetAppDir());
            // The MD5 of "abc" as lower-case hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", GenUtils.CalculateMD5Hash("abc"));
            // The hash input encodes "ö" as '?', so both strings hash alike.
            Assert.Equal(GenUtils.CalculateMD5Hash("a?c"), GenUtils.CalculateMD5Hash("aöc"));

            // Both '/' and the NUL character become '_', and the '.' is kept.
            string fileName = "a/b\0c.txt";
            GenUtils.FileNameMakeSystemCompliant(ref fileName);
            Assert.Equal("a_b_c.txt", fileName);

            // The query string is dropped before the extension is taken. A URL without an
            // extension gives "".
            Assert.Equal(".mp3", GenUtils.ExtractAndFixExtensionFromUrl("http://host/song.mp3?x=1"));
            Assert.Equal(".ogg", GenUtils.ExtractAndFixExtensionFromUrl("http://host/song.ogg"));
            Assert.Equal("", GenUtils.ExtractAndFixExtensionFromUrl("http://host/song"));
        }

        [Fact]
        public void ValueConversionsFallBackToDefaults()
        {
            Assert.Equal(0, GenUtils.MakeInt(null));
            Assert.Equal(7, GenUtils.MakeInt(7));

            Assert.Equal(1.5, GenUtils.ObjectToDouble("1.5"));
            Assert.Equal(3.0, GenUtils.ObjectToDouble(3));
            Assert.Equal(0.0, GenUtils.ObjectToDouble("abc"));
            Assert.Equal(0.0, GenUtils.ObjectToDouble(new object()));
            Assert.Equal(0.0, GenUtils.ObjectToDouble(null));

            Assert.Equal(42, GenUtils.ObjectToInt("42"));
            // 2.5 becomes 2.
            Assert.Equal(2, GenUtils.ObjectToInt(2.5));
            // 1e20 is outside the int range, so the conversion falls back to 0 instead of
            // throwing.
            Assert.Equal(0, GenUtils.ObjectToInt(1e20));
            Assert.Equal(0, GenUtils.ObjectToInt("x"));

            Assert.True(GenUtils.ObjectToBool("True"));
            Assert.True(GenUtils.ObjectToBool(1));
            // Only values that convert to true count, so "yes" is false.
            Assert.False(GenUtils.ObjectToBool("yes"));
            Assert.False(GenUtils.ObjectToBool(null));
        }

        [Fact]
        public void ZoomScalesOnlyTheSize()
        {
            Rect zoomed = GenUtils.ZoomRect(new Rect(10, 20, 100, 50), 2);
            Assert.Equal(new Rect(10, 20, 200, 100), zoomed);
            Assert.Equal(new Rect(10, 20, 100, 50), GenUtils.UnzoomRect(zoomed, 2));
        }

        [Fact]
        public void StationNamesForDirectLinks()
        {
            // Umlauts are spelled out (ö as oe, ß as ss), letters are lower-cased and spaces
            // become '-'.
            Assert.Equal("radio-koeln-1", GenUtils.normalizeStationName4DirectLinks("Radio Köln 1"));
            Assert.Equal("muenchen-strasse", GenUtils.normalizeStationName4DirectLinks("München Straße"));
            Assert.Equal("cafe", GenUtils.normalizeStationName4DirectLinks("Café"));
            // 26 letters come back as 25, with the trailing "z" dropped.
            Assert.Equal("abcdefghijklmnopqrstuvwxy", GenUtils.normalizeStationName4DirectLinks("ABCDEFGHIJKLMNOPQRSTUVWXYZ"));
            Assert.Equal("", GenUtils.normalizeStationName4DirectLinks("Ä Ö Ü"));
            Assert.Equal("", GenUtils.normalizeStationName4DirectLinks("-"));
            Assert.Equal("", GenUtils.normalizeStationName4DirectLinks(""));
        }
    }
}
