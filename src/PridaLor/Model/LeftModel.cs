using System;

namespace PridaLor.Model
{
    /// <summary>
    /// 左侧磁盘列表存储新添加的文件夹集合实体类
    /// </summary>
    public class LeftModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 磁盘路径
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 是否是磁盘类型 true 代表是磁盘 false 代表是文件夹
        /// </summary>
        public bool Type { get; set; }
    }
}
