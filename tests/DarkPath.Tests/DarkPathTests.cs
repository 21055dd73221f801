/*
 * Unit tests that fix the expected output of the string path extension methods: normalizing, web
 * form, joining, relative conversion, equality and parent directory.
 */
using Xunit;

namespace DarkPath.Tests
{
    public class DarkPathTests
    {
        [Fact]
        public void ToPathUnifiesAndCollapsesSeparators()
        {
            Assert.Equal("/path/my/here", "\\path\\\\my//\\/here".ToPath());
        }

        [Fact]
        public void ToPathKeepsSchemeSeparatorAndDropsTrailingOnes()
        {
            // The "//" after "http:" is expected to stay, while later doubled separators collapse
            // and trailing ones are dropped.
            Assert.Equal("http://x.com/a/b", "http://x.com//a//b//".ToPath());
        }

        [Fact]
        public void ToPathDropsInvalidCharacterBeforeCollapsing()
        {
            // The NUL character is expected to be removed first, so the "//" it leaves behind then
            // collapses to one separator.
            Assert.Equal("a/b", "a/\0/b".ToPath());
        }

        [Fact]
        public void ToWebPathUsesForwardSlashes()
        {
            Assert.Equal("a/b", "a\\b".ToWebPath());
        }

        [Fact]
        public void ToAdditivePathStripsLeadingSeparators()
        {
            Assert.Equal("a/b", "//a/b".ToAdditivePath());
        }

        [Fact]
        public void CombinePathKeepsOnlyFirstLeadingSeparator()
        {
            // The receiver is empty, so the first part's leading separator is the one kept.
            Assert.Equal("/root/sub/file.txt", "".CombinePath("/root", "sub\\", "\\file.txt"));
        }

        [Fact]
        public void MakePathRelativeToRemovesBase()
        {
            Assert.Equal("/saves/a.sav", "/home/u/game/saves/a.sav".MakePathRelativeTo("/home/u/game/"));
            Assert.Equal("/other/a.sav", "/other/a.sav".MakePathRelativeTo("/home/u/game/"));
            // The base must match whole segments: "game" must not match "gamer".
            Assert.Equal("/home/u/gamer/a.sav", "/home/u/gamer/a.sav".MakePathRelativeTo("/home/u/game"));
        }

        [Fact]
        public void PathEqualsComparesNormalizedPaths()
        {
            Assert.True("a\\b/".PathEquals("a/b"));
            Assert.False("a/b".PathEquals("a/c"));
        }

        [Fact]
        public void GetDirectoryPathIgnoresTrailingSeparator()
        {
            Assert.Equal("a", "a/b/".GetDirectoryPath());
        }
    }
}
