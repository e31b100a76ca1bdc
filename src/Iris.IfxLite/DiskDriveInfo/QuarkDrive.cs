/*
 * Copies a DriveInfo's root path and type, and for network drives takes the share source from the
 * last /proc/mounts line whose mount point equals the drive name.
 */
using System.IO;
using System.Linq;

namespace Iris.IfxLite.DiskDriveInfo
{
    public class QuarkDrive : IQuarkDrive
    {
        public QuarkDrive(DriveInfo drive)
        {
            RootDirectory = drive.RootDirectory.FullName;
            DriveType = drive.DriveType;
            // IsLocal reads DriveType, so DriveType has to be assigned before this check.
            if (!IsLocal)
            {
                // The share is the source of the topmost mount on this mount point.
                UncAlias = File.ReadLines("/proc/mounts")
                    .Select(line => line.Split(' '))
                    .LastOrDefault(fields => fields[1] == drive.Name)?[0];
            }
        }

        public string RootDirectory { get; }
        public DriveType DriveType { get; }
        public bool IsLocal => DriveType != DriveType.Network;
        /// <summary>
        /// False for local drives and for network drives with no matching /proc/mounts line.
        /// </summary>
        public bool HasUncAlias => UncAlias != null;
        public string UncAlias { get; }
    }
}
