/*
 * Describes a drive's root, type, locality and optional network share source.
 */
using System.IO;

namespace Iris.IfxLite.DiskDriveInfo
{
    public interface IQuarkDrive
    {
        string RootDirectory { get; }
        bool IsLocal { get; }
        DriveType DriveType { get; }
        bool HasUncAlias { get; }
        string UncAlias { get; }
    }
}
