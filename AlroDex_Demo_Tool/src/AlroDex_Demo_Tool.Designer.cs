namespace AlroDex_Demo_Tool
{
    partial class AlroDex_Demo_Tool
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlroDex_Demo_Tool));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBaudRate = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ComPort = new System.Windows.Forms.ComboBox();
            this.Scan = new System.Windows.Forms.Button();
            this.btnVcpDisConn = new System.Windows.Forms.Button();
            this.Connect = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbRegion = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.rbChinaband = new System.Windows.Forms.RadioButton();
            this.rbKoreanband = new System.Windows.Forms.RadioButton();
            this.rbJpband = new System.Windows.Forms.RadioButton();
            this.rbEuBand = new System.Windows.Forms.RadioButton();
            this.rbUsband = new System.Windows.Forms.RadioButton();
            this.btnRegion = new System.Windows.Forms.Button();
            this.InventorySet = new System.Windows.Forms.GroupBox();
            this.button8 = new System.Windows.Forms.Button();
            this.ApplySet = new System.Windows.Forms.Button();
            this.An3 = new System.Windows.Forms.CheckBox();
            this.An2 = new System.Windows.Forms.CheckBox();
            this.An4 = new System.Windows.Forms.CheckBox();
            this.An1 = new System.Windows.Forms.CheckBox();
            this.gbSetGet = new System.Windows.Forms.GroupBox();
            this.txtCustomRegion4 = new System.Windows.Forms.TextBox();
            this.txtCustomRegion3 = new System.Windows.Forms.TextBox();
            this.txtCustomRegion2 = new System.Windows.Forms.TextBox();
            this.txtCustomRegion1 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.bt_Getfim = new System.Windows.Forms.Button();
            this.tx_sdkversion = new System.Windows.Forms.TextBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.cmbSessioin = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PoweText = new System.Windows.Forms.TextBox();
            this.txtFirm = new System.Windows.Forms.TextBox();
            this.SetPower = new System.Windows.Forms.Button();
            this.GetSearch = new System.Windows.Forms.Button();
            this.GetPower = new System.Windows.Forms.Button();
            this.SetSearch = new System.Windows.Forms.Button();
            this.SetRFMode = new System.Windows.Forms.Button();
            this.GetSession = new System.Windows.Forms.Button();
            this.GetMode = new System.Windows.Forms.Button();
            this.SetSession = new System.Windows.Forms.Button();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gbType = new System.Windows.Forms.GroupBox();
            this.SELSERVED = new System.Windows.Forms.RadioButton();
            this.SELEPC = new System.Windows.Forms.RadioButton();
            this.SELTID = new System.Windows.Forms.RadioButton();
            this.SELUSER = new System.Windows.Forms.RadioButton();
            this.LockTag = new System.Windows.Forms.GroupBox();
            this.cbMaskEPC2 = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbMaskEPC1 = new System.Windows.Forms.CheckBox();
            this.buttonLock = new System.Windows.Forms.Button();
            this.cbMaskAccess1 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbMaskTID2 = new System.Windows.Forms.CheckBox();
            this.cbMaskAccess2 = new System.Windows.Forms.CheckBox();
            this.cbMaskTID1 = new System.Windows.Forms.CheckBox();
            this.cbActionKill1 = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbMaskUser2 = new System.Windows.Forms.CheckBox();
            this.cbActionAccess2 = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbMaskUser1 = new System.Windows.Forms.CheckBox();
            this.cbActionUser1 = new System.Windows.Forms.CheckBox();
            this.cbActionAccess1 = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbActionKill2 = new System.Windows.Forms.CheckBox();
            this.cbActionUser2 = new System.Windows.Forms.CheckBox();
            this.cbActionEPC2 = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbMaskKill1 = new System.Windows.Forms.CheckBox();
            this.cbActionTID1 = new System.Windows.Forms.CheckBox();
            this.cbActionEPC1 = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbMaskKill2 = new System.Windows.Forms.CheckBox();
            this.cbActionTID2 = new System.Windows.Forms.CheckBox();
            this.SelectTag = new System.Windows.Forms.GroupBox();
            this.btnSelectMask = new System.Windows.Forms.Button();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSelectedTag = new System.Windows.Forms.TextBox();
            this.SelOffset = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ReadPassward = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.text_off = new System.Windows.Forms.TextBox();
            this.ReadLenth = new System.Windows.Forms.TextBox();
            this.write3 = new System.Windows.Forms.Label();
            this.butKill = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.Write_Epc = new System.Windows.Forms.Button();
            this.ReadTag = new System.Windows.Forms.Button();
            this.txtEpc = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbTCPIPAddr = new System.Windows.Forms.ComboBox();
            this.btnTCPDisconn = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.TcpPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button6 = new System.Windows.Forms.Button();
            this.lblSingulationRate = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblTotalDuration = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblTotalUnique = new System.Windows.Forms.Label();
            this.lblTotalUniqueTitle = new System.Windows.Forms.Label();
            this.lblTotalSingulation = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.Clear = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.StartInventory = new System.Windows.Forms.Button();
            this.DatalistView = new DoubleBufferListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.Devmes = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Dns_Text = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.Gateway_Text = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.SubnetMask_Text = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.StaticIP_Text = new System.Windows.Forms.TextBox();
            this.SetStaticIP_Btn = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.readTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbRegion.SuspendLayout();
            this.InventorySet.SuspendLayout();
            this.gbSetGet.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gbType.SuspendLayout();
            this.LockTag.SuspendLayout();
            this.SelectTag.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBaudRate);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.ComPort);
            this.groupBox1.Controls.Add(this.Scan);
            this.groupBox1.Controls.Add(this.btnVcpDisConn);
            this.groupBox1.Controls.Add(this.Connect);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(613, 41);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "VCP";
            // 
            // txtBaudRate
            // 
            this.txtBaudRate.Location = new System.Drawing.Point(284, 14);
            this.txtBaudRate.Name = "txtBaudRate";
            this.txtBaudRate.ReadOnly = true;
            this.txtBaudRate.Size = new System.Drawing.Size(119, 21);
            this.txtBaudRate.TabIndex = 4;
            this.txtBaudRate.TabStop = false;
            this.txtBaudRate.Text = "115200bps";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "COM Port";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(193, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "Baud Rate";
            // 
            // ComPort
            // 
            this.ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComPort.FormattingEnabled = true;
            this.ComPort.Location = new System.Drawing.Point(88, 14);
            this.ComPort.Name = "ComPort";
            this.ComPort.Size = new System.Drawing.Size(90, 20);
            this.ComPort.TabIndex = 4;
            this.ComPort.TabStop = false;
            // 
            // Scan
            // 
            this.Scan.Location = new System.Drawing.Point(6, 12);
            this.Scan.Name = "Scan";
            this.Scan.Size = new System.Drawing.Size(75, 23);
            this.Scan.TabIndex = 3;
            this.Scan.Text = "Scan";
            this.Scan.UseVisualStyleBackColor = true;
            this.Scan.Visible = false;
            this.Scan.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnVcpDisConn
            // 
            this.btnVcpDisConn.Location = new System.Drawing.Point(514, 14);
            this.btnVcpDisConn.Name = "btnVcpDisConn";
            this.btnVcpDisConn.Size = new System.Drawing.Size(75, 23);
            this.btnVcpDisConn.TabIndex = 1;
            this.btnVcpDisConn.Text = "DisConnect";
            this.btnVcpDisConn.UseVisualStyleBackColor = true;
            this.btnVcpDisConn.Click += new System.EventHandler(this.btnVcpDisconnect_click);
            // 
            // Connect
            // 
            this.Connect.Location = new System.Drawing.Point(424, 14);
            this.Connect.Name = "Connect";
            this.Connect.Size = new System.Drawing.Size(75, 23);
            this.Connect.TabIndex = 0;
            this.Connect.Text = "Connect";
            this.Connect.UseVisualStyleBackColor = true;
            this.Connect.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 227);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(468, 509);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbRegion);
            this.tabPage1.Controls.Add(this.InventorySet);
            this.tabPage1.Controls.Add(this.gbSetGet);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(460, 483);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Inventory Setting";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbRegion
            // 
            this.gbRegion.Controls.Add(this.button2);
            this.gbRegion.Controls.Add(this.rbChinaband);
            this.gbRegion.Controls.Add(this.rbKoreanband);
            this.gbRegion.Controls.Add(this.rbJpband);
            this.gbRegion.Controls.Add(this.rbEuBand);
            this.gbRegion.Controls.Add(this.rbUsband);
            this.gbRegion.Controls.Add(this.btnRegion);
            this.gbRegion.Location = new System.Drawing.Point(6, 6);
            this.gbRegion.Name = "gbRegion";
            this.gbRegion.Size = new System.Drawing.Size(448, 68);
            this.gbRegion.TabIndex = 23;
            this.gbRegion.TabStop = false;
            this.gbRegion.Text = "Region";
            this.gbRegion.Enter += new System.EventHandler(this.gbRegion_Enter);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(362, 40);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button2.TabIndex = 22;
            this.button2.Text = "Get";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnGetRegion);
            // 
            // rbChinaband
            // 
            this.rbChinaband.AutoSize = true;
            this.rbChinaband.Location = new System.Drawing.Point(204, 47);
            this.rbChinaband.Name = "rbChinaband";
            this.rbChinaband.Size = new System.Drawing.Size(101, 16);
            this.rbChinaband.TabIndex = 15;
            this.rbChinaband.Text = "Chinese band2";
            this.rbChinaband.UseVisualStyleBackColor = true;
            // 
            // rbKoreanband
            // 
            this.rbKoreanband.AutoSize = true;
            this.rbKoreanband.Location = new System.Drawing.Point(99, 47);
            this.rbKoreanband.Name = "rbKoreanband";
            this.rbKoreanband.Size = new System.Drawing.Size(89, 16);
            this.rbKoreanband.TabIndex = 14;
            this.rbKoreanband.Text = "Korean band";
            this.rbKoreanband.UseVisualStyleBackColor = true;
            // 
            // rbJpband
            // 
            this.rbJpband.AutoSize = true;
            this.rbJpband.Location = new System.Drawing.Point(10, 47);
            this.rbJpband.Name = "rbJpband";
            this.rbJpband.Size = new System.Drawing.Size(83, 16);
            this.rbJpband.TabIndex = 13;
            this.rbJpband.Text = "Japan band";
            this.rbJpband.UseVisualStyleBackColor = true;
            // 
            // rbEuBand
            // 
            this.rbEuBand.AutoSize = true;
            this.rbEuBand.Location = new System.Drawing.Point(99, 17);
            this.rbEuBand.Name = "rbEuBand";
            this.rbEuBand.Size = new System.Drawing.Size(65, 16);
            this.rbEuBand.TabIndex = 12;
            this.rbEuBand.Text = "EU band";
            this.rbEuBand.UseVisualStyleBackColor = true;
            // 
            // rbUsband
            // 
            this.rbUsband.AutoSize = true;
            this.rbUsband.Checked = true;
            this.rbUsband.Location = new System.Drawing.Point(10, 17);
            this.rbUsband.Name = "rbUsband";
            this.rbUsband.Size = new System.Drawing.Size(65, 16);
            this.rbUsband.TabIndex = 11;
            this.rbUsband.TabStop = true;
            this.rbUsband.Text = "US band";
            this.rbUsband.UseVisualStyleBackColor = true;
            // 
            // btnRegion
            // 
            this.btnRegion.Location = new System.Drawing.Point(362, 12);
            this.btnRegion.Name = "btnRegion";
            this.btnRegion.Size = new System.Drawing.Size(80, 23);
            this.btnRegion.TabIndex = 10;
            this.btnRegion.Text = "Set";
            this.btnRegion.UseVisualStyleBackColor = true;
            this.btnRegion.Click += new System.EventHandler(this.btnRegion_Click);
            // 
            // InventorySet
            // 
            this.InventorySet.Controls.Add(this.button8);
            this.InventorySet.Controls.Add(this.ApplySet);
            this.InventorySet.Controls.Add(this.An3);
            this.InventorySet.Controls.Add(this.An2);
            this.InventorySet.Controls.Add(this.An4);
            this.InventorySet.Controls.Add(this.An1);
            this.InventorySet.Location = new System.Drawing.Point(6, 76);
            this.InventorySet.Name = "InventorySet";
            this.InventorySet.Size = new System.Drawing.Size(448, 46);
            this.InventorySet.TabIndex = 9;
            this.InventorySet.TabStop = false;
            this.InventorySet.Text = "ANT";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(362, 15);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(80, 23);
            this.button8.TabIndex = 21;
            this.button8.Text = "Get";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.btnGetAntenna_Click);
            // 
            // ApplySet
            // 
            this.ApplySet.Location = new System.Drawing.Point(279, 15);
            this.ApplySet.Name = "ApplySet";
            this.ApplySet.Size = new System.Drawing.Size(80, 23);
            this.ApplySet.TabIndex = 10;
            this.ApplySet.Text = "Set";
            this.ApplySet.UseVisualStyleBackColor = true;
            this.ApplySet.Click += new System.EventHandler(this.btnSetAntenna_Click);
            // 
            // An3
            // 
            this.An3.AutoSize = true;
            this.An3.Location = new System.Drawing.Point(120, 19);
            this.An3.Name = "An3";
            this.An3.Size = new System.Drawing.Size(48, 16);
            this.An3.TabIndex = 4;
            this.An3.Text = "ANT3";
            this.An3.UseVisualStyleBackColor = true;
            // 
            // An2
            // 
            this.An2.AutoSize = true;
            this.An2.BackColor = System.Drawing.Color.Transparent;
            this.An2.Location = new System.Drawing.Point(65, 19);
            this.An2.Name = "An2";
            this.An2.Size = new System.Drawing.Size(48, 16);
            this.An2.TabIndex = 3;
            this.An2.Text = "ANT2";
            this.An2.UseVisualStyleBackColor = false;
            // 
            // An4
            // 
            this.An4.AutoSize = true;
            this.An4.Location = new System.Drawing.Point(175, 19);
            this.An4.Name = "An4";
            this.An4.Size = new System.Drawing.Size(48, 16);
            this.An4.TabIndex = 2;
            this.An4.Text = "ANT4";
            this.An4.UseVisualStyleBackColor = true;
            // 
            // An1
            // 
            this.An1.AutoSize = true;
            this.An1.Location = new System.Drawing.Point(10, 19);
            this.An1.Name = "An1";
            this.An1.Size = new System.Drawing.Size(48, 16);
            this.An1.TabIndex = 0;
            this.An1.Text = "ANT1";
            this.An1.UseVisualStyleBackColor = true;
            // 
            // gbSetGet
            // 
            this.gbSetGet.Controls.Add(this.txtCustomRegion4);
            this.gbSetGet.Controls.Add(this.txtCustomRegion3);
            this.gbSetGet.Controls.Add(this.txtCustomRegion2);
            this.gbSetGet.Controls.Add(this.txtCustomRegion1);
            this.gbSetGet.Controls.Add(this.button4);
            this.gbSetGet.Controls.Add(this.button3);
            this.gbSetGet.Controls.Add(this.button1);
            this.gbSetGet.Controls.Add(this.bt_Getfim);
            this.gbSetGet.Controls.Add(this.tx_sdkversion);
            this.gbSetGet.Controls.Add(this.cmbSearch);
            this.gbSetGet.Controls.Add(this.cmbSessioin);
            this.gbSetGet.Controls.Add(this.label3);
            this.gbSetGet.Controls.Add(this.PoweText);
            this.gbSetGet.Controls.Add(this.txtFirm);
            this.gbSetGet.Controls.Add(this.SetPower);
            this.gbSetGet.Controls.Add(this.GetSearch);
            this.gbSetGet.Controls.Add(this.GetPower);
            this.gbSetGet.Controls.Add(this.SetSearch);
            this.gbSetGet.Controls.Add(this.SetRFMode);
            this.gbSetGet.Controls.Add(this.GetSession);
            this.gbSetGet.Controls.Add(this.GetMode);
            this.gbSetGet.Controls.Add(this.SetSession);
            this.gbSetGet.Controls.Add(this.cmbMode);
            this.gbSetGet.Location = new System.Drawing.Point(6, 125);
            this.gbSetGet.Name = "gbSetGet";
            this.gbSetGet.Size = new System.Drawing.Size(448, 289);
            this.gbSetGet.TabIndex = 22;
            this.gbSetGet.TabStop = false;
            this.gbSetGet.Text = "Set/Get";
            // 
            // txtCustomRegion4
            // 
            this.txtCustomRegion4.Location = new System.Drawing.Point(143, 220);
            this.txtCustomRegion4.Name = "txtCustomRegion4";
            this.txtCustomRegion4.Size = new System.Drawing.Size(38, 21);
            this.txtCustomRegion4.TabIndex = 56;
            // 
            // txtCustomRegion3
            // 
            this.txtCustomRegion3.Location = new System.Drawing.Point(99, 220);
            this.txtCustomRegion3.Name = "txtCustomRegion3";
            this.txtCustomRegion3.Size = new System.Drawing.Size(38, 21);
            this.txtCustomRegion3.TabIndex = 55;
            // 
            // txtCustomRegion2
            // 
            this.txtCustomRegion2.Location = new System.Drawing.Point(54, 220);
            this.txtCustomRegion2.Name = "txtCustomRegion2";
            this.txtCustomRegion2.Size = new System.Drawing.Size(38, 21);
            this.txtCustomRegion2.TabIndex = 54;
            // 
            // txtCustomRegion1
            // 
            this.txtCustomRegion1.Location = new System.Drawing.Point(10, 220);
            this.txtCustomRegion1.Name = "txtCustomRegion1";
            this.txtCustomRegion1.Size = new System.Drawing.Size(38, 21);
            this.txtCustomRegion1.TabIndex = 53;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(280, 220);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(135, 23);
            this.button4.TabIndex = 52;
            this.button4.Text = "Set Antenna Sequence";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btnSetupCustomRegion_click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(280, 249);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(122, 23);
            this.button3.TabIndex = 51;
            this.button3.Text = "Retrieve All Keys";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnRetrieveallkeys_click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(279, 188);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(113, 23);
            this.button1.TabIndex = 50;
            this.button1.Text = "Get SDK Version";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // bt_Getfim
            // 
            this.bt_Getfim.Location = new System.Drawing.Point(279, 158);
            this.bt_Getfim.Name = "bt_Getfim";
            this.bt_Getfim.Size = new System.Drawing.Size(75, 23);
            this.bt_Getfim.TabIndex = 49;
            this.bt_Getfim.Text = "Get Fim";
            this.bt_Getfim.UseVisualStyleBackColor = true;
            this.bt_Getfim.Click += new System.EventHandler(this.bt_Getfim_Click);
            // 
            // tx_sdkversion
            // 
            this.tx_sdkversion.Location = new System.Drawing.Point(10, 189);
            this.tx_sdkversion.Name = "tx_sdkversion";
            this.tx_sdkversion.ReadOnly = true;
            this.tx_sdkversion.Size = new System.Drawing.Size(263, 21);
            this.tx_sdkversion.TabIndex = 47;
            // 
            // cmbSearch
            // 
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.cmbSearch.Location = new System.Drawing.Point(10, 127);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(263, 20);
            this.cmbSearch.TabIndex = 46;
            // 
            // cmbSessioin
            // 
            this.cmbSessioin.FormattingEnabled = true;
            this.cmbSessioin.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.cmbSessioin.Location = new System.Drawing.Point(10, 94);
            this.cmbSessioin.Name = "cmbSessioin";
            this.cmbSessioin.Size = new System.Drawing.Size(263, 20);
            this.cmbSessioin.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "(Power:0~30)";
            // 
            // PoweText
            // 
            this.PoweText.Location = new System.Drawing.Point(10, 20);
            this.PoweText.Name = "PoweText";
            this.PoweText.Size = new System.Drawing.Size(263, 21);
            this.PoweText.TabIndex = 15;
            // 
            // txtFirm
            // 
            this.txtFirm.Location = new System.Drawing.Point(10, 159);
            this.txtFirm.Name = "txtFirm";
            this.txtFirm.ReadOnly = true;
            this.txtFirm.Size = new System.Drawing.Size(263, 21);
            this.txtFirm.TabIndex = 27;
            // 
            // SetPower
            // 
            this.SetPower.Location = new System.Drawing.Point(279, 18);
            this.SetPower.Name = "SetPower";
            this.SetPower.Size = new System.Drawing.Size(80, 23);
            this.SetPower.TabIndex = 16;
            this.SetPower.Text = "Set Power";
            this.SetPower.UseVisualStyleBackColor = true;
            this.SetPower.Click += new System.EventHandler(this.SetPower_Click);
            // 
            // GetSearch
            // 
            this.GetSearch.Location = new System.Drawing.Point(362, 125);
            this.GetSearch.Name = "GetSearch";
            this.GetSearch.Size = new System.Drawing.Size(80, 23);
            this.GetSearch.TabIndex = 26;
            this.GetSearch.Text = "Get Search";
            this.GetSearch.UseVisualStyleBackColor = true;
            this.GetSearch.Click += new System.EventHandler(this.btnGetSearch_Click);
            // 
            // GetPower
            // 
            this.GetPower.Location = new System.Drawing.Point(362, 18);
            this.GetPower.Name = "GetPower";
            this.GetPower.Size = new System.Drawing.Size(80, 23);
            this.GetPower.TabIndex = 17;
            this.GetPower.Text = "Get Power";
            this.GetPower.UseVisualStyleBackColor = true;
            this.GetPower.Click += new System.EventHandler(this.GetPower_Click);
            // 
            // SetSearch
            // 
            this.SetSearch.Location = new System.Drawing.Point(279, 125);
            this.SetSearch.Name = "SetSearch";
            this.SetSearch.Size = new System.Drawing.Size(80, 23);
            this.SetSearch.TabIndex = 25;
            this.SetSearch.Text = "Set Search";
            this.SetSearch.UseVisualStyleBackColor = true;
            this.SetSearch.Click += new System.EventHandler(this.btnSetSearch_Click);
            // 
            // SetRFMode
            // 
            this.SetRFMode.Location = new System.Drawing.Point(279, 59);
            this.SetRFMode.Name = "SetRFMode";
            this.SetRFMode.Size = new System.Drawing.Size(80, 23);
            this.SetRFMode.TabIndex = 19;
            this.SetRFMode.Text = "Set Mode";
            this.SetRFMode.UseVisualStyleBackColor = true;
            this.SetRFMode.Click += new System.EventHandler(this.SetRFMode_Click);
            // 
            // GetSession
            // 
            this.GetSession.Location = new System.Drawing.Point(362, 92);
            this.GetSession.Name = "GetSession";
            this.GetSession.Size = new System.Drawing.Size(80, 23);
            this.GetSession.TabIndex = 23;
            this.GetSession.Text = "Get Session";
            this.GetSession.UseVisualStyleBackColor = true;
            this.GetSession.Click += new System.EventHandler(this.GetSession_Click);
            // 
            // GetMode
            // 
            this.GetMode.Location = new System.Drawing.Point(362, 59);
            this.GetMode.Name = "GetMode";
            this.GetMode.Size = new System.Drawing.Size(80, 23);
            this.GetMode.TabIndex = 20;
            this.GetMode.Text = "Get Mode";
            this.GetMode.UseVisualStyleBackColor = true;
            this.GetMode.Click += new System.EventHandler(this.GetMode_Click);
            // 
            // SetSession
            // 
            this.SetSession.Location = new System.Drawing.Point(279, 92);
            this.SetSession.Name = "SetSession";
            this.SetSession.Size = new System.Drawing.Size(80, 23);
            this.SetSession.TabIndex = 22;
            this.SetSession.Text = "Set Session";
            this.SetSession.UseVisualStyleBackColor = true;
            this.SetSession.Click += new System.EventHandler(this.SetSession_Click);
            // 
            // cmbMode
            // 
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.cmbMode.Location = new System.Drawing.Point(12, 61);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(261, 20);
            this.cmbMode.TabIndex = 44;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbType);
            this.tabPage3.Controls.Add(this.LockTag);
            this.tabPage3.Controls.Add(this.SelectTag);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(460, 483);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Operation Tag";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.SELSERVED);
            this.gbType.Controls.Add(this.SELEPC);
            this.gbType.Controls.Add(this.SELTID);
            this.gbType.Controls.Add(this.SELUSER);
            this.gbType.Location = new System.Drawing.Point(6, 1);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(448, 34);
            this.gbType.TabIndex = 41;
            this.gbType.TabStop = false;
            // 
            // SELSERVED
            // 
            this.SELSERVED.AutoSize = true;
            this.SELSERVED.Checked = true;
            this.SELSERVED.Location = new System.Drawing.Point(10, 12);
            this.SELSERVED.Name = "SELSERVED";
            this.SELSERVED.Size = new System.Drawing.Size(71, 16);
            this.SELSERVED.TabIndex = 2;
            this.SELSERVED.TabStop = true;
            this.SELSERVED.Text = "RESERVED";
            this.SELSERVED.UseVisualStyleBackColor = true;
            // 
            // SELEPC
            // 
            this.SELEPC.AutoSize = true;
            this.SELEPC.Location = new System.Drawing.Point(94, 12);
            this.SELEPC.Name = "SELEPC";
            this.SELEPC.Size = new System.Drawing.Size(41, 16);
            this.SELEPC.TabIndex = 3;
            this.SELEPC.Text = "EPC";
            this.SELEPC.UseVisualStyleBackColor = true;
            // 
            // SELTID
            // 
            this.SELTID.AutoSize = true;
            this.SELTID.Location = new System.Drawing.Point(159, 12);
            this.SELTID.Name = "SELTID";
            this.SELTID.Size = new System.Drawing.Size(41, 16);
            this.SELTID.TabIndex = 4;
            this.SELTID.Text = "TID";
            this.SELTID.UseVisualStyleBackColor = true;
            // 
            // SELUSER
            // 
            this.SELUSER.AutoSize = true;
            this.SELUSER.Location = new System.Drawing.Point(225, 12);
            this.SELUSER.Name = "SELUSER";
            this.SELUSER.Size = new System.Drawing.Size(47, 16);
            this.SELUSER.TabIndex = 5;
            this.SELUSER.Text = "USER";
            this.SELUSER.UseVisualStyleBackColor = true;
            // 
            // LockTag
            // 
            this.LockTag.Controls.Add(this.cbMaskEPC2);
            this.LockTag.Controls.Add(this.label20);
            this.LockTag.Controls.Add(this.cbMaskEPC1);
            this.LockTag.Controls.Add(this.buttonLock);
            this.LockTag.Controls.Add(this.cbMaskAccess1);
            this.LockTag.Controls.Add(this.label19);
            this.LockTag.Controls.Add(this.cbMaskTID2);
            this.LockTag.Controls.Add(this.cbMaskAccess2);
            this.LockTag.Controls.Add(this.cbMaskTID1);
            this.LockTag.Controls.Add(this.cbActionKill1);
            this.LockTag.Controls.Add(this.label21);
            this.LockTag.Controls.Add(this.cbMaskUser2);
            this.LockTag.Controls.Add(this.cbActionAccess2);
            this.LockTag.Controls.Add(this.label23);
            this.LockTag.Controls.Add(this.cbMaskUser1);
            this.LockTag.Controls.Add(this.cbActionUser1);
            this.LockTag.Controls.Add(this.cbActionAccess1);
            this.LockTag.Controls.Add(this.label24);
            this.LockTag.Controls.Add(this.cbActionKill2);
            this.LockTag.Controls.Add(this.cbActionUser2);
            this.LockTag.Controls.Add(this.cbActionEPC2);
            this.LockTag.Controls.Add(this.label25);
            this.LockTag.Controls.Add(this.cbMaskKill1);
            this.LockTag.Controls.Add(this.cbActionTID1);
            this.LockTag.Controls.Add(this.cbActionEPC1);
            this.LockTag.Controls.Add(this.label26);
            this.LockTag.Controls.Add(this.cbMaskKill2);
            this.LockTag.Controls.Add(this.cbActionTID2);
            this.LockTag.Location = new System.Drawing.Point(6, 318);
            this.LockTag.Name = "LockTag";
            this.LockTag.Size = new System.Drawing.Size(448, 110);
            this.LockTag.TabIndex = 33;
            this.LockTag.TabStop = false;
            this.LockTag.Text = "Lock Tag";
            // 
            // cbMaskEPC2
            // 
            this.cbMaskEPC2.AutoSize = true;
            this.cbMaskEPC2.Location = new System.Drawing.Point(218, 51);
            this.cbMaskEPC2.Name = "cbMaskEPC2";
            this.cbMaskEPC2.Size = new System.Drawing.Size(15, 14);
            this.cbMaskEPC2.TabIndex = 100;
            this.cbMaskEPC2.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(4, 72);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(124, 15);
            this.label20.TabIndex = 115;
            this.label20.Text = "Action(pwd/perma)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMaskEPC1
            // 
            this.cbMaskEPC1.AutoSize = true;
            this.cbMaskEPC1.Location = new System.Drawing.Point(239, 51);
            this.cbMaskEPC1.Name = "cbMaskEPC1";
            this.cbMaskEPC1.Size = new System.Drawing.Size(15, 14);
            this.cbMaskEPC1.TabIndex = 101;
            this.cbMaskEPC1.UseVisualStyleBackColor = true;
            // 
            // buttonLock
            // 
            this.buttonLock.Location = new System.Drawing.Point(366, 51);
            this.buttonLock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonLock.Name = "buttonLock";
            this.buttonLock.Size = new System.Drawing.Size(75, 23);
            this.buttonLock.TabIndex = 86;
            this.buttonLock.Text = "Lock";
            this.buttonLock.UseVisualStyleBackColor = true;
            this.buttonLock.Click += new System.EventHandler(this.buttonLock_Click);
            // 
            // cbMaskAccess1
            // 
            this.cbMaskAccess1.AutoSize = true;
            this.cbMaskAccess1.Location = new System.Drawing.Point(197, 51);
            this.cbMaskAccess1.Name = "cbMaskAccess1";
            this.cbMaskAccess1.Size = new System.Drawing.Size(15, 14);
            this.cbMaskAccess1.TabIndex = 99;
            this.cbMaskAccess1.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(4, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(124, 15);
            this.label19.TabIndex = 114;
            this.label19.Text = "Mask(2/1)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMaskTID2
            // 
            this.cbMaskTID2.AutoSize = true;
            this.cbMaskTID2.Location = new System.Drawing.Point(260, 51);
            this.cbMaskTID2.Name = "cbMaskTID2";
            this.cbMaskTID2.Size = new System.Drawing.Size(15, 14);
            this.cbMaskTID2.TabIndex = 102;
            this.cbMaskTID2.UseVisualStyleBackColor = true;
            // 
            // cbMaskAccess2
            // 
            this.cbMaskAccess2.AutoSize = true;
            this.cbMaskAccess2.Location = new System.Drawing.Point(176, 51);
            this.cbMaskAccess2.Name = "cbMaskAccess2";
            this.cbMaskAccess2.Size = new System.Drawing.Size(15, 14);
            this.cbMaskAccess2.TabIndex = 98;
            this.cbMaskAccess2.UseVisualStyleBackColor = true;
            // 
            // cbMaskTID1
            // 
            this.cbMaskTID1.AutoSize = true;
            this.cbMaskTID1.Location = new System.Drawing.Point(281, 51);
            this.cbMaskTID1.Name = "cbMaskTID1";
            this.cbMaskTID1.Size = new System.Drawing.Size(15, 14);
            this.cbMaskTID1.TabIndex = 103;
            this.cbMaskTID1.UseVisualStyleBackColor = true;
            // 
            // cbActionKill1
            // 
            this.cbActionKill1.AutoSize = true;
            this.cbActionKill1.Location = new System.Drawing.Point(155, 73);
            this.cbActionKill1.Name = "cbActionKill1";
            this.cbActionKill1.Size = new System.Drawing.Size(15, 14);
            this.cbActionKill1.TabIndex = 97;
            this.cbActionKill1.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(300, 29);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 15);
            this.label21.TabIndex = 113;
            this.label21.Text = "USER";
            // 
            // cbMaskUser2
            // 
            this.cbMaskUser2.AutoSize = true;
            this.cbMaskUser2.Location = new System.Drawing.Point(302, 51);
            this.cbMaskUser2.Name = "cbMaskUser2";
            this.cbMaskUser2.Size = new System.Drawing.Size(15, 14);
            this.cbMaskUser2.TabIndex = 104;
            this.cbMaskUser2.UseVisualStyleBackColor = true;
            // 
            // cbActionAccess2
            // 
            this.cbActionAccess2.AutoSize = true;
            this.cbActionAccess2.Location = new System.Drawing.Point(176, 73);
            this.cbActionAccess2.Name = "cbActionAccess2";
            this.cbActionAccess2.Size = new System.Drawing.Size(15, 14);
            this.cbActionAccess2.TabIndex = 96;
            this.cbActionAccess2.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(264, 29);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(26, 15);
            this.label23.TabIndex = 112;
            this.label23.Text = "TID";
            // 
            // cbMaskUser1
            // 
            this.cbMaskUser1.AutoSize = true;
            this.cbMaskUser1.Location = new System.Drawing.Point(323, 51);
            this.cbMaskUser1.Name = "cbMaskUser1";
            this.cbMaskUser1.Size = new System.Drawing.Size(15, 14);
            this.cbMaskUser1.TabIndex = 105;
            this.cbMaskUser1.UseVisualStyleBackColor = true;
            // 
            // cbActionUser1
            // 
            this.cbActionUser1.AutoSize = true;
            this.cbActionUser1.Location = new System.Drawing.Point(323, 73);
            this.cbActionUser1.Name = "cbActionUser1";
            this.cbActionUser1.Size = new System.Drawing.Size(15, 14);
            this.cbActionUser1.TabIndex = 89;
            this.cbActionUser1.UseVisualStyleBackColor = true;
            // 
            // cbActionAccess1
            // 
            this.cbActionAccess1.AutoSize = true;
            this.cbActionAccess1.Location = new System.Drawing.Point(197, 73);
            this.cbActionAccess1.Name = "cbActionAccess1";
            this.cbActionAccess1.Size = new System.Drawing.Size(15, 14);
            this.cbActionAccess1.TabIndex = 95;
            this.cbActionAccess1.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(222, 29);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 15);
            this.label24.TabIndex = 111;
            this.label24.Text = "EPC";
            // 
            // cbActionKill2
            // 
            this.cbActionKill2.AutoSize = true;
            this.cbActionKill2.Location = new System.Drawing.Point(134, 73);
            this.cbActionKill2.Name = "cbActionKill2";
            this.cbActionKill2.Size = new System.Drawing.Size(15, 14);
            this.cbActionKill2.TabIndex = 106;
            this.cbActionKill2.UseVisualStyleBackColor = true;
            // 
            // cbActionUser2
            // 
            this.cbActionUser2.AutoSize = true;
            this.cbActionUser2.Location = new System.Drawing.Point(302, 73);
            this.cbActionUser2.Name = "cbActionUser2";
            this.cbActionUser2.Size = new System.Drawing.Size(15, 14);
            this.cbActionUser2.TabIndex = 90;
            this.cbActionUser2.UseVisualStyleBackColor = true;
            // 
            // cbActionEPC2
            // 
            this.cbActionEPC2.AutoSize = true;
            this.cbActionEPC2.Location = new System.Drawing.Point(218, 73);
            this.cbActionEPC2.Name = "cbActionEPC2";
            this.cbActionEPC2.Size = new System.Drawing.Size(15, 14);
            this.cbActionEPC2.TabIndex = 94;
            this.cbActionEPC2.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(172, 29);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 15);
            this.label25.TabIndex = 110;
            this.label25.Text = "Access";
            // 
            // cbMaskKill1
            // 
            this.cbMaskKill1.AutoSize = true;
            this.cbMaskKill1.Location = new System.Drawing.Point(155, 51);
            this.cbMaskKill1.Name = "cbMaskKill1";
            this.cbMaskKill1.Size = new System.Drawing.Size(15, 14);
            this.cbMaskKill1.TabIndex = 107;
            this.cbMaskKill1.UseVisualStyleBackColor = true;
            // 
            // cbActionTID1
            // 
            this.cbActionTID1.AutoSize = true;
            this.cbActionTID1.Location = new System.Drawing.Point(281, 73);
            this.cbActionTID1.Name = "cbActionTID1";
            this.cbActionTID1.Size = new System.Drawing.Size(15, 14);
            this.cbActionTID1.TabIndex = 91;
            this.cbActionTID1.UseVisualStyleBackColor = true;
            // 
            // cbActionEPC1
            // 
            this.cbActionEPC1.AutoSize = true;
            this.cbActionEPC1.Location = new System.Drawing.Point(239, 73);
            this.cbActionEPC1.Name = "cbActionEPC1";
            this.cbActionEPC1.Size = new System.Drawing.Size(15, 14);
            this.cbActionEPC1.TabIndex = 93;
            this.cbActionEPC1.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(140, 29);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 15);
            this.label26.TabIndex = 109;
            this.label26.Text = "Kill";
            // 
            // cbMaskKill2
            // 
            this.cbMaskKill2.AutoSize = true;
            this.cbMaskKill2.Location = new System.Drawing.Point(134, 51);
            this.cbMaskKill2.Name = "cbMaskKill2";
            this.cbMaskKill2.Size = new System.Drawing.Size(15, 14);
            this.cbMaskKill2.TabIndex = 108;
            this.cbMaskKill2.UseVisualStyleBackColor = true;
            // 
            // cbActionTID2
            // 
            this.cbActionTID2.AutoSize = true;
            this.cbActionTID2.Location = new System.Drawing.Point(260, 73);
            this.cbActionTID2.Name = "cbActionTID2";
            this.cbActionTID2.Size = new System.Drawing.Size(15, 14);
            this.cbActionTID2.TabIndex = 92;
            this.cbActionTID2.UseVisualStyleBackColor = true;
            // 
            // SelectTag
            // 
            this.SelectTag.Controls.Add(this.btnSelectMask);
            this.SelectTag.Controls.Add(this.cmbAction);
            this.SelectTag.Controls.Add(this.label14);
            this.SelectTag.Controls.Add(this.cmbTarget);
            this.SelectTag.Controls.Add(this.label5);
            this.SelectTag.Controls.Add(this.label17);
            this.SelectTag.Controls.Add(this.txtSelectedTag);
            this.SelectTag.Controls.Add(this.SelOffset);
            this.SelectTag.Controls.Add(this.label15);
            this.SelectTag.Location = new System.Drawing.Point(6, 41);
            this.SelectTag.Name = "SelectTag";
            this.SelectTag.Size = new System.Drawing.Size(448, 130);
            this.SelectTag.TabIndex = 32;
            this.SelectTag.TabStop = false;
            this.SelectTag.Text = "Selected Tag";
            // 
            // btnSelectMask
            // 
            this.btnSelectMask.Location = new System.Drawing.Point(366, 52);
            this.btnSelectMask.Name = "btnSelectMask";
            this.btnSelectMask.Size = new System.Drawing.Size(75, 23);
            this.btnSelectMask.TabIndex = 41;
            this.btnSelectMask.Text = "Select";
            this.btnSelectMask.UseVisualStyleBackColor = true;
            this.btnSelectMask.Click += new System.EventHandler(this.btnSelectMask_Click);
            // 
            // cmbAction
            // 
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Location = new System.Drawing.Point(134, 99);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(195, 20);
            this.cmbAction.TabIndex = 45;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 106);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 44;
            this.label14.Text = "Action:";
            // 
            // cmbTarget
            // 
            this.cmbTarget.FormattingEnabled = true;
            this.cmbTarget.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.cmbTarget.Location = new System.Drawing.Point(134, 73);
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.Size = new System.Drawing.Size(195, 20);
            this.cmbTarget.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 42;
            this.label5.Text = "Target:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(83, 12);
            this.label17.TabIndex = 41;
            this.label17.Text = "Selected Tag:";
            // 
            // txtSelectedTag
            // 
            this.txtSelectedTag.Location = new System.Drawing.Point(134, 19);
            this.txtSelectedTag.Name = "txtSelectedTag";
            this.txtSelectedTag.Size = new System.Drawing.Size(195, 21);
            this.txtSelectedTag.TabIndex = 0;
            // 
            // SelOffset
            // 
            this.SelOffset.Location = new System.Drawing.Point(134, 46);
            this.SelOffset.MaxLength = 8;
            this.SelOffset.Name = "SelOffset";
            this.SelOffset.Size = new System.Drawing.Size(195, 21);
            this.SelOffset.TabIndex = 1;
            this.SelOffset.Text = "0";
            this.SelOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SelOffset_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 33;
            this.label15.Text = "Start Address:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ReadPassward);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.text_off);
            this.groupBox4.Controls.Add(this.ReadLenth);
            this.groupBox4.Controls.Add(this.write3);
            this.groupBox4.Controls.Add(this.butKill);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.Write_Epc);
            this.groupBox4.Controls.Add(this.ReadTag);
            this.groupBox4.Controls.Add(this.txtEpc);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(6, 177);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(448, 135);
            this.groupBox4.TabIndex = 30;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Write/Read/Kill Tag";
            // 
            // ReadPassward
            // 
            this.ReadPassward.Location = new System.Drawing.Point(134, 101);
            this.ReadPassward.MaxLength = 8;
            this.ReadPassward.Name = "ReadPassward";
            this.ReadPassward.Size = new System.Drawing.Size(195, 21);
            this.ReadPassward.TabIndex = 1;
            this.ReadPassward.Text = "00000000";
            this.ReadPassward.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadPassward_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 12);
            this.label16.TabIndex = 40;
            this.label16.Text = "Write Memory:(Hex)";
            // 
            // text_off
            // 
            this.text_off.Location = new System.Drawing.Point(134, 46);
            this.text_off.MaxLength = 8;
            this.text_off.Name = "text_off";
            this.text_off.Size = new System.Drawing.Size(195, 21);
            this.text_off.TabIndex = 1;
            this.text_off.Text = "0";
            this.text_off.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_off_KeyPress);
            // 
            // ReadLenth
            // 
            this.ReadLenth.Location = new System.Drawing.Point(134, 73);
            this.ReadLenth.MaxLength = 4;
            this.ReadLenth.Name = "ReadLenth";
            this.ReadLenth.Size = new System.Drawing.Size(195, 21);
            this.ReadLenth.TabIndex = 2;
            this.ReadLenth.Text = "0";
            this.ReadLenth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadLenth_KeyPress);
            // 
            // write3
            // 
            this.write3.AutoSize = true;
            this.write3.Location = new System.Drawing.Point(10, 52);
            this.write3.Name = "write3";
            this.write3.Size = new System.Drawing.Size(89, 12);
            this.write3.TabIndex = 37;
            this.write3.Text = "Start Address:";
            // 
            // butKill
            // 
            this.butKill.Location = new System.Drawing.Point(366, 94);
            this.butKill.Name = "butKill";
            this.butKill.Size = new System.Drawing.Size(75, 23);
            this.butKill.TabIndex = 6;
            this.butKill.Text = "Kill";
            this.butKill.UseVisualStyleBackColor = true;
            this.butKill.Click += new System.EventHandler(this.btnKill_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 105);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 35;
            this.label12.Text = "Password:(Hex)";
            // 
            // Write_Epc
            // 
            this.Write_Epc.Location = new System.Drawing.Point(366, 29);
            this.Write_Epc.Name = "Write_Epc";
            this.Write_Epc.Size = new System.Drawing.Size(75, 23);
            this.Write_Epc.TabIndex = 6;
            this.Write_Epc.Text = "Write";
            this.Write_Epc.UseVisualStyleBackColor = true;
            this.Write_Epc.Click += new System.EventHandler(this.Write_Epc_Click);
            // 
            // ReadTag
            // 
            this.ReadTag.Location = new System.Drawing.Point(366, 63);
            this.ReadTag.Name = "ReadTag";
            this.ReadTag.Size = new System.Drawing.Size(75, 23);
            this.ReadTag.TabIndex = 3;
            this.ReadTag.Text = "Read";
            this.ReadTag.UseVisualStyleBackColor = true;
            this.ReadTag.Click += new System.EventHandler(this.ReadTag_Click);
            // 
            // txtEpc
            // 
            this.txtEpc.Location = new System.Drawing.Point(134, 20);
            this.txtEpc.Name = "txtEpc";
            this.txtEpc.Size = new System.Drawing.Size(195, 21);
            this.txtEpc.TabIndex = 0;
            this.txtEpc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEpc_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 78);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 34;
            this.label11.Text = "Length:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbTCPIPAddr);
            this.groupBox2.Controls.Add(this.btnTCPDisconn);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.TcpPort);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(613, 41);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TCP";
            // 
            // cmbTCPIPAddr
            // 
            this.cmbTCPIPAddr.FormattingEnabled = true;
            this.cmbTCPIPAddr.Location = new System.Drawing.Point(283, 14);
            this.cmbTCPIPAddr.Name = "cmbTCPIPAddr";
            this.cmbTCPIPAddr.Size = new System.Drawing.Size(119, 20);
            this.cmbTCPIPAddr.TabIndex = 3;
            // 
            // btnTCPDisconn
            // 
            this.btnTCPDisconn.Location = new System.Drawing.Point(514, 14);
            this.btnTCPDisconn.Name = "btnTCPDisconn";
            this.btnTCPDisconn.Size = new System.Drawing.Size(75, 23);
            this.btnTCPDisconn.TabIndex = 1;
            this.btnTCPDisconn.Text = "DisConnect";
            this.btnTCPDisconn.UseVisualStyleBackColor = true;
            this.btnTCPDisconn.Click += new System.EventHandler(this.btnTcpDiscon_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(424, 14);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 0;
            this.button5.Text = "Connect";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "IP Address";
            // 
            // TcpPort
            // 
            this.TcpPort.Location = new System.Drawing.Point(88, 14);
            this.TcpPort.Name = "TcpPort";
            this.TcpPort.ReadOnly = true;
            this.TcpPort.Size = new System.Drawing.Size(90, 21);
            this.TcpPort.TabIndex = 1;
            this.TcpPort.TabStop = false;
            this.TcpPort.Text = "5000";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSearch);
            this.groupBox3.Controls.Add(this.textBox4);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(12, 108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(613, 41);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "UDP";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(424, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(88, 14);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(90, 21);
            this.textBox4.TabIndex = 1;
            this.textBox4.TabStop = false;
            this.textBox4.Text = "50001";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Port";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.lblSingulationRate);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Controls.Add(this.lblTotalDuration);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.lblTotalUnique);
            this.tabPage2.Controls.Add(this.lblTotalUniqueTitle);
            this.tabPage2.Controls.Add(this.lblTotalSingulation);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.lblCount);
            this.tabPage2.Controls.Add(this.Clear);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.StartInventory);
            this.tabPage2.Controls.Add(this.DatalistView);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(753, 499);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Inventory Data";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button6.Location = new System.Drawing.Point(638, 6);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(105, 32);
            this.button6.TabIndex = 6;
            this.button6.Text = "CSV";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.btnCsvOut_Click);
            // 
            // lblSingulationRate
            // 
            this.lblSingulationRate.AutoSize = true;
            this.lblSingulationRate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSingulationRate.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.lblSingulationRate.Location = new System.Drawing.Point(583, 306);
            this.lblSingulationRate.Name = "lblSingulationRate";
            this.lblSingulationRate.Size = new System.Drawing.Size(17, 16);
            this.lblSingulationRate.TabIndex = 57;
            this.lblSingulationRate.Text = "0";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(570, 286);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(173, 12);
            this.label49.TabIndex = 56;
            this.label49.Text = "Singulation Rate (tags/sec):";
            // 
            // lblTotalDuration
            // 
            this.lblTotalDuration.AutoSize = true;
            this.lblTotalDuration.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalDuration.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.lblTotalDuration.Location = new System.Drawing.Point(583, 250);
            this.lblTotalDuration.Name = "lblTotalDuration";
            this.lblTotalDuration.Size = new System.Drawing.Size(17, 16);
            this.lblTotalDuration.TabIndex = 55;
            this.lblTotalDuration.Text = "0";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(570, 230);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(125, 12);
            this.label48.TabIndex = 54;
            this.label48.Text = "Total Duration (ms):";
            // 
            // lblTotalUnique
            // 
            this.lblTotalUnique.AutoSize = true;
            this.lblTotalUnique.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalUnique.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.lblTotalUnique.Location = new System.Drawing.Point(583, 194);
            this.lblTotalUnique.Name = "lblTotalUnique";
            this.lblTotalUnique.Size = new System.Drawing.Size(17, 16);
            this.lblTotalUnique.TabIndex = 53;
            this.lblTotalUnique.Text = "0";
            // 
            // lblTotalUniqueTitle
            // 
            this.lblTotalUniqueTitle.AutoSize = true;
            this.lblTotalUniqueTitle.Location = new System.Drawing.Point(570, 174);
            this.lblTotalUniqueTitle.Name = "lblTotalUniqueTitle";
            this.lblTotalUniqueTitle.Size = new System.Drawing.Size(83, 12);
            this.lblTotalUniqueTitle.TabIndex = 52;
            this.lblTotalUniqueTitle.Text = "Total Unique:";
            // 
            // lblTotalSingulation
            // 
            this.lblTotalSingulation.AutoSize = true;
            this.lblTotalSingulation.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalSingulation.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.lblTotalSingulation.Location = new System.Drawing.Point(583, 138);
            this.lblTotalSingulation.Name = "lblTotalSingulation";
            this.lblTotalSingulation.Size = new System.Drawing.Size(17, 16);
            this.lblTotalSingulation.TabIndex = 51;
            this.lblTotalSingulation.Text = "0";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(570, 118);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(113, 12);
            this.label45.TabIndex = 50;
            this.label45.Text = "Total Singulation:";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(432, 42);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(53, 12);
            this.lblCount.TabIndex = 19;
            this.lblCount.Text = "        ";
            // 
            // Clear
            // 
            this.Clear.Location = new System.Drawing.Point(494, 34);
            this.Clear.Name = "Clear";
            this.Clear.Size = new System.Drawing.Size(75, 23);
            this.Clear.TabIndex = 18;
            this.Clear.Text = "Flush";
            this.Clear.UseVisualStyleBackColor = true;
            this.Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(343, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "All Tag Count:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "Tag List";
            // 
            // StartInventory
            // 
            this.StartInventory.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartInventory.Location = new System.Drawing.Point(5, 4);
            this.StartInventory.Name = "StartInventory";
            this.StartInventory.Size = new System.Drawing.Size(105, 32);
            this.StartInventory.TabIndex = 1;
            this.StartInventory.Text = "Start";
            this.StartInventory.UseVisualStyleBackColor = true;
            this.StartInventory.Click += new System.EventHandler(this.startInventory_Click);
            // 
            // DatalistView
            // 
            this.DatalistView.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.DatalistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader6});
            this.DatalistView.FullRowSelect = true;
            this.DatalistView.GridLines = true;
            this.DatalistView.HideSelection = false;
            this.DatalistView.Location = new System.Drawing.Point(6, 57);
            this.DatalistView.Name = "DatalistView";
            this.DatalistView.ShowItemToolTips = true;
            this.DatalistView.Size = new System.Drawing.Size(561, 430);
            this.DatalistView.TabIndex = 12;
            this.DatalistView.UseCompatibleStateImageBehavior = false;
            this.DatalistView.View = System.Windows.Forms.View.Details;
            this.DatalistView.SelectedIndexChanged += new System.EventHandler(this.DatalistView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Index";
            this.columnHeader1.Width = 43;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "EPC";
            this.columnHeader2.Width = 105;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "TID";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "RSSI";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Data";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Antenna Port";
            this.columnHeader7.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Count";
            this.columnHeader6.Width = 70;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(486, 227);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(761, 525);
            this.tabControl2.TabIndex = 4;
            // 
            // Devmes
            // 
            this.Devmes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Devmes.BackColor = System.Drawing.Color.White;
            this.Devmes.Location = new System.Drawing.Point(649, 12);
            this.Devmes.Multiline = true;
            this.Devmes.Name = "Devmes";
            this.Devmes.ReadOnly = true;
            this.Devmes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Devmes.Size = new System.Drawing.Size(594, 201);
            this.Devmes.TabIndex = 4;
            this.Devmes.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Dns_Text);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.Gateway_Text);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.SubnetMask_Text);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.StaticIP_Text);
            this.groupBox5.Controls.Add(this.SetStaticIP_Btn);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Location = new System.Drawing.Point(12, 155);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(613, 66);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "IP Set";
            // 
            // Dns_Text
            // 
            this.Dns_Text.Location = new System.Drawing.Point(306, 38);
            this.Dns_Text.Name = "Dns_Text";
            this.Dns_Text.Size = new System.Drawing.Size(119, 21);
            this.Dns_Text.TabIndex = 10;
            this.Dns_Text.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(227, 43);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 12);
            this.label27.TabIndex = 9;
            this.label27.Text = "Dns";
            // 
            // Gateway_Text
            // 
            this.Gateway_Text.Location = new System.Drawing.Point(88, 38);
            this.Gateway_Text.Name = "Gateway_Text";
            this.Gateway_Text.Size = new System.Drawing.Size(119, 21);
            this.Gateway_Text.TabIndex = 8;
            this.Gateway_Text.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(11, 43);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 7;
            this.label22.Text = "Gateway";
            // 
            // SubnetMask_Text
            // 
            this.SubnetMask_Text.Location = new System.Drawing.Point(306, 14);
            this.SubnetMask_Text.Name = "SubnetMask_Text";
            this.SubnetMask_Text.Size = new System.Drawing.Size(119, 21);
            this.SubnetMask_Text.TabIndex = 6;
            this.SubnetMask_Text.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(227, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "Subnet Mask";
            // 
            // StaticIP_Text
            // 
            this.StaticIP_Text.Location = new System.Drawing.Point(88, 12);
            this.StaticIP_Text.Name = "StaticIP_Text";
            this.StaticIP_Text.Size = new System.Drawing.Size(119, 21);
            this.StaticIP_Text.TabIndex = 4;
            this.StaticIP_Text.TabStop = false;
            // 
            // SetStaticIP_Btn
            // 
            this.SetStaticIP_Btn.Location = new System.Drawing.Point(514, 25);
            this.SetStaticIP_Btn.Name = "SetStaticIP_Btn";
            this.SetStaticIP_Btn.Size = new System.Drawing.Size(75, 23);
            this.SetStaticIP_Btn.TabIndex = 0;
            this.SetStaticIP_Btn.Text = "Set";
            this.SetStaticIP_Btn.UseVisualStyleBackColor = true;
            this.SetStaticIP_Btn.Click += new System.EventHandler(this.SetStaticIP_Btn_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "IP Address";
            // 
            // readTimer
            // 
            this.readTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AlroDex_Demo_Tool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 733);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Devmes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AlroDex_Demo_Tool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlroDex_Demo_Tool 1.3.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlroDex_Demo_Tool_FormClosing);
            this.Load += new System.EventHandler(this.VelviVelBoxP51N_Demo_Tool_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbRegion.ResumeLayout(false);
            this.gbRegion.PerformLayout();
            this.InventorySet.ResumeLayout(false);
            this.InventorySet.PerformLayout();
            this.gbSetGet.ResumeLayout(false);
            this.gbSetGet.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.LockTag.ResumeLayout(false);
            this.LockTag.PerformLayout();
            this.SelectTag.ResumeLayout(false);
            this.SelectTag.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnVcpDisConn;
        private System.Windows.Forms.Button Connect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TcpPort;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox ComPort;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox InventorySet;
        private System.Windows.Forms.Button ApplySet;
        private System.Windows.Forms.CheckBox An3;
        private System.Windows.Forms.CheckBox An2;
        private System.Windows.Forms.CheckBox An4;
        private System.Windows.Forms.CheckBox An1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox gbRegion;
        private System.Windows.Forms.RadioButton rbEuBand;
        private System.Windows.Forms.RadioButton rbUsband;
        private System.Windows.Forms.Button btnRegion;
        private System.Windows.Forms.RadioButton rbJpband;
        private System.Windows.Forms.RadioButton rbChinaband;
        private System.Windows.Forms.RadioButton rbKoreanband;
        private System.Windows.Forms.Button btnTCPDisconn;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button Clear;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button StartInventory;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TextBox Devmes;
        private System.Windows.Forms.GroupBox gbSetGet;
        public System.Windows.Forms.TextBox PoweText;
        public System.Windows.Forms.TextBox txtFirm;
        private System.Windows.Forms.Button SetPower;
        private System.Windows.Forms.Button GetSearch;
        private System.Windows.Forms.Button GetPower;
        private System.Windows.Forms.Button SetSearch;
        private System.Windows.Forms.Button SetRFMode;
        private System.Windows.Forms.Button GetSession;
        private System.Windows.Forms.Button GetMode;
        private System.Windows.Forms.Button SetSession;
        private DoubleBufferListView DatalistView;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox LockTag;
        private System.Windows.Forms.Button butKill;
        private System.Windows.Forms.GroupBox SelectTag;
        private System.Windows.Forms.ComboBox cmbAction;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbTarget;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSelectedTag;
        private System.Windows.Forms.RadioButton SELSERVED;
        private System.Windows.Forms.TextBox SelOffset;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton SELUSER;
        private System.Windows.Forms.RadioButton SELTID;
        private System.Windows.Forms.RadioButton SELEPC;
        private System.Windows.Forms.TextBox ReadPassward;
        private System.Windows.Forms.TextBox ReadLenth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button ReadTag;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox text_off;
        private System.Windows.Forms.Label write3;
        private System.Windows.Forms.Button Write_Epc;
        private System.Windows.Forms.TextBox txtEpc;
        private System.Windows.Forms.TextBox txtBaudRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.ComboBox cmbSessioin;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox cbMaskEPC2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cbMaskEPC1;
        private System.Windows.Forms.Button buttonLock;
        private System.Windows.Forms.CheckBox cbMaskAccess1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox cbMaskTID2;
        private System.Windows.Forms.CheckBox cbMaskAccess2;
        private System.Windows.Forms.CheckBox cbMaskTID1;
        private System.Windows.Forms.CheckBox cbActionKill1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox cbMaskUser2;
        private System.Windows.Forms.CheckBox cbActionAccess2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox cbMaskUser1;
        private System.Windows.Forms.CheckBox cbActionUser1;
        private System.Windows.Forms.CheckBox cbActionAccess1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox cbActionKill2;
        private System.Windows.Forms.CheckBox cbActionUser2;
        private System.Windows.Forms.CheckBox cbActionEPC2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox cbMaskKill1;
        private System.Windows.Forms.CheckBox cbActionTID1;
        private System.Windows.Forms.CheckBox cbActionEPC1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox cbMaskKill2;
        private System.Windows.Forms.CheckBox cbActionTID2;
        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnSelectMask;
        private System.Windows.Forms.Button Scan;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox Dns_Text;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox Gateway_Text;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox SubnetMask_Text;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox StaticIP_Text;
        private System.Windows.Forms.Button SetStaticIP_Btn;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tx_sdkversion;
        private System.Windows.Forms.Button bt_Getfim;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label lblSingulationRate;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblTotalDuration;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblTotalUnique;
        private System.Windows.Forms.Label lblTotalUniqueTitle;
        private System.Windows.Forms.Label lblTotalSingulation;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Timer readTimer;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        public System.Windows.Forms.TextBox txtCustomRegion1;
        public System.Windows.Forms.TextBox txtCustomRegion4;
        public System.Windows.Forms.TextBox txtCustomRegion3;
        public System.Windows.Forms.TextBox txtCustomRegion2;
        private System.Windows.Forms.ComboBox cmbTCPIPAddr;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
