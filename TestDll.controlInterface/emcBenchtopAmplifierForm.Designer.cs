namespace TestDll.controlInterface
{
    partial class emcBenchtopAmplifierForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDeviceInfos = new System.Windows.Forms.TextBox();
            this.gbInterface = new System.Windows.Forms.GroupBox();
            this.rbLan = new System.Windows.Forms.RadioButton();
            this.rbUSB = new System.Windows.Forms.RadioButton();
            this.gbLANport = new System.Windows.Forms.GroupBox();
            this.btRefreshLocalIP = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbbLocalIP = new System.Windows.Forms.ComboBox();
            this.tbDeviceIP = new System.Windows.Forms.TextBox();
            this.nudDevicePort = new System.Windows.Forms.NumericUpDown();
            this.gbUSBport = new System.Windows.Forms.GroupBox();
            this.btRefreshCOMx = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbbBaud = new System.Windows.Forms.ComboBox();
            this.cbbCOMx = new System.Windows.Forms.ComboBox();
            this.btConnect = new System.Windows.Forms.Button();
            this.btExecute = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tbRecStr = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.cbbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btReset = new System.Windows.Forms.Button();
            this.cbbNewBaudrate = new System.Windows.Forms.ComboBox();
            this.btSeBaudrate = new System.Windows.Forms.Button();
            this.lbVer = new System.Windows.Forms.Label();
            this.txt_sweepStartFreq = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_sweepStepFreq = new System.Windows.Forms.TextBox();
            this.txt_sweepStopFreq = new System.Windows.Forms.TextBox();
            this.txt_sweepDelay = new System.Windows.Forms.TextBox();
            this.txt_sweepLevel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_hopnum = new System.Windows.Forms.TextBox();
            this.txt_hopfreq = new System.Windows.Forms.TextBox();
            this.txt_hoplevel = new System.Windows.Forms.TextBox();
            this.txt_hopdelay = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.gbInterface.SuspendLayout();
            this.gbLANport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDevicePort)).BeginInit();
            this.gbUSBport.SuspendLayout();
            this.SuspendLayout();
            // 
            // nudValue
            // 
            this.nudValue.DecimalPlaces = 3;
            this.nudValue.Location = new System.Drawing.Point(10, 210);
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new System.Drawing.Size(68, 25);
            this.nudValue.TabIndex = 0;
            this.nudValue.Value = new decimal(new int[] { 5258, 0, 0, 196608 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Value(GHz/dBm/dB/HopNum)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(417, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(116, 17);
            this.label11.TabIndex = 23;
            this.label11.Text = "Device Information";
            // 
            // tbDeviceInfos
            // 
            this.tbDeviceInfos.Location = new System.Drawing.Point(420, 27);
            this.tbDeviceInfos.Multiline = true;
            this.tbDeviceInfos.Name = "tbDeviceInfos";
            this.tbDeviceInfos.ReadOnly = true;
            this.tbDeviceInfos.Size = new System.Drawing.Size(132, 88);
            this.tbDeviceInfos.TabIndex = 22;
            // 
            // gbInterface
            // 
            this.gbInterface.Controls.Add(this.rbLan);
            this.gbInterface.Controls.Add(this.rbUSB);
            this.gbInterface.ForeColor = System.Drawing.Color.Blue;
            this.gbInterface.Location = new System.Drawing.Point(12, 13);
            this.gbInterface.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbInterface.Name = "gbInterface";
            this.gbInterface.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbInterface.Size = new System.Drawing.Size(113, 71);
            this.gbInterface.TabIndex = 21;
            this.gbInterface.TabStop = false;
            this.gbInterface.Tag = "";
            this.gbInterface.Text = "Select Interface";
            // 
            // rbLan
            // 
            this.rbLan.AutoSize = true;
            this.rbLan.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbLan.Location = new System.Drawing.Point(29, 42);
            this.rbLan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbLan.Name = "rbLan";
            this.rbLan.Size = new System.Drawing.Size(76, 21);
            this.rbLan.TabIndex = 0;
            this.rbLan.TabStop = true;
            this.rbLan.Text = "Ethernet";
            this.rbLan.UseVisualStyleBackColor = true;
            this.rbLan.CheckedChanged += new System.EventHandler(this.rbLan_CheckedChanged);
            this.rbLan.Click += new System.EventHandler(this.rbLan_Click);
            // 
            // rbUSB
            // 
            this.rbUSB.AutoSize = true;
            this.rbUSB.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbUSB.Location = new System.Drawing.Point(57, 21);
            this.rbUSB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbUSB.Name = "rbUSB";
            this.rbUSB.Size = new System.Drawing.Size(49, 21);
            this.rbUSB.TabIndex = 0;
            this.rbUSB.TabStop = true;
            this.rbUSB.Text = "USB";
            this.rbUSB.UseVisualStyleBackColor = true;
            this.rbUSB.CheckedChanged += new System.EventHandler(this.rbUSB_CheckedChanged);
            this.rbUSB.Click += new System.EventHandler(this.rbUSB_Click);
            // 
            // gbLANport
            // 
            this.gbLANport.Controls.Add(this.btRefreshLocalIP);
            this.gbLANport.Controls.Add(this.label5);
            this.gbLANport.Controls.Add(this.label6);
            this.gbLANport.Controls.Add(this.label7);
            this.gbLANport.Controls.Add(this.cbbLocalIP);
            this.gbLANport.Controls.Add(this.tbDeviceIP);
            this.gbLANport.Controls.Add(this.nudDevicePort);
            this.gbLANport.ForeColor = System.Drawing.Color.Blue;
            this.gbLANport.Location = new System.Drawing.Point(12, 84);
            this.gbLANport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbLANport.Name = "gbLANport";
            this.gbLANport.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbLANport.Size = new System.Drawing.Size(401, 76);
            this.gbLANport.TabIndex = 19;
            this.gbLANport.TabStop = false;
            this.gbLANport.Tag = "";
            // 
            // btRefreshLocalIP
            // 
            this.btRefreshLocalIP.Location = new System.Drawing.Point(230, 14);
            this.btRefreshLocalIP.Name = "btRefreshLocalIP";
            this.btRefreshLocalIP.Size = new System.Drawing.Size(70, 23);
            this.btRefreshLocalIP.TabIndex = 6;
            this.btRefreshLocalIP.Text = "Refresh";
            this.btRefreshLocalIP.UseVisualStyleBackColor = true;
            this.btRefreshLocalIP.Click += new System.EventHandler(this.btRefreshLocalIP_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 17);
            this.label5.TabIndex = 5;
            this.label5.Text = "Device Port";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 17);
            this.label6.TabIndex = 5;
            this.label6.Text = "Device IP";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 17);
            this.label7.TabIndex = 5;
            this.label7.Text = "select Local IP";
            // 
            // cbbLocalIP
            // 
            this.cbbLocalIP.ForeColor = System.Drawing.Color.Blue;
            this.cbbLocalIP.FormattingEnabled = true;
            this.cbbLocalIP.Location = new System.Drawing.Point(101, 14);
            this.cbbLocalIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbLocalIP.Name = "cbbLocalIP";
            this.cbbLocalIP.Size = new System.Drawing.Size(123, 25);
            this.cbbLocalIP.TabIndex = 4;
            this.cbbLocalIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // tbDeviceIP
            // 
            this.tbDeviceIP.ForeColor = System.Drawing.Color.Blue;
            this.tbDeviceIP.Location = new System.Drawing.Point(101, 46);
            this.tbDeviceIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbDeviceIP.Name = "tbDeviceIP";
            this.tbDeviceIP.Size = new System.Drawing.Size(123, 25);
            this.tbDeviceIP.TabIndex = 7;
            this.tbDeviceIP.Text = "192.168.1.225";
            // 
            // nudDevicePort
            // 
            this.nudDevicePort.ForeColor = System.Drawing.Color.Blue;
            this.nudDevicePort.Location = new System.Drawing.Point(311, 47);
            this.nudDevicePort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudDevicePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudDevicePort.Name = "nudDevicePort";
            this.nudDevicePort.Size = new System.Drawing.Size(83, 25);
            this.nudDevicePort.TabIndex = 5;
            this.nudDevicePort.Value = new decimal(new int[] { 5100, 0, 0, 0 });
            // 
            // gbUSBport
            // 
            this.gbUSBport.Controls.Add(this.btRefreshCOMx);
            this.gbUSBport.Controls.Add(this.label8);
            this.gbUSBport.Controls.Add(this.label9);
            this.gbUSBport.Controls.Add(this.cbbBaud);
            this.gbUSBport.Controls.Add(this.cbbCOMx);
            this.gbUSBport.ForeColor = System.Drawing.Color.Blue;
            this.gbUSBport.Location = new System.Drawing.Point(132, 13);
            this.gbUSBport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbUSBport.Name = "gbUSBport";
            this.gbUSBport.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbUSBport.Size = new System.Drawing.Size(282, 71);
            this.gbUSBport.TabIndex = 20;
            this.gbUSBport.TabStop = false;
            this.gbUSBport.Tag = "";
            // 
            // btRefreshCOMx
            // 
            this.btRefreshCOMx.Location = new System.Drawing.Point(205, 17);
            this.btRefreshCOMx.Name = "btRefreshCOMx";
            this.btRefreshCOMx.Size = new System.Drawing.Size(70, 23);
            this.btRefreshCOMx.TabIndex = 6;
            this.btRefreshCOMx.Text = "Refresh";
            this.btRefreshCOMx.UseVisualStyleBackColor = true;
            this.btRefreshCOMx.Click += new System.EventHandler(this.btRefreshCOMx_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 17);
            this.label8.TabIndex = 5;
            this.label8.Text = "select Baudrate";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 17);
            this.label9.TabIndex = 5;
            this.label9.Text = "select USB port";
            // 
            // cbbBaud
            // 
            this.cbbBaud.ForeColor = System.Drawing.Color.Blue;
            this.cbbBaud.FormattingEnabled = true;
            this.cbbBaud.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cbbBaud.Location = new System.Drawing.Point(113, 39);
            this.cbbBaud.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbBaud.Name = "cbbBaud";
            this.cbbBaud.Size = new System.Drawing.Size(86, 25);
            this.cbbBaud.TabIndex = 4;
            this.cbbBaud.Text = "115200";
            this.cbbBaud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // cbbCOMx
            // 
            this.cbbCOMx.ForeColor = System.Drawing.Color.Blue;
            this.cbbCOMx.FormattingEnabled = true;
            this.cbbCOMx.Location = new System.Drawing.Point(113, 14);
            this.cbbCOMx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbCOMx.Name = "cbbCOMx";
            this.cbbCOMx.Size = new System.Drawing.Size(86, 25);
            this.cbbCOMx.TabIndex = 4;
            this.cbbCOMx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // btConnect
            // 
            this.btConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btConnect.Location = new System.Drawing.Point(420, 130);
            this.btConnect.Name = "btConnect";
            this.btConnect.Size = new System.Drawing.Size(132, 26);
            this.btConnect.TabIndex = 18;
            this.btConnect.Text = "Connect Device";
            this.btConnect.UseVisualStyleBackColor = false;
            this.btConnect.Click += new System.EventHandler(this.btConnectDevice_Click);
            // 
            // btExecute
            // 
            this.btExecute.BackColor = System.Drawing.SystemColors.Control;
            this.btExecute.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExecute.Location = new System.Drawing.Point(211, 268);
            this.btExecute.Name = "btExecute";
            this.btExecute.Size = new System.Drawing.Size(70, 26);
            this.btExecute.TabIndex = 18;
            this.btExecute.Text = "Excute";
            this.btExecute.UseVisualStyleBackColor = false;
            this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(11, 165);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(540, 3);
            this.label10.TabIndex = 25;
            // 
            // tbRecStr
            // 
            this.tbRecStr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbRecStr.Location = new System.Drawing.Point(291, 191);
            this.tbRecStr.Multiline = true;
            this.tbRecStr.Name = "tbRecStr";
            this.tbRecStr.ReadOnly = true;
            this.tbRecStr.Size = new System.Drawing.Size(264, 103);
            this.tbRecStr.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(288, 171);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 17);
            this.label12.TabIndex = 1;
            this.label12.Text = "Result";
            // 
            // cbStatus
            // 
            this.cbStatus.AutoSize = true;
            this.cbStatus.Location = new System.Drawing.Point(11, 241);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(259, 21);
            this.cbStatus.TabIndex = 26;
            this.cbStatus.Text = "Status Output/ALC/AGC/Switch/SIGMode";
            this.cbStatus.UseVisualStyleBackColor = true;
            // 
            // cbbType
            // 
            this.cbbType.FormattingEnabled = true;
            this.cbbType.Items.AddRange(new object[] {
            "Get device information",
            "Get device MAC",
            "Set Output Status",
            "Set Frequency",
            "Set Attenuation",
            "Set Output Power",
            "Set ALC Status",
            "Get Output Status",
            "Get Frequency",
            "Get Attenuation",
            "Get Input Power",
            "Get Output Power",
            "Get ALC Status",
            "Get Output VSWR",
            "Get Temperature",
            "Get Frequency Range",
            "Get Attenuation Range",
            "Get Alarm",
            "Set AGC",
            "Get AGC",
            "SetFreqSweep",
            "GetFreqSweep",
            "SetFreqSweepSwitch",
            "GetFreqSweepSwitch",
            "SetFreqHop",
            "GetFreqHop",
            "SetFreqHopSwitch",
            "GetFreqHopSwitch",
            "GetLevelRange",
            "SetSigLevel",
            "SetSigInputMode",
            "GetSigInputMode"});
            this.cbbType.Location = new System.Drawing.Point(11, 268);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(168, 25);
            this.cbbType.TabIndex = 29;
            this.cbbType.Text = "Get device information";
            this.cbbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(284, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(3, 275);
            this.label3.TabIndex = 25;
            // 
            // btReset
            // 
            this.btReset.BackColor = System.Drawing.SystemColors.Control;
            this.btReset.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btReset.Location = new System.Drawing.Point(211, 295);
            this.btReset.Name = "btReset";
            this.btReset.Size = new System.Drawing.Size(70, 26);
            this.btReset.TabIndex = 18;
            this.btReset.Text = "Reset";
            this.btReset.UseVisualStyleBackColor = false;
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // cbbNewBaudrate
            // 
            this.cbbNewBaudrate.ForeColor = System.Drawing.Color.Blue;
            this.cbbNewBaudrate.FormattingEnabled = true;
            this.cbbNewBaudrate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cbbNewBaudrate.Location = new System.Drawing.Point(10, 174);
            this.cbbNewBaudrate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbNewBaudrate.Name = "cbbNewBaudrate";
            this.cbbNewBaudrate.Size = new System.Drawing.Size(76, 25);
            this.cbbNewBaudrate.TabIndex = 4;
            this.cbbNewBaudrate.Text = "115200";
            this.cbbNewBaudrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // btSeBaudrate
            // 
            this.btSeBaudrate.BackColor = System.Drawing.SystemColors.Control;
            this.btSeBaudrate.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSeBaudrate.Location = new System.Drawing.Point(92, 174);
            this.btSeBaudrate.Name = "btSeBaudrate";
            this.btSeBaudrate.Size = new System.Drawing.Size(169, 26);
            this.btSeBaudrate.TabIndex = 18;
            this.btSeBaudrate.Text = "Set Baudrate(USB only)";
            this.btSeBaudrate.UseVisualStyleBackColor = false;
            this.btSeBaudrate.Click += new System.EventHandler(this.btSeBaudrate_Click);
            // 
            // lbVer
            // 
            this.lbVer.AutoSize = true;
            this.lbVer.Location = new System.Drawing.Point(501, 434);
            this.lbVer.Name = "lbVer";
            this.lbVer.Size = new System.Drawing.Size(55, 17);
            this.lbVer.TabIndex = 30;
            this.lbVer.Text = "03/2026";
            this.lbVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_sweepStartFreq
            // 
            this.txt_sweepStartFreq.Location = new System.Drawing.Point(72, 319);
            this.txt_sweepStartFreq.Multiline = true;
            this.txt_sweepStartFreq.Name = "txt_sweepStartFreq";
            this.txt_sweepStartFreq.Size = new System.Drawing.Size(50, 20);
            this.txt_sweepStartFreq.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 295);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 17);
            this.label2.TabIndex = 32;
            this.label2.Text = "Sweep";
            // 
            // txt_sweepStepFreq
            // 
            this.txt_sweepStepFreq.Location = new System.Drawing.Point(72, 348);
            this.txt_sweepStepFreq.Multiline = true;
            this.txt_sweepStepFreq.Name = "txt_sweepStepFreq";
            this.txt_sweepStepFreq.Size = new System.Drawing.Size(50, 20);
            this.txt_sweepStepFreq.TabIndex = 31;
            // 
            // txt_sweepStopFreq
            // 
            this.txt_sweepStopFreq.Location = new System.Drawing.Point(72, 377);
            this.txt_sweepStopFreq.Multiline = true;
            this.txt_sweepStopFreq.Name = "txt_sweepStopFreq";
            this.txt_sweepStopFreq.Size = new System.Drawing.Size(50, 20);
            this.txt_sweepStopFreq.TabIndex = 31;
            // 
            // txt_sweepDelay
            // 
            this.txt_sweepDelay.Location = new System.Drawing.Point(72, 403);
            this.txt_sweepDelay.Multiline = true;
            this.txt_sweepDelay.Name = "txt_sweepDelay";
            this.txt_sweepDelay.Size = new System.Drawing.Size(50, 20);
            this.txt_sweepDelay.TabIndex = 31;
            // 
            // txt_sweepLevel
            // 
            this.txt_sweepLevel.Location = new System.Drawing.Point(72, 428);
            this.txt_sweepLevel.Multiline = true;
            this.txt_sweepLevel.Name = "txt_sweepLevel";
            this.txt_sweepLevel.Size = new System.Drawing.Size(50, 20);
            this.txt_sweepLevel.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 322);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 17);
            this.label4.TabIndex = 33;
            this.label4.Text = "StartFreq";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 348);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 17);
            this.label13.TabIndex = 33;
            this.label13.Text = "StepFreq";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 377);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 17);
            this.label14.TabIndex = 33;
            this.label14.Text = "StopFreq";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 403);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 17);
            this.label15.TabIndex = 33;
            this.label15.Text = "Delay";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 431);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 17);
            this.label16.TabIndex = 33;
            this.label16.Text = "Level";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(156, 295);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 17);
            this.label17.TabIndex = 34;
            this.label17.Text = "Hop";
            // 
            // txt_hopnum
            // 
            this.txt_hopnum.Location = new System.Drawing.Point(172, 321);
            this.txt_hopnum.Multiline = true;
            this.txt_hopnum.Name = "txt_hopnum";
            this.txt_hopnum.Size = new System.Drawing.Size(50, 20);
            this.txt_hopnum.TabIndex = 31;
            // 
            // txt_hopfreq
            // 
            this.txt_hopfreq.Location = new System.Drawing.Point(172, 347);
            this.txt_hopfreq.Multiline = true;
            this.txt_hopfreq.Name = "txt_hopfreq";
            this.txt_hopfreq.Size = new System.Drawing.Size(50, 23);
            this.txt_hopfreq.TabIndex = 31;
            // 
            // txt_hoplevel
            // 
            this.txt_hoplevel.Location = new System.Drawing.Point(172, 376);
            this.txt_hoplevel.Multiline = true;
            this.txt_hoplevel.Name = "txt_hoplevel";
            this.txt_hoplevel.Size = new System.Drawing.Size(50, 23);
            this.txt_hoplevel.TabIndex = 31;
            // 
            // txt_hopdelay
            // 
            this.txt_hopdelay.Location = new System.Drawing.Point(172, 405);
            this.txt_hopdelay.Multiline = true;
            this.txt_hopdelay.Name = "txt_hopdelay";
            this.txt_hopdelay.Size = new System.Drawing.Size(50, 23);
            this.txt_hopdelay.TabIndex = 31;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(130, 347);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 17);
            this.label18.TabIndex = 33;
            this.label18.Text = "Freq";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(130, 377);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 17);
            this.label19.TabIndex = 33;
            this.label19.Text = "Level";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(129, 406);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 17);
            this.label20.TabIndex = 33;
            this.label20.Text = "Delay";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(130, 321);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 17);
            this.label21.TabIndex = 33;
            this.label21.Text = "Num";
            // 
            // emcBenchtopAmplifierForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 451);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_sweepLevel);
            this.Controls.Add(this.txt_sweepDelay);
            this.Controls.Add(this.txt_sweepStopFreq);
            this.Controls.Add(this.txt_sweepStepFreq);
            this.Controls.Add(this.txt_hopdelay);
            this.Controls.Add(this.txt_hoplevel);
            this.Controls.Add(this.txt_hopfreq);
            this.Controls.Add(this.txt_hopnum);
            this.Controls.Add(this.txt_sweepStartFreq);
            this.Controls.Add(this.lbVer);
            this.Controls.Add(this.cbbType);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbNewBaudrate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbDeviceInfos);
            this.Controls.Add(this.gbInterface);
            this.Controls.Add(this.gbLANport);
            this.Controls.Add(this.gbUSBport);
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btSeBaudrate);
            this.Controls.Add(this.btExecute);
            this.Controls.Add(this.btConnect);
            this.Controls.Add(this.tbRecStr);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudValue);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "emcBenchtopAmplifierForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EMC Benchtop Amplifier";
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.gbInterface.ResumeLayout(false);
            this.gbInterface.PerformLayout();
            this.gbLANport.ResumeLayout(false);
            this.gbLANport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDevicePort)).EndInit();
            this.gbUSBport.ResumeLayout(false);
            this.gbUSBport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbDeviceInfos;
        private System.Windows.Forms.GroupBox gbInterface;
        private System.Windows.Forms.RadioButton rbLan;
        private System.Windows.Forms.RadioButton rbUSB;
        private System.Windows.Forms.GroupBox gbLANport;
        private System.Windows.Forms.Button btRefreshLocalIP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbbLocalIP;
        private System.Windows.Forms.TextBox tbDeviceIP;
        private System.Windows.Forms.NumericUpDown nudDevicePort;
        private System.Windows.Forms.GroupBox gbUSBport;
        private System.Windows.Forms.Button btRefreshCOMx;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbbBaud;
        private System.Windows.Forms.ComboBox cbbCOMx;
        private System.Windows.Forms.Button btConnect;
        private System.Windows.Forms.Button btExecute;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbRecStr;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.ComboBox cbbType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btReset;
        private System.Windows.Forms.ComboBox cbbNewBaudrate;
        private System.Windows.Forms.Button btSeBaudrate;
        private System.Windows.Forms.Label lbVer;
        private System.Windows.Forms.TextBox txt_sweepStartFreq;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_sweepStepFreq;
        private System.Windows.Forms.TextBox txt_sweepStopFreq;
        private System.Windows.Forms.TextBox txt_sweepDelay;
        private System.Windows.Forms.TextBox txt_sweepLevel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_hopnum;
        private System.Windows.Forms.TextBox txt_hopfreq;
        private System.Windows.Forms.TextBox txt_hoplevel;
        private System.Windows.Forms.TextBox txt_hopdelay;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
    }
}
