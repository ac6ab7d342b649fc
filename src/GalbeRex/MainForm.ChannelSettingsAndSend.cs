/*
 * Turns clicks on the main window into SystemSetup request frames for a board with 20 channels.
 * The frames set the boot-default channel mode, the board supply, the working mode of all channels
 * at once, or a reboot of all channels or of one. Every sending handler first asks
 * is_allow_to_send, which refuses when no USB or network link is up or when flag_device_setting is
 * already true. When allowed, the handler builds a SerialPortMessage, hands its BaseData to the
 * two-argument SendData and then sets flag_device_setting, so further settings are refused while
 * that flag stays true. SendData picks the serial port or the socket from is_connect. tmrUTC_Tick
 * counts timer ticks while connected and, at the fifth, closes whichever link is open and puts the
 * UI back to the sleep task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;


using GalbeRex.Model.TaskEnum;
using GalbeRex.Util.SerialPort;
using GalbeRex.Model;
using GalbeRex.Util;
using GalbeRex.Model.ECOMonitor;
using GalbeRex.Model.ECOMonitor.Enum;


namespace GalbeRex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sends SetCHMode with the single byte channel_mode_hub, and only when it differs from
        /// channel_all_default_mode, so clicking the option that is already the default sends
        /// nothing. The three default-mode handlers differ only in that byte.
        /// </summary>
        private void rbtn_channel_default_mode_hub_Click(object sender, EventArgs e)
        {
            if (channel_all_default_mode != channel_mode_hub)
            {
                // A refusal (1 for no link, 2 for a setting in progress) calls
                // refresh_channel_all_default_mode before leaving, and the remark says the setting
                // failed and the selection is switched back to the previous state.
                if (is_allow_to_send() != 0)
                {
                    refresh_channel_all_default_mode();
                    UIHelper.WriteRemark(txtBox, "通道开机默认工作方式设置失败，切换回原先状态。");
                    return;
                }

                SerialPortMessage messageSend = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = channel_mode_hub;
                // The frame is a SystemSetup Request carrying SetCHMode and a one-byte payload, so
                // one mode value covers all channels at once.
                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetCHMode, data);
                SendData(messageSend.BaseData, string.Format("正在设置所有通道的默认开机工作模式"));
                // The requested mode goes into channel_all_new_mode, while
                // channel_all_default_mode keeps the last known default. SendData returns nothing,
                // so this value and the busy flag are set whether or not the write went out.
                channel_all_new_mode = channel_mode_hub;
                // From here on, is_allow_to_send returns 2 for every guarded handler in this file
                // for as long as the flag stays true.
                flag_device_setting = true;
            }
        }
        /// <summary>
        /// Same flow as the hub handler, with channel_mode_otg as the payload byte and the pending
        /// value.
        /// </summary>
        private void rbtn_channel_default_mode_otg_Click(object sender, EventArgs e)
        {
            if (channel_all_default_mode != channel_mode_otg)
            {
                if (is_allow_to_send() != 0)
                {
                    refresh_channel_all_default_mode();
                    UIHelper.WriteRemark(txtBox, "通道开机默认工作方式设置失败，切换回原先状态。");
                    return;
                }

                SerialPortMessage messageSend = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = channel_mode_otg;
                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetCHMode, data);
                SendData(messageSend.BaseData, string.Format("正在设置所有通道的默认开机工作模式"));
                channel_all_new_mode = channel_mode_otg;
                flag_device_setting = true;
            }
        }
        /// <summary>
        /// Same flow again, with channel_mode_shutdown as the payload byte and the pending value.
        /// </summary>
        private void rbtn_channel_default_mode_shutdown_Click(object sender, EventArgs e)
        {
            if (channel_all_default_mode != channel_mode_shutdown)
            {
                if (is_allow_to_send() != 0)
                {
                    refresh_channel_all_default_mode();
                    UIHelper.WriteRemark(txtBox, "通道开机默认工作方式设置失败，切换回原先状态。");
                    return;
                }

                SerialPortMessage messageSend = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = channel_mode_shutdown;
                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetCHMode, data);
                SendData(messageSend.BaseData, string.Format("正在设置所有通道的默认开机工作模式"));
                channel_all_new_mode = channel_mode_shutdown;
                flag_device_setting = true;
            }
        }
        /// <summary>
        /// Board supply selection under command 0x0a: payload 0x01 for this button, 0x00 for the 5V
        /// one. The guard against default_dcdc_vbat keeps a click on the current value from
        /// resending it.
        /// </summary>
        private void rbtn_select_4V3_Click(object sender, EventArgs e)
        {
            if (default_dcdc_vbat != dcdc_vbat_4V3)
            { 
                // A refusal calls refresh_default_dcdc_vbat, and the remark says the supply switch
                // failed and the previous state is restored.
                if (is_allow_to_send() != 0)
                {
                    refresh_default_dcdc_vbat();
                    UIHelper.WriteRemark(txtBox, "主板供电切换失败，切换回原先状态。");
                    return;
                }

                SerialPortMessage messageSend = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = dcdc_vbat_4V3;
                // SetDCDC carries exactly one byte, the chosen supply constant.
                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetDCDC, data);
                SendData(messageSend.BaseData, string.Format("正在设置主板供电..."));
                // new_dcdc_vbat holds the requested supply while default_dcdc_vbat keeps the old
                // one. A second click on 4V3 before default_dcdc_vbat changes therefore passes the
                // guard above but is then refused with code 2 by the busy flag.
                new_dcdc_vbat = dcdc_vbat_4V3;
                flag_device_setting = true;
            }
        }
        /// <summary>
        /// Mirror of the 4V3 handler, using dcdc_vbat_5V as the payload byte and the pending value.
        /// </summary>
        private void rbtn_select_5V_Click(object sender, EventArgs e)
        {
            if (default_dcdc_vbat != dcdc_vbat_5V)
            { 
                if (is_allow_to_send() != 0)
                {
                    refresh_default_dcdc_vbat();
                    UIHelper.WriteRemark(txtBox, "主板供电切换失败，切换回原先状态。");
                    return;
                }

                SerialPortMessage messageSend = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = dcdc_vbat_5V;
                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetDCDC, data);
                SendData(messageSend.BaseData, string.Format("正在设置主板供电..."));
                new_dcdc_vbat = dcdc_vbat_5V;
                flag_device_setting = true;
            }
        }

        /// <summary>
        /// Puts every channel into HUB with one SetAllCHMode frame. Unlike the default-mode
        /// handlers, it checks is_allow_to_send before comparing anything, and on refusal it shows
        /// only the remark that is_allow_to_send writes.
        /// </summary>
        private void btn_hub_channel_all_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //CMD code 15-统一设置端口的工作状态
            //下标：0-19
            //设置的内容：
            //old status-0；
            //new status-1；
            byte[] channel_data = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                channel_data[i] = 0x00;
            }

            // Counts the channels whose channel_status is not HUB. With 19 channels in HUB and one
            // in OTG the count is 1 and the frame is sent; a count of 0 ends with a remark and no
            // frame.
            int num_not_change_hub = 0;
            for (int i = 0; i < 20; i++)
            {
                if (channel_status[i] != channel_mode_hub)
                {
                    num_not_change_hub++;
                }
            }

            if (num_not_change_hub == 0)
            {
                UIHelper.WriteRemark(txtBox, "当前所有的通道处于HUB模式，结束切换操作。");
            }
            else
            {
                // The payload is 21 bytes: byte 0 is the target mode, and bytes 1 to 20 copy
                // channel_data in channel order, all zero here since no entry is set to anything
                // else.
                SerialPortMessage messageSend = new SerialPortMessage();
                //发送端口状态
                byte[] send_data = new byte[21];
                send_data[0] = channel_mode_hub;
                for (int i = 0; i < 20; i++)
                {
                    send_data[i + 1] = channel_data[i];
                }

                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetAllCHMode, send_data);
                SendData(messageSend.BaseData, string.Format("正在设置所有通道的工作模式为HUB模式..."));
                // Only the busy flag changes here; channel_status is read but not updated by this
                // handler.
                flag_device_setting = true;
            }
        }
        /// <summary>
        /// OTG variant, with the same count against channel_mode_otg and the same 21-byte layout
        /// carrying channel_mode_otg in byte 0.
        /// </summary>
        private void btn_otg_channel_all_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //CMD code 15-统一设置端口的工作状态
            //下标：0-19
            //设置的内容：
            //old status-0；
            //new status-1；
            byte[] channel_data = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                channel_data[i] = 0x00;
            }

            int num_not_change_otg = 0;
            for (int i = 0; i < 20; i++)
            {
                if (channel_status[i] != channel_mode_otg)
                {
                    num_not_change_otg++;
                }
            }

            if (num_not_change_otg == 0)
            {
                UIHelper.WriteRemark(txtBox, "当前所有的通道处于OTG模式，结束切换操作。");
            }
            else
            {
                SerialPortMessage messageSend = new SerialPortMessage();
                //发送端口状态
                byte[] send_data = new byte[21];
                send_data[0] = channel_mode_otg;
                for (int i = 0; i < 20; i++)
                {
                    send_data[i + 1] = channel_data[i];
                }

                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetAllCHMode, send_data);
                SendData(messageSend.BaseData, string.Format("正在设置所有通道的工作模式为OTG模式..."));
                flag_device_setting = true;
            }
        }
        /// <summary>
        /// Shutdown variant: a frame goes out only if at least one channel is not already in
        /// channel_mode_shutdown.
        /// </summary>
        private void btn_shutdown_channel_all_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //CMD code 15-统一设置端口的工作状态
            //下标：0-19
            //设置的内容：
            //old status-0；
            //new status-1；
            byte[] channel_data = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                channel_data[i] = 0x00;
            }

            int num_not_change_shutdown = 0;
            for (int i = 0; i < 20; i++)
            {
                if (channel_status[i] != channel_mode_shutdown)
                {
                    num_not_change_shutdown++;
                }
            }

            if (num_not_change_shutdown == 0)
            {
                UIHelper.WriteRemark(txtBox, "当前所有的通道处于关机状态，结束切换操作。");
            }
            else
            {
                SerialPortMessage messageSend = new SerialPortMessage();
                //发送端口状态
                byte[] send_data = new byte[21];
                send_data[0] = channel_mode_shutdown;
                for (int i = 0; i < 20; i++)
                {
                    send_data[i + 1] = channel_data[i];
                }

                messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetAllCHMode, send_data);
                SendData(messageSend.BaseData, string.Format("正在关闭所有的通道..."));
                flag_device_setting = true;
            }
        }

        /// <summary>
        /// Reboots all channels with one SetAllCHReboot frame after two separate checks: at least
        /// one is_reboot_ch entry must be nonzero, and at least one channel_status must differ from
        /// shutdown.
        /// </summary>
        private void btn_reboot_channel_all_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            int num_can_not_reboot = 0;
            byte[] channel_data = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                if (is_reboot_ch[i] == 0x00)
                {
                    num_can_not_reboot++;
                }
                channel_data[i] = 0x00;
            }
            // num_can_not_reboot reaches 20 only when every is_reboot_ch entry is 0x00, which the
            // remark reports as no channel having a board.
            if (num_can_not_reboot >= 20)
            {
                UIHelper.WriteRemark(txtBox, "当前所有的通道都没有主板，结束重启操作。");
            }
            else
            {

                // This count is not tied to the first one. If channel 1 has a board but is in
                // shutdown and channel 2 has no board but is in HUB, both checks pass and the
                // frame is sent.
                int num_not_shutdown_mode = 0;
                for (int i = 0; i < 20; i++)
                {
                    if (channel_status[i] != channel_mode_shutdown)
                    {
                        num_not_shutdown_mode++;
                    }
                }

                if (num_not_shutdown_mode == 0)
                {
                    UIHelper.WriteRemark(txtBox, "当前所有的通道处于关机状态，结束重启操作。");
                }
                else
                {
                    // Unlike SetAllCHMode, this payload is 20 bytes with no leading mode byte,
                    // copied from channel_data, whose entries are all zero.
                    SerialPortMessage messageSend = new SerialPortMessage();
                    //发送端口状态
                    byte[] send_data = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        send_data[i] = channel_data[i];
                    }

                    messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetAllCHReboot, send_data);
                    SendData(messageSend.BaseData, string.Format("正在重启所有通道..."));
                    flag_device_setting = true;
                }
            }
        }

        /// <summary>
        /// Reboots one channel with SetOneCHReboot and a one-byte payload holding channel_01.
        /// channel_reboot_check must approve that same value first, treating it as a 0-based index
        /// into channel_status and is_reboot_ch. The nineteen handlers that follow repeat this with
        /// their own constant and label.
        /// </summary>
        private void btn_reboot_channel_01_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_01) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            // The byte sent is the same value that channel_reboot_check just indexed with, so the
            // checked channel and the rebooted channel cannot drift apart within a handler.
            data[0] = channel_01;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道01..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_02_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_02) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_02;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道02..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_03_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_03) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_03;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道03..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_04_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_04) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_04;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道04..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_05_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_05) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_05;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道05..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_06_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_06) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_06;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道06..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_07_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_07) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_07;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道07..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_08_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_08) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_08;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道08..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_09_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_09) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_09;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道09..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_10_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_10) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_10;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道10..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_11_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_11) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_11;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道11..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_12_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_12) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_12;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道12..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_13_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_13) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_13;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道13..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_14_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_14) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_14;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道14..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_15_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_15) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_15;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道15..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_16_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_16) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_16;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道16..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_17_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_17) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_17;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道17..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_18_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_18) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_18;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道18..."));
            flag_device_setting = true;
        }
        private void btn_reboot_channel_19_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_19) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_19;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道19..."));
            flag_device_setting = true;
        }
        /// <summary>
        /// Last of the per-channel handlers; only the constant and the remark label differ from the
        /// channel 01 handler.
        /// </summary>
        private void btn_reboot_channel_20_Click(object sender, EventArgs e)
        {
            if (is_allow_to_send() != 0)
            { return; }

            //重启控制
            if (channel_reboot_check(channel_20) == false)
            { return; }

            SerialPortMessage messageSend = new SerialPortMessage();
            //发送端口状态
            byte[] data = new byte[1];
            data[0] = channel_20;
            messageSend.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHReboot, data);
            SendData(messageSend.BaseData, string.Format("正在重启通道20..."));
            flag_device_setting = true;

        }
        /// <summary>
        /// Returns true only when channel is at most 19, the channel is not in shutdown mode and
        /// its is_reboot_ch entry is nonzero. The range test comes first so the two array lookups
        /// stay within their 20 entries, and an out-of-range value returns false without any
        /// remark.
        /// </summary>
        private bool channel_reboot_check(byte channel)
        {
            if (channel > 19)
            { return false; }

            //控制是否关机模式下重启
            if (channel_status[channel] == channel_mode_shutdown)
            {
                // The two-digit label is built from the 0-based index: channel 8 gives 9/10 = 0
                // and 9%10 = 9, shown as 09, and channel 19 gives 20.
                UIHelper.WriteRemark(txtBox, string.Format("当前通道{0}{1}的工作模式是关机，无需重启。", (channel + 1) / 10, (channel + 1) % 10));
                return false;
            }

            //控制改通道上有没有主板
            if (is_reboot_ch[channel] == 0x00)
            {
                UIHelper.WriteRemark(txtBox, string.Format("当前通道{0}{1}没有主板，无需重启。", (channel + 1) / 10, (channel + 1) % 10));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns 0 when a setting may be sent, 1 when is_connect is neither USB_CONNECT nor
        /// NET_CONNECT, and 2 when flag_device_setting is true. The link is checked first, so a
        /// disconnected device reports 1 even while a setting is pending. Callers only test for
        /// nonzero, and each refusal writes its own remark.
        /// </summary>
        private int is_allow_to_send()
        {
            if ((is_connect != USB_CONNECT) && (is_connect != NET_CONNECT))
            {
                UIHelper.WriteRemark(txtBox, "设置失败，原因：设备未连接。");
                return 1;
            }
            if (flag_device_setting == true)
            {
                UIHelper.WriteRemark(txtBox, "设置失败，原因：当前设备正在执行设置操作，请稍后再试。");
                return 2;
            }

            return 0;
        }


        /// <summary>
        /// Static, so these maps are shared by every MainForm instance. Each maps a byte key to a
        /// radio button, with one map for the hub, OTG and shutdown buttons respectively.
        /// </summary>
        public static Dictionary<Byte, RadioButton> rbtn_hub_channel = new Dictionary<byte, RadioButton>();
        public static Dictionary<Byte, RadioButton> rbtn_otg_channel = new Dictionary<byte, RadioButton>();
        public static Dictionary<Byte, RadioButton> rbtn_shutdown_channel = new Dictionary<byte, RadioButton>();



        //定时检查控制板是否断开
        private void tmrUTC_Tick(object sender, EventArgs e)
        {
            // While connected, each tick adds one to time_check_board_connect, and this branch
            // never lowers it, so the fifth tick after the counter was last zeroed treats the
            // board as gone.
            if ((is_connect == USB_CONNECT) || (is_connect == NET_CONNECT))
            {
                time_check_board_connect++;
                if (time_check_board_connect >= 5)
                {
                    // The serial side is torn down only when comPort exists and is open; its own
                    // try block lets the socket teardown and the UI reset below still run if Clear
                    // throws.
                    if (comPort != null && comPort.IsOpen)
                    {
                        try
                        {
                            Clear();
                            // Zeroing is_connect sends the next tick into the else branch, which
                            // restarts the count.
                            is_connect = 0;
                            this.btnRunDebug_UART.Text = "连接设备";
                        }
                        catch (Exception ex)
                        {
                            UIHelper.WriteRemark(txtBox, ex.StackTrace);
                        }

                    }
                    if (sock_board != null && sock_board.Connected)
                    {
                        try
                        {
                            // The socket is shut down and closed before the receive thread is
                            // aborted, whose exit closes the socket too.
                            sock_board.Shutdown(SocketShutdown.Both);
                            sock_board.Close();
                            sock_rec_thread.Abort();
                            // Both references are nulled, so the socket check above and the
                            // network branch of SendData then see no socket.
                            sock_board = null;
                            sock_rec_thread = null;
                            is_connect = 0;
                            this.btnRunDebug_Net.Text = "连接设备";
                        }
                        catch (Exception ex)
                        {
                            UIHelper.WriteRemark(txtBox, ex.StackTrace);
                        }

                    }

                    // These two steps run at the fifth tick even when neither link was open,
                    // returning the UI to TaskStatusEnum.Sleep with no subtask.
                    UIHelper.WriteRemark(txtBox, "控制板已断开。");
                    this.SetTaskUI(TaskStatusEnum.Sleep, SubTaskStatusEnum.NoTask);
                }

            }
            else
            {
                // Any state other than USB or network connection resets the count to 0, so a new
                // connection gets the full five ticks.
                time_check_board_connect = 0;
            }
        }

        //随时随地发送信息的方法（当前任务状态，当前子任务状态，发送的消息内容，界面上显示的消息内容）
        private void SendData(TaskStatusEnum currTask, SubTaskStatusEnum currSubTask, byte[] sendData, string context)
        {
            //串口发送数据
            string result = comPort.Write(sendData);
            // This overload writes to the serial port whatever is_connect holds. The task and
            // subtask change only when the returned text equals the success string, and otherwise
            // that text is shown as the remark instead of context.
            if (result.Equals("成功"))
            {
                task = currTask;
                subTask = currSubTask;
                UIHelper.WriteRemark(txtBox, context);
            }
            else
            {
                UIHelper.WriteRemark(txtBox, result);
            }
        }
        /// <summary>
        /// Routes by is_connect. USB writes through comPort and shows either context or the
        /// returned error text; NET sends on sock_board; any other value sends nothing and writes
        /// nothing.
        /// </summary>
        private void SendData(byte[] sendData, string context)
        {
            SocketFlags flags = SocketFlags.None;
            if (is_connect == USB_CONNECT)
            {
                //串口发送数据
                string result = comPort.Write(sendData);
                // Each serial send is also traced to the console as the result text and the bytes
                // in hyphenated hex, such as 01-0A-FF for three bytes.
                Console.WriteLine("result:" + result);
                Console.WriteLine("发送" + sendData.Length.ToString() + "Byte数据:" + BitConverter.ToString(sendData));
                if (result.Equals("成功"))
                {
                    UIHelper.WriteRemark(txtBox, context);
                }
                else
                {
                    UIHelper.WriteRemark(txtBox, result);
                }
            }
            else if (is_connect == NET_CONNECT)
            {
                if (sock_board != null)
                {
                    if (sock_board.Connected)
                    {
                        // Only a send that reports the full length shows context; a shorter count
                        // leaves no remark at all.
                        if (sock_board.Send(sendData, sendData.Length, flags) == sendData.Length)
                        {
       
                            UIHelper.WriteRemark(txtBox, context);
                        }
                    }
                    else
                    {
                        UIHelper.WriteRemark(txtBox, "无连接，发送失败。。。\r\n");
                    }
                }
                else
                {
                    UIHelper.WriteRemark(txtBox, "无连接，发送失败。。。\r\n");
                }
            }
        }


        //给任务状态，子任务状态赋值，然后初始化界面
        private void SetTaskUI(TaskStatusEnum currTask, SubTaskStatusEnum currSubTask)
        {
            // The fields are set before InitUI, which receives the same task and subtask values.
            task = currTask;
            subTask = currSubTask;
            InitUI(task, subTask);
        }

        //随时给用户提示信息
        private void SetTaskUI(TaskStatusEnum currTask, SubTaskStatusEnum currSubTask, string context)
        {
            // Same as the two-argument overload, then writes context as a remark after InitUI has
            // run.
            task = currTask;
            subTask = currSubTask;
            InitUI(task, subTask);
            UIHelper.WriteRemark(txtBox, context);
        }

    }
}
