/*
 * Calls Program.Main directly and checks the XML file it writes: one drive element per reported
 * drive, locality and share source for a bindfs mount, default output beside the assembly, and no
 * file when the target folder is missing.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace BriroRio.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ListsDrivesWithNetworkShare()
        {
            string share = Directory.CreateTempSubdirectory().FullName;
            string mount = Directory.CreateTempSubdirectory().FullName;
            string outfile = Path.Combine(share, "drives.xml");
            // bindfs exposes the share folder at the mount folder, and the test expects that mount
            // to be listed as a Network drive whose unc_alias is the share path.
            Process.Start("bindfs", $"{share} {mount}").WaitForExit();
            try
            {
                Program.Main(new[] { "-outfile=" + outfile });
                XElement root = XDocument.Load(outfile).Root;
                Assert.NotNull(root.Attribute("timestamp"));
                XElement[] drives = root.Elements("drive").ToArray();
                Assert.Equal(DriveInfo.GetDrives().Length, drives.Length);
                XElement slash = drives.First(d => (string)d.Attribute("root_dir") == "/");
                Assert.Equal("true", (string)slash.Attribute("is_local"));
                Assert.Null(slash.Attribute("unc_alias"));
                XElement net = drives.Single(d => (string)d.Attribute("root_dir") == mount);
                Assert.Equal("false", (string)net.Attribute("is_local"));
                Assert.Equal("Network", (string)net.Attribute("type"));
                Assert.Equal(share, (string)net.Attribute("unc_alias"));
            }
            finally
            {
                // Unmounting in finally removes the mount even when an assertion fails.
                Process.Start("fusermount", "-u " + mount).WaitForExit();
            }
        }

        [Fact]
        public void WritesNextToProgramWithoutOutfile()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "DriveList.xml");
            // Deleting any earlier file first means the existence check proves this run wrote it.
            File.Delete(file);
            Program.Main(new string[0]);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void WritesNothingIntoMissingFolder()
        {
            // The random folder is never created, so the output path's directory does not exist.
            string outfile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "drives.xml");
            Program.Main(new[] { "-outfile=" + outfile });
            Assert.False(File.Exists(outfile));
        }
    }
}
