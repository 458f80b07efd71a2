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
            return DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => new HardDisk
            {
                Name = d.Name.TrimEnd('\\', '/').Length == 0 ? "/." : d.Name.TrimEnd('\\', '/'),
                FreeSpace = d.AvailableFreeSpace,
                TotalSize = d.TotalSize
            }).ToList();
        }
    }
}
