/*
 * Lists the drives that are ready as HardDisk records, each holding a display name plus its free
 * and total space in bytes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PridaLor.Help
{
    /// <summary>
    /// 磁盘
    /// </summary>
    public class HardDisk
    {
        /// <summary>
        /// 名称，如 "C:"
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 可用空间（字节）
        /// </summary>
        public long FreeSpace { get; set; }
        /// <summary>
        /// 总空间（字节）
        /// </summary>
        public long TotalSize { get; set; }
    }

    public static class DiskHelp
    {
        /// <summary>
        /// 获取已就绪的磁盘。"C:\" 名为 "C:"；Linux 的根 "/" 名为 "/."，
        /// 因为以两个分隔符开头的路径会被当作网络共享
        /// </summary>
        public static List<HardDisk> GetHardDisk()
        {
            List<HardDisk> disks = new List<HardDisk>();
            // Drives that are not ready, such as an empty optical drive, are skipped, because
            // their size properties throw IOException.
            foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.IsReady))
            {
                // Trailing separators are trimmed: "C:\" becomes "C:", while "/" becomes empty and
                // the next line replaces it.
                string name = drive.Name.TrimEnd('\\', '/');
                disks.Add(new HardDisk
                {
                    Name = name.Length == 0 ? "/." : name,
                    FreeSpace = drive.AvailableFreeSpace,
                    TotalSize = drive.TotalSize
                });
            }
            return disks;
        }
    }
}
