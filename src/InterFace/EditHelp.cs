/*
 * Keeps a list of T in one XML file: every change reads the whole file, edits the list in memory
 * and writes all of it back through Save. The Id property is looked up once per T by reflection.
 * Add stamps a new GUID on it and Del compares it as a string, so T needs a writable string Id for
 * both to work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace InterFace
{
    /// <summary>
    /// 以 XML 文件保存的 T 列表；T 须有字符串属性 Id
    /// </summary>
    public class EditHelp<T>
    {
        private static readonly PropertyInfo IdProperty = typeof(T).GetProperty("Id");

        private readonly string path;

        public EditHelp(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取全部记录，文件不存在时为空
        /// </summary>
        public List<T> GetList()
        {
            // A missing file counts as an empty list, so the first Add creates the file.
            if (!File.Exists(Path.GetFullPath(path)))
            {
                return new List<T>();
            }
            using (FileStream stream = File.OpenRead(path))
            {
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
            }
        }

        /// <summary>
        /// 添加一条记录并给它新的 Id
        /// </summary>
        public void Add(T t)
        {
            List<T> list = GetList();
            // Any Id the caller already set is overwritten. The "N" format gives 32 hex digits
            // with no hyphens.
            IdProperty.SetValue(t, Guid.NewGuid().ToString("N"), null);
            list.Add(t);
            Save(list);
        }

        /// <summary>
        /// 删除 Id 为 id 的记录
        /// </summary>
        public void Del(string id)
        {
            List<T> list = GetList();
            // Every match is removed, so duplicate Ids all go. An unknown id leaves the list
            // unchanged, but the file is still rewritten.
            list.RemoveAll(t => (string)IdProperty.GetValue(t, null) == id);
            Save(list);
        }

        private void Save(List<T> list)
        {
            // The folder is created first because File.Create fails when the directory is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(List<T>)).Serialize(stream, list);
            }
        }
    }
}
