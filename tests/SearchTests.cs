/*
 * Builds DirectoryList searches and checks their results as sorted text. The four flags after the
 * pattern turn on recursion, count only, invert and a regex file pattern, as the tests show.
 * Results read "path : line : text", or "path : Line Count : n" when counting. Ui.Search starts
 * each search and waits for its finished message box before reading Results.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VelteNix.Tests
{
    /// <summary>
    /// Searches built as Program builds them from "[-r] [-i] [-c] [-v] [-p] expression path [pattern]".
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// These Regex objects are shared by every test that does not need its own expression.
        /// </summary>
        static readonly Regex Hello = new Regex("hello", RegexOptions.Compiled);
        static readonly Regex HelloI = new Regex("hello", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Sorting the texts makes each comparison independent of the order in which files are
        /// found.
        /// </summary>
        static string[] Texts(List<IResultInfo> results)
        {
            return results.Select(r => r.Text).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void RecursiveIgnoreCaseSearchListsEachMatchingLine()
        {
            string dir = Ui.MakeFolder();
            DirectoryList dl = new DirectoryList(HelloI, dir, "*.txt", true, false, false, false);

            Assert.Equal(new[] {
                dir + "/a.txt : 1 : hello world",
                dir + "/a.txt : 3 : HELLO again",
                dir + "/sub/b.txt : 1 : say hello" }, Texts(Ui.Search(dl)));
            // Only the two files matching *.txt are counted, as an unsigned value.
            Assert.Equal(2u, dl.FilesSearched);
            Assert.True(dl.FinishedSearching);
        }

        [Fact]
        public void WithoutRecursionOrIgnoreCaseOnlyTheTopFolderAndExactCaseMatch()
        {
            string dir = Ui.MakeFolder();
            DirectoryList dl = new DirectoryList(Hello, dir, "*.txt", false, false, false, false);

            Assert.Equal(new[] { dir + "/a.txt : 1 : hello world" }, Texts(Ui.Search(dl)));
        }

        [Fact]
        public void CountOnlyAndInvert()
        {
            string dir = Ui.MakeFolder();
            File.WriteAllText(Path.Combine(dir, "none.txt"), "no match\n");

            DirectoryList count = new DirectoryList(HelloI, dir, "*.txt", false, true, false, false);
            // a.txt has 2 matching lines, and none.txt, with none, gives no entry.
            Assert.Equal(new[] { dir + "/a.txt : Line Count : 2" }, Texts(Ui.Search(count)));

            DirectoryList invert = new DirectoryList(HelloI, dir, "*.txt", false, false, true, false);
            // Inverting lists the lines that fail the expression.
            Assert.Equal(new[] { dir + "/a.txt : 2 : nothing here", dir + "/none.txt : 1 : no match" },
                Texts(Ui.Search(invert)));

            // Every line of b.txt matches, so an inverted count adds nothing for it.
            DirectoryList both = new DirectoryList(HelloI, dir, "*.txt", true, true, true, false);
            // a.txt has 3 lines with 2 matching, which leaves 1. none.txt has 1 line that fails.
            Assert.Equal(new[] { dir + "/a.txt : Line Count : 1", dir + "/none.txt : Line Count : 1" },
                Texts(Ui.Search(both)));
        }

        [Fact]
        public void FilePatternIsARegexWithP()
        {
            string dir = Ui.MakeFolder();
            // As a regular expression, this pattern selects only names ending in .log.
            DirectoryList dl = new DirectoryList(Hello, dir, "\\.log$", true, false, false, true);

            Assert.Equal(new[] { dir + "/c.log : 1 : hello log" }, Texts(Ui.Search(dl)));
            Assert.True(dl.UseFilePatternAsRegex);
        }

        [Fact]
        public void APathThatIsOneFileSearchesOnlyThatFile()
        {
            string dir = Ui.MakeFolder();
            // With a single file as the path, the recursion flag and the *.* pattern make no
            // difference.
            DirectoryList dl = new DirectoryList(HelloI, Path.Combine(dir, "a.txt"), "*.*", true, false, false, false);

            Assert.Equal(new[] { dir + "/a.txt : 1 : hello world", dir + "/a.txt : 3 : HELLO again" },
                Texts(Ui.Search(dl)));
            Assert.Equal(1u, dl.FilesSearched);

            // The file's own name is taken literally, not as a regular expression.
            File.Copy(Path.Combine(dir, "a.txt"), Path.Combine(dir, "a(.txt"));
            // Read as a regular expression, a( could not be parsed.
            DirectoryList literal = new DirectoryList(Hello, Path.Combine(dir, "a(.txt"), "*.*", false, false, false, false);
            Assert.Equal(new[] { dir + "/a(.txt : 1 : hello world" }, Texts(Ui.Search(literal)));
        }

        [Fact]
        public void DocFilesAreReadAsTextWithoutLineNumbers()
        {
            string dir = Ui.MakeFolder();
            // Characters outside 1..255 before a line and NULs inside it are dropped.
            File.WriteAllText(Path.Combine(dir, "w.doc"), "\0\u0100hello\0 doc\r\nplain\r\n");
            // The NULs and the character above 255 are dropped, and plain has no match.
            DirectoryList dl = new DirectoryList(Hello, dir, "*.doc", false, false, false, false);

            Assert.Equal(new[] { dir + "/w.doc : hello doc" }, Texts(Ui.Search(dl)));
        }

        [Fact]
        public void AFolderThatCannotBeReadIsListedAsAnError()
        {
            // The folder is never created, so listing it fails.
            string dir = Path.Combine(Ui.MakeFolder(), "missing");
            DirectoryList dl = new DirectoryList(Hello, dir, "*.*", false, false, false, false);

            // The failure shows up as a single ErrorInfo result carrying the folder's path.
            IResultInfo error = Assert.Single(Ui.Search(dl));
            Assert.IsType<ErrorInfo>(error);
            Assert.Equal(dir, error.Path);
        }

        [Fact]
        public void ClipboardIsSearchedAsCb()
        {
            // Clipboard.SetText needs an STA thread, so it runs on a separate thread set up for
            // that.
            Thread set = new Thread(() => Clipboard.SetText("a needle\r\nhay\r\nneedle again\r\n"));
            set.SetApartmentState(ApartmentState.STA);
            set.Start();
            set.Join();
            // The path cb selects the clipboard text in place of a file or folder.
            DirectoryList dl = new DirectoryList(new Regex("needle"), "cb", "*.*", false, false, false, false);

            // Clipboard lines are numbered like file lines, with Clipboard standing in for the
            // path.
            Assert.Equal(new[] { "Clipboard : 1 : a needle", "Clipboard : 3 : needle again" }, Texts(Ui.Search(dl)));
            Assert.Equal("Clipboard", dl.TopPath);

            DirectoryList invertCount = new DirectoryList(new Regex("needle"), "cb", "*.*", false, true, true, false);
            // Of the lines, only hay fails the expression, so the inverted count is 1.
            Assert.Equal(new[] { "Clipboard : Line Count : 1" }, Texts(Ui.Search(invertCount)));
        }
    }
}
