using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Soldalin.Desktop;

/// <summary>
/// The first physical disk as Windows describes it. The serial comes from the storage device
/// descriptor (IOCTL_STORAGE_QUERY_PROPERTY), which answers a handle opened with no access
/// rights at all, so it needs no elevation. The raw text is returned as the driver wrote it;
/// SystemCode.DiskSerial cleans it and refuses placeholders.
/// </summary>
internal static class Block
{
    private const uint IoctlStorageQueryProperty = 0x002D1400;
    private const uint FileShareReadWrite = 0x1 | 0x2;
    private const uint OpenExisting = 3;
    private const int SerialNumberOffset = 20;

    /// <summary>The serial of PhysicalDrive0, or null when there is none or it cannot be read.</summary>
    public static string? FirstDiskSerial()
    {
        if (!OperatingSystem.IsWindows()) return null;
        try
        {
            using var disk = CreateFile(@"\\.\PhysicalDrive0", 0, FileShareReadWrite, IntPtr.Zero, OpenExisting, 0, IntPtr.Zero);
            if (disk.IsInvalid) return null;
            // STORAGE_PROPERTY_QUERY: StorageDeviceProperty (0), PropertyStandardQuery (0).
            var query = new byte[12];
            var buffer = new byte[1024];
            if (!DeviceIoControl(disk, IoctlStorageQueryProperty, query, query.Length, buffer, buffer.Length, out var read, IntPtr.Zero)
                || read < SerialNumberOffset + 4)
                return null;
            var offset = BitConverter.ToInt32(buffer, SerialNumberOffset);
            if (offset <= 0 || offset >= read) return null;
            var end = Array.IndexOf(buffer, (byte)0, offset);
            return System.Text.Encoding.ASCII.GetString(buffer, offset, (end < 0 ? read : end) - offset);
        }
        catch (Exception e) when (e is DllNotFoundException or EntryPointNotFoundException)
        {
            return null;
        }
    }

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security,
        uint disposition, uint flags, IntPtr template);

    [DllImport("kernel32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool DeviceIoControl(SafeFileHandle device, uint code, byte[] input, int inputSize,
        byte[] output, int outputSize, out int returned, IntPtr overlapped);
}
