using System.Collections.Generic;
using BelsaTra.Utils;
using Xunit;

namespace LibraryTests
{
    public class ParsingUtilsTests
    {
        [Fact]
        public void ParsesSettingsLines()
        {
            string left, right;
            Assert.Equal("Interface", ParsingUtils.MakeGoodSection("[Interface] // Top section"));
            // ';' starts a comment and so does "//", but a single '/' does not, so "210 / 2"
            // survives.
            Assert.True(ParsingUtils.SplitLeftFromRight(ParsingUtils.RemoveComment("Width = 210 / 2 ; first width"), out left, out right));
            Assert.Equal("Width", left);
            Assert.Equal("210 / 2", right);
            // Items are trimmed before parsing.
            Assert.Equal(new List<int> { 1, 2, 3 }, ParsingUtils.GetNumbers(" 1, 2,3 ", ','));
            // Empty items between separators are kept as "".
            Assert.Equal(new List<string> { "a", "", "b" }, ParsingUtils.GetStrings("a , ,b", ','));
            Assert.False(ParsingUtils.IsBadString(" x "));
            Assert.True(ParsingUtils.IsBadString("  "));
            Assert.True(ParsingUtils.IsBadString(null));
        }

        [Fact]
        public void RemoveCommentCutsAtEitherMarker()
        {
            Assert.Null(ParsingUtils.RemoveComment(null));
            Assert.Equal("", ParsingUtils.RemoveComment(""));
            // The text is cut at whichever marker comes first, then trimmed.
            Assert.Equal("a", ParsingUtils.RemoveComment(" a // b ; c"));
            Assert.Equal("[text(210, 166)]", ParsingUtils.RemoveComment("[text(210, 166)] // initial width"));
        }

        [Fact]
        public void BadSectionsGiveEmptyAndLogAtDebug()
        {
            LogCapture.Clear();
            Assert.Equal("", ParsingUtils.MakeGoodSection(null));
            // A comment-only line gives an empty name with its own message. null has a different
            // message.
            Assert.Equal("", ParsingUtils.MakeGoodSection(" ; only a comment"));
            Assert.Equal("", ParsingUtils.MakeGoodSection("[]"));
            Assert.Equal("", ParsingUtils.MakeGoodSection("[Interface"));
            // Any text after ']' that is not a comment makes the section invalid.
            Assert.Equal("", ParsingUtils.MakeGoodSection("[Interface] tail"));
            Assert.Equal(new[] {
                "DEBUG NULL section name.",
                "DEBUG Empty or invalid section name.",
                "DEBUG Invalid section name: []",
                "DEBUG Invalid section name: [Interface",
                "DEBUG Invalid section name: [Interface] tail" }, LogCapture.Lines());
        }

        [Fact]
        public void SplitRejectsMissingPartsAndLogs()
        {
            string left, right;
            LogCapture.Clear();
            Assert.False(ParsingUtils.SplitLeftFromRight(null, out left, out right));
            Assert.False(ParsingUtils.SplitLeftFromRight("no separator", out left, out right));
            Assert.False(ParsingUtils.SplitLeftFromRight(" = b", out left, out right));
            // Both out values are null after any failed split.
            Assert.False(ParsingUtils.SplitLeftFromRight("a = ", out left, out right));
            Assert.Null(left);
            Assert.Null(right);
            // null input fails without a log line, so four failures give three messages.
            Assert.Equal(new[] {
                "DEBUG Separator is missing: no separator",
                "DEBUG Left side missing: = b",
                "DEBUG Right side missing: a =" }, LogCapture.Lines());

            // The optional last argument replaces '=' as the separator.
            Assert.True(ParsingUtils.SplitLeftFromRight("A/c", out left, out right, '/'));
            Assert.Equal("A", left);
            Assert.Equal("c", right);
        }

        [Fact]
        public void ListsWithBadItemsOrTrailingSeparatorGiveNull()
        {
            // A trailing separator or one bad item makes the whole result null, not a shorter
            // list.
            Assert.Null(ParsingUtils.GetNumbers("1,2,", ','));
            Assert.Null(ParsingUtils.GetNumbers("1,x,3", ','));
            Assert.Null(ParsingUtils.GetNumbers("1,2,x", ','));
            Assert.Null(ParsingUtils.GetStrings("a,b,", ','));
            // Without a separator, the whole trimmed text is one item.
            Assert.Equal(new List<string> { "single" }, ParsingUtils.GetStrings(" single ", ','));
        }
    }
}
