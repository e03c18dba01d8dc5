namespace ModbusAsyncControlExample
{
    partial class Form1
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
            this.mh1 = new ModbusMarkingHeadCtrl.ModbusHead(this.components);
            this.messageViewer1 = new AutomationLibrary.MessageViewer();
            this.gbHeadInfo = new System.Windows.Forms.GroupBox();
            this.cbMarking = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnHeadStats = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cbShare = new System.Windows.Forms.CheckBox();
            this.cbStandalone = new System.Windows.Forms.CheckBox();
            this.tbUptime = new System.Windows.Forms.TextBox();
            this.tbPowerAmp = new System.Windows.Forms.TextBox();
            this.tbCPU = new System.Windows.Forms.TextBox();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.filestoreControl1 = new ModbusMarkingHeadCtrl.FilestoreControl();
            this.gbDateTime = new System.Windows.Forms.GroupBox();
            this.tbDST = new System.Windows.Forms.TextBox();
            this.btnSetDST = new System.Windows.Forms.Button();
            this.btnGetDST = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.cbUTC = new System.Windows.Forms.CheckBox();
            this.btnSetTime = new System.Windows.Forms.Button();
            this.btnGetTime = new System.Windows.Forms.Button();
            this.gbIO = new System.Windows.Forms.GroupBox();
            this.btnSetInputChange = new System.Windows.Forms.Button();
            this.btnSetWaitDigital = new System.Windows.Forms.Button();
            this.btnGetIO = new System.Windows.Forms.Button();
            this.btnGetInputs = new System.Windows.Forms.Button();
            this.cbIn0 = new System.Windows.Forms.CheckBox();
            this.cbIn1 = new System.Windows.Forms.CheckBox();
            this.cbIn2 = new System.Windows.Forms.CheckBox();
            this.cbIn3 = new System.Windows.Forms.CheckBox();
            this.cbIn4 = new System.Windows.Forms.CheckBox();
            this.cbIn5 = new System.Windows.Forms.CheckBox();
            this.cbIn6 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbIn7 = new System.Windows.Forms.CheckBox();
            this.cbOut0 = new System.Windows.Forms.CheckBox();
            this.cbOut1 = new System.Windows.Forms.CheckBox();
            this.cbOut2 = new System.Windows.Forms.CheckBox();
            this.cbOut3 = new System.Windows.Forms.CheckBox();
            this.cbOut4 = new System.Windows.Forms.CheckBox();
            this.cbOut5 = new System.Windows.Forms.CheckBox();
            this.cbOut6 = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbOut7 = new System.Windows.Forms.CheckBox();
            this.gbMarkParameters = new System.Windows.Forms.GroupBox();
            this.tbPropertyValue = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPropertyName = new System.Windows.Forms.TextBox();
            this.tbObjectName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSetProperty = new System.Windows.Forms.Button();
            this.btnGetProperty = new System.Windows.Forms.Button();
            this.gbHeadParameters = new System.Windows.Forms.GroupBox();
            this.tbParameterValue = new System.Windows.Forms.TextBox();
            this.tbParameterName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSetParameter = new System.Windows.Forms.Button();
            this.btnGetParameter = new System.Windows.Forms.Button();
            this.btnMark = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.gbHeadInfo.SuspendLayout();
            this.gbDateTime.SuspendLayout();
            this.gbIO.SuspendLayout();
            this.gbMarkParameters.SuspendLayout();
            this.gbHeadParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // mh1
            // 
            this.mh1.IPAddress = "192.168.90.62";
            this.mh1.LogMessageEvent += new ModbusMarkingHeadCtrl.LogMessageHandler(this.mh1_LogMessageEvent);
            this.mh1.InputChangeEvent += new ModbusMarkingHeadCtrl.InputChangeEventHandler(this.mh1_InputChangeEvent);
            this.mh1.EOMEvent += new ModbusMarkingHeadCtrl.EOMEventHandler(this.mh1_EOMEvent);
            // 
            // messageViewer1
            // 
            this.messageViewer1.Location = new System.Drawing.Point(311, 196);
            this.messageViewer1.Name = "messageViewer1";
            this.messageViewer1.Size = new System.Drawing.Size(480, 310);
            this.messageViewer1.TabIndex = 0;
            // 
            // gbHeadInfo
            // 
            this.gbHeadInfo.Controls.Add(this.cbMarking);
            this.gbHeadInfo.Controls.Add(this.label14);
            this.gbHeadInfo.Controls.Add(this.btnHeadStats);
            this.gbHeadInfo.Controls.Add(this.label13);
            this.gbHeadInfo.Controls.Add(this.cbShare);
            this.gbHeadInfo.Controls.Add(this.cbStandalone);
            this.gbHeadInfo.Controls.Add(this.tbUptime);
            this.gbHeadInfo.Controls.Add(this.tbPowerAmp);
            this.gbHeadInfo.Controls.Add(this.tbCPU);
            this.gbHeadInfo.Controls.Add(this.tbSerialNumber);
            this.gbHeadInfo.Controls.Add(this.tbName);
            this.gbHeadInfo.Controls.Add(this.label6);
            this.gbHeadInfo.Controls.Add(this.label5);
            this.gbHeadInfo.Controls.Add(this.label4);
            this.gbHeadInfo.Controls.Add(this.label3);
            this.gbHeadInfo.Controls.Add(this.label2);
            this.gbHeadInfo.Controls.Add(this.label1);
            this.gbHeadInfo.Location = new System.Drawing.Point(12, 12);
            this.gbHeadInfo.Name = "gbHeadInfo";
            this.gbHeadInfo.Size = new System.Drawing.Size(779, 76);
            this.gbHeadInfo.TabIndex = 2;
            this.gbHeadInfo.TabStop = false;
            this.gbHeadInfo.Text = "Head Information";
            // 
            // cbMarking
            // 
            this.cbMarking.AutoSize = true;
            this.cbMarking.Enabled = false;
            this.cbMarking.Location = new System.Drawing.Point(586, 45);
            this.cbMarking.Name = "cbMarking";
            this.cbMarking.Size = new System.Drawing.Size(15, 14);
            this.cbMarking.TabIndex = 16;
            this.cbMarking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbMarking.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(528, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Marking?";
            // 
            // btnHeadStats
            // 
            this.btnHeadStats.Location = new System.Drawing.Point(633, 41);
            this.btnHeadStats.Name = "btnHeadStats";
            this.btnHeadStats.Size = new System.Drawing.Size(79, 23);
            this.btnHeadStats.TabIndex = 14;
            this.btnHeadStats.Text = "Head Stats";
            this.btnHeadStats.UseVisualStyleBackColor = true;
            this.btnHeadStats.Click += new System.EventHandler(this.btnHeadStats_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(399, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(86, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Share Mounted?";
            // 
            // cbShare
            // 
            this.cbShare.AutoSize = true;
            this.cbShare.Enabled = false;
            this.cbShare.Location = new System.Drawing.Point(491, 45);
            this.cbShare.Name = "cbShare";
            this.cbShare.Size = new System.Drawing.Size(15, 14);
            this.cbShare.TabIndex = 12;
            this.cbShare.UseVisualStyleBackColor = true;
            // 
            // cbStandalone
            // 
            this.cbStandalone.AutoSize = true;
            this.cbStandalone.Enabled = false;
            this.cbStandalone.Location = new System.Drawing.Point(365, 45);
            this.cbStandalone.Name = "cbStandalone";
            this.cbStandalone.Size = new System.Drawing.Size(15, 14);
            this.cbStandalone.TabIndex = 11;
            this.cbStandalone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbStandalone.UseVisualStyleBackColor = true;
            // 
            // tbUptime
            // 
            this.tbUptime.Location = new System.Drawing.Point(633, 15);
            this.tbUptime.Name = "tbUptime";
            this.tbUptime.ReadOnly = true;
            this.tbUptime.Size = new System.Drawing.Size(80, 20);
            this.tbUptime.TabIndex = 10;
            // 
            // tbPowerAmp
            // 
            this.tbPowerAmp.Location = new System.Drawing.Point(521, 15);
            this.tbPowerAmp.Name = "tbPowerAmp";
            this.tbPowerAmp.ReadOnly = true;
            this.tbPowerAmp.Size = new System.Drawing.Size(43, 20);
            this.tbPowerAmp.TabIndex = 9;
            // 
            // tbCPU
            // 
            this.tbCPU.Location = new System.Drawing.Point(365, 15);
            this.tbCPU.Name = "tbCPU";
            this.tbCPU.ReadOnly = true;
            this.tbCPU.Size = new System.Drawing.Size(44, 20);
            this.tbCPU.TabIndex = 8;
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Location = new System.Drawing.Point(85, 38);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.ReadOnly = true;
            this.tbSerialNumber.Size = new System.Drawing.Size(178, 20);
            this.tbSerialNumber.TabIndex = 7;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(46, 15);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(217, 20);
            this.tbName.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(296, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "StandAlone?";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(584, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Uptime:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(424, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Power Amp Temp:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(296, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "CPU Temp: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Serial Number:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // filestoreControl1
            // 
            this.filestoreControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filestoreControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.filestoreControl1.Location = new System.Drawing.Point(12, 196);
            this.filestoreControl1.MinimumSize = new System.Drawing.Size(222, 180);
            this.filestoreControl1.Name = "filestoreControl1";
            this.filestoreControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.filestoreControl1.Size = new System.Drawing.Size(284, 310);
            this.filestoreControl1.TabIndex = 1;
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.tbDST);
            this.gbDateTime.Controls.Add(this.btnSetDST);
            this.gbDateTime.Controls.Add(this.btnGetDST);
            this.gbDateTime.Controls.Add(this.dateTimePicker1);
            this.gbDateTime.Controls.Add(this.cbUTC);
            this.gbDateTime.Controls.Add(this.btnSetTime);
            this.gbDateTime.Controls.Add(this.btnGetTime);
            this.gbDateTime.Location = new System.Drawing.Point(12, 94);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(465, 96);
            this.gbDateTime.TabIndex = 3;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "Date/Time";
            // 
            // tbDST
            // 
            this.tbDST.Location = new System.Drawing.Point(79, 45);
            this.tbDST.Name = "tbDST";
            this.tbDST.Size = new System.Drawing.Size(312, 20);
            this.tbDST.TabIndex = 6;
            // 
            // btnSetDST
            // 
            this.btnSetDST.Location = new System.Drawing.Point(398, 45);
            this.btnSetDST.Name = "btnSetDST";
            this.btnSetDST.Size = new System.Drawing.Size(61, 20);
            this.btnSetDST.TabIndex = 5;
            this.btnSetDST.Text = "Set DST";
            this.btnSetDST.UseVisualStyleBackColor = true;
            this.btnSetDST.Click += new System.EventHandler(this.btnSetDST_Click);
            // 
            // btnGetDST
            // 
            this.btnGetDST.Location = new System.Drawing.Point(9, 45);
            this.btnGetDST.Name = "btnGetDST";
            this.btnGetDST.Size = new System.Drawing.Size(61, 20);
            this.btnGetDST.TabIndex = 4;
            this.btnGetDST.Text = "Get DST";
            this.btnGetDST.UseVisualStyleBackColor = true;
            this.btnGetDST.Click += new System.EventHandler(this.btnGetDST_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd-MMMM-yyyy - hh:mm:ss tt";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(128, 19);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(264, 20);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // cbUTC
            // 
            this.cbUTC.AutoSize = true;
            this.cbUTC.Location = new System.Drawing.Point(75, 22);
            this.cbUTC.Name = "cbUTC";
            this.cbUTC.Size = new System.Drawing.Size(48, 17);
            this.cbUTC.TabIndex = 2;
            this.cbUTC.Text = "UTC";
            this.cbUTC.UseVisualStyleBackColor = true;
            // 
            // btnSetTime
            // 
            this.btnSetTime.Location = new System.Drawing.Point(398, 19);
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new System.Drawing.Size(61, 20);
            this.btnSetTime.TabIndex = 1;
            this.btnSetTime.Text = "Set Time";
            this.btnSetTime.UseVisualStyleBackColor = true;
            this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
            // 
            // btnGetTime
            // 
            this.btnGetTime.Location = new System.Drawing.Point(9, 19);
            this.btnGetTime.Name = "btnGetTime";
            this.btnGetTime.Size = new System.Drawing.Size(61, 20);
            this.btnGetTime.TabIndex = 0;
            this.btnGetTime.Text = "Get Time";
            this.btnGetTime.UseVisualStyleBackColor = true;
            this.btnGetTime.Click += new System.EventHandler(this.btnGetTime_Click);
            // 
            // gbIO
            // 
            this.gbIO.Controls.Add(this.btnSetInputChange);
            this.gbIO.Controls.Add(this.btnSetWaitDigital);
            this.gbIO.Controls.Add(this.btnGetIO);
            this.gbIO.Controls.Add(this.btnGetInputs);
            this.gbIO.Controls.Add(this.cbIn0);
            this.gbIO.Controls.Add(this.cbIn1);
            this.gbIO.Controls.Add(this.cbIn2);
            this.gbIO.Controls.Add(this.cbIn3);
            this.gbIO.Controls.Add(this.cbIn4);
            this.gbIO.Controls.Add(this.cbIn5);
            this.gbIO.Controls.Add(this.cbIn6);
            this.gbIO.Controls.Add(this.label17);
            this.gbIO.Controls.Add(this.cbIn7);
            this.gbIO.Controls.Add(this.cbOut0);
            this.gbIO.Controls.Add(this.cbOut1);
            this.gbIO.Controls.Add(this.cbOut2);
            this.gbIO.Controls.Add(this.cbOut3);
            this.gbIO.Controls.Add(this.cbOut4);
            this.gbIO.Controls.Add(this.cbOut5);
            this.gbIO.Controls.Add(this.cbOut6);
            this.gbIO.Controls.Add(this.label15);
            this.gbIO.Controls.Add(this.cbOut7);
            this.gbIO.Location = new System.Drawing.Point(491, 100);
            this.gbIO.Name = "gbIO";
            this.gbIO.Size = new System.Drawing.Size(300, 90);
            this.gbIO.TabIndex = 4;
            this.gbIO.TabStop = false;
            this.gbIO.Text = "Input/Output";
            // 
            // btnSetInputChange
            // 
            this.btnSetInputChange.Location = new System.Drawing.Point(128, 64);
            this.btnSetInputChange.Name = "btnSetInputChange";
            this.btnSetInputChange.Size = new System.Drawing.Size(107, 20);
            this.btnSetInputChange.TabIndex = 90;
            this.btnSetInputChange.Text = "Set Input Change ";
            this.btnSetInputChange.UseVisualStyleBackColor = true;
            this.btnSetInputChange.Click += new System.EventHandler(this.btnSetInputChange_Click);
            // 
            // btnSetWaitDigital
            // 
            this.btnSetWaitDigital.Location = new System.Drawing.Point(17, 64);
            this.btnSetWaitDigital.Name = "btnSetWaitDigital";
            this.btnSetWaitDigital.Size = new System.Drawing.Size(88, 20);
            this.btnSetWaitDigital.TabIndex = 89;
            this.btnSetWaitDigital.Text = "Set Wait Digital";
            this.btnSetWaitDigital.UseVisualStyleBackColor = true;
            this.btnSetWaitDigital.Click += new System.EventHandler(this.btnSetWaitDigital_Click);
            // 
            // btnGetIO
            // 
            this.btnGetIO.Location = new System.Drawing.Point(211, 13);
            this.btnGetIO.Name = "btnGetIO";
            this.btnGetIO.Size = new System.Drawing.Size(72, 20);
            this.btnGetIO.TabIndex = 88;
            this.btnGetIO.Text = "Get IO";
            this.btnGetIO.UseVisualStyleBackColor = true;
            this.btnGetIO.Click += new System.EventHandler(this.btnGetIO_Click);
            // 
            // btnGetInputs
            // 
            this.btnGetInputs.Location = new System.Drawing.Point(211, 38);
            this.btnGetInputs.Name = "btnGetInputs";
            this.btnGetInputs.Size = new System.Drawing.Size(72, 20);
            this.btnGetInputs.TabIndex = 87;
            this.btnGetInputs.Text = "Get Inputs";
            this.btnGetInputs.UseVisualStyleBackColor = true;
            this.btnGetInputs.Click += new System.EventHandler(this.btnGetInputs_Click);
            // 
            // cbIn0
            // 
            this.cbIn0.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn0.BackColor = System.Drawing.Color.White;
            this.cbIn0.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn0.Location = new System.Drawing.Point(176, 38);
            this.cbIn0.Name = "cbIn0";
            this.cbIn0.Size = new System.Drawing.Size(10, 10);
            this.cbIn0.TabIndex = 85;
            this.cbIn0.ThreeState = true;
            this.cbIn0.UseVisualStyleBackColor = false;
            this.cbIn0.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // cbIn1
            // 
            this.cbIn1.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn1.BackColor = System.Drawing.Color.White;
            this.cbIn1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn1.Location = new System.Drawing.Point(160, 38);
            this.cbIn1.Name = "cbIn1";
            this.cbIn1.Size = new System.Drawing.Size(10, 10);
            this.cbIn1.TabIndex = 84;
            this.cbIn1.ThreeState = true;
            this.cbIn1.UseVisualStyleBackColor = false;
            this.cbIn1.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // cbIn2
            // 
            this.cbIn2.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn2.BackColor = System.Drawing.Color.White;
            this.cbIn2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn2.Location = new System.Drawing.Point(144, 38);
            this.cbIn2.Name = "cbIn2";
            this.cbIn2.Size = new System.Drawing.Size(10, 10);
            this.cbIn2.TabIndex = 83;
            this.cbIn2.ThreeState = true;
            this.cbIn2.UseVisualStyleBackColor = false;
            this.cbIn2.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // cbIn3
            // 
            this.cbIn3.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn3.BackColor = System.Drawing.Color.White;
            this.cbIn3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn3.Location = new System.Drawing.Point(128, 38);
            this.cbIn3.Name = "cbIn3";
            this.cbIn3.Size = new System.Drawing.Size(10, 10);
            this.cbIn3.TabIndex = 82;
            this.cbIn3.ThreeState = true;
            this.cbIn3.UseVisualStyleBackColor = false;
            this.cbIn3.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // cbIn4
            // 
            this.cbIn4.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn4.BackColor = System.Drawing.Color.White;
            this.cbIn4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn4.Location = new System.Drawing.Point(112, 38);
            this.cbIn4.Name = "cbIn4";
            this.cbIn4.Size = new System.Drawing.Size(10, 10);
            this.cbIn4.TabIndex = 81;
            this.cbIn4.ThreeState = true;
            this.cbIn4.UseVisualStyleBackColor = false;
            this.cbIn4.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // cbIn5
            // 
            this.cbIn5.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn5.BackColor = System.Drawing.Color.White;
            this.cbIn5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn5.Location = new System.Drawing.Point(95, 38);
            this.cbIn5.Name = "cbIn5";
            this.cbIn5.Size = new System.Drawing.Size(10, 10);
            this.cbIn5.TabIndex = 80;
            this.cbIn5.ThreeState = true;
            this.cbIn5.UseVisualStyleBackColor = false;
            this.cbIn5.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // cbIn6
            // 
            this.cbIn6.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn6.BackColor = System.Drawing.Color.White;
            this.cbIn6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn6.Location = new System.Drawing.Point(80, 38);
            this.cbIn6.Name = "cbIn6";
            this.cbIn6.Size = new System.Drawing.Size(10, 10);
            this.cbIn6.TabIndex = 79;
            this.cbIn6.ThreeState = true;
            this.cbIn6.UseVisualStyleBackColor = false;
            this.cbIn6.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 13);
            this.label17.TabIndex = 78;
            this.label17.Text = "Inputs: ";
            // 
            // cbIn7
            // 
            this.cbIn7.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbIn7.BackColor = System.Drawing.Color.White;
            this.cbIn7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Teal;
            this.cbIn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIn7.Location = new System.Drawing.Point(64, 38);
            this.cbIn7.Name = "cbIn7";
            this.cbIn7.Size = new System.Drawing.Size(10, 10);
            this.cbIn7.TabIndex = 77;
            this.cbIn7.ThreeState = true;
            this.cbIn7.UseVisualStyleBackColor = false;
            this.cbIn7.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // cbOut0
            // 
            this.cbOut0.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut0.BackColor = System.Drawing.Color.White;
            this.cbOut0.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut0.Location = new System.Drawing.Point(176, 18);
            this.cbOut0.Name = "cbOut0";
            this.cbOut0.Size = new System.Drawing.Size(10, 10);
            this.cbOut0.TabIndex = 8;
            this.cbOut0.UseVisualStyleBackColor = false;
            this.cbOut0.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // cbOut1
            // 
            this.cbOut1.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut1.BackColor = System.Drawing.Color.White;
            this.cbOut1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut1.Location = new System.Drawing.Point(160, 18);
            this.cbOut1.Name = "cbOut1";
            this.cbOut1.Size = new System.Drawing.Size(10, 10);
            this.cbOut1.TabIndex = 7;
            this.cbOut1.UseVisualStyleBackColor = false;
            this.cbOut1.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // cbOut2
            // 
            this.cbOut2.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut2.BackColor = System.Drawing.Color.White;
            this.cbOut2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut2.Location = new System.Drawing.Point(144, 18);
            this.cbOut2.Name = "cbOut2";
            this.cbOut2.Size = new System.Drawing.Size(10, 10);
            this.cbOut2.TabIndex = 6;
            this.cbOut2.UseVisualStyleBackColor = false;
            this.cbOut2.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // cbOut3
            // 
            this.cbOut3.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut3.BackColor = System.Drawing.Color.White;
            this.cbOut3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut3.Location = new System.Drawing.Point(128, 18);
            this.cbOut3.Name = "cbOut3";
            this.cbOut3.Size = new System.Drawing.Size(10, 10);
            this.cbOut3.TabIndex = 5;
            this.cbOut3.UseVisualStyleBackColor = false;
            this.cbOut3.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // cbOut4
            // 
            this.cbOut4.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut4.BackColor = System.Drawing.Color.White;
            this.cbOut4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut4.Location = new System.Drawing.Point(112, 18);
            this.cbOut4.Name = "cbOut4";
            this.cbOut4.Size = new System.Drawing.Size(10, 10);
            this.cbOut4.TabIndex = 4;
            this.cbOut4.UseVisualStyleBackColor = false;
            this.cbOut4.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // cbOut5
            // 
            this.cbOut5.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut5.BackColor = System.Drawing.Color.White;
            this.cbOut5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut5.Location = new System.Drawing.Point(95, 18);
            this.cbOut5.Name = "cbOut5";
            this.cbOut5.Size = new System.Drawing.Size(10, 10);
            this.cbOut5.TabIndex = 3;
            this.cbOut5.UseVisualStyleBackColor = false;
            this.cbOut5.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // cbOut6
            // 
            this.cbOut6.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut6.BackColor = System.Drawing.Color.White;
            this.cbOut6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut6.Location = new System.Drawing.Point(80, 18);
            this.cbOut6.Name = "cbOut6";
            this.cbOut6.Size = new System.Drawing.Size(10, 10);
            this.cbOut6.TabIndex = 2;
            this.cbOut6.UseVisualStyleBackColor = false;
            this.cbOut6.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Outputs: ";
            // 
            // cbOut7
            // 
            this.cbOut7.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbOut7.BackColor = System.Drawing.Color.White;
            this.cbOut7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.cbOut7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.cbOut7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cbOut7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOut7.Location = new System.Drawing.Point(64, 18);
            this.cbOut7.Name = "cbOut7";
            this.cbOut7.Size = new System.Drawing.Size(10, 10);
            this.cbOut7.TabIndex = 0;
            this.cbOut7.UseVisualStyleBackColor = false;
            this.cbOut7.CheckedChanged += new System.EventHandler(this.OutputChanged);
            // 
            // gbMarkParameters
            // 
            this.gbMarkParameters.Controls.Add(this.tbPropertyValue);
            this.gbMarkParameters.Controls.Add(this.label9);
            this.gbMarkParameters.Controls.Add(this.tbPropertyName);
            this.gbMarkParameters.Controls.Add(this.tbObjectName);
            this.gbMarkParameters.Controls.Add(this.label7);
            this.gbMarkParameters.Controls.Add(this.label8);
            this.gbMarkParameters.Controls.Add(this.btnSetProperty);
            this.gbMarkParameters.Controls.Add(this.btnGetProperty);
            this.gbMarkParameters.Location = new System.Drawing.Point(13, 515);
            this.gbMarkParameters.Name = "gbMarkParameters";
            this.gbMarkParameters.Size = new System.Drawing.Size(358, 100);
            this.gbMarkParameters.TabIndex = 5;
            this.gbMarkParameters.TabStop = false;
            this.gbMarkParameters.Text = "Drawing Parameters";
            // 
            // tbPropertyValue
            // 
            this.tbPropertyValue.Location = new System.Drawing.Point(182, 73);
            this.tbPropertyValue.Name = "tbPropertyValue";
            this.tbPropertyValue.Size = new System.Drawing.Size(170, 20);
            this.tbPropertyValue.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(104, 76);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Value:";
            // 
            // tbPropertyName
            // 
            this.tbPropertyName.Location = new System.Drawing.Point(182, 47);
            this.tbPropertyName.Name = "tbPropertyName";
            this.tbPropertyName.Size = new System.Drawing.Size(170, 20);
            this.tbPropertyName.TabIndex = 11;
            // 
            // tbObjectName
            // 
            this.tbObjectName.Location = new System.Drawing.Point(182, 20);
            this.tbObjectName.Name = "tbObjectName";
            this.tbObjectName.Size = new System.Drawing.Size(170, 20);
            this.tbObjectName.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(96, 50);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Property Name:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(104, 23);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Object Name:";
            // 
            // btnSetProperty
            // 
            this.btnSetProperty.Location = new System.Drawing.Point(9, 71);
            this.btnSetProperty.Name = "btnSetProperty";
            this.btnSetProperty.Size = new System.Drawing.Size(83, 20);
            this.btnSetProperty.TabIndex = 6;
            this.btnSetProperty.Text = "Set Property";
            this.btnSetProperty.UseVisualStyleBackColor = true;
            this.btnSetProperty.Click += new System.EventHandler(this.btnSetProperty_Click);
            // 
            // btnGetProperty
            // 
            this.btnGetProperty.Location = new System.Drawing.Point(9, 19);
            this.btnGetProperty.Name = "btnGetProperty";
            this.btnGetProperty.Size = new System.Drawing.Size(83, 20);
            this.btnGetProperty.TabIndex = 5;
            this.btnGetProperty.Text = "Get Property";
            this.btnGetProperty.UseVisualStyleBackColor = true;
            this.btnGetProperty.Click += new System.EventHandler(this.btnGetProperty_Click);
            // 
            // gbHeadParameters
            // 
            this.gbHeadParameters.Controls.Add(this.tbParameterValue);
            this.gbHeadParameters.Controls.Add(this.tbParameterName);
            this.gbHeadParameters.Controls.Add(this.label10);
            this.gbHeadParameters.Controls.Add(this.label11);
            this.gbHeadParameters.Controls.Add(this.btnSetParameter);
            this.gbHeadParameters.Controls.Add(this.btnGetParameter);
            this.gbHeadParameters.Location = new System.Drawing.Point(377, 515);
            this.gbHeadParameters.Name = "gbHeadParameters";
            this.gbHeadParameters.Size = new System.Drawing.Size(414, 100);
            this.gbHeadParameters.TabIndex = 6;
            this.gbHeadParameters.TabStop = false;
            this.gbHeadParameters.Text = "Head Parameters";
            // 
            // tbParameterValue
            // 
            this.tbParameterValue.Location = new System.Drawing.Point(209, 50);
            this.tbParameterValue.Name = "tbParameterValue";
            this.tbParameterValue.Size = new System.Drawing.Size(179, 20);
            this.tbParameterValue.TabIndex = 17;
            // 
            // tbParameterName
            // 
            this.tbParameterName.Location = new System.Drawing.Point(208, 23);
            this.tbParameterName.Name = "tbParameterName";
            this.tbParameterName.Size = new System.Drawing.Size(180, 20);
            this.tbParameterName.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(162, 53);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Value:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(115, 26);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(89, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Parameter Name:";
            // 
            // btnSetParameter
            // 
            this.btnSetParameter.Location = new System.Drawing.Point(20, 48);
            this.btnSetParameter.Name = "btnSetParameter";
            this.btnSetParameter.Size = new System.Drawing.Size(83, 20);
            this.btnSetParameter.TabIndex = 13;
            this.btnSetParameter.Text = "Set Parameter";
            this.btnSetParameter.UseVisualStyleBackColor = true;
            this.btnSetParameter.Click += new System.EventHandler(this.btnSetParameter_Click);
            // 
            // btnGetParameter
            // 
            this.btnGetParameter.Location = new System.Drawing.Point(20, 22);
            this.btnGetParameter.Name = "btnGetParameter";
            this.btnGetParameter.Size = new System.Drawing.Size(83, 20);
            this.btnGetParameter.TabIndex = 12;
            this.btnGetParameter.Text = "Get Parameter";
            this.btnGetParameter.UseVisualStyleBackColor = true;
            this.btnGetParameter.Click += new System.EventHandler(this.btnGetParameter_Click);
            // 
            // btnMark
            // 
            this.btnMark.Location = new System.Drawing.Point(21, 622);
            this.btnMark.Name = "btnMark";
            this.btnMark.Size = new System.Drawing.Size(136, 27);
            this.btnMark.TabIndex = 7;
            this.btnMark.Text = "Mark";
            this.btnMark.UseVisualStyleBackColor = true;
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(237, 622);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(136, 27);
            this.btnAbort.TabIndex = 8;
            this.btnAbort.Text = "Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(649, 623);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(76, 27);
            this.btnConnect.TabIndex = 9;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(503, 627);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(93, 20);
            this.tbIPAddress.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(436, 630);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "IP Address:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 659);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbIPAddress);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnMark);
            this.Controls.Add(this.gbHeadParameters);
            this.Controls.Add(this.gbMarkParameters);
            this.Controls.Add(this.gbIO);
            this.Controls.Add(this.gbDateTime);
            this.Controls.Add(this.gbHeadInfo);
            this.Controls.Add(this.filestoreControl1);
            this.Controls.Add(this.messageViewer1);
            this.Name = "Form1";
            this.Text = "Modbus-Async Control Example";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.gbHeadInfo.ResumeLayout(false);
            this.gbHeadInfo.PerformLayout();
            this.gbDateTime.ResumeLayout(false);
            this.gbDateTime.PerformLayout();
            this.gbIO.ResumeLayout(false);
            this.gbIO.PerformLayout();
            this.gbMarkParameters.ResumeLayout(false);
            this.gbMarkParameters.PerformLayout();
            this.gbHeadParameters.ResumeLayout(false);
            this.gbHeadParameters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ModbusMarkingHeadCtrl.ModbusHead mh1;
        private AutomationLibrary.MessageViewer messageViewer1;
        private ModbusMarkingHeadCtrl.FilestoreControl filestoreControl1;
        private System.Windows.Forms.GroupBox gbHeadInfo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSerialNumber;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbUptime;
        private System.Windows.Forms.TextBox tbPowerAmp;
        private System.Windows.Forms.TextBox tbCPU;
        private System.Windows.Forms.GroupBox gbDateTime;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox cbUTC;
        private System.Windows.Forms.Button btnSetTime;
        private System.Windows.Forms.Button btnGetTime;
        private System.Windows.Forms.TextBox tbDST;
        private System.Windows.Forms.Button btnSetDST;
        private System.Windows.Forms.Button btnGetDST;
        private System.Windows.Forms.GroupBox gbIO;
        private System.Windows.Forms.GroupBox gbMarkParameters;
        private System.Windows.Forms.TextBox tbPropertyName;
        private System.Windows.Forms.TextBox tbObjectName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSetProperty;
        private System.Windows.Forms.Button btnGetProperty;
        private System.Windows.Forms.GroupBox gbHeadParameters;
        private System.Windows.Forms.TextBox tbPropertyValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbParameterValue;
        private System.Windows.Forms.TextBox tbParameterName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSetParameter;
        private System.Windows.Forms.Button btnGetParameter;
        private System.Windows.Forms.Button btnMark;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox tbIPAddress;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbShare;
        private System.Windows.Forms.CheckBox cbStandalone;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnHeadStats;
        private System.Windows.Forms.CheckBox cbMarking;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbOut0;
        private System.Windows.Forms.CheckBox cbOut1;
        private System.Windows.Forms.CheckBox cbOut2;
        private System.Windows.Forms.CheckBox cbOut3;
        private System.Windows.Forms.CheckBox cbOut4;
        private System.Windows.Forms.CheckBox cbOut5;
        private System.Windows.Forms.CheckBox cbOut6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox cbOut7;
        private System.Windows.Forms.CheckBox cbIn0;
        private System.Windows.Forms.CheckBox cbIn1;
        private System.Windows.Forms.CheckBox cbIn2;
        private System.Windows.Forms.CheckBox cbIn3;
        private System.Windows.Forms.CheckBox cbIn4;
        private System.Windows.Forms.CheckBox cbIn5;
        private System.Windows.Forms.CheckBox cbIn6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox cbIn7;
        private System.Windows.Forms.Button btnSetInputChange;
        private System.Windows.Forms.Button btnSetWaitDigital;
        private System.Windows.Forms.Button btnGetIO;
        private System.Windows.Forms.Button btnGetInputs;
    }
}
