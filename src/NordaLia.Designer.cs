namespace NordaLia
{
    partial class NordaLia
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpConnection = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbbxPort = new System.Windows.Forms.ComboBox();
            this.chkbxBluetooth = new System.Windows.Forms.CheckBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.btnReadDeviceInfo = new System.Windows.Forms.Button();
            this.btnWriteConfig = new System.Windows.Forms.Button();
            this.btnClearCounters = new System.Windows.Forms.Button();
            this.btnClearStatus = new System.Windows.Forms.Button();
            this.btnEraseFlash = new System.Windows.Forms.Button();
            this.btnDownloadData = new System.Windows.Forms.Button();
            this.labelDeviceInfoWarning = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtbxStartsPages = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtbxLongPages = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbbxStarts = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtbxShuntCurrent = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbbxSyncPercent = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbbxSamplingRate = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbbxSyncType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbbxLongPeriod = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblLongTime = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTotalHours = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblCurrentHours = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblTotalStarts = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblSyncTrigs = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblRelayTrigs = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblLastStart = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblLastLong = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblCurrentSensor = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblPolarity = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblMainFWVer = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblWirelessFWVer = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblLockStatus = new System.Windows.Forms.Label();
            this.grpWireless = new System.Windows.Forms.GroupBox();
            this.btnReadWLInfo = new System.Windows.Forms.Button();
            this.btnWirelessTest = new System.Windows.Forms.Button();
            this.btnResetWireless = new System.Windows.Forms.Button();
            this.labelWLInfoWarning = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblSyncriteAddress = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblRemoteAddress = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblCurrMaxRate = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblModuleFWVer = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblConnState = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblTestString = new System.Windows.Forms.Label();
            this.btnStartStreaming = new System.Windows.Forms.Button();
            this.btnStartsStop = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.lblCurrMaxRate_2 = new System.Windows.Forms.Label();
            this.lstStream = new System.Windows.Forms.ListBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.grpConnection.SuspendLayout();
            this.grpDevice.SuspendLayout();
            this.grpWireless.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpConnection
            // 
            this.grpConnection.Controls.Add(this.btnConnect);
            this.grpConnection.Controls.Add(this.chkbxBluetooth);
            this.grpConnection.Controls.Add(this.cmbbxPort);
            this.grpConnection.Controls.Add(this.label1);
            this.grpConnection.Location = new System.Drawing.Point(12, 8);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Size = new System.Drawing.Size(976, 52);
            this.grpConnection.Text = "Connection";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Port:";
            // 
            // cmbbxPort
            // 
            this.cmbbxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbbxPort.FormattingEnabled = true;
            this.cmbbxPort.Location = new System.Drawing.Point(50, 19);
            this.cmbbxPort.Name = "cmbbxPort";
            this.cmbbxPort.Size = new System.Drawing.Size(220, 21);
            this.cmbbxPort.TabIndex = 0;
            // 
            // chkbxBluetooth
            // 
            this.chkbxBluetooth.AutoSize = true;
            this.chkbxBluetooth.Location = new System.Drawing.Point(285, 21);
            this.chkbxBluetooth.Name = "chkbxBluetooth";
            this.chkbxBluetooth.TabIndex = 1;
            this.chkbxBluetooth.Text = "Bluetooth";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(380, 17);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 24);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.lblLockStatus);
            this.grpDevice.Controls.Add(this.label23);
            this.grpDevice.Controls.Add(this.lblWirelessFWVer);
            this.grpDevice.Controls.Add(this.label22);
            this.grpDevice.Controls.Add(this.lblMainFWVer);
            this.grpDevice.Controls.Add(this.label21);
            this.grpDevice.Controls.Add(this.lblPolarity);
            this.grpDevice.Controls.Add(this.label20);
            this.grpDevice.Controls.Add(this.lblCurrentSensor);
            this.grpDevice.Controls.Add(this.label19);
            this.grpDevice.Controls.Add(this.lblLastLong);
            this.grpDevice.Controls.Add(this.label18);
            this.grpDevice.Controls.Add(this.lblLastStart);
            this.grpDevice.Controls.Add(this.label17);
            this.grpDevice.Controls.Add(this.lblRelayTrigs);
            this.grpDevice.Controls.Add(this.label16);
            this.grpDevice.Controls.Add(this.lblSyncTrigs);
            this.grpDevice.Controls.Add(this.label15);
            this.grpDevice.Controls.Add(this.lblTotalStarts);
            this.grpDevice.Controls.Add(this.label14);
            this.grpDevice.Controls.Add(this.lblCurrentHours);
            this.grpDevice.Controls.Add(this.label13);
            this.grpDevice.Controls.Add(this.lblTotalHours);
            this.grpDevice.Controls.Add(this.label12);
            this.grpDevice.Controls.Add(this.lblLongTime);
            this.grpDevice.Controls.Add(this.label11);
            this.grpDevice.Controls.Add(this.lblStartTime);
            this.grpDevice.Controls.Add(this.label10);
            this.grpDevice.Controls.Add(this.cmbbxLongPeriod);
            this.grpDevice.Controls.Add(this.label9);
            this.grpDevice.Controls.Add(this.cmbbxSyncType);
            this.grpDevice.Controls.Add(this.label8);
            this.grpDevice.Controls.Add(this.cmbbxSamplingRate);
            this.grpDevice.Controls.Add(this.label7);
            this.grpDevice.Controls.Add(this.cmbbxSyncPercent);
            this.grpDevice.Controls.Add(this.label6);
            this.grpDevice.Controls.Add(this.txtbxShuntCurrent);
            this.grpDevice.Controls.Add(this.label5);
            this.grpDevice.Controls.Add(this.cmbbxStarts);
            this.grpDevice.Controls.Add(this.label4);
            this.grpDevice.Controls.Add(this.txtbxLongPages);
            this.grpDevice.Controls.Add(this.label3);
            this.grpDevice.Controls.Add(this.txtbxStartsPages);
            this.grpDevice.Controls.Add(this.label2);
            this.grpDevice.Controls.Add(this.labelDeviceInfoWarning);
            this.grpDevice.Controls.Add(this.btnDownloadData);
            this.grpDevice.Controls.Add(this.btnEraseFlash);
            this.grpDevice.Controls.Add(this.btnClearStatus);
            this.grpDevice.Controls.Add(this.btnClearCounters);
            this.grpDevice.Controls.Add(this.btnWriteConfig);
            this.grpDevice.Controls.Add(this.btnReadDeviceInfo);
            this.grpDevice.Location = new System.Drawing.Point(12, 66);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(490, 392);
            this.grpDevice.Text = "Device";
            // 
            // btnReadDeviceInfo
            // 
            this.btnReadDeviceInfo.Location = new System.Drawing.Point(10, 20);
            this.btnReadDeviceInfo.Name = "btnReadDeviceInfo";
            this.btnReadDeviceInfo.Size = new System.Drawing.Size(112, 24);
            this.btnReadDeviceInfo.TabIndex = 0;
            this.btnReadDeviceInfo.Text = "Read Device Info";
            this.btnReadDeviceInfo.UseVisualStyleBackColor = true;
            this.btnReadDeviceInfo.Click += new System.EventHandler(this.btnReadDeviceInfo_Click);
            // 
            // btnWriteConfig
            // 
            this.btnWriteConfig.Location = new System.Drawing.Point(128, 20);
            this.btnWriteConfig.Name = "btnWriteConfig";
            this.btnWriteConfig.Size = new System.Drawing.Size(112, 24);
            this.btnWriteConfig.TabIndex = 1;
            this.btnWriteConfig.Text = "Write Config";
            this.btnWriteConfig.UseVisualStyleBackColor = true;
            this.btnWriteConfig.Click += new System.EventHandler(this.btnWriteConfig_Click);
            // 
            // btnClearCounters
            // 
            this.btnClearCounters.Location = new System.Drawing.Point(246, 20);
            this.btnClearCounters.Name = "btnClearCounters";
            this.btnClearCounters.Size = new System.Drawing.Size(112, 24);
            this.btnClearCounters.TabIndex = 2;
            this.btnClearCounters.Text = "Clear Counters";
            this.btnClearCounters.UseVisualStyleBackColor = true;
            this.btnClearCounters.Click += new System.EventHandler(this.btnClearCounters_Click);
            // 
            // btnClearStatus
            // 
            this.btnClearStatus.Location = new System.Drawing.Point(364, 20);
            this.btnClearStatus.Name = "btnClearStatus";
            this.btnClearStatus.Size = new System.Drawing.Size(112, 24);
            this.btnClearStatus.TabIndex = 3;
            this.btnClearStatus.Text = "Clear Status";
            this.btnClearStatus.UseVisualStyleBackColor = true;
            this.btnClearStatus.Click += new System.EventHandler(this.btnClearStatus_Click);
            // 
            // btnEraseFlash
            // 
            this.btnEraseFlash.Location = new System.Drawing.Point(10, 50);
            this.btnEraseFlash.Name = "btnEraseFlash";
            this.btnEraseFlash.Size = new System.Drawing.Size(112, 24);
            this.btnEraseFlash.TabIndex = 4;
            this.btnEraseFlash.Text = "Erase Flash";
            this.btnEraseFlash.UseVisualStyleBackColor = true;
            this.btnEraseFlash.Click += new System.EventHandler(this.btnEraseFlash_Click);
            // 
            // btnDownloadData
            // 
            this.btnDownloadData.Location = new System.Drawing.Point(128, 50);
            this.btnDownloadData.Name = "btnDownloadData";
            this.btnDownloadData.Size = new System.Drawing.Size(112, 24);
            this.btnDownloadData.TabIndex = 5;
            this.btnDownloadData.Text = "Download Data";
            this.btnDownloadData.UseVisualStyleBackColor = true;
            this.btnDownloadData.Click += new System.EventHandler(this.btnDownloadData_Click);
            // 
            // labelDeviceInfoWarning
            // 
            this.labelDeviceInfoWarning.AutoSize = true;
            this.labelDeviceInfoWarning.ForeColor = System.Drawing.Color.Red;
            this.labelDeviceInfoWarning.Location = new System.Drawing.Point(250, 56);
            this.labelDeviceInfoWarning.Name = "labelDeviceInfoWarning";
            this.labelDeviceInfoWarning.Text = "Device info not read yet.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 89);
            this.label2.Name = "label2";
            this.label2.Text = "Starts pages:";
            // 
            // txtbxStartsPages
            // 
            this.txtbxStartsPages.Location = new System.Drawing.Point(110, 86);
            this.txtbxStartsPages.Name = "txtbxStartsPages";
            this.txtbxStartsPages.Size = new System.Drawing.Size(90, 20);
            this.txtbxStartsPages.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 116);
            this.label3.Name = "label3";
            this.label3.Text = "Long pages:";
            // 
            // txtbxLongPages
            // 
            this.txtbxLongPages.Location = new System.Drawing.Point(110, 113);
            this.txtbxLongPages.Name = "txtbxLongPages";
            this.txtbxLongPages.Size = new System.Drawing.Size(90, 20);
            this.txtbxLongPages.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 143);
            this.label4.Name = "label4";
            this.label4.Text = "Starts:";
            // 
            // cmbbxStarts
            // 
            this.cmbbxStarts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbxStarts.FormattingEnabled = true;
            this.cmbbxStarts.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbbxStarts.Location = new System.Drawing.Point(110, 140);
            this.cmbbxStarts.Name = "cmbbxStarts";
            this.cmbbxStarts.Size = new System.Drawing.Size(90, 21);
            this.cmbbxStarts.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 170);
            this.label5.Name = "label5";
            this.label5.Text = "Max current:";
            // 
            // txtbxShuntCurrent
            // 
            this.txtbxShuntCurrent.Location = new System.Drawing.Point(110, 167);
            this.txtbxShuntCurrent.Name = "txtbxShuntCurrent";
            this.txtbxShuntCurrent.Size = new System.Drawing.Size(90, 20);
            this.txtbxShuntCurrent.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(215, 89);
            this.label6.Name = "label6";
            this.label6.Text = "Sync speed:";
            // 
            // cmbbxSyncPercent
            // 
            this.cmbbxSyncPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbxSyncPercent.FormattingEnabled = true;
            this.cmbbxSyncPercent.Location = new System.Drawing.Point(305, 86);
            this.cmbbxSyncPercent.Name = "cmbbxSyncPercent";
            this.cmbbxSyncPercent.Size = new System.Drawing.Size(170, 21);
            this.cmbbxSyncPercent.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(215, 116);
            this.label7.Name = "label7";
            this.label7.Text = "Sampling rate:";
            // 
            // cmbbxSamplingRate
            // 
            this.cmbbxSamplingRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbxSamplingRate.FormattingEnabled = true;
            this.cmbbxSamplingRate.Location = new System.Drawing.Point(305, 113);
            this.cmbbxSamplingRate.Name = "cmbbxSamplingRate";
            this.cmbbxSamplingRate.Size = new System.Drawing.Size(170, 21);
            this.cmbbxSamplingRate.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(215, 143);
            this.label8.Name = "label8";
            this.label8.Text = "Sync type:";
            // 
            // cmbbxSyncType
            // 
            this.cmbbxSyncType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbxSyncType.FormattingEnabled = true;
            this.cmbbxSyncType.Location = new System.Drawing.Point(305, 140);
            this.cmbbxSyncType.Name = "cmbbxSyncType";
            this.cmbbxSyncType.Size = new System.Drawing.Size(170, 21);
            this.cmbbxSyncType.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(215, 170);
            this.label9.Name = "label9";
            this.label9.Text = "Long period:";
            // 
            // cmbbxLongPeriod
            // 
            this.cmbbxLongPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbxLongPeriod.FormattingEnabled = true;
            this.cmbbxLongPeriod.Location = new System.Drawing.Point(305, 167);
            this.cmbbxLongPeriod.Name = "cmbbxLongPeriod";
            this.cmbbxLongPeriod.Size = new System.Drawing.Size(170, 21);
            this.cmbbxLongPeriod.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 198);
            this.label10.Name = "label10";
            this.label10.Text = "Start recording:";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(110, 198);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(100, 16);
            this.lblStartTime.Text = "-";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(215, 198);
            this.label11.Name = "label11";
            this.label11.Text = "Long recording:";
            // 
            // lblLongTime
            // 
            this.lblLongTime.Location = new System.Drawing.Point(305, 198);
            this.lblLongTime.Name = "lblLongTime";
            this.lblLongTime.Size = new System.Drawing.Size(170, 16);
            this.lblLongTime.Text = "-";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 230);
            this.label12.Name = "label12";
            this.label12.Text = "Total hours:";
            // 
            // lblTotalHours
            // 
            this.lblTotalHours.Location = new System.Drawing.Point(110, 230);
            this.lblTotalHours.Name = "lblTotalHours";
            this.lblTotalHours.Size = new System.Drawing.Size(95, 16);
            this.lblTotalHours.Text = "-";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 252);
            this.label13.Name = "label13";
            this.label13.Text = "Current hours:";
            // 
            // lblCurrentHours
            // 
            this.lblCurrentHours.Location = new System.Drawing.Point(110, 252);
            this.lblCurrentHours.Name = "lblCurrentHours";
            this.lblCurrentHours.Size = new System.Drawing.Size(95, 16);
            this.lblCurrentHours.Text = "-";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 274);
            this.label14.Name = "label14";
            this.label14.Text = "Starts:";
            // 
            // lblTotalStarts
            // 
            this.lblTotalStarts.Location = new System.Drawing.Point(110, 274);
            this.lblTotalStarts.Name = "lblTotalStarts";
            this.lblTotalStarts.Size = new System.Drawing.Size(95, 16);
            this.lblTotalStarts.Text = "-";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 296);
            this.label15.Name = "label15";
            this.label15.Text = "Sync trigs:";
            // 
            // lblSyncTrigs
            // 
            this.lblSyncTrigs.Location = new System.Drawing.Point(110, 296);
            this.lblSyncTrigs.Name = "lblSyncTrigs";
            this.lblSyncTrigs.Size = new System.Drawing.Size(95, 16);
            this.lblSyncTrigs.Text = "-";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 318);
            this.label16.Name = "label16";
            this.label16.Text = "Relay trigs:";
            // 
            // lblRelayTrigs
            // 
            this.lblRelayTrigs.Location = new System.Drawing.Point(110, 318);
            this.lblRelayTrigs.Name = "lblRelayTrigs";
            this.lblRelayTrigs.Size = new System.Drawing.Size(95, 16);
            this.lblRelayTrigs.Text = "-";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 340);
            this.label17.Name = "label17";
            this.label17.Text = "Last start:";
            // 
            // lblLastStart
            // 
            this.lblLastStart.Location = new System.Drawing.Point(110, 340);
            this.lblLastStart.Name = "lblLastStart";
            this.lblLastStart.Size = new System.Drawing.Size(95, 16);
            this.lblLastStart.Text = "-";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 362);
            this.label18.Name = "label18";
            this.label18.Text = "Last long:";
            // 
            // lblLastLong
            // 
            this.lblLastLong.Location = new System.Drawing.Point(110, 362);
            this.lblLastLong.Name = "lblLastLong";
            this.lblLastLong.Size = new System.Drawing.Size(95, 16);
            this.lblLastLong.Text = "-";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(215, 230);
            this.label19.Name = "label19";
            this.label19.Text = "Current sensor:";
            // 
            // lblCurrentSensor
            // 
            this.lblCurrentSensor.Location = new System.Drawing.Point(305, 230);
            this.lblCurrentSensor.Name = "lblCurrentSensor";
            this.lblCurrentSensor.Size = new System.Drawing.Size(170, 16);
            this.lblCurrentSensor.Text = "-";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(215, 252);
            this.label20.Name = "label20";
            this.label20.Text = "Polarity:";
            // 
            // lblPolarity
            // 
            this.lblPolarity.Location = new System.Drawing.Point(305, 252);
            this.lblPolarity.Name = "lblPolarity";
            this.lblPolarity.Size = new System.Drawing.Size(170, 16);
            this.lblPolarity.Text = "-";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(215, 274);
            this.label21.Name = "label21";
            this.label21.Text = "Main FW:";
            // 
            // lblMainFWVer
            // 
            this.lblMainFWVer.Location = new System.Drawing.Point(305, 274);
            this.lblMainFWVer.Name = "lblMainFWVer";
            this.lblMainFWVer.Size = new System.Drawing.Size(170, 16);
            this.lblMainFWVer.Text = "-";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(215, 296);
            this.label22.Name = "label22";
            this.label22.Text = "Wireless FW:";
            // 
            // lblWirelessFWVer
            // 
            this.lblWirelessFWVer.Location = new System.Drawing.Point(305, 296);
            this.lblWirelessFWVer.Name = "lblWirelessFWVer";
            this.lblWirelessFWVer.Size = new System.Drawing.Size(170, 16);
            this.lblWirelessFWVer.Text = "-";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(215, 318);
            this.label23.Name = "label23";
            this.label23.Text = "Lock status:";
            // 
            // lblLockStatus
            // 
            this.lblLockStatus.Location = new System.Drawing.Point(305, 318);
            this.lblLockStatus.Name = "lblLockStatus";
            this.lblLockStatus.Size = new System.Drawing.Size(170, 16);
            this.lblLockStatus.Text = "-";
            // 
            // grpWireless
            // 
            this.grpWireless.Controls.Add(this.lstStream);
            this.grpWireless.Controls.Add(this.lblCurrMaxRate_2);
            this.grpWireless.Controls.Add(this.label30);
            this.grpWireless.Controls.Add(this.btnStartsStop);
            this.grpWireless.Controls.Add(this.btnStartStreaming);
            this.grpWireless.Controls.Add(this.lblTestString);
            this.grpWireless.Controls.Add(this.label29);
            this.grpWireless.Controls.Add(this.lblConnState);
            this.grpWireless.Controls.Add(this.label28);
            this.grpWireless.Controls.Add(this.lblModuleFWVer);
            this.grpWireless.Controls.Add(this.label27);
            this.grpWireless.Controls.Add(this.lblCurrMaxRate);
            this.grpWireless.Controls.Add(this.label26);
            this.grpWireless.Controls.Add(this.lblRemoteAddress);
            this.grpWireless.Controls.Add(this.label25);
            this.grpWireless.Controls.Add(this.lblSyncriteAddress);
            this.grpWireless.Controls.Add(this.label24);
            this.grpWireless.Controls.Add(this.labelWLInfoWarning);
            this.grpWireless.Controls.Add(this.btnResetWireless);
            this.grpWireless.Controls.Add(this.btnWirelessTest);
            this.grpWireless.Controls.Add(this.btnReadWLInfo);
            this.grpWireless.Location = new System.Drawing.Point(512, 66);
            this.grpWireless.Name = "grpWireless";
            this.grpWireless.Size = new System.Drawing.Size(476, 392);
            this.grpWireless.Text = "Wireless";
            // 
            // btnReadWLInfo
            // 
            this.btnReadWLInfo.Location = new System.Drawing.Point(10, 20);
            this.btnReadWLInfo.Name = "btnReadWLInfo";
            this.btnReadWLInfo.Size = new System.Drawing.Size(130, 24);
            this.btnReadWLInfo.TabIndex = 0;
            this.btnReadWLInfo.Text = "Read Wireless Info";
            this.btnReadWLInfo.UseVisualStyleBackColor = true;
            this.btnReadWLInfo.Click += new System.EventHandler(this.btnReadWLInfo_Click);
            // 
            // btnWirelessTest
            // 
            this.btnWirelessTest.Location = new System.Drawing.Point(146, 20);
            this.btnWirelessTest.Name = "btnWirelessTest";
            this.btnWirelessTest.Size = new System.Drawing.Size(110, 24);
            this.btnWirelessTest.TabIndex = 1;
            this.btnWirelessTest.Text = "Wireless Test";
            this.btnWirelessTest.UseVisualStyleBackColor = true;
            this.btnWirelessTest.Click += new System.EventHandler(this.btnWirelessTest_Click);
            // 
            // btnResetWireless
            // 
            this.btnResetWireless.Location = new System.Drawing.Point(262, 20);
            this.btnResetWireless.Name = "btnResetWireless";
            this.btnResetWireless.Size = new System.Drawing.Size(110, 24);
            this.btnResetWireless.TabIndex = 2;
            this.btnResetWireless.Text = "Reset Wireless";
            this.btnResetWireless.UseVisualStyleBackColor = true;
            this.btnResetWireless.Click += new System.EventHandler(this.btnResetWireless_Click);
            // 
            // labelWLInfoWarning
            // 
            this.labelWLInfoWarning.AutoSize = true;
            this.labelWLInfoWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWLInfoWarning.Location = new System.Drawing.Point(10, 54);
            this.labelWLInfoWarning.Name = "labelWLInfoWarning";
            this.labelWLInfoWarning.Text = "Wireless info not read yet.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 78);
            this.label24.Name = "label24";
            this.label24.Text = "Syncrite address:";
            // 
            // lblSyncriteAddress
            // 
            this.lblSyncriteAddress.Location = new System.Drawing.Point(125, 78);
            this.lblSyncriteAddress.Name = "lblSyncriteAddress";
            this.lblSyncriteAddress.Size = new System.Drawing.Size(200, 16);
            this.lblSyncriteAddress.Text = "-";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 100);
            this.label25.Name = "label25";
            this.label25.Text = "Remote address:";
            // 
            // lblRemoteAddress
            // 
            this.lblRemoteAddress.Location = new System.Drawing.Point(125, 100);
            this.lblRemoteAddress.Name = "lblRemoteAddress";
            this.lblRemoteAddress.Size = new System.Drawing.Size(200, 16);
            this.lblRemoteAddress.Text = "-";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 122);
            this.label26.Name = "label26";
            this.label26.Text = "Max rate:";
            // 
            // lblCurrMaxRate
            // 
            this.lblCurrMaxRate.Location = new System.Drawing.Point(125, 122);
            this.lblCurrMaxRate.Name = "lblCurrMaxRate";
            this.lblCurrMaxRate.Size = new System.Drawing.Size(200, 16);
            this.lblCurrMaxRate.Text = "-";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 144);
            this.label27.Name = "label27";
            this.label27.Text = "Module FW:";
            // 
            // lblModuleFWVer
            // 
            this.lblModuleFWVer.Location = new System.Drawing.Point(125, 144);
            this.lblModuleFWVer.Name = "lblModuleFWVer";
            this.lblModuleFWVer.Size = new System.Drawing.Size(200, 16);
            this.lblModuleFWVer.Text = "-";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 166);
            this.label28.Name = "label28";
            this.label28.Text = "Connection:";
            // 
            // lblConnState
            // 
            this.lblConnState.Location = new System.Drawing.Point(125, 166);
            this.lblConnState.Name = "lblConnState";
            this.lblConnState.Size = new System.Drawing.Size(200, 16);
            this.lblConnState.Text = "-";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 188);
            this.label29.Name = "label29";
            this.label29.Text = "Wireless test:";
            // 
            // lblTestString
            // 
            this.lblTestString.Location = new System.Drawing.Point(125, 188);
            this.lblTestString.Name = "lblTestString";
            this.lblTestString.Size = new System.Drawing.Size(200, 16);
            this.lblTestString.Text = "-";
            // 
            // btnStartStreaming
            // 
            this.btnStartStreaming.Location = new System.Drawing.Point(10, 212);
            this.btnStartStreaming.Name = "btnStartStreaming";
            this.btnStartStreaming.Size = new System.Drawing.Size(130, 24);
            this.btnStartStreaming.TabIndex = 3;
            this.btnStartStreaming.Text = "Start Streaming";
            this.btnStartStreaming.UseVisualStyleBackColor = true;
            this.btnStartStreaming.Click += new System.EventHandler(this.btnStartStreaming_Click);
            // 
            // btnStartsStop
            // 
            this.btnStartsStop.Location = new System.Drawing.Point(146, 212);
            this.btnStartsStop.Name = "btnStartsStop";
            this.btnStartsStop.Size = new System.Drawing.Size(150, 24);
            this.btnStartsStop.TabIndex = 4;
            this.btnStartsStop.Text = "Stop Streaming Data";
            this.btnStartsStop.UseVisualStyleBackColor = true;
            this.btnStartsStop.Click += new System.EventHandler(this.btnStartsStop_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(305, 218);
            this.label30.Name = "label30";
            this.label30.Text = "Rate:";
            // 
            // lblCurrMaxRate_2
            // 
            this.lblCurrMaxRate_2.Location = new System.Drawing.Point(345, 218);
            this.lblCurrMaxRate_2.Name = "lblCurrMaxRate_2";
            this.lblCurrMaxRate_2.Size = new System.Drawing.Size(125, 16);
            this.lblCurrMaxRate_2.Text = "-";
            // 
            // lstStream
            // 
            this.lstStream.Location = new System.Drawing.Point(10, 244);
            this.lstStream.Name = "lstStream";
            this.lstStream.Size = new System.Drawing.Size(456, 134);
            this.lstStream.TabIndex = 5;
            // 
            // txtLog
            // 
            this.txtLog.Multiline = true;
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Location = new System.Drawing.Point(12, 466);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(976, 222);
            this.txtLog.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 698);
            this.statusStrip1.Name = "statusStrip1";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // folderBrowserDialog1
            // 
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(26, 17);
            this.toolStripStatusLabel1.Text = "Idle";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // NordaLia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.grpWireless);
            this.Controls.Add(this.grpDevice);
            this.Controls.Add(this.grpConnection);
            this.Name = "NordaLia";
            this.Text = "NordaLia - Syncrite";
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            this.grpWireless.ResumeLayout(false);
            this.grpWireless.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpConnection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbbxPort;
        private System.Windows.Forms.CheckBox chkbxBluetooth;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox grpDevice;
        private System.Windows.Forms.Button btnReadDeviceInfo;
        private System.Windows.Forms.Button btnWriteConfig;
        private System.Windows.Forms.Button btnClearCounters;
        private System.Windows.Forms.Button btnClearStatus;
        private System.Windows.Forms.Button btnEraseFlash;
        private System.Windows.Forms.Button btnDownloadData;
        public System.Windows.Forms.Label labelDeviceInfoWarning;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtbxStartsPages;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtbxLongPages;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cmbbxStarts;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtbxShuntCurrent;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cmbbxSyncPercent;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cmbbxSamplingRate;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox cmbbxSyncType;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.ComboBox cmbbxLongPeriod;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblLongTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTotalHours;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblCurrentHours;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTotalStarts;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblSyncTrigs;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblRelayTrigs;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblLastStart;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblLastLong;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblCurrentSensor;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblPolarity;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label lblMainFWVer;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label lblWirelessFWVer;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label lblLockStatus;
        private System.Windows.Forms.GroupBox grpWireless;
        private System.Windows.Forms.Button btnReadWLInfo;
        private System.Windows.Forms.Button btnWirelessTest;
        private System.Windows.Forms.Button btnResetWireless;
        public System.Windows.Forms.Label labelWLInfoWarning;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.Label lblSyncriteAddress;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label lblRemoteAddress;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.Label lblCurrMaxRate;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label lblModuleFWVer;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.Label lblConnState;
        private System.Windows.Forms.Label label29;
        public System.Windows.Forms.Label lblTestString;
        private System.Windows.Forms.Button btnStartStreaming;
        public System.Windows.Forms.Button btnStartsStop;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label lblCurrMaxRate_2;
        private System.Windows.Forms.ListBox lstStream;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.Timer timer;
        internal System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
    }
}
