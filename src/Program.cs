/*
 * Writes the machine's drive list to an XML file, by default DriveList.xml beside the executable,
 * or the path in the "outfile" argument. Inside the try, any old file is deleted, each drive from
 * the helper becomes a "drive" element under a timestamped root, and the document is saved;
 * failures there are silently swallowed.
 */
using Iris.IfxLite;
using Iris.IfxLite.DiskDriveInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace BriroRio
{
    public static class Program
    {
        public const string DALROFEN_DRIVE_LISTER_NAME = @"BriroRio";

        [STAThread]
        public static void Main(string[] args)
        {
            CommandLineArgs cmdLineArgs = new CommandLineArgs(args);
            string outfile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DriveList.xml");
            // This lookup runs outside the try, so an exception here is not caught.
            if (cmdLineArgs.ContainsKey("outfile"))
            {
                outfile = (string)cmdLineArgs["outfile"];
            }

            try
            {
                // Deleting first means a failure later leaves no stale list behind.
                if (File.Exists(outfile))
                {
                    File.Delete(outfile);
                }

                List<IQuarkDrive> drives = DiskDriveHelperFactory.Helper.GetDrives();
                XDocument doc = new XDocument(
                    new XDeclaration("1.0", "UTF-8", "yes"),
                    new XElement("root", new XAttribute("timestamp", DateTimeProvider.Now)));
                foreach (IQuarkDrive drive in drives)
                {
                    // Both branches write the same three attributes; "unc_alias" is added only
                    // when the drive reports one.
                    if (!drive.HasUncAlias)
                    {
                        doc.Root.Add(
                            new XElement("drive",
                                new XAttribute("root_dir", drive.RootDirectory),
                                new XAttribute("is_local", drive.IsLocal),
                                new XAttribute("type", drive.DriveType)));
                    }
                    else
                    {
                        doc.Root.Add(
                            new XElement("drive",
                                new XAttribute("root_dir", drive.RootDirectory),
                                new XAttribute("is_local", drive.IsLocal),
                                new XAttribute("type", drive.DriveType),
                                new XAttribute("unc_alias", drive.UncAlias)));
                    }
                }
                doc.Save(outfile);
            }
            catch { }
        }
    }
}
