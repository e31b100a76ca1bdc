/*
 * Wraps each drive the runtime reports in a QuarkDrive, reached through a single shared helper
 * instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Iris.IfxLite.DiskDriveInfo
{
    public static class DiskDriveHelperFactory
    {
        public static DiskDriveHelper Helper { get; } = new DiskDriveHelper();
    }

    public class DiskDriveHelper
    {
        public List<IQuarkDrive> GetDrives()
        {
            return DriveInfo.GetDrives().Select(d => (IQuarkDrive)new QuarkDrive(d)).ToList();
        }
    }
}
