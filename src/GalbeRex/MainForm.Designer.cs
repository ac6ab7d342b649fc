namespace GalbeRex
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            txtBox = new TextBox();
            btnReFresh = new Button();
            cboSerialPort = new ComboBox();
            btnRunDebug_UART = new Button();
            lblSerialPort = new Label();
            tmrUTC = new System.Windows.Forms.Timer(this.components);
            panel_ch_control = new Panel();
            btn_reboot_channel_20 = new Button();
            btn_reboot_channel_19 = new Button();
            btn_reboot_channel_18 = new Button();
            btn_reboot_channel_17 = new Button();
            btn_reboot_channel_16 = new Button();
            btn_reboot_channel_15 = new Button();
            btn_reboot_channel_14 = new Button();
            btn_reboot_channel_13 = new Button();
            btn_reboot_channel_12 = new Button();
            btn_reboot_channel_11 = new Button();
            btn_reboot_channel_10 = new Button();
            btn_reboot_channel_09 = new Button();
            btn_reboot_channel_08 = new Button();
            btn_reboot_channel_07 = new Button();
            btn_reboot_channel_06 = new Button();
            btn_reboot_channel_05 = new Button();
            btn_reboot_channel_04 = new Button();
            btn_reboot_channel_03 = new Button();
            btn_reboot_channel_02 = new Button();
            panel_channel_20 = new Panel();
            rbtn_shutdown_channel_20 = new RadioButton();
            rbtn_otg_channel_20 = new RadioButton();
            rbtn_hub_channel_20 = new RadioButton();
            panel_channel_19 = new Panel();
            rbtn_shutdown_channel_19 = new RadioButton();
            rbtn_otg_channel_19 = new RadioButton();
            rbtn_hub_channel_19 = new RadioButton();
            panel_channel_18 = new Panel();
            rbtn_shutdown_channel_18 = new RadioButton();
            rbtn_otg_channel_18 = new RadioButton();
            rbtn_hub_channel_18 = new RadioButton();
            panel_channel_17 = new Panel();
            rbtn_shutdown_channel_17 = new RadioButton();
            rbtn_otg_channel_17 = new RadioButton();
            rbtn_hub_channel_17 = new RadioButton();
            panel_channel_16 = new Panel();
            rbtn_shutdown_channel_16 = new RadioButton();
            rbtn_otg_channel_16 = new RadioButton();
            rbtn_hub_channel_16 = new RadioButton();
            panel_channel_15 = new Panel();
            rbtn_shutdown_channel_15 = new RadioButton();
            rbtn_otg_channel_15 = new RadioButton();
            rbtn_hub_channel_15 = new RadioButton();
            panel_channel_14 = new Panel();
            rbtn_shutdown_channel_14 = new RadioButton();
            rbtn_otg_channel_14 = new RadioButton();
            rbtn_hub_channel_14 = new RadioButton();
            panel_channel_13 = new Panel();
            rbtn_shutdown_channel_13 = new RadioButton();
            rbtn_otg_channel_13 = new RadioButton();
            rbtn_hub_channel_13 = new RadioButton();
            panel_channel_12 = new Panel();
            rbtn_shutdown_channel_12 = new RadioButton();
            rbtn_otg_channel_12 = new RadioButton();
            rbtn_hub_channel_12 = new RadioButton();
            panel_channel_11 = new Panel();
            rbtn_shutdown_channel_11 = new RadioButton();
            rbtn_otg_channel_11 = new RadioButton();
            rbtn_hub_channel_11 = new RadioButton();
            panel_channel_10 = new Panel();
            rbtn_shutdown_channel_10 = new RadioButton();
            rbtn_otg_channel_10 = new RadioButton();
            rbtn_hub_channel_10 = new RadioButton();
            panel_channel_09 = new Panel();
            rbtn_shutdown_channel_09 = new RadioButton();
            rbtn_otg_channel_09 = new RadioButton();
            rbtn_hub_channel_09 = new RadioButton();
            panel_channel_08 = new Panel();
            rbtn_shutdown_channel_08 = new RadioButton();
            rbtn_otg_channel_08 = new RadioButton();
            rbtn_hub_channel_08 = new RadioButton();
            panel_channel_07 = new Panel();
            rbtn_shutdown_channel_07 = new RadioButton();
            rbtn_otg_channel_07 = new RadioButton();
            rbtn_hub_channel_07 = new RadioButton();
            panel_channel_06 = new Panel();
            rbtn_shutdown_channel_06 = new RadioButton();
            rbtn_otg_channel_06 = new RadioButton();
            rbtn_hub_channel_06 = new RadioButton();
            panel_channel_05 = new Panel();
            rbtn_shutdown_channel_05 = new RadioButton();
            rbtn_otg_channel_05 = new RadioButton();
            rbtn_hub_channel_05 = new RadioButton();
            panel_channel_03 = new Panel();
            rbtn_shutdown_channel_03 = new RadioButton();
            rbtn_otg_channel_03 = new RadioButton();
            rbtn_hub_channel_03 = new RadioButton();
            panel_channel_04 = new Panel();
            rbtn_shutdown_channel_04 = new RadioButton();
            rbtn_otg_channel_04 = new RadioButton();
            rbtn_hub_channel_04 = new RadioButton();
            panel_channel_02 = new Panel();
            rbtn_shutdown_channel_02 = new RadioButton();
            rbtn_otg_channel_02 = new RadioButton();
            rbtn_hub_channel_02 = new RadioButton();
            panel_channel_01 = new Panel();
            rbtn_shutdown_channel_01 = new RadioButton();
            rbtn_otg_channel_01 = new RadioButton();
            rbtn_hub_channel_01 = new RadioButton();
            btn_reboot_channel_01 = new Button();
            groupBox4 = new GroupBox();
            btn_shutdown_channel_all = new Button();
            btn_reboot_channel_all = new Button();
            btn_hub_channel_all = new Button();
            btn_otg_channel_all = new Button();
            dataGridView_channel = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            tb_target_devIPAddress = new TextBox();
            label1 = new Label();
            panel_devmsg = new Panel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            panel1 = new Panel();
            rbtn_select_5V = new RadioButton();
            rbtn_select_4V3 = new RadioButton();
            label5 = new Label();
            panel9 = new Panel();
            rbtn_channel_default_otg = new RadioButton();
            rbtn_channel_default_hub = new RadioButton();
            rbtn_channel_default_shutdown = new RadioButton();
            panel8 = new Panel();
            rbtn_fan_speed_high = new RadioButton();
            rbtn_fan_speed_medium = new RadioButton();
            rbtn_fan_speed_low = new RadioButton();
            label10 = new Label();
            label11 = new Label();
            tabPage2 = new TabPage();
            label3 = new Label();
            btn_Set_Device_NetMsg = new Button();
            tb_device_gateway = new TextBox();
            tb_device_mask = new TextBox();
            tb_device_ip = new TextBox();
            label13 = new Label();
            label12 = new Label();
            label9 = new Label();
            tabPage3 = new TabPage();
            label4 = new Label();
            label_Version = new Label();
            label2 = new Label();
            btn_StartUpdate = new Button();
            btn_LoadUpdateFile = new Button();
            panel_txtbox = new Panel();
            button1 = new Button();
            btn_CleartxtBox = new Button();
            panel_connect = new Panel();
            tabControl_Connect = new TabControl();
            tabPage_UART_Connect = new TabPage();
            tabPage_Net_Connect = new TabPage();
            btnRunDebug_Net = new Button();
            splitContainer1 = new SplitContainer();
            toolStrip1 = new ToolStrip();
            toolStripLabel1 = new ToolStripLabel();
            toolStripLabel2 = new ToolStripLabel();
            toolStripButton1 = new ToolStripButton();
            toolStripLabel4 = new ToolStripLabel();
            toolStripLabel3 = new ToolStripLabel();
            panel_ch_control.SuspendLayout();
            panel_channel_20.SuspendLayout();
            panel_channel_19.SuspendLayout();
            panel_channel_18.SuspendLayout();
            panel_channel_17.SuspendLayout();
            panel_channel_16.SuspendLayout();
            panel_channel_15.SuspendLayout();
            panel_channel_14.SuspendLayout();
            panel_channel_13.SuspendLayout();
            panel_channel_12.SuspendLayout();
            panel_channel_11.SuspendLayout();
            panel_channel_10.SuspendLayout();
            panel_channel_09.SuspendLayout();
            panel_channel_08.SuspendLayout();
            panel_channel_07.SuspendLayout();
            panel_channel_06.SuspendLayout();
            panel_channel_05.SuspendLayout();
            panel_channel_03.SuspendLayout();
            panel_channel_04.SuspendLayout();
            panel_channel_02.SuspendLayout();
            panel_channel_01.SuspendLayout();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)dataGridView_channel).BeginInit();
            panel_devmsg.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel1.SuspendLayout();
            panel9.SuspendLayout();
            panel8.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            panel_txtbox.SuspendLayout();
            panel_connect.SuspendLayout();
            tabControl_Connect.SuspendLayout();
            tabPage_UART_Connect.SuspendLayout();
            tabPage_Net_Connect.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // txtBox
            // 
            txtBox.BackColor = Color.White;
            txtBox.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtBox.ForeColor = Color.Black;
            txtBox.Location = new Point(-2, -4);
            txtBox.Multiline = true;
            txtBox.Name = "txtBox";
            txtBox.ReadOnly = true;
            txtBox.ScrollBars = ScrollBars.Vertical;
            txtBox.Size = new Size(254, 232);
            txtBox.TabIndex = 0;
            // 
            // btnReFresh
            // 
            btnReFresh.Location = new Point(25, 50);
            btnReFresh.Name = "btnReFresh";
            btnReFresh.Size = new Size(80, 30);
            btnReFresh.TabIndex = 29;
            btnReFresh.Text = "刷新串口";
            btnReFresh.UseVisualStyleBackColor = true;
            btnReFresh.Click += btnReFresh_Click;
            // 
            // cboSerialPort
            // 
            cboSerialPort.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSerialPort.FormattingEnabled = true;
            cboSerialPort.Location = new Point(90, 15);
            cboSerialPort.Name = "cboSerialPort";
            cboSerialPort.Size = new Size(120, 20);
            cboSerialPort.TabIndex = 20;
            // 
            // btnRunDebug_UART
            // 
            btnRunDebug_UART.Location = new Point(130, 50);
            btnRunDebug_UART.Name = "btnRunDebug_UART";
            btnRunDebug_UART.Size = new Size(80, 30);
            btnRunDebug_UART.TabIndex = 29;
            btnRunDebug_UART.Text = "连接设备";
            btnRunDebug_UART.UseVisualStyleBackColor = true;
            btnRunDebug_UART.Click += btnRunDebug_UART_Click;
            // 
            // lblSerialPort
            // 
            lblSerialPort.AutoSize = true;
            lblSerialPort.Location = new Point(23, 23);
            lblSerialPort.Name = "lblSerialPort";
            lblSerialPort.Size = new Size(53, 12);
            lblSerialPort.TabIndex = 18;
            lblSerialPort.Text = "串口号：";
            // 
            // tmrUTC
            // 
            tmrUTC.Interval = 1000;
            tmrUTC.Tick += tmrUTC_Tick;
            // 
            // panel_ch_control
            // 
            panel_ch_control.BackColor = SystemColors.Window;
            panel_ch_control.BorderStyle = BorderStyle.Fixed3D;
            panel_ch_control.Controls.Add(btn_reboot_channel_20);
            panel_ch_control.Controls.Add(btn_reboot_channel_19);
            panel_ch_control.Controls.Add(btn_reboot_channel_18);
            panel_ch_control.Controls.Add(btn_reboot_channel_17);
            panel_ch_control.Controls.Add(btn_reboot_channel_16);
            panel_ch_control.Controls.Add(btn_reboot_channel_15);
            panel_ch_control.Controls.Add(btn_reboot_channel_14);
            panel_ch_control.Controls.Add(btn_reboot_channel_13);
            panel_ch_control.Controls.Add(btn_reboot_channel_12);
            panel_ch_control.Controls.Add(btn_reboot_channel_11);
            panel_ch_control.Controls.Add(btn_reboot_channel_10);
            panel_ch_control.Controls.Add(btn_reboot_channel_09);
            panel_ch_control.Controls.Add(btn_reboot_channel_08);
            panel_ch_control.Controls.Add(btn_reboot_channel_07);
            panel_ch_control.Controls.Add(btn_reboot_channel_06);
            panel_ch_control.Controls.Add(btn_reboot_channel_05);
            panel_ch_control.Controls.Add(btn_reboot_channel_04);
            panel_ch_control.Controls.Add(btn_reboot_channel_03);
            panel_ch_control.Controls.Add(btn_reboot_channel_02);
            panel_ch_control.Controls.Add(panel_channel_20);
            panel_ch_control.Controls.Add(panel_channel_19);
            panel_ch_control.Controls.Add(panel_channel_18);
            panel_ch_control.Controls.Add(panel_channel_17);
            panel_ch_control.Controls.Add(panel_channel_16);
            panel_ch_control.Controls.Add(panel_channel_15);
            panel_ch_control.Controls.Add(panel_channel_14);
            panel_ch_control.Controls.Add(panel_channel_13);
            panel_ch_control.Controls.Add(panel_channel_12);
            panel_ch_control.Controls.Add(panel_channel_11);
            panel_ch_control.Controls.Add(panel_channel_10);
            panel_ch_control.Controls.Add(panel_channel_09);
            panel_ch_control.Controls.Add(panel_channel_08);
            panel_ch_control.Controls.Add(panel_channel_07);
            panel_ch_control.Controls.Add(panel_channel_06);
            panel_ch_control.Controls.Add(panel_channel_05);
            panel_ch_control.Controls.Add(panel_channel_03);
            panel_ch_control.Controls.Add(panel_channel_04);
            panel_ch_control.Controls.Add(panel_channel_02);
            panel_ch_control.Controls.Add(panel_channel_01);
            panel_ch_control.Controls.Add(btn_reboot_channel_01);
            panel_ch_control.Controls.Add(groupBox4);
            panel_ch_control.Controls.Add(dataGridView_channel);
            panel_ch_control.Location = new Point(0, 0);
            panel_ch_control.Name = "panel_ch_control";
            panel_ch_control.Size = new Size(403, 575);
            panel_ch_control.TabIndex = 4;
            // 
            // btn_reboot_channel_20
            // 
            btn_reboot_channel_20.Location = new Point(310, 543);
            btn_reboot_channel_20.Name = "btn_reboot_channel_20";
            btn_reboot_channel_20.Size = new Size(75, 20);
            btn_reboot_channel_20.TabIndex = 34;
            btn_reboot_channel_20.Text = "重启";
            btn_reboot_channel_20.UseVisualStyleBackColor = true;
            btn_reboot_channel_20.Click += btn_reboot_channel_20_Click;
            // 
            // btn_reboot_channel_19
            // 
            btn_reboot_channel_19.Location = new Point(310, 520);
            btn_reboot_channel_19.Name = "btn_reboot_channel_19";
            btn_reboot_channel_19.Size = new Size(75, 20);
            btn_reboot_channel_19.TabIndex = 33;
            btn_reboot_channel_19.Text = "重启";
            btn_reboot_channel_19.UseVisualStyleBackColor = true;
            btn_reboot_channel_19.Click += btn_reboot_channel_19_Click;
            // 
            // btn_reboot_channel_18
            // 
            btn_reboot_channel_18.Location = new Point(310, 497);
            btn_reboot_channel_18.Name = "btn_reboot_channel_18";
            btn_reboot_channel_18.Size = new Size(75, 20);
            btn_reboot_channel_18.TabIndex = 32;
            btn_reboot_channel_18.Text = "重启";
            btn_reboot_channel_18.UseVisualStyleBackColor = true;
            btn_reboot_channel_18.Click += btn_reboot_channel_18_Click;
            // 
            // btn_reboot_channel_17
            // 
            btn_reboot_channel_17.Location = new Point(310, 474);
            btn_reboot_channel_17.Name = "btn_reboot_channel_17";
            btn_reboot_channel_17.Size = new Size(75, 20);
            btn_reboot_channel_17.TabIndex = 31;
            btn_reboot_channel_17.Text = "重启";
            btn_reboot_channel_17.UseVisualStyleBackColor = true;
            btn_reboot_channel_17.Click += btn_reboot_channel_17_Click;
            // 
            // btn_reboot_channel_16
            // 
            btn_reboot_channel_16.Location = new Point(310, 451);
            btn_reboot_channel_16.Name = "btn_reboot_channel_16";
            btn_reboot_channel_16.Size = new Size(75, 20);
            btn_reboot_channel_16.TabIndex = 30;
            btn_reboot_channel_16.Text = "重启";
            btn_reboot_channel_16.UseVisualStyleBackColor = true;
            btn_reboot_channel_16.Click += btn_reboot_channel_16_Click;
            // 
            // btn_reboot_channel_15
            // 
            btn_reboot_channel_15.Location = new Point(310, 428);
            btn_reboot_channel_15.Name = "btn_reboot_channel_15";
            btn_reboot_channel_15.Size = new Size(75, 20);
            btn_reboot_channel_15.TabIndex = 29;
            btn_reboot_channel_15.Text = "重启";
            btn_reboot_channel_15.UseVisualStyleBackColor = true;
            btn_reboot_channel_15.Click += btn_reboot_channel_15_Click;
            // 
            // btn_reboot_channel_14
            // 
            btn_reboot_channel_14.Location = new Point(310, 405);
            btn_reboot_channel_14.Name = "btn_reboot_channel_14";
            btn_reboot_channel_14.Size = new Size(75, 20);
            btn_reboot_channel_14.TabIndex = 28;
            btn_reboot_channel_14.Text = "重启";
            btn_reboot_channel_14.UseVisualStyleBackColor = true;
            btn_reboot_channel_14.Click += btn_reboot_channel_14_Click;
            // 
            // btn_reboot_channel_13
            // 
            btn_reboot_channel_13.Location = new Point(310, 382);
            btn_reboot_channel_13.Name = "btn_reboot_channel_13";
            btn_reboot_channel_13.Size = new Size(75, 20);
            btn_reboot_channel_13.TabIndex = 27;
            btn_reboot_channel_13.Text = "重启";
            btn_reboot_channel_13.UseVisualStyleBackColor = true;
            btn_reboot_channel_13.Click += btn_reboot_channel_13_Click;
            // 
            // btn_reboot_channel_12
            // 
            btn_reboot_channel_12.Location = new Point(310, 359);
            btn_reboot_channel_12.Name = "btn_reboot_channel_12";
            btn_reboot_channel_12.Size = new Size(75, 20);
            btn_reboot_channel_12.TabIndex = 26;
            btn_reboot_channel_12.Text = "重启";
            btn_reboot_channel_12.UseVisualStyleBackColor = true;
            btn_reboot_channel_12.Click += btn_reboot_channel_12_Click;
            // 
            // btn_reboot_channel_11
            // 
            btn_reboot_channel_11.Location = new Point(310, 336);
            btn_reboot_channel_11.Name = "btn_reboot_channel_11";
            btn_reboot_channel_11.Size = new Size(75, 20);
            btn_reboot_channel_11.TabIndex = 25;
            btn_reboot_channel_11.Text = "重启";
            btn_reboot_channel_11.UseVisualStyleBackColor = true;
            btn_reboot_channel_11.Click += btn_reboot_channel_11_Click;
            // 
            // btn_reboot_channel_10
            // 
            btn_reboot_channel_10.Location = new Point(310, 313);
            btn_reboot_channel_10.Name = "btn_reboot_channel_10";
            btn_reboot_channel_10.Size = new Size(75, 20);
            btn_reboot_channel_10.TabIndex = 24;
            btn_reboot_channel_10.Text = "重启";
            btn_reboot_channel_10.UseVisualStyleBackColor = true;
            btn_reboot_channel_10.Click += btn_reboot_channel_10_Click;
            // 
            // btn_reboot_channel_09
            // 
            btn_reboot_channel_09.Location = new Point(310, 290);
            btn_reboot_channel_09.Name = "btn_reboot_channel_09";
            btn_reboot_channel_09.Size = new Size(75, 20);
            btn_reboot_channel_09.TabIndex = 23;
            btn_reboot_channel_09.Text = "重启";
            btn_reboot_channel_09.UseVisualStyleBackColor = true;
            btn_reboot_channel_09.Click += btn_reboot_channel_09_Click;
            // 
            // btn_reboot_channel_08
            // 
            btn_reboot_channel_08.Location = new Point(310, 267);
            btn_reboot_channel_08.Name = "btn_reboot_channel_08";
            btn_reboot_channel_08.Size = new Size(75, 20);
            btn_reboot_channel_08.TabIndex = 22;
            btn_reboot_channel_08.Text = "重启";
            btn_reboot_channel_08.UseVisualStyleBackColor = true;
            btn_reboot_channel_08.Click += btn_reboot_channel_08_Click;
            // 
            // btn_reboot_channel_07
            // 
            btn_reboot_channel_07.Location = new Point(310, 244);
            btn_reboot_channel_07.Name = "btn_reboot_channel_07";
            btn_reboot_channel_07.Size = new Size(75, 20);
            btn_reboot_channel_07.TabIndex = 21;
            btn_reboot_channel_07.Text = "重启";
            btn_reboot_channel_07.UseVisualStyleBackColor = true;
            btn_reboot_channel_07.Click += btn_reboot_channel_07_Click;
            // 
            // btn_reboot_channel_06
            // 
            btn_reboot_channel_06.Location = new Point(310, 221);
            btn_reboot_channel_06.Name = "btn_reboot_channel_06";
            btn_reboot_channel_06.Size = new Size(75, 20);
            btn_reboot_channel_06.TabIndex = 20;
            btn_reboot_channel_06.Text = "重启";
            btn_reboot_channel_06.UseVisualStyleBackColor = true;
            btn_reboot_channel_06.Click += btn_reboot_channel_06_Click;
            // 
            // btn_reboot_channel_05
            // 
            btn_reboot_channel_05.Location = new Point(310, 198);
            btn_reboot_channel_05.Name = "btn_reboot_channel_05";
            btn_reboot_channel_05.Size = new Size(75, 20);
            btn_reboot_channel_05.TabIndex = 19;
            btn_reboot_channel_05.Text = "重启";
            btn_reboot_channel_05.UseVisualStyleBackColor = true;
            btn_reboot_channel_05.Click += btn_reboot_channel_05_Click;
            // 
            // btn_reboot_channel_04
            // 
            btn_reboot_channel_04.Location = new Point(310, 175);
            btn_reboot_channel_04.Name = "btn_reboot_channel_04";
            btn_reboot_channel_04.Size = new Size(75, 20);
            btn_reboot_channel_04.TabIndex = 18;
            btn_reboot_channel_04.Text = "重启";
            btn_reboot_channel_04.UseVisualStyleBackColor = true;
            btn_reboot_channel_04.Click += btn_reboot_channel_04_Click;
            // 
            // btn_reboot_channel_03
            // 
            btn_reboot_channel_03.Location = new Point(310, 152);
            btn_reboot_channel_03.Name = "btn_reboot_channel_03";
            btn_reboot_channel_03.Size = new Size(75, 20);
            btn_reboot_channel_03.TabIndex = 17;
            btn_reboot_channel_03.Text = "重启";
            btn_reboot_channel_03.UseVisualStyleBackColor = true;
            btn_reboot_channel_03.Click += btn_reboot_channel_03_Click;
            // 
            // btn_reboot_channel_02
            // 
            btn_reboot_channel_02.Location = new Point(310, 129);
            btn_reboot_channel_02.Name = "btn_reboot_channel_02";
            btn_reboot_channel_02.Size = new Size(75, 20);
            btn_reboot_channel_02.TabIndex = 16;
            btn_reboot_channel_02.Text = "重启";
            btn_reboot_channel_02.UseVisualStyleBackColor = true;
            btn_reboot_channel_02.Click += btn_reboot_channel_02_Click;
            // 
            // panel_channel_20
            // 
            panel_channel_20.BackColor = SystemColors.Window;
            panel_channel_20.Controls.Add(rbtn_shutdown_channel_20);
            panel_channel_20.Controls.Add(rbtn_otg_channel_20);
            panel_channel_20.Controls.Add(rbtn_hub_channel_20);
            panel_channel_20.Location = new Point(115, 543);
            panel_channel_20.Name = "panel_channel_20";
            panel_channel_20.Size = new Size(190, 20);
            panel_channel_20.TabIndex = 15;
            // 
            // rbtn_shutdown_channel_20
            // 
            rbtn_shutdown_channel_20.AutoSize = true;
            rbtn_shutdown_channel_20.Checked = true;
            rbtn_shutdown_channel_20.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_20.Location = new Point(120, 3);
            rbtn_shutdown_channel_20.Name = "rbtn_shutdown_channel_20";
            rbtn_shutdown_channel_20.Size = new Size(49, 16);
            rbtn_shutdown_channel_20.TabIndex = 6;
            rbtn_shutdown_channel_20.TabStop = true;
            rbtn_shutdown_channel_20.Text = "关机";
            rbtn_shutdown_channel_20.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_20.Click += rbtn_shutdown_channel_20_Click;
            // 
            // rbtn_otg_channel_20
            // 
            rbtn_otg_channel_20.AutoSize = true;
            rbtn_otg_channel_20.Location = new Point(65, 3);
            rbtn_otg_channel_20.Name = "rbtn_otg_channel_20";
            rbtn_otg_channel_20.Size = new Size(41, 16);
            rbtn_otg_channel_20.TabIndex = 5;
            rbtn_otg_channel_20.Text = "OTG";
            rbtn_otg_channel_20.UseVisualStyleBackColor = true;
            rbtn_otg_channel_20.Click += rbtn_otg_channel_20_Click;
            // 
            // rbtn_hub_channel_20
            // 
            rbtn_hub_channel_20.AutoSize = true;
            rbtn_hub_channel_20.Location = new Point(10, 3);
            rbtn_hub_channel_20.Name = "rbtn_hub_channel_20";
            rbtn_hub_channel_20.Size = new Size(41, 16);
            rbtn_hub_channel_20.TabIndex = 4;
            rbtn_hub_channel_20.Text = "HUB";
            rbtn_hub_channel_20.UseVisualStyleBackColor = true;
            rbtn_hub_channel_20.Click += rbtn_hub_channel_20_Click;
            // 
            // panel_channel_19
            // 
            panel_channel_19.BackColor = SystemColors.Window;
            panel_channel_19.Controls.Add(rbtn_shutdown_channel_19);
            panel_channel_19.Controls.Add(rbtn_otg_channel_19);
            panel_channel_19.Controls.Add(rbtn_hub_channel_19);
            panel_channel_19.Location = new Point(115, 520);
            panel_channel_19.Name = "panel_channel_19";
            panel_channel_19.Size = new Size(190, 20);
            panel_channel_19.TabIndex = 14;
            // 
            // rbtn_shutdown_channel_19
            // 
            rbtn_shutdown_channel_19.AutoSize = true;
            rbtn_shutdown_channel_19.Checked = true;
            rbtn_shutdown_channel_19.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_19.Location = new Point(120, 3);
            rbtn_shutdown_channel_19.Name = "rbtn_shutdown_channel_19";
            rbtn_shutdown_channel_19.Size = new Size(49, 16);
            rbtn_shutdown_channel_19.TabIndex = 6;
            rbtn_shutdown_channel_19.TabStop = true;
            rbtn_shutdown_channel_19.Text = "关机";
            rbtn_shutdown_channel_19.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_19.Click += rbtn_shutdown_channel_19_Click;
            // 
            // rbtn_otg_channel_19
            // 
            rbtn_otg_channel_19.AutoSize = true;
            rbtn_otg_channel_19.Location = new Point(65, 3);
            rbtn_otg_channel_19.Name = "rbtn_otg_channel_19";
            rbtn_otg_channel_19.Size = new Size(41, 16);
            rbtn_otg_channel_19.TabIndex = 5;
            rbtn_otg_channel_19.Text = "OTG";
            rbtn_otg_channel_19.UseVisualStyleBackColor = true;
            rbtn_otg_channel_19.Click += rbtn_otg_channel_19_Click;
            // 
            // rbtn_hub_channel_19
            // 
            rbtn_hub_channel_19.AutoSize = true;
            rbtn_hub_channel_19.Location = new Point(10, 3);
            rbtn_hub_channel_19.Name = "rbtn_hub_channel_19";
            rbtn_hub_channel_19.Size = new Size(41, 16);
            rbtn_hub_channel_19.TabIndex = 4;
            rbtn_hub_channel_19.Text = "HUB";
            rbtn_hub_channel_19.UseVisualStyleBackColor = true;
            rbtn_hub_channel_19.Click += rbtn_hub_channel_19_Click;
            // 
            // panel_channel_18
            // 
            panel_channel_18.BackColor = SystemColors.Window;
            panel_channel_18.Controls.Add(rbtn_shutdown_channel_18);
            panel_channel_18.Controls.Add(rbtn_otg_channel_18);
            panel_channel_18.Controls.Add(rbtn_hub_channel_18);
            panel_channel_18.Location = new Point(115, 497);
            panel_channel_18.Name = "panel_channel_18";
            panel_channel_18.Size = new Size(190, 20);
            panel_channel_18.TabIndex = 14;
            // 
            // rbtn_shutdown_channel_18
            // 
            rbtn_shutdown_channel_18.AutoSize = true;
            rbtn_shutdown_channel_18.Checked = true;
            rbtn_shutdown_channel_18.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_18.Location = new Point(120, 3);
            rbtn_shutdown_channel_18.Name = "rbtn_shutdown_channel_18";
            rbtn_shutdown_channel_18.Size = new Size(49, 16);
            rbtn_shutdown_channel_18.TabIndex = 6;
            rbtn_shutdown_channel_18.TabStop = true;
            rbtn_shutdown_channel_18.Text = "关机";
            rbtn_shutdown_channel_18.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_18.Click += rbtn_shutdown_channel_18_Click;
            // 
            // rbtn_otg_channel_18
            // 
            rbtn_otg_channel_18.AutoSize = true;
            rbtn_otg_channel_18.Location = new Point(65, 3);
            rbtn_otg_channel_18.Name = "rbtn_otg_channel_18";
            rbtn_otg_channel_18.Size = new Size(41, 16);
            rbtn_otg_channel_18.TabIndex = 5;
            rbtn_otg_channel_18.Text = "OTG";
            rbtn_otg_channel_18.UseVisualStyleBackColor = true;
            rbtn_otg_channel_18.Click += rbtn_otg_channel_18_Click;
            // 
            // rbtn_hub_channel_18
            // 
            rbtn_hub_channel_18.AutoSize = true;
            rbtn_hub_channel_18.Location = new Point(10, 3);
            rbtn_hub_channel_18.Name = "rbtn_hub_channel_18";
            rbtn_hub_channel_18.Size = new Size(41, 16);
            rbtn_hub_channel_18.TabIndex = 4;
            rbtn_hub_channel_18.Text = "HUB";
            rbtn_hub_channel_18.UseVisualStyleBackColor = true;
            rbtn_hub_channel_18.Click += rbtn_hub_channel_18_Click;
            // 
            // panel_channel_17
            // 
            panel_channel_17.BackColor = SystemColors.Window;
            panel_channel_17.Controls.Add(rbtn_shutdown_channel_17);
            panel_channel_17.Controls.Add(rbtn_otg_channel_17);
            panel_channel_17.Controls.Add(rbtn_hub_channel_17);
            panel_channel_17.Location = new Point(115, 474);
            panel_channel_17.Name = "panel_channel_17";
            panel_channel_17.Size = new Size(190, 20);
            panel_channel_17.TabIndex = 13;
            // 
            // rbtn_shutdown_channel_17
            // 
            rbtn_shutdown_channel_17.AutoSize = true;
            rbtn_shutdown_channel_17.Checked = true;
            rbtn_shutdown_channel_17.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_17.Location = new Point(120, 3);
            rbtn_shutdown_channel_17.Name = "rbtn_shutdown_channel_17";
            rbtn_shutdown_channel_17.Size = new Size(49, 16);
            rbtn_shutdown_channel_17.TabIndex = 6;
            rbtn_shutdown_channel_17.TabStop = true;
            rbtn_shutdown_channel_17.Text = "关机";
            rbtn_shutdown_channel_17.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_17.Click += rbtn_shutdown_channel_17_Click;
            // 
            // rbtn_otg_channel_17
            // 
            rbtn_otg_channel_17.AutoSize = true;
            rbtn_otg_channel_17.Location = new Point(65, 3);
            rbtn_otg_channel_17.Name = "rbtn_otg_channel_17";
            rbtn_otg_channel_17.Size = new Size(41, 16);
            rbtn_otg_channel_17.TabIndex = 5;
            rbtn_otg_channel_17.Text = "OTG";
            rbtn_otg_channel_17.UseVisualStyleBackColor = true;
            rbtn_otg_channel_17.Click += rbtn_otg_channel_17_Click;
            // 
            // rbtn_hub_channel_17
            // 
            rbtn_hub_channel_17.AutoSize = true;
            rbtn_hub_channel_17.Location = new Point(10, 3);
            rbtn_hub_channel_17.Name = "rbtn_hub_channel_17";
            rbtn_hub_channel_17.Size = new Size(41, 16);
            rbtn_hub_channel_17.TabIndex = 4;
            rbtn_hub_channel_17.Text = "HUB";
            rbtn_hub_channel_17.UseVisualStyleBackColor = true;
            rbtn_hub_channel_17.Click += rbtn_hub_channel_17_Click;
            // 
            // panel_channel_16
            // 
            panel_channel_16.BackColor = SystemColors.Window;
            panel_channel_16.Controls.Add(rbtn_shutdown_channel_16);
            panel_channel_16.Controls.Add(rbtn_otg_channel_16);
            panel_channel_16.Controls.Add(rbtn_hub_channel_16);
            panel_channel_16.Location = new Point(115, 451);
            panel_channel_16.Name = "panel_channel_16";
            panel_channel_16.Size = new Size(190, 20);
            panel_channel_16.TabIndex = 13;
            // 
            // rbtn_shutdown_channel_16
            // 
            rbtn_shutdown_channel_16.AutoSize = true;
            rbtn_shutdown_channel_16.Checked = true;
            rbtn_shutdown_channel_16.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_16.Location = new Point(120, 3);
            rbtn_shutdown_channel_16.Name = "rbtn_shutdown_channel_16";
            rbtn_shutdown_channel_16.Size = new Size(49, 16);
            rbtn_shutdown_channel_16.TabIndex = 6;
            rbtn_shutdown_channel_16.TabStop = true;
            rbtn_shutdown_channel_16.Text = "关机";
            rbtn_shutdown_channel_16.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_16.Click += rbtn_shutdown_channel_16_Click;
            // 
            // rbtn_otg_channel_16
            // 
            rbtn_otg_channel_16.AutoSize = true;
            rbtn_otg_channel_16.Location = new Point(65, 3);
            rbtn_otg_channel_16.Name = "rbtn_otg_channel_16";
            rbtn_otg_channel_16.Size = new Size(41, 16);
            rbtn_otg_channel_16.TabIndex = 5;
            rbtn_otg_channel_16.Text = "OTG";
            rbtn_otg_channel_16.UseVisualStyleBackColor = true;
            rbtn_otg_channel_16.Click += rbtn_otg_channel_16_Click;
            // 
            // rbtn_hub_channel_16
            // 
            rbtn_hub_channel_16.AutoSize = true;
            rbtn_hub_channel_16.Location = new Point(10, 3);
            rbtn_hub_channel_16.Name = "rbtn_hub_channel_16";
            rbtn_hub_channel_16.Size = new Size(41, 16);
            rbtn_hub_channel_16.TabIndex = 4;
            rbtn_hub_channel_16.Text = "HUB";
            rbtn_hub_channel_16.UseVisualStyleBackColor = true;
            rbtn_hub_channel_16.Click += rbtn_hub_channel_16_Click;
            // 
            // panel_channel_15
            // 
            panel_channel_15.BackColor = SystemColors.Window;
            panel_channel_15.Controls.Add(rbtn_shutdown_channel_15);
            panel_channel_15.Controls.Add(rbtn_otg_channel_15);
            panel_channel_15.Controls.Add(rbtn_hub_channel_15);
            panel_channel_15.Location = new Point(115, 428);
            panel_channel_15.Name = "panel_channel_15";
            panel_channel_15.Size = new Size(190, 20);
            panel_channel_15.TabIndex = 13;
            // 
            // rbtn_shutdown_channel_15
            // 
            rbtn_shutdown_channel_15.AutoSize = true;
            rbtn_shutdown_channel_15.Checked = true;
            rbtn_shutdown_channel_15.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_15.Location = new Point(120, 3);
            rbtn_shutdown_channel_15.Name = "rbtn_shutdown_channel_15";
            rbtn_shutdown_channel_15.Size = new Size(49, 16);
            rbtn_shutdown_channel_15.TabIndex = 6;
            rbtn_shutdown_channel_15.TabStop = true;
            rbtn_shutdown_channel_15.Text = "关机";
            rbtn_shutdown_channel_15.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_15.Click += rbtn_shutdown_channel_15_Click;
            // 
            // rbtn_otg_channel_15
            // 
            rbtn_otg_channel_15.AutoSize = true;
            rbtn_otg_channel_15.Location = new Point(65, 3);
            rbtn_otg_channel_15.Name = "rbtn_otg_channel_15";
            rbtn_otg_channel_15.Size = new Size(41, 16);
            rbtn_otg_channel_15.TabIndex = 5;
            rbtn_otg_channel_15.Text = "OTG";
            rbtn_otg_channel_15.UseVisualStyleBackColor = true;
            rbtn_otg_channel_15.Click += rbtn_otg_channel_15_Click;
            // 
            // rbtn_hub_channel_15
            // 
            rbtn_hub_channel_15.AutoSize = true;
            rbtn_hub_channel_15.Location = new Point(10, 3);
            rbtn_hub_channel_15.Name = "rbtn_hub_channel_15";
            rbtn_hub_channel_15.Size = new Size(41, 16);
            rbtn_hub_channel_15.TabIndex = 4;
            rbtn_hub_channel_15.Text = "HUB";
            rbtn_hub_channel_15.UseVisualStyleBackColor = true;
            rbtn_hub_channel_15.Click += rbtn_hub_channel_15_Click;
            // 
            // panel_channel_14
            // 
            panel_channel_14.BackColor = SystemColors.Window;
            panel_channel_14.Controls.Add(rbtn_shutdown_channel_14);
            panel_channel_14.Controls.Add(rbtn_otg_channel_14);
            panel_channel_14.Controls.Add(rbtn_hub_channel_14);
            panel_channel_14.Location = new Point(115, 405);
            panel_channel_14.Name = "panel_channel_14";
            panel_channel_14.Size = new Size(190, 20);
            panel_channel_14.TabIndex = 13;
            // 
            // rbtn_shutdown_channel_14
            // 
            rbtn_shutdown_channel_14.AutoSize = true;
            rbtn_shutdown_channel_14.Checked = true;
            rbtn_shutdown_channel_14.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_14.Location = new Point(120, 3);
            rbtn_shutdown_channel_14.Name = "rbtn_shutdown_channel_14";
            rbtn_shutdown_channel_14.Size = new Size(49, 16);
            rbtn_shutdown_channel_14.TabIndex = 6;
            rbtn_shutdown_channel_14.TabStop = true;
            rbtn_shutdown_channel_14.Text = "关机";
            rbtn_shutdown_channel_14.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_14.Click += rbtn_shutdown_channel_14_Click;
            // 
            // rbtn_otg_channel_14
            // 
            rbtn_otg_channel_14.AutoSize = true;
            rbtn_otg_channel_14.Location = new Point(65, 3);
            rbtn_otg_channel_14.Name = "rbtn_otg_channel_14";
            rbtn_otg_channel_14.Size = new Size(41, 16);
            rbtn_otg_channel_14.TabIndex = 5;
            rbtn_otg_channel_14.Text = "OTG";
            rbtn_otg_channel_14.UseVisualStyleBackColor = true;
            rbtn_otg_channel_14.Click += rbtn_otg_channel_14_Click;
            // 
            // rbtn_hub_channel_14
            // 
            rbtn_hub_channel_14.AutoSize = true;
            rbtn_hub_channel_14.Location = new Point(10, 3);
            rbtn_hub_channel_14.Name = "rbtn_hub_channel_14";
            rbtn_hub_channel_14.Size = new Size(41, 16);
            rbtn_hub_channel_14.TabIndex = 4;
            rbtn_hub_channel_14.Text = "HUB";
            rbtn_hub_channel_14.UseVisualStyleBackColor = true;
            rbtn_hub_channel_14.Click += rbtn_hub_channel_14_Click;
            // 
            // panel_channel_13
            // 
            panel_channel_13.BackColor = SystemColors.Window;
            panel_channel_13.Controls.Add(rbtn_shutdown_channel_13);
            panel_channel_13.Controls.Add(rbtn_otg_channel_13);
            panel_channel_13.Controls.Add(rbtn_hub_channel_13);
            panel_channel_13.Location = new Point(115, 382);
            panel_channel_13.Name = "panel_channel_13";
            panel_channel_13.Size = new Size(190, 20);
            panel_channel_13.TabIndex = 13;
            // 
            // rbtn_shutdown_channel_13
            // 
            rbtn_shutdown_channel_13.AutoSize = true;
            rbtn_shutdown_channel_13.Checked = true;
            rbtn_shutdown_channel_13.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_13.Location = new Point(120, 3);
            rbtn_shutdown_channel_13.Name = "rbtn_shutdown_channel_13";
            rbtn_shutdown_channel_13.Size = new Size(49, 16);
            rbtn_shutdown_channel_13.TabIndex = 6;
            rbtn_shutdown_channel_13.TabStop = true;
            rbtn_shutdown_channel_13.Text = "关机";
            rbtn_shutdown_channel_13.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_13.Click += rbtn_shutdown_channel_13_Click;
            // 
            // rbtn_otg_channel_13
            // 
            rbtn_otg_channel_13.AutoSize = true;
            rbtn_otg_channel_13.Location = new Point(65, 3);
            rbtn_otg_channel_13.Name = "rbtn_otg_channel_13";
            rbtn_otg_channel_13.Size = new Size(41, 16);
            rbtn_otg_channel_13.TabIndex = 5;
            rbtn_otg_channel_13.Text = "OTG";
            rbtn_otg_channel_13.UseVisualStyleBackColor = true;
            rbtn_otg_channel_13.Click += rbtn_otg_channel_13_Click;
            // 
            // rbtn_hub_channel_13
            // 
            rbtn_hub_channel_13.AutoSize = true;
            rbtn_hub_channel_13.Location = new Point(10, 3);
            rbtn_hub_channel_13.Name = "rbtn_hub_channel_13";
            rbtn_hub_channel_13.Size = new Size(41, 16);
            rbtn_hub_channel_13.TabIndex = 4;
            rbtn_hub_channel_13.Text = "HUB";
            rbtn_hub_channel_13.UseVisualStyleBackColor = true;
            rbtn_hub_channel_13.Click += rbtn_hub_channel_13_Click;
            // 
            // panel_channel_12
            // 
            panel_channel_12.BackColor = SystemColors.Window;
            panel_channel_12.Controls.Add(rbtn_shutdown_channel_12);
            panel_channel_12.Controls.Add(rbtn_otg_channel_12);
            panel_channel_12.Controls.Add(rbtn_hub_channel_12);
            panel_channel_12.Location = new Point(115, 359);
            panel_channel_12.Name = "panel_channel_12";
            panel_channel_12.Size = new Size(190, 20);
            panel_channel_12.TabIndex = 13;
            // 
            // rbtn_shutdown_channel_12
            // 
            rbtn_shutdown_channel_12.AutoSize = true;
            rbtn_shutdown_channel_12.Checked = true;
            rbtn_shutdown_channel_12.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_12.Location = new Point(120, 3);
            rbtn_shutdown_channel_12.Name = "rbtn_shutdown_channel_12";
            rbtn_shutdown_channel_12.Size = new Size(49, 16);
            rbtn_shutdown_channel_12.TabIndex = 6;
            rbtn_shutdown_channel_12.TabStop = true;
            rbtn_shutdown_channel_12.Text = "关机";
            rbtn_shutdown_channel_12.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_12.Click += rbtn_shutdown_channel_12_Click;
            // 
            // rbtn_otg_channel_12
            // 
            rbtn_otg_channel_12.AutoSize = true;
            rbtn_otg_channel_12.Location = new Point(65, 3);
            rbtn_otg_channel_12.Name = "rbtn_otg_channel_12";
            rbtn_otg_channel_12.Size = new Size(41, 16);
            rbtn_otg_channel_12.TabIndex = 5;
            rbtn_otg_channel_12.Text = "OTG";
            rbtn_otg_channel_12.UseVisualStyleBackColor = true;
            rbtn_otg_channel_12.Click += rbtn_otg_channel_12_Click;
            // 
            // rbtn_hub_channel_12
            // 
            rbtn_hub_channel_12.AutoSize = true;
            rbtn_hub_channel_12.Location = new Point(10, 3);
            rbtn_hub_channel_12.Name = "rbtn_hub_channel_12";
            rbtn_hub_channel_12.Size = new Size(41, 16);
            rbtn_hub_channel_12.TabIndex = 4;
            rbtn_hub_channel_12.Text = "HUB";
            rbtn_hub_channel_12.UseVisualStyleBackColor = true;
            rbtn_hub_channel_12.Click += rbtn_hub_channel_12_Click;
            // 
            // panel_channel_11
            // 
            panel_channel_11.BackColor = SystemColors.Window;
            panel_channel_11.Controls.Add(rbtn_shutdown_channel_11);
            panel_channel_11.Controls.Add(rbtn_otg_channel_11);
            panel_channel_11.Controls.Add(rbtn_hub_channel_11);
            panel_channel_11.Location = new Point(115, 336);
            panel_channel_11.Name = "panel_channel_11";
            panel_channel_11.Size = new Size(190, 20);
            panel_channel_11.TabIndex = 13;
            // 
            // rbtn_shutdown_channel_11
            // 
            rbtn_shutdown_channel_11.AutoSize = true;
            rbtn_shutdown_channel_11.Checked = true;
            rbtn_shutdown_channel_11.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_11.Location = new Point(120, 3);
            rbtn_shutdown_channel_11.Name = "rbtn_shutdown_channel_11";
            rbtn_shutdown_channel_11.Size = new Size(49, 16);
            rbtn_shutdown_channel_11.TabIndex = 6;
            rbtn_shutdown_channel_11.TabStop = true;
            rbtn_shutdown_channel_11.Text = "关机";
            rbtn_shutdown_channel_11.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_11.Click += rbtn_shutdown_channel_11_Click;
            // 
            // rbtn_otg_channel_11
            // 
            rbtn_otg_channel_11.AutoSize = true;
            rbtn_otg_channel_11.Location = new Point(65, 3);
            rbtn_otg_channel_11.Name = "rbtn_otg_channel_11";
            rbtn_otg_channel_11.Size = new Size(41, 16);
            rbtn_otg_channel_11.TabIndex = 5;
            rbtn_otg_channel_11.Text = "OTG";
            rbtn_otg_channel_11.UseVisualStyleBackColor = true;
            rbtn_otg_channel_11.Click += rbtn_otg_channel_11_Click;
            // 
            // rbtn_hub_channel_11
            // 
            rbtn_hub_channel_11.AutoSize = true;
            rbtn_hub_channel_11.Location = new Point(10, 3);
            rbtn_hub_channel_11.Name = "rbtn_hub_channel_11";
            rbtn_hub_channel_11.Size = new Size(41, 16);
            rbtn_hub_channel_11.TabIndex = 4;
            rbtn_hub_channel_11.Text = "HUB";
            rbtn_hub_channel_11.UseVisualStyleBackColor = true;
            rbtn_hub_channel_11.Click += rbtn_hub_channel_11_Click;
            // 
            // panel_channel_10
            // 
            panel_channel_10.BackColor = SystemColors.Window;
            panel_channel_10.Controls.Add(rbtn_shutdown_channel_10);
            panel_channel_10.Controls.Add(rbtn_otg_channel_10);
            panel_channel_10.Controls.Add(rbtn_hub_channel_10);
            panel_channel_10.Location = new Point(115, 313);
            panel_channel_10.Name = "panel_channel_10";
            panel_channel_10.Size = new Size(190, 20);
            panel_channel_10.TabIndex = 12;
            // 
            // rbtn_shutdown_channel_10
            // 
            rbtn_shutdown_channel_10.AutoSize = true;
            rbtn_shutdown_channel_10.Checked = true;
            rbtn_shutdown_channel_10.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_10.Location = new Point(120, 3);
            rbtn_shutdown_channel_10.Name = "rbtn_shutdown_channel_10";
            rbtn_shutdown_channel_10.Size = new Size(49, 16);
            rbtn_shutdown_channel_10.TabIndex = 6;
            rbtn_shutdown_channel_10.TabStop = true;
            rbtn_shutdown_channel_10.Text = "关机";
            rbtn_shutdown_channel_10.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_10.Click += rbtn_shutdown_channel_10_Click;
            // 
            // rbtn_otg_channel_10
            // 
            rbtn_otg_channel_10.AutoSize = true;
            rbtn_otg_channel_10.Location = new Point(65, 3);
            rbtn_otg_channel_10.Name = "rbtn_otg_channel_10";
            rbtn_otg_channel_10.Size = new Size(41, 16);
            rbtn_otg_channel_10.TabIndex = 5;
            rbtn_otg_channel_10.Text = "OTG";
            rbtn_otg_channel_10.UseVisualStyleBackColor = true;
            rbtn_otg_channel_10.Click += rbtn_otg_channel_10_Click;
            // 
            // rbtn_hub_channel_10
            // 
            rbtn_hub_channel_10.AutoSize = true;
            rbtn_hub_channel_10.Location = new Point(10, 3);
            rbtn_hub_channel_10.Name = "rbtn_hub_channel_10";
            rbtn_hub_channel_10.Size = new Size(41, 16);
            rbtn_hub_channel_10.TabIndex = 4;
            rbtn_hub_channel_10.Text = "HUB";
            rbtn_hub_channel_10.UseVisualStyleBackColor = true;
            rbtn_hub_channel_10.Click += rbtn_hub_channel_10_Click;
            // 
            // panel_channel_09
            // 
            panel_channel_09.BackColor = SystemColors.Window;
            panel_channel_09.Controls.Add(rbtn_shutdown_channel_09);
            panel_channel_09.Controls.Add(rbtn_otg_channel_09);
            panel_channel_09.Controls.Add(rbtn_hub_channel_09);
            panel_channel_09.Location = new Point(115, 290);
            panel_channel_09.Name = "panel_channel_09";
            panel_channel_09.Size = new Size(190, 20);
            panel_channel_09.TabIndex = 12;
            // 
            // rbtn_shutdown_channel_09
            // 
            rbtn_shutdown_channel_09.AutoSize = true;
            rbtn_shutdown_channel_09.Checked = true;
            rbtn_shutdown_channel_09.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_09.Location = new Point(120, 3);
            rbtn_shutdown_channel_09.Name = "rbtn_shutdown_channel_09";
            rbtn_shutdown_channel_09.Size = new Size(49, 16);
            rbtn_shutdown_channel_09.TabIndex = 6;
            rbtn_shutdown_channel_09.TabStop = true;
            rbtn_shutdown_channel_09.Text = "关机";
            rbtn_shutdown_channel_09.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_09.Click += rbtn_shutdown_channel_09_Click;
            // 
            // rbtn_otg_channel_09
            // 
            rbtn_otg_channel_09.AutoSize = true;
            rbtn_otg_channel_09.Location = new Point(65, 3);
            rbtn_otg_channel_09.Name = "rbtn_otg_channel_09";
            rbtn_otg_channel_09.Size = new Size(41, 16);
            rbtn_otg_channel_09.TabIndex = 5;
            rbtn_otg_channel_09.Text = "OTG";
            rbtn_otg_channel_09.UseVisualStyleBackColor = true;
            rbtn_otg_channel_09.Click += rbtn_otg_channel_09_Click;
            // 
            // rbtn_hub_channel_09
            // 
            rbtn_hub_channel_09.AutoSize = true;
            rbtn_hub_channel_09.Location = new Point(10, 3);
            rbtn_hub_channel_09.Name = "rbtn_hub_channel_09";
            rbtn_hub_channel_09.Size = new Size(41, 16);
            rbtn_hub_channel_09.TabIndex = 4;
            rbtn_hub_channel_09.Text = "HUB";
            rbtn_hub_channel_09.UseVisualStyleBackColor = true;
            rbtn_hub_channel_09.Click += rbtn_hub_channel_09_Click;
            // 
            // panel_channel_08
            // 
            panel_channel_08.BackColor = SystemColors.Window;
            panel_channel_08.Controls.Add(rbtn_shutdown_channel_08);
            panel_channel_08.Controls.Add(rbtn_otg_channel_08);
            panel_channel_08.Controls.Add(rbtn_hub_channel_08);
            panel_channel_08.Location = new Point(115, 267);
            panel_channel_08.Name = "panel_channel_08";
            panel_channel_08.Size = new Size(190, 20);
            panel_channel_08.TabIndex = 12;
            // 
            // rbtn_shutdown_channel_08
            // 
            rbtn_shutdown_channel_08.AutoSize = true;
            rbtn_shutdown_channel_08.Checked = true;
            rbtn_shutdown_channel_08.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_08.Location = new Point(120, 3);
            rbtn_shutdown_channel_08.Name = "rbtn_shutdown_channel_08";
            rbtn_shutdown_channel_08.Size = new Size(49, 16);
            rbtn_shutdown_channel_08.TabIndex = 6;
            rbtn_shutdown_channel_08.TabStop = true;
            rbtn_shutdown_channel_08.Text = "关机";
            rbtn_shutdown_channel_08.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_08.Click += rbtn_shutdown_channel_08_Click;
            // 
            // rbtn_otg_channel_08
            // 
            rbtn_otg_channel_08.AutoSize = true;
            rbtn_otg_channel_08.Location = new Point(65, 3);
            rbtn_otg_channel_08.Name = "rbtn_otg_channel_08";
            rbtn_otg_channel_08.Size = new Size(41, 16);
            rbtn_otg_channel_08.TabIndex = 5;
            rbtn_otg_channel_08.Text = "OTG";
            rbtn_otg_channel_08.UseVisualStyleBackColor = true;
            rbtn_otg_channel_08.Click += rbtn_otg_channel_08_Click;
            // 
            // rbtn_hub_channel_08
            // 
            rbtn_hub_channel_08.AutoSize = true;
            rbtn_hub_channel_08.Location = new Point(10, 3);
            rbtn_hub_channel_08.Name = "rbtn_hub_channel_08";
            rbtn_hub_channel_08.Size = new Size(41, 16);
            rbtn_hub_channel_08.TabIndex = 4;
            rbtn_hub_channel_08.Text = "HUB";
            rbtn_hub_channel_08.UseVisualStyleBackColor = true;
            rbtn_hub_channel_08.Click += rbtn_hub_channel_08_Click;
            // 
            // panel_channel_07
            // 
            panel_channel_07.BackColor = SystemColors.Window;
            panel_channel_07.Controls.Add(rbtn_shutdown_channel_07);
            panel_channel_07.Controls.Add(rbtn_otg_channel_07);
            panel_channel_07.Controls.Add(rbtn_hub_channel_07);
            panel_channel_07.Location = new Point(115, 244);
            panel_channel_07.Name = "panel_channel_07";
            panel_channel_07.Size = new Size(190, 20);
            panel_channel_07.TabIndex = 12;
            // 
            // rbtn_shutdown_channel_07
            // 
            rbtn_shutdown_channel_07.AutoSize = true;
            rbtn_shutdown_channel_07.Checked = true;
            rbtn_shutdown_channel_07.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_07.Location = new Point(120, 3);
            rbtn_shutdown_channel_07.Name = "rbtn_shutdown_channel_07";
            rbtn_shutdown_channel_07.Size = new Size(49, 16);
            rbtn_shutdown_channel_07.TabIndex = 6;
            rbtn_shutdown_channel_07.TabStop = true;
            rbtn_shutdown_channel_07.Text = "关机";
            rbtn_shutdown_channel_07.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_07.Click += rbtn_shutdown_channel_07_Click;
            // 
            // rbtn_otg_channel_07
            // 
            rbtn_otg_channel_07.AutoSize = true;
            rbtn_otg_channel_07.Location = new Point(65, 3);
            rbtn_otg_channel_07.Name = "rbtn_otg_channel_07";
            rbtn_otg_channel_07.Size = new Size(41, 16);
            rbtn_otg_channel_07.TabIndex = 5;
            rbtn_otg_channel_07.Text = "OTG";
            rbtn_otg_channel_07.UseVisualStyleBackColor = true;
            rbtn_otg_channel_07.Click += rbtn_otg_channel_07_Click;
            // 
            // rbtn_hub_channel_07
            // 
            rbtn_hub_channel_07.AutoSize = true;
            rbtn_hub_channel_07.Location = new Point(10, 3);
            rbtn_hub_channel_07.Name = "rbtn_hub_channel_07";
            rbtn_hub_channel_07.Size = new Size(41, 16);
            rbtn_hub_channel_07.TabIndex = 4;
            rbtn_hub_channel_07.Text = "HUB";
            rbtn_hub_channel_07.UseVisualStyleBackColor = true;
            rbtn_hub_channel_07.Click += rbtn_hub_channel_07_Click;
            // 
            // panel_channel_06
            // 
            panel_channel_06.BackColor = SystemColors.Window;
            panel_channel_06.Controls.Add(rbtn_shutdown_channel_06);
            panel_channel_06.Controls.Add(rbtn_otg_channel_06);
            panel_channel_06.Controls.Add(rbtn_hub_channel_06);
            panel_channel_06.Location = new Point(115, 221);
            panel_channel_06.Name = "panel_channel_06";
            panel_channel_06.Size = new Size(190, 20);
            panel_channel_06.TabIndex = 12;
            // 
            // rbtn_shutdown_channel_06
            // 
            rbtn_shutdown_channel_06.AutoSize = true;
            rbtn_shutdown_channel_06.Checked = true;
            rbtn_shutdown_channel_06.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_06.Location = new Point(120, 3);
            rbtn_shutdown_channel_06.Name = "rbtn_shutdown_channel_06";
            rbtn_shutdown_channel_06.Size = new Size(49, 16);
            rbtn_shutdown_channel_06.TabIndex = 6;
            rbtn_shutdown_channel_06.TabStop = true;
            rbtn_shutdown_channel_06.Text = "关机";
            rbtn_shutdown_channel_06.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_06.Click += rbtn_shutdown_channel_06_Click;
            // 
            // rbtn_otg_channel_06
            // 
            rbtn_otg_channel_06.AutoSize = true;
            rbtn_otg_channel_06.Location = new Point(65, 3);
            rbtn_otg_channel_06.Name = "rbtn_otg_channel_06";
            rbtn_otg_channel_06.Size = new Size(41, 16);
            rbtn_otg_channel_06.TabIndex = 5;
            rbtn_otg_channel_06.Text = "OTG";
            rbtn_otg_channel_06.UseVisualStyleBackColor = true;
            rbtn_otg_channel_06.Click += rbtn_otg_channel_06_Click;
            // 
            // rbtn_hub_channel_06
            // 
            rbtn_hub_channel_06.AutoSize = true;
            rbtn_hub_channel_06.Location = new Point(10, 3);
            rbtn_hub_channel_06.Name = "rbtn_hub_channel_06";
            rbtn_hub_channel_06.Size = new Size(41, 16);
            rbtn_hub_channel_06.TabIndex = 4;
            rbtn_hub_channel_06.Text = "HUB";
            rbtn_hub_channel_06.UseVisualStyleBackColor = true;
            rbtn_hub_channel_06.Click += rbtn_hub_channel_06_Click;
            // 
            // panel_channel_05
            // 
            panel_channel_05.BackColor = SystemColors.Window;
            panel_channel_05.Controls.Add(rbtn_shutdown_channel_05);
            panel_channel_05.Controls.Add(rbtn_otg_channel_05);
            panel_channel_05.Controls.Add(rbtn_hub_channel_05);
            panel_channel_05.Location = new Point(115, 198);
            panel_channel_05.Name = "panel_channel_05";
            panel_channel_05.Size = new Size(190, 20);
            panel_channel_05.TabIndex = 11;
            // 
            // rbtn_shutdown_channel_05
            // 
            rbtn_shutdown_channel_05.AutoSize = true;
            rbtn_shutdown_channel_05.Checked = true;
            rbtn_shutdown_channel_05.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_05.Location = new Point(120, 3);
            rbtn_shutdown_channel_05.Name = "rbtn_shutdown_channel_05";
            rbtn_shutdown_channel_05.Size = new Size(49, 16);
            rbtn_shutdown_channel_05.TabIndex = 6;
            rbtn_shutdown_channel_05.TabStop = true;
            rbtn_shutdown_channel_05.Text = "关机";
            rbtn_shutdown_channel_05.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_05.Click += rbtn_shutdown_channel_05_Click;
            // 
            // rbtn_otg_channel_05
            // 
            rbtn_otg_channel_05.AutoSize = true;
            rbtn_otg_channel_05.Location = new Point(65, 3);
            rbtn_otg_channel_05.Name = "rbtn_otg_channel_05";
            rbtn_otg_channel_05.Size = new Size(41, 16);
            rbtn_otg_channel_05.TabIndex = 5;
            rbtn_otg_channel_05.Text = "OTG";
            rbtn_otg_channel_05.UseVisualStyleBackColor = true;
            rbtn_otg_channel_05.Click += rbtn_otg_channel_05_Click;
            // 
            // rbtn_hub_channel_05
            // 
            rbtn_hub_channel_05.AutoSize = true;
            rbtn_hub_channel_05.Location = new Point(10, 3);
            rbtn_hub_channel_05.Name = "rbtn_hub_channel_05";
            rbtn_hub_channel_05.Size = new Size(41, 16);
            rbtn_hub_channel_05.TabIndex = 4;
            rbtn_hub_channel_05.Text = "HUB";
            rbtn_hub_channel_05.UseVisualStyleBackColor = true;
            rbtn_hub_channel_05.Click += rbtn_hub_channel_05_Click;
            // 
            // panel_channel_03
            // 
            panel_channel_03.BackColor = SystemColors.Window;
            panel_channel_03.Controls.Add(rbtn_shutdown_channel_03);
            panel_channel_03.Controls.Add(rbtn_otg_channel_03);
            panel_channel_03.Controls.Add(rbtn_hub_channel_03);
            panel_channel_03.Location = new Point(115, 152);
            panel_channel_03.Name = "panel_channel_03";
            panel_channel_03.Size = new Size(190, 20);
            panel_channel_03.TabIndex = 9;
            // 
            // rbtn_shutdown_channel_03
            // 
            rbtn_shutdown_channel_03.AutoSize = true;
            rbtn_shutdown_channel_03.Checked = true;
            rbtn_shutdown_channel_03.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_03.Location = new Point(120, 3);
            rbtn_shutdown_channel_03.Name = "rbtn_shutdown_channel_03";
            rbtn_shutdown_channel_03.Size = new Size(49, 16);
            rbtn_shutdown_channel_03.TabIndex = 6;
            rbtn_shutdown_channel_03.TabStop = true;
            rbtn_shutdown_channel_03.Text = "关机";
            rbtn_shutdown_channel_03.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_03.Click += rbtn_shutdown_channel_03_Click;
            // 
            // rbtn_otg_channel_03
            // 
            rbtn_otg_channel_03.AutoSize = true;
            rbtn_otg_channel_03.Location = new Point(65, 3);
            rbtn_otg_channel_03.Name = "rbtn_otg_channel_03";
            rbtn_otg_channel_03.Size = new Size(41, 16);
            rbtn_otg_channel_03.TabIndex = 5;
            rbtn_otg_channel_03.Text = "OTG";
            rbtn_otg_channel_03.UseVisualStyleBackColor = true;
            rbtn_otg_channel_03.Click += rbtn_otg_channel_03_Click;
            // 
            // rbtn_hub_channel_03
            // 
            rbtn_hub_channel_03.AutoSize = true;
            rbtn_hub_channel_03.Location = new Point(10, 3);
            rbtn_hub_channel_03.Name = "rbtn_hub_channel_03";
            rbtn_hub_channel_03.Size = new Size(41, 16);
            rbtn_hub_channel_03.TabIndex = 4;
            rbtn_hub_channel_03.Text = "HUB";
            rbtn_hub_channel_03.UseVisualStyleBackColor = true;
            rbtn_hub_channel_03.Click += rbtn_hub_channel_03_Click;
            // 
            // panel_channel_04
            // 
            panel_channel_04.BackColor = SystemColors.Window;
            panel_channel_04.Controls.Add(rbtn_shutdown_channel_04);
            panel_channel_04.Controls.Add(rbtn_otg_channel_04);
            panel_channel_04.Controls.Add(rbtn_hub_channel_04);
            panel_channel_04.Location = new Point(115, 175);
            panel_channel_04.Name = "panel_channel_04";
            panel_channel_04.Size = new Size(190, 20);
            panel_channel_04.TabIndex = 10;
            // 
            // rbtn_shutdown_channel_04
            // 
            rbtn_shutdown_channel_04.AutoSize = true;
            rbtn_shutdown_channel_04.Checked = true;
            rbtn_shutdown_channel_04.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_04.Location = new Point(120, 3);
            rbtn_shutdown_channel_04.Name = "rbtn_shutdown_channel_04";
            rbtn_shutdown_channel_04.Size = new Size(49, 16);
            rbtn_shutdown_channel_04.TabIndex = 6;
            rbtn_shutdown_channel_04.TabStop = true;
            rbtn_shutdown_channel_04.Text = "关机";
            rbtn_shutdown_channel_04.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_04.Click += rbtn_shutdown_channel_04_Click;
            // 
            // rbtn_otg_channel_04
            // 
            rbtn_otg_channel_04.AutoSize = true;
            rbtn_otg_channel_04.Location = new Point(65, 3);
            rbtn_otg_channel_04.Name = "rbtn_otg_channel_04";
            rbtn_otg_channel_04.Size = new Size(41, 16);
            rbtn_otg_channel_04.TabIndex = 5;
            rbtn_otg_channel_04.Text = "OTG";
            rbtn_otg_channel_04.UseVisualStyleBackColor = true;
            rbtn_otg_channel_04.Click += rbtn_otg_channel_04_Click;
            // 
            // rbtn_hub_channel_04
            // 
            rbtn_hub_channel_04.AutoSize = true;
            rbtn_hub_channel_04.Location = new Point(10, 3);
            rbtn_hub_channel_04.Name = "rbtn_hub_channel_04";
            rbtn_hub_channel_04.Size = new Size(41, 16);
            rbtn_hub_channel_04.TabIndex = 4;
            rbtn_hub_channel_04.Text = "HUB";
            rbtn_hub_channel_04.UseVisualStyleBackColor = true;
            rbtn_hub_channel_04.Click += rbtn_hub_channel_04_Click;
            // 
            // panel_channel_02
            // 
            panel_channel_02.BackColor = SystemColors.Window;
            panel_channel_02.Controls.Add(rbtn_shutdown_channel_02);
            panel_channel_02.Controls.Add(rbtn_otg_channel_02);
            panel_channel_02.Controls.Add(rbtn_hub_channel_02);
            panel_channel_02.Location = new Point(115, 129);
            panel_channel_02.Name = "panel_channel_02";
            panel_channel_02.Size = new Size(190, 20);
            panel_channel_02.TabIndex = 8;
            // 
            // rbtn_shutdown_channel_02
            // 
            rbtn_shutdown_channel_02.AutoSize = true;
            rbtn_shutdown_channel_02.Checked = true;
            rbtn_shutdown_channel_02.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_02.Location = new Point(120, 3);
            rbtn_shutdown_channel_02.Name = "rbtn_shutdown_channel_02";
            rbtn_shutdown_channel_02.Size = new Size(49, 16);
            rbtn_shutdown_channel_02.TabIndex = 5;
            rbtn_shutdown_channel_02.TabStop = true;
            rbtn_shutdown_channel_02.Text = "关机";
            rbtn_shutdown_channel_02.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_02.Click += rbtn_shutdown_channel_02_Click;
            // 
            // rbtn_otg_channel_02
            // 
            rbtn_otg_channel_02.AutoSize = true;
            rbtn_otg_channel_02.Location = new Point(65, 3);
            rbtn_otg_channel_02.Name = "rbtn_otg_channel_02";
            rbtn_otg_channel_02.Size = new Size(41, 16);
            rbtn_otg_channel_02.TabIndex = 4;
            rbtn_otg_channel_02.Text = "OTG";
            rbtn_otg_channel_02.UseVisualStyleBackColor = true;
            rbtn_otg_channel_02.Click += rbtn_otg_channel_02_Click;
            // 
            // rbtn_hub_channel_02
            // 
            rbtn_hub_channel_02.AutoSize = true;
            rbtn_hub_channel_02.Location = new Point(10, 3);
            rbtn_hub_channel_02.Name = "rbtn_hub_channel_02";
            rbtn_hub_channel_02.Size = new Size(41, 16);
            rbtn_hub_channel_02.TabIndex = 3;
            rbtn_hub_channel_02.Text = "HUB";
            rbtn_hub_channel_02.UseVisualStyleBackColor = true;
            rbtn_hub_channel_02.Click += rbtn_hub_channel_02_Click;
            // 
            // panel_channel_01
            // 
            panel_channel_01.BackColor = SystemColors.Window;
            panel_channel_01.Controls.Add(rbtn_shutdown_channel_01);
            panel_channel_01.Controls.Add(rbtn_otg_channel_01);
            panel_channel_01.Controls.Add(rbtn_hub_channel_01);
            panel_channel_01.Location = new Point(115, 106);
            panel_channel_01.Name = "panel_channel_01";
            panel_channel_01.Size = new Size(190, 20);
            panel_channel_01.TabIndex = 7;
            // 
            // rbtn_shutdown_channel_01
            // 
            rbtn_shutdown_channel_01.AutoSize = true;
            rbtn_shutdown_channel_01.Checked = true;
            rbtn_shutdown_channel_01.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            rbtn_shutdown_channel_01.Location = new Point(120, 3);
            rbtn_shutdown_channel_01.Name = "rbtn_shutdown_channel_01";
            rbtn_shutdown_channel_01.Size = new Size(49, 16);
            rbtn_shutdown_channel_01.TabIndex = 2;
            rbtn_shutdown_channel_01.TabStop = true;
            rbtn_shutdown_channel_01.Text = "关机";
            rbtn_shutdown_channel_01.UseVisualStyleBackColor = true;
            rbtn_shutdown_channel_01.Click += rbtn_shutdown_channel_01_Click;
            // 
            // rbtn_otg_channel_01
            // 
            rbtn_otg_channel_01.AutoSize = true;
            rbtn_otg_channel_01.Location = new Point(65, 3);
            rbtn_otg_channel_01.Name = "rbtn_otg_channel_01";
            rbtn_otg_channel_01.Size = new Size(41, 16);
            rbtn_otg_channel_01.TabIndex = 1;
            rbtn_otg_channel_01.Text = "OTG";
            rbtn_otg_channel_01.UseVisualStyleBackColor = true;
            rbtn_otg_channel_01.Click += rbtn_otg_channel_01_Click;
            // 
            // rbtn_hub_channel_01
            // 
            rbtn_hub_channel_01.AutoSize = true;
            rbtn_hub_channel_01.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_hub_channel_01.Location = new Point(10, 3);
            rbtn_hub_channel_01.Name = "rbtn_hub_channel_01";
            rbtn_hub_channel_01.Size = new Size(41, 16);
            rbtn_hub_channel_01.TabIndex = 0;
            rbtn_hub_channel_01.Text = "HUB";
            rbtn_hub_channel_01.UseVisualStyleBackColor = true;
            rbtn_hub_channel_01.Click += rbtn_hub_channel_01_Click;
            // 
            // btn_reboot_channel_01
            // 
            btn_reboot_channel_01.Location = new Point(310, 106);
            btn_reboot_channel_01.Name = "btn_reboot_channel_01";
            btn_reboot_channel_01.Size = new Size(75, 20);
            btn_reboot_channel_01.TabIndex = 6;
            btn_reboot_channel_01.Text = "重启";
            btn_reboot_channel_01.UseVisualStyleBackColor = true;
            btn_reboot_channel_01.Click += btn_reboot_channel_01_Click;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(btn_shutdown_channel_all);
            groupBox4.Controls.Add(btn_reboot_channel_all);
            groupBox4.Controls.Add(btn_hub_channel_all);
            groupBox4.Controls.Add(btn_otg_channel_all);
            groupBox4.Location = new Point(3, 3);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(393, 67);
            groupBox4.TabIndex = 4;
            groupBox4.TabStop = false;
            groupBox4.Text = "通道控制";
            // 
            // btn_shutdown_channel_all
            // 
            btn_shutdown_channel_all.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btn_shutdown_channel_all.Location = new Point(210, 21);
            btn_shutdown_channel_all.Name = "btn_shutdown_channel_all";
            btn_shutdown_channel_all.Size = new Size(75, 35);
            btn_shutdown_channel_all.TabIndex = 3;
            btn_shutdown_channel_all.Text = "全关机";
            btn_shutdown_channel_all.UseVisualStyleBackColor = true;
            btn_shutdown_channel_all.Click += btn_shutdown_channel_all_Click;
            // 
            // btn_reboot_channel_all
            // 
            btn_reboot_channel_all.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btn_reboot_channel_all.Location = new Point(305, 21);
            btn_reboot_channel_all.Name = "btn_reboot_channel_all";
            btn_reboot_channel_all.Size = new Size(75, 35);
            btn_reboot_channel_all.TabIndex = 2;
            btn_reboot_channel_all.Text = "全重启";
            btn_reboot_channel_all.UseVisualStyleBackColor = true;
            btn_reboot_channel_all.Click += btn_reboot_channel_all_Click;
            // 
            // btn_hub_channel_all
            // 
            btn_hub_channel_all.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btn_hub_channel_all.Location = new Point(20, 21);
            btn_hub_channel_all.Name = "btn_hub_channel_all";
            btn_hub_channel_all.Size = new Size(75, 35);
            btn_hub_channel_all.TabIndex = 1;
            btn_hub_channel_all.Text = "全HUB";
            btn_hub_channel_all.UseVisualStyleBackColor = true;
            btn_hub_channel_all.Click += btn_hub_channel_all_Click;
            // 
            // btn_otg_channel_all
            // 
            btn_otg_channel_all.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            btn_otg_channel_all.Location = new Point(115, 21);
            btn_otg_channel_all.Name = "btn_otg_channel_all";
            btn_otg_channel_all.Size = new Size(75, 35);
            btn_otg_channel_all.TabIndex = 0;
            btn_otg_channel_all.Text = "全OTG";
            btn_otg_channel_all.UseVisualStyleBackColor = true;
            btn_otg_channel_all.Click += btn_otg_channel_all_Click;
            // 
            // dataGridView_channel
            // 
            dataGridView_channel.AllowUserToAddRows = false;
            dataGridView_channel.AllowUserToDeleteRows = false;
            dataGridView_channel.AllowUserToResizeColumns = false;
            dataGridView_channel.AllowUserToResizeRows = false;
            dataGridView_channel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_channel.BackgroundColor = Color.White;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView_channel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            dataGridView_channel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_channel.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column4 });
            dataGridView_channel.Location = new Point(3, 76);
            dataGridView_channel.MultiSelect = false;
            dataGridView_channel.Name = "dataGridView_channel";
            dataGridView_channel.ReadOnly = true;
            dataGridView_channel.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridView_channel.RowsDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView_channel.RowTemplate.Height = 23;
            dataGridView_channel.ScrollBars = ScrollBars.None;
            dataGridView_channel.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView_channel.Size = new Size(393, 490);
            dataGridView_channel.TabIndex = 0;
            dataGridView_channel.SelectionChanged += dataGridView_channel_SelectionChanged;
            // 
            // Column1
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column1.DefaultCellStyle = dataGridViewCellStyle3;
            Column1.FillWeight = 20F;
            Column1.HeaderText = "通道";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Resizable = DataGridViewTriState.False;
            Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column2.DefaultCellStyle = dataGridViewCellStyle4;
            Column2.FillWeight = 20F;
            Column2.HeaderText = "";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Resizable = DataGridViewTriState.False;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            Column4.FillWeight = 110F;
            Column4.HeaderText = "模式设置";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Resizable = DataGridViewTriState.False;
            Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // tb_target_devIPAddress
            // 
            tb_target_devIPAddress.Location = new Point(90, 15);
            tb_target_devIPAddress.Name = "tb_target_devIPAddress";
            tb_target_devIPAddress.Size = new Size(120, 21);
            tb_target_devIPAddress.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(7, 23);
            label1.Name = "label1";
            label1.Size = new Size(77, 12);
            label1.TabIndex = 0;
            label1.Text = "设备IP地址：";
            // 
            // panel_devmsg
            // 
            panel_devmsg.BackColor = SystemColors.Window;
            panel_devmsg.BorderStyle = BorderStyle.Fixed3D;
            panel_devmsg.Controls.Add(tabControl1);
            panel_devmsg.Location = new Point(0, 132);
            panel_devmsg.Name = "panel_devmsg";
            panel_devmsg.Size = new Size(252, 211);
            panel_devmsg.TabIndex = 7;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(240, 205);
            tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(panel1);
            tabPage1.Controls.Add(label5);
            tabPage1.Controls.Add(panel9);
            tabPage1.Controls.Add(panel8);
            tabPage1.Controls.Add(label10);
            tabPage1.Controls.Add(label11);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(232, 179);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "默认配置";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(rbtn_select_5V);
            panel1.Controls.Add(rbtn_select_4V3);
            panel1.Location = new Point(6, 137);
            panel1.Name = "panel1";
            panel1.Size = new Size(220, 26);
            panel1.TabIndex = 6;
            // 
            // rbtn_select_5V
            // 
            rbtn_select_5V.AutoSize = true;
            rbtn_select_5V.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_select_5V.Location = new Point(141, 3);
            rbtn_select_5V.Name = "rbtn_select_5V";
            rbtn_select_5V.Size = new Size(39, 18);
            rbtn_select_5V.TabIndex = 4;
            rbtn_select_5V.Text = "5V";
            rbtn_select_5V.UseVisualStyleBackColor = true;
            rbtn_select_5V.Click += rbtn_select_5V_Click;
            // 
            // rbtn_select_4V3
            // 
            rbtn_select_4V3.AutoSize = true;
            rbtn_select_4V3.Checked = true;
            rbtn_select_4V3.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_select_4V3.Location = new Point(40, 3);
            rbtn_select_4V3.Name = "rbtn_select_4V3";
            rbtn_select_4V3.Size = new Size(53, 18);
            rbtn_select_4V3.TabIndex = 3;
            rbtn_select_4V3.TabStop = true;
            rbtn_select_4V3.Text = "4.3V";
            rbtn_select_4V3.UseVisualStyleBackColor = true;
            rbtn_select_4V3.Click += rbtn_select_4V3_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label5.Location = new Point(6, 122);
            label5.Name = "label5";
            label5.Size = new Size(89, 12);
            label5.TabIndex = 5;
            label5.Text = "主板电源控制：";
            // 
            // panel9
            // 
            panel9.BorderStyle = BorderStyle.FixedSingle;
            panel9.Controls.Add(rbtn_channel_default_otg);
            panel9.Controls.Add(rbtn_channel_default_hub);
            panel9.Controls.Add(rbtn_channel_default_shutdown);
            panel9.Location = new Point(6, 80);
            panel9.Name = "panel9";
            panel9.Size = new Size(220, 26);
            panel9.TabIndex = 4;
            // 
            // rbtn_channel_default_otg
            // 
            rbtn_channel_default_otg.AutoSize = true;
            rbtn_channel_default_otg.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_channel_default_otg.Location = new Point(141, 3);
            rbtn_channel_default_otg.Name = "rbtn_channel_default_otg";
            rbtn_channel_default_otg.Size = new Size(46, 18);
            rbtn_channel_default_otg.TabIndex = 1;
            rbtn_channel_default_otg.Text = "OTG";
            rbtn_channel_default_otg.UseVisualStyleBackColor = true;
            rbtn_channel_default_otg.Click += rbtn_channel_default_mode_otg_Click;
            // 
            // rbtn_channel_default_hub
            // 
            rbtn_channel_default_hub.AutoSize = true;
            rbtn_channel_default_hub.Checked = true;
            rbtn_channel_default_hub.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_channel_default_hub.Location = new Point(40, 3);
            rbtn_channel_default_hub.Name = "rbtn_channel_default_hub";
            rbtn_channel_default_hub.Size = new Size(46, 18);
            rbtn_channel_default_hub.TabIndex = 0;
            rbtn_channel_default_hub.TabStop = true;
            rbtn_channel_default_hub.Text = "HUB";
            rbtn_channel_default_hub.UseVisualStyleBackColor = true;
            rbtn_channel_default_hub.Click += rbtn_channel_default_mode_hub_Click;
            // 
            // rbtn_channel_default_shutdown
            // 
            rbtn_channel_default_shutdown.AutoSize = true;
            rbtn_channel_default_shutdown.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_channel_default_shutdown.Location = new Point(86, 3);
            rbtn_channel_default_shutdown.Name = "rbtn_channel_default_shutdown";
            rbtn_channel_default_shutdown.Size = new Size(53, 18);
            rbtn_channel_default_shutdown.TabIndex = 2;
            rbtn_channel_default_shutdown.Text = "关机";
            rbtn_channel_default_shutdown.UseVisualStyleBackColor = true;
            rbtn_channel_default_shutdown.Visible = false;
            rbtn_channel_default_shutdown.Click += rbtn_channel_default_mode_shutdown_Click;
            // 
            // panel8
            // 
            panel8.BorderStyle = BorderStyle.FixedSingle;
            panel8.Controls.Add(rbtn_fan_speed_high);
            panel8.Controls.Add(rbtn_fan_speed_medium);
            panel8.Controls.Add(rbtn_fan_speed_low);
            panel8.Location = new Point(6, 23);
            panel8.Name = "panel8";
            panel8.Size = new Size(220, 26);
            panel8.TabIndex = 3;
            // 
            // rbtn_fan_speed_high
            // 
            rbtn_fan_speed_high.AutoSize = true;
            rbtn_fan_speed_high.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_fan_speed_high.Location = new Point(150, 3);
            rbtn_fan_speed_high.Name = "rbtn_fan_speed_high";
            rbtn_fan_speed_high.Size = new Size(53, 18);
            rbtn_fan_speed_high.TabIndex = 2;
            rbtn_fan_speed_high.Text = "高速";
            rbtn_fan_speed_high.UseVisualStyleBackColor = true;
            rbtn_fan_speed_high.Click += rbtn_fan_speed_high_Click;
            // 
            // rbtn_fan_speed_medium
            // 
            rbtn_fan_speed_medium.AutoSize = true;
            rbtn_fan_speed_medium.Checked = true;
            rbtn_fan_speed_medium.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_fan_speed_medium.Location = new Point(80, 3);
            rbtn_fan_speed_medium.Name = "rbtn_fan_speed_medium";
            rbtn_fan_speed_medium.Size = new Size(53, 18);
            rbtn_fan_speed_medium.TabIndex = 1;
            rbtn_fan_speed_medium.TabStop = true;
            rbtn_fan_speed_medium.Text = "中速";
            rbtn_fan_speed_medium.UseVisualStyleBackColor = true;
            rbtn_fan_speed_medium.Click += rbtn_fan_speed_medium_Click;
            // 
            // rbtn_fan_speed_low
            // 
            rbtn_fan_speed_low.AutoSize = true;
            rbtn_fan_speed_low.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rbtn_fan_speed_low.Location = new Point(10, 3);
            rbtn_fan_speed_low.Name = "rbtn_fan_speed_low";
            rbtn_fan_speed_low.Size = new Size(53, 18);
            rbtn_fan_speed_low.TabIndex = 0;
            rbtn_fan_speed_low.Text = "低速";
            rbtn_fan_speed_low.UseVisualStyleBackColor = true;
            rbtn_fan_speed_low.Click += rbtn_fan_speed_low_Click;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label10.Location = new Point(7, 65);
            label10.Name = "label10";
            label10.Size = new Size(89, 12);
            label10.TabIndex = 2;
            label10.Text = "启动模式设置：";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label11.Location = new Point(7, 8);
            label11.Name = "label11";
            label11.Size = new Size(89, 12);
            label11.TabIndex = 0;
            label11.Text = "风扇转速设置：";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(btn_Set_Device_NetMsg);
            tabPage2.Controls.Add(tb_device_gateway);
            tabPage2.Controls.Add(tb_device_mask);
            tabPage2.Controls.Add(tb_device_ip);
            tabPage2.Controls.Add(label13);
            tabPage2.Controls.Add(label12);
            tabPage2.Controls.Add(label9);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(232, 179);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "网络配置";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            label3.ForeColor = Color.FromArgb(192, 0, 0);
            label3.Location = new Point(6, 136);
            label3.Name = "label3";
            label3.Size = new Size(232, 38);
            label3.TabIndex = 8;
            label3.Text = "1.仅能在“串口连接”下进行配置。\r\n2.重启生效。";
            // 
            // btn_Set_Device_NetMsg
            // 
            btn_Set_Device_NetMsg.Location = new Point(120, 95);
            btn_Set_Device_NetMsg.Name = "btn_Set_Device_NetMsg";
            btn_Set_Device_NetMsg.Size = new Size(80, 30);
            btn_Set_Device_NetMsg.TabIndex = 6;
            btn_Set_Device_NetMsg.Text = "设置";
            btn_Set_Device_NetMsg.UseVisualStyleBackColor = true;
            btn_Set_Device_NetMsg.Click += btn_Set_Device_NetMsg_Click;
            // 
            // tb_device_gateway
            // 
            tb_device_gateway.Location = new Point(90, 35);
            tb_device_gateway.Name = "tb_device_gateway";
            tb_device_gateway.Size = new Size(110, 21);
            tb_device_gateway.TabIndex = 5;
            // 
            // tb_device_mask
            // 
            tb_device_mask.Location = new Point(90, 62);
            tb_device_mask.Name = "tb_device_mask";
            tb_device_mask.Size = new Size(110, 21);
            tb_device_mask.TabIndex = 4;
            tb_device_mask.Text = "255.255.255.0";
            // 
            // tb_device_ip
            // 
            tb_device_ip.Location = new Point(90, 8);
            tb_device_ip.Name = "tb_device_ip";
            tb_device_ip.Size = new Size(110, 21);
            tb_device_ip.TabIndex = 3;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(51, 38);
            label13.Name = "label13";
            label13.Size = new Size(41, 12);
            label13.TabIndex = 2;
            label13.Text = "网关：";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(27, 65);
            label12.Name = "label12";
            label12.Size = new Size(65, 12);
            label12.TabIndex = 1;
            label12.Text = "子网掩码：";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(15, 11);
            label9.Name = "label9";
            label9.Size = new Size(77, 12);
            label9.TabIndex = 0;
            label9.Text = "本机IP地址：";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(label4);
            tabPage3.Controls.Add(label_Version);
            tabPage3.Controls.Add(label2);
            tabPage3.Controls.Add(btn_StartUpdate);
            tabPage3.Controls.Add(btn_LoadUpdateFile);
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(232, 179);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "设备升级";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            label4.ForeColor = Color.FromArgb(192, 0, 0);
            label4.Location = new Point(10, 129);
            label4.Name = "label4";
            label4.Size = new Size(219, 19);
            label4.TabIndex = 9;
            label4.Text = "仅能在“串口连接”下进行升级。";
            // 
            // label_Version
            // 
            label_Version.AutoSize = true;
            label_Version.Location = new Point(184, 159);
            label_Version.Name = "label_Version";
            label_Version.Size = new Size(41, 12);
            label_Version.TabIndex = 3;
            label_Version.Text = "100.01";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(122, 159);
            label2.Name = "label2";
            label2.Size = new Size(65, 12);
            label2.TabIndex = 2;
            label2.Text = "软件版本：";
            // 
            // btn_StartUpdate
            // 
            btn_StartUpdate.Location = new Point(61, 80);
            btn_StartUpdate.Name = "btn_StartUpdate";
            btn_StartUpdate.Size = new Size(110, 40);
            btn_StartUpdate.TabIndex = 1;
            btn_StartUpdate.Text = "开始升级";
            btn_StartUpdate.UseVisualStyleBackColor = true;
            btn_StartUpdate.Click += btn_StartUpdate_Click;
            // 
            // btn_LoadUpdateFile
            // 
            btn_LoadUpdateFile.Location = new Point(61, 20);
            btn_LoadUpdateFile.Name = "btn_LoadUpdateFile";
            btn_LoadUpdateFile.Size = new Size(110, 40);
            btn_LoadUpdateFile.TabIndex = 0;
            btn_LoadUpdateFile.Text = "打开升级文件";
            btn_LoadUpdateFile.UseVisualStyleBackColor = true;
            btn_LoadUpdateFile.Click += btn_LoadUpdateFile_Click;
            // 
            // panel_txtbox
            // 
            panel_txtbox.BackColor = SystemColors.Window;
            panel_txtbox.BorderStyle = BorderStyle.Fixed3D;
            panel_txtbox.Controls.Add(button1);
            panel_txtbox.Controls.Add(btn_CleartxtBox);
            panel_txtbox.Controls.Add(txtBox);
            panel_txtbox.Location = new Point(0, 347);
            panel_txtbox.Name = "panel_txtbox";
            panel_txtbox.Size = new Size(252, 228);
            panel_txtbox.TabIndex = 8;
            // 
            // button1
            // 
            button1.Enabled = false;
            button1.Location = new Point(185, 38);
            button1.Name = "button1";
            button1.Size = new Size(40, 23);
            button1.TabIndex = 2;
            button1.Text = "test";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += button1_Click;
            // 
            // btn_CleartxtBox
            // 
            btn_CleartxtBox.Location = new Point(185, 5);
            btn_CleartxtBox.Name = "btn_CleartxtBox";
            btn_CleartxtBox.Size = new Size(40, 25);
            btn_CleartxtBox.TabIndex = 1;
            btn_CleartxtBox.Text = "清空";
            btn_CleartxtBox.UseVisualStyleBackColor = true;
            btn_CleartxtBox.Click += btn_CleartxtBox_Click;
            // 
            // panel_connect
            // 
            panel_connect.BackColor = SystemColors.Window;
            panel_connect.BorderStyle = BorderStyle.Fixed3D;
            panel_connect.Controls.Add(tabControl_Connect);
            panel_connect.Location = new Point(0, 0);
            panel_connect.Name = "panel_connect";
            panel_connect.Size = new Size(252, 128);
            panel_connect.TabIndex = 9;
            // 
            // tabControl_Connect
            // 
            tabControl_Connect.Controls.Add(tabPage_UART_Connect);
            tabControl_Connect.Controls.Add(tabPage_Net_Connect);
            tabControl_Connect.Location = new Point(3, 3);
            tabControl_Connect.Name = "tabControl_Connect";
            tabControl_Connect.SelectedIndex = 0;
            tabControl_Connect.Size = new Size(240, 115);
            tabControl_Connect.TabIndex = 6;
            tabControl_Connect.SelectedIndexChanged += tabControl_Connect_SelectedIndexChanged;
            // 
            // tabPage_UART_Connect
            // 
            tabPage_UART_Connect.Controls.Add(cboSerialPort);
            tabPage_UART_Connect.Controls.Add(btnRunDebug_UART);
            tabPage_UART_Connect.Controls.Add(btnReFresh);
            tabPage_UART_Connect.Controls.Add(lblSerialPort);
            tabPage_UART_Connect.Location = new Point(4, 22);
            tabPage_UART_Connect.Name = "tabPage_UART_Connect";
            tabPage_UART_Connect.Padding = new Padding(3);
            tabPage_UART_Connect.Size = new Size(232, 89);
            tabPage_UART_Connect.TabIndex = 0;
            tabPage_UART_Connect.Text = "串口连接";
            tabPage_UART_Connect.UseVisualStyleBackColor = true;
            // 
            // tabPage_Net_Connect
            // 
            tabPage_Net_Connect.Controls.Add(btnRunDebug_Net);
            tabPage_Net_Connect.Controls.Add(tb_target_devIPAddress);
            tabPage_Net_Connect.Controls.Add(label1);
            tabPage_Net_Connect.Location = new Point(4, 22);
            tabPage_Net_Connect.Name = "tabPage_Net_Connect";
            tabPage_Net_Connect.Padding = new Padding(3);
            tabPage_Net_Connect.Size = new Size(232, 89);
            tabPage_Net_Connect.TabIndex = 1;
            tabPage_Net_Connect.Text = "网络连接";
            tabPage_Net_Connect.UseVisualStyleBackColor = true;
            // 
            // btnRunDebug_Net
            // 
            btnRunDebug_Net.Location = new Point(130, 50);
            btnRunDebug_Net.Name = "btnRunDebug_Net";
            btnRunDebug_Net.Size = new Size(80, 30);
            btnRunDebug_Net.TabIndex = 30;
            btnRunDebug_Net.Text = "连接设备";
            btnRunDebug_Net.UseVisualStyleBackColor = true;
            btnRunDebug_Net.Click += btnRunDebug_Net_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(panel_connect);
            splitContainer1.Panel1.Controls.Add(panel_txtbox);
            splitContainer1.Panel1.Controls.Add(panel_devmsg);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(panel_ch_control);
            splitContainer1.Size = new Size(664, 601);
            splitContainer1.SplitterDistance = 252;
            splitContainer1.TabIndex = 10;
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = DockStyle.Bottom;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripLabel1, toolStripLabel2, toolStripButton1, toolStripLabel4, toolStripLabel3 });
            toolStrip1.Location = new Point(0, 576);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Size = new Size(664, 25);
            toolStrip1.TabIndex = 11;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.AutoSize = false;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(115, 22);
            toolStripLabel1.Text = "机箱温度：25.0℃";
            toolStripLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.AutoSize = false;
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new Size(115, 22);
            toolStripLabel2.Text = "电源电压：12.0V";
            toolStripLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripButton1
            // 
            toolStripButton1.Alignment = ToolStripItemAlignment.Right;
            toolStripButton1.AutoSize = false;
            toolStripButton1.BackgroundImageLayout = ImageLayout.None;
            toolStripButton1.ForeColor = SystemColors.ControlText;
            toolStripButton1.Image = Properties.Resources.image1;
            toolStripButton1.ImageTransparentColor = SystemColors.Control;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(52, 22);
            toolStripButton1.Text = "隐藏";
            toolStripButton1.ToolTipText = "展示或隐藏左侧控制版块";
            toolStripButton1.Click += toolStripButton1_Click;
            // 
            // toolStripLabel4
            // 
            toolStripLabel4.AutoSize = false;
            toolStripLabel4.Name = "toolStripLabel4";
            toolStripLabel4.Size = new Size(140, 22);
            toolStripLabel4.Text = "设备ID：123456780000";
            toolStripLabel4.TextAlign = ContentAlignment.MiddleLeft;
            toolStripLabel4.Click += toolStripLabel4_Click;
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.AutoSize = false;
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new Size(160, 22);
            toolStripLabel3.Text = "MAC：10-10-10-01-10-10";
            toolStripLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(664, 601);
            Controls.Add(toolStrip1);
            Controls.Add(splitContainer1);
            ForeColor = SystemColors.ControlText;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "P20 Control";
            Load += MainForm_Load;
            panel_ch_control.ResumeLayout(false);
            panel_channel_20.ResumeLayout(false);
            panel_channel_20.PerformLayout();
            panel_channel_19.ResumeLayout(false);
            panel_channel_19.PerformLayout();
            panel_channel_18.ResumeLayout(false);
            panel_channel_18.PerformLayout();
            panel_channel_17.ResumeLayout(false);
            panel_channel_17.PerformLayout();
            panel_channel_16.ResumeLayout(false);
            panel_channel_16.PerformLayout();
            panel_channel_15.ResumeLayout(false);
            panel_channel_15.PerformLayout();
            panel_channel_14.ResumeLayout(false);
            panel_channel_14.PerformLayout();
            panel_channel_13.ResumeLayout(false);
            panel_channel_13.PerformLayout();
            panel_channel_12.ResumeLayout(false);
            panel_channel_12.PerformLayout();
            panel_channel_11.ResumeLayout(false);
            panel_channel_11.PerformLayout();
            panel_channel_10.ResumeLayout(false);
            panel_channel_10.PerformLayout();
            panel_channel_09.ResumeLayout(false);
            panel_channel_09.PerformLayout();
            panel_channel_08.ResumeLayout(false);
            panel_channel_08.PerformLayout();
            panel_channel_07.ResumeLayout(false);
            panel_channel_07.PerformLayout();
            panel_channel_06.ResumeLayout(false);
            panel_channel_06.PerformLayout();
            panel_channel_05.ResumeLayout(false);
            panel_channel_05.PerformLayout();
            panel_channel_03.ResumeLayout(false);
            panel_channel_03.PerformLayout();
            panel_channel_04.ResumeLayout(false);
            panel_channel_04.PerformLayout();
            panel_channel_02.ResumeLayout(false);
            panel_channel_02.PerformLayout();
            panel_channel_01.ResumeLayout(false);
            panel_channel_01.PerformLayout();
            groupBox4.ResumeLayout(false);
            ((ISupportInitialize)dataGridView_channel).EndInit();
            panel_devmsg.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            panel_txtbox.ResumeLayout(false);
            panel_txtbox.PerformLayout();
            panel_connect.ResumeLayout(false);
            tabControl_Connect.ResumeLayout(false);
            tabPage_UART_Connect.ResumeLayout(false);
            tabPage_UART_Connect.PerformLayout();
            tabPage_Net_Connect.ResumeLayout(false);
            tabPage_Net_Connect.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
