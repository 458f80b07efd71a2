using DSkin.Forms;

namespace WinService
{
    /// <summary>
    /// 窗体的公共基类
    /// </summary>
    public class FrmBase : DSkinForm
    {
    }
}
