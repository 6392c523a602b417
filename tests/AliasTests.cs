/*
 * Checks how ESpecialPathsReader turns a SpecialPaths.xml in a given folder into alias and path
 * pairs. One test reads the file shipped with the program, and the other writes its own file to
 * check which Path elements are kept.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace VelteNix.Tests
{
    /// <summary>
    /// Path aliases, read by Program from SpecialPaths.xml beside the exe.
    /// </summary>
    public class AliasTests
    {
        [Fact]
        public void ShippedFileBesideTheExeGivesItsAliases()
        {
            // The folder of the program assembly is where the shipped SpecialPaths.xml is read
            // from.
            string exeFolder = Path.GetDirectoryName(typeof(DirectoryList).Assembly.Location);
            ESpecialPath alias = Assert.Single(new ESpecialPathsReader().ReadPaths(exeFolder));

            Assert.Equal("tmp", alias.Alias);
            Assert.Equal("/tmp", alias.Path);
        }

        [Fact]
        public void OnlyPathElementsDirectlyInPathsAreRead()
        {
            string dir = Ui.MakeFolder();
            File.WriteAllText(Path.Combine(dir, "SpecialPaths.xml"),
                "<Config><Other><Path Alias=\"o\" Path=\"/o\"/></Other><Paths><!-- note -->" +
                "<Path Alias=\"h\" Path=\"/home\"/><Group><Path Alias=\"g\" Path=\"/g\"/></Group>" +
                "<Path Alias=\"w\"/></Paths><Path Alias=\"after\" Path=\"/a\"/></Config>");

            ESpecialPaths paths = new ESpecialPathsReader().ReadPaths(dir);

            // Only h and w are kept. The comment, the Path inside Group, and Path elements outside
            // Paths are skipped, while w still gives an entry although it has no Path attribute.
            Assert.Equal(new[] { "h=/home", "w=" }, paths.Select(p => p.Alias + "=" + p.Path).ToArray());
        }
    }
}
