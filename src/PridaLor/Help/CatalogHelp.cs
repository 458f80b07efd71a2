/*
 * Builds the rows of a directory listing. Catalog holds the display values of one row, and
 * GetCatalog fills a list with folders first, then the files matching each filter pattern in turn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace PridaLor.Help
{
    /// <summary>
    /// 目录中的一项：文件夹或文件
    /// </summary>
    public class Catalog
    {
        /// <summary>
        /// 文件的关联图标，文件夹没有
        /// </summary>
        public Image Icon { get; set; }
        public string Name { get; set; }
        public DateTime? LastUpdateTime { get; set; }
        /// <summary>
        /// "文件夹"，或文件的类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 文件大小，文件夹没有
        /// </summary>
        public string Size { get; set; }
    }

    public static class CatalogHelp
    {
        /// <summary>
        /// 列出目录：先是文件夹，再是符合 filter 的文件（如 "*.exe"，多个用 ';' 分隔）
        /// </summary>
        public static List<Catalog> GetCatalog(string path, string filter)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            // Folder rows leave Icon and Size null. GetDirectories throws if path does not exist.
            List<Catalog> list = dir.GetDirectories().Select(d => new Catalog
            {
                Name = d.Name,
                LastUpdateTime = d.LastWriteTime,
                Type = "文件夹"
            }).ToList();
            // Each pattern is trimmed and searched on its own, so "*.exe; *.dll" runs two
            // searches.
            foreach (string pattern in filter.Split(';'))
            {
                foreach (FileInfo file in dir.GetFiles(pattern.Trim()))
                {
                    // A file that an earlier pattern already listed is skipped. Without this,
                    // "*.exe;*.*" would list every exe twice. The check scans the whole list each
                    // time.
                    if (!list.Exists(c => c.Name == file.Name))
                    {
                        // Size rounds up to whole KB: a 1,500-byte file gives 1500/1024 ≈ 1.46,
                        // shown as "2 KB", and an empty file shows "0 KB". Type is the extension
                        // in upper case, so "a.exe" gives "EXE 文件".
                        list.Add(new Catalog
                        {
                            Icon = System.Drawing.Icon.ExtractAssociatedIcon(file.FullName).ToBitmap(),
                            Name = file.Name,
                            LastUpdateTime = file.LastWriteTime,
                            Type = file.Extension.TrimStart('.').ToUpper() + " 文件",
                            Size = Math.Ceiling(file.Length / 1024.0) + " KB"
                        });
                    }
                }
            }
            return list;
        }
    }
}
