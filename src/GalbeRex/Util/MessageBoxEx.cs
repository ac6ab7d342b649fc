using System;
using System.Windows.Forms;

namespace GalbeRex.Util
{
    /// <summary>
    /// 属于指定窗体的消息框；接收线程调用时转到界面线程显示
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            Control control = owner as Control;
            if (control != null && control.InvokeRequired)
            {
                return (DialogResult)control.Invoke(new Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult>(Show), owner, text, caption, buttons, icon);
            }
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
