using System;
using System.Windows.Forms;

namespace GalbeRex.Util
{
    /// <summary>
    /// 界面辅助方法
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// 设备是否处于升级模式
        /// </summary>
        public static bool inBoot = false;

        /// <summary>
        /// 列出本机的串口，并选中第一个
        /// </summary>
        public static void SetPortNameValues(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 在日志框末尾追加一行；接收线程调用时转到界面线程执行
        /// </summary>
        public static void WriteRemark(TextBox textBox, string remark)
        {
            if (textBox.InvokeRequired)
            {
                textBox.BeginInvoke(new Action<TextBox, string>(WriteRemark), textBox, remark);
                return;
            }
            textBox.AppendText(remark + Environment.NewLine);
        }

        /// <summary>
        /// 清空文本框
        /// </summary>
        public static void ClearRemark(TextBox textBox)
        {
            textBox.Clear();
        }
    }
}
