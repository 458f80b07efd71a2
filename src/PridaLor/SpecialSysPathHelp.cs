using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace PridaLor
{
    /// <summary>
    /// 获取系统特殊路径的类
    /// </summary>
    class SpecialSysPathHelp
    {
        public enum PathType
        {
            /// <summary>
            /// 桌面
            /// </summary>
            Desktop = 0,
            Fonts = 1,
            Nethood = 2,
            /// <summary>
            /// 我的文档
            /// </summary>
            Personal = 3,
            Programs = 4,
            Recent = 5,
            Sendto = 6,
            Startmenu = 7,
            Startup = 8,
            /// <summary>
            /// 收藏夹
            /// </summary>
            Favorites = 9,
            /// <summary>
            /// 历史记录
            /// </summary>
            History = 10,
            /// <summary>
            /// cookie缓存
            /// </summary>
            Cookies = 11,
            /// <summary>
            /// internet缓存
            /// </summary>
            Cache = 12,
            /// <summary>
            /// 应用数据路径
            /// </summary>
            Appdata = 13,
            Printhood = 14
        }
        /// <summary>
        /// 获取系统特殊文件夹路径
        /// </summary>
        /// <param name="type">特殊路径的类型</param>
        /// <returns></returns>
        public static string GetFolderPath(PathType type)
        {
            // The enum member's name is used directly as the registry value name, except for the
            // start menu, whose value is "Start Menu"; renaming a member breaks its lookup.
            RegistryKey regSeg = OpenRegistryPath(Registry.CurrentUser, @"\software\microsoft\windows\currentversion\explorer\shell folders");
            // This throws if the key or the value is absent, since neither result is checked for
            // null.
            using (regSeg)
                return regSeg.GetValue(type == PathType.Startmenu ? "Start Menu" : type.ToString()).ToString();
        }

        /// <summary>
        /// This overload leaves the lookup to the framework instead of the registry.
        /// </summary>
        public static string GetFolderPath(Environment.SpecialFolder type)
        {
            return Environment.GetFolderPath(type);
        }
        /// <summary>
        /// 根据路径获取注册表的根节点
        /// </summary>
        /// <param name="root">根节点</param>
        /// <param name="s">路径</param>
        /// <returns></returns>
        private static RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {
            // The path must start with a backslash, which is dropped here; adding one at the end
            // lets the loop consume every segment, e.g. "\a\b" becomes "a\b\".
            s = s.Remove(0, 1) + "\\";
            RegistryKey key = root;
            while (s.IndexOf("\\") != -1)
            {
                // OpenSubKey returns null for a missing segment, so the next pass throws; each
                // intermediate key is closed once the next one is open.
                RegistryKey subKey = key.OpenSubKey(s.Substring(0, s.IndexOf("\\")));
                if (key != root)
                    key.Close();
                key = subKey;
                s = s.Remove(0, s.IndexOf("\\") + 1);
            }
            return key;
        }
    }
}
