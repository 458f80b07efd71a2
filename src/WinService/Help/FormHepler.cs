/*
 * Fills WinForms controls from an object's public properties by matching each property to a
 * control named "txt" plus that property's name, ignoring case. Properties that are null, or that
 * have no matching control, are skipped without error. A static synchronization context is also
 * kept here for callers to set and read.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace WinService.Help
{
    /// <summary>
    /// 定义跨线程UI中用的“消息上下文”工具
    /// </summary>
    public static class FormHepler
    {

        #region 支援跨线程处理用。
        /// <summary>
        /// Shared by all callers; it stays null until some caller assigns it.
        /// </summary>
        public static System.Threading.SynchronizationContext m_SyncContext { get; set; } = null;
        #endregion

        public static void SetFieldToControl<T>(T t, params Control[] col)
        {
            // Properties come from the runtime type of t, not from T, so a subclass passed as its
            // base type still fills its own extra properties.
            var properties = t.GetType().GetProperties().ToList();
            foreach (var item in properties)
            {
                object value = item.GetValue(t, null);
                if (value != null)
                {
                    try
                    {
                        if (value.GetType().ToString() != "System.DateTime")
                        {
                            // For a property "Name", a control named "txtName" or "TXTNAME"
                            // matches; when none matches, First throws, the empty catch swallows
                            // it, and the loop moves on.
                            col.First(c => c.Name.ToLower() == ("txt" + item.Name).ToLower()).Text = value.ToString();
                        }
                        else
                        {
                            // DateTime values are shown as year-month-day and 24-hour time, e.g.
                            // "yyyy-MM-dd HH:mm:ss".
                            col.First(c => c.Name.ToLower() == ("txt" + item.Name).ToLower()).Text = Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }      
    }
}
