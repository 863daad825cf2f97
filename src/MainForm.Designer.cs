namespace HIDSP15
{
    partial class MainForm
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
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMainMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMode = new System.Windows.Forms.ToolStripMenuItem();
            this.DesktopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CeilingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.click_timer = new System.Windows.Forms.Timer(this.components);
            this.Filtertimer = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timerCheckDownLoop = new System.Windows.Forms.Timer(this.components);
            this.timerdelaytrigger = new System.Windows.Forms.Timer(this.components);
            this.timerLoadRegion = new System.Windows.Forms.Timer(this.components);
            this.timerSTrigger = new System.Windows.Forms.Timer(this.components);
            this.touchdelaytimer = new System.Windows.Forms.Timer(this.components);
            this.touchdelaytimer2 = new System.Windows.Forms.Timer(this.components);
            this.touchdelaytimerUP = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Userpanel = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSource = new System.Windows.Forms.PictureBox();
            this.pictureBoxmin = new System.Windows.Forms.PictureBox();
            this.pictureBoxclose = new System.Windows.Forms.PictureBox();
            this.groupAccuracy = new System.Windows.Forms.GroupBox();
            this.radioButtonAC_Low = new System.Windows.Forms.RadioButton();
            this.radioButtonAC_Medium = new System.Windows.Forms.RadioButton();
            this.radioButtonAC_High = new System.Windows.Forms.RadioButton();
            this.labelAuto = new System.Windows.Forms.Label();
            this.labelManual = new System.Windows.Forms.Label();
            this.radioButtonAuto = new System.Windows.Forms.RadioButton();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.comboBoxS1 = new System.Windows.Forms.ComboBox();
            this.labelCalibration = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.labelTouchMode = new System.Windows.Forms.Label();
            this.comboBoxS2 = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.labelsensitivity = new System.Windows.Forms.Label();
            this.ThresholdtrackBar = new System.Windows.Forms.TrackBar();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.labelTouchArea = new System.Windows.Forms.Label();
            this.comboBoxS5 = new System.Windows.Forms.ComboBox();
            this.labelViewer = new System.Windows.Forms.Label();
            this.pictureBoxS6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxS1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxS2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxS3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxS4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxS5 = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numeric_TH = new System.Windows.Forms.NumericUpDown();
            this.buttonGetTH = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.numeric_Pixelsthreshold = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numeric_exposure = new System.Windows.Forms.NumericUpDown();
            this.checkBoxShutter = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numeric_AGain = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpGAGC = new System.Windows.Forms.NumericUpDown();
            this.numericUpGAGC2 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpSNRGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpSNRGain2 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpAWBHigh = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericGain4 = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxBG = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.numeric_Background = new System.Windows.Forms.NumericUpDown();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxPM = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.numericexposure = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numericDigital = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxLaserSync = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxLens = new System.Windows.Forms.CheckBox();
            this.checkBoxDriver = new System.Windows.Forms.CheckBox();
            this.checkBoxHook = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDownSM = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.buttonTouchMode = new System.Windows.Forms.Button();
            this.buttonMouseMode = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.radioFrontDesktop = new System.Windows.Forms.RadioButton();
            this.radioFrontCeiling = new System.Windows.Forms.RadioButton();
            this.radioRearDesktop = new System.Windows.Forms.RadioButton();
            this.radioRearCeiling = new System.Windows.Forms.RadioButton();
            this.buttonGetCMOS = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.buttonSaveparam = new System.Windows.Forms.Button();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.buttonResetUSB = new System.Windows.Forms.Button();
            this.btn_reload = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.checkBoxMask = new System.Windows.Forms.CheckBox();
            this.buttonGetMask = new System.Windows.Forms.Button();
            this.buttonSetTestMask = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.pictureBoxMask = new System.Windows.Forms.PictureBox();
            this.labelM1 = new System.Windows.Forms.Label();
            this.labelM2 = new System.Windows.Forms.Label();
            this.labelM3 = new System.Windows.Forms.Label();
            this.labelM4 = new System.Windows.Forms.Label();
            this.labelM5 = new System.Windows.Forms.Label();
            this.labelM6 = new System.Windows.Forms.Label();
            this.labelM7 = new System.Windows.Forms.Label();
            this.labelM8 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.checkBoxRegionGain = new System.Windows.Forms.CheckBox();
            this.buttonRegionGain = new System.Windows.Forms.Button();
            this.buttonGetRegionGain = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.buttonReadSN = new System.Windows.Forms.Button();
            this.buttonWriteSN = new System.Windows.Forms.Button();
            this.labelFWVersion = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.VID_List = new System.Windows.Forms.ListBox();
            this.PID_List = new System.Windows.Forms.ListBox();
            this.SN_List = new System.Windows.Forms.ListBox();
            this.label27 = new System.Windows.Forms.Label();
            this.DeviceType_List = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDownPreview = new System.Windows.Forms.NumericUpDown();
            this.buttonfullPreview = new System.Windows.Forms.Button();
            this.buttonquickPreview = new System.Windows.Forms.Button();
            this.buttonReturnP = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.devicesCombo = new System.Windows.Forms.ComboBox();
            this.videoResolutionsCombo = new System.Windows.Forms.ComboBox();
            this.snapshotResolutionsCombo = new System.Windows.Forms.ComboBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.disconnectButton = new System.Windows.Forms.Button();
            this.buttonSnapShot = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.labelPOINT = new System.Windows.Forms.Label();
            this.checkBoxGuideline = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonAccuracy = new System.Windows.Forms.Button();
            this.buttonGainCalibration = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.checkBoxSound = new System.Windows.Forms.CheckBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTouch = new System.Windows.Forms.Label();
            this.textBoxMSG = new System.Windows.Forms.TextBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.buttonGet9Point = new System.Windows.Forms.Button();
            this.Pt1_list = new System.Windows.Forms.Label();
            this.labelML = new System.Windows.Forms.Label();
            this.Pt3_list = new System.Windows.Forms.Label();
            this.labelMB = new System.Windows.Forms.Label();
            this.labelMC = new System.Windows.Forms.Label();
            this.labelMU = new System.Windows.Forms.Label();
            this.Pt2_list = new System.Windows.Forms.Label();
            this.labelMR = new System.Windows.Forms.Label();
            this.Pt4_list = new System.Windows.Forms.Label();
            this.pictureBoxCalibration = new System.Windows.Forms.PictureBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.buttonGet25Point = new System.Windows.Forms.Button();
            this.Pt1_list25 = new System.Windows.Forms.Label();
            this.Pt2_list25 = new System.Windows.Forms.Label();
            this.Pt3_list25 = new System.Windows.Forms.Label();
            this.Pt4_list25 = new System.Windows.Forms.Label();
            this.Pt5_list25 = new System.Windows.Forms.Label();
            this.Pt6_list25 = new System.Windows.Forms.Label();
            this.Pt7_list25 = new System.Windows.Forms.Label();
            this.Pt8_list25 = new System.Windows.Forms.Label();
            this.Pt9_list25 = new System.Windows.Forms.Label();
            this.Pt10_list25 = new System.Windows.Forms.Label();
            this.Pt11_list25 = new System.Windows.Forms.Label();
            this.Pt12_list25 = new System.Windows.Forms.Label();
            this.Pt13_list25 = new System.Windows.Forms.Label();
            this.Pt14_list25 = new System.Windows.Forms.Label();
            this.Pt15_list25 = new System.Windows.Forms.Label();
            this.Pt16_list25 = new System.Windows.Forms.Label();
            this.Pt17_list25 = new System.Windows.Forms.Label();
            this.Pt18_list25 = new System.Windows.Forms.Label();
            this.Pt19_list25 = new System.Windows.Forms.Label();
            this.Pt20_list25 = new System.Windows.Forms.Label();
            this.Pt21_list25 = new System.Windows.Forms.Label();
            this.Pt22_list25 = new System.Windows.Forms.Label();
            this.Pt23_list25 = new System.Windows.Forms.Label();
            this.Pt24_list25 = new System.Windows.Forms.Label();
            this.Pt25_list25 = new System.Windows.Forms.Label();
            this.pictureBoxCalibration25 = new System.Windows.Forms.PictureBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.buttonDebugViewer = new System.Windows.Forms.Button();
            this.checkBoxPointON = new System.Windows.Forms.CheckBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.pictureBoxPointView = new System.Windows.Forms.PictureBox();
            this.contextMainMenu.SuspendLayout();
            this.Userpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxclose)).BeginInit();
            this.groupAccuracy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdtrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_TH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Pixelsthreshold)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_exposure)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_AGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpGAGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpGAGC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpSNRGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpSNRGain2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpAWBHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGain4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Background)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericexposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigital)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreview)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalibration)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalibration25)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPointView)).BeginInit();
            this.SuspendLayout();
            // 
            // Userpanel
            // 
            this.Userpanel.Controls.Add(this.labelTitle);
            this.Userpanel.Controls.Add(this.pictureBox2);
            this.Userpanel.Controls.Add(this.pictureBoxSource);
            this.Userpanel.Controls.Add(this.pictureBoxmin);
            this.Userpanel.Controls.Add(this.pictureBoxclose);
            this.Userpanel.Controls.Add(this.groupAccuracy);
            this.Userpanel.Controls.Add(this.labelAuto);
            this.Userpanel.Controls.Add(this.labelManual);
            this.Userpanel.Controls.Add(this.radioButtonAuto);
            this.Userpanel.Controls.Add(this.radioButtonManual);
            this.Userpanel.Controls.Add(this.comboBoxS1);
            this.Userpanel.Controls.Add(this.labelCalibration);
            this.Userpanel.Controls.Add(this.buttonStart);
            this.Userpanel.Controls.Add(this.labelTouchMode);
            this.Userpanel.Controls.Add(this.comboBoxS2);
            this.Userpanel.Controls.Add(this.labelLanguage);
            this.Userpanel.Controls.Add(this.labelsensitivity);
            this.Userpanel.Controls.Add(this.ThresholdtrackBar);
            this.Userpanel.Controls.Add(this.labelSensitivity);
            this.Userpanel.Controls.Add(this.labelTouchArea);
            this.Userpanel.Controls.Add(this.comboBoxS5);
            this.Userpanel.Controls.Add(this.labelViewer);
            this.Userpanel.Controls.Add(this.pictureBoxS6);
            this.Userpanel.Controls.Add(this.pictureBoxS1);
            this.Userpanel.Controls.Add(this.pictureBoxS2);
            this.Userpanel.Controls.Add(this.pictureBoxS3);
            this.Userpanel.Controls.Add(this.pictureBoxS4);
            this.Userpanel.Controls.Add(this.pictureBoxS5);
            this.Userpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
            this.Userpanel.Location = new System.Drawing.Point(0, 0);
            this.Userpanel.Name = "Userpanel";
            this.Userpanel.Size = new System.Drawing.Size(648, 285);
            this.Userpanel.TabIndex = 0;
            this.Userpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Userpanel_Paint);
            this.Userpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Userpanel_MouseDown);
            this.Userpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Userpanel_MouseMove);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(91, 1);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(0, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Click += new System.EventHandler(this.labelTitle_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::HIDSP15.Properties.Resources.About;
            this.pictureBox2.Location = new System.Drawing.Point(5, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(86, 27);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBoxSource
            // 
            this.pictureBoxSource.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSource.Location = new System.Drawing.Point(526, 3);
            this.pictureBoxSource.Name = "pictureBoxSource";
            this.pictureBoxSource.Size = new System.Drawing.Size(35, 24);
            this.pictureBoxSource.TabIndex = 2;
            this.pictureBoxSource.Click += new System.EventHandler(this.pictureBoxSource_Click);
            // 
            // pictureBoxmin
            // 
            this.pictureBoxmin.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxmin.Location = new System.Drawing.Point(563, 3);
            this.pictureBoxmin.Name = "pictureBoxmin";
            this.pictureBoxmin.Size = new System.Drawing.Size(35, 24);
            this.pictureBoxmin.TabIndex = 3;
            this.pictureBoxmin.Click += new System.EventHandler(this.pictureBoxmin_Click);
            // 
            // pictureBoxclose
            // 
            this.pictureBoxclose.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxclose.Image = global::HIDSP15.Properties.Resources.close_off2;
            this.pictureBoxclose.Location = new System.Drawing.Point(598, 3);
            this.pictureBoxclose.Name = "pictureBoxclose";
            this.pictureBoxclose.Size = new System.Drawing.Size(35, 24);
            this.pictureBoxclose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxclose.TabIndex = 4;
            this.pictureBoxclose.Click += new System.EventHandler(this.pictureBoxclose_Click);
            // 
            // groupAccuracy
            // 
            this.groupAccuracy.Controls.Add(this.radioButtonAC_Low);
            this.groupAccuracy.Controls.Add(this.radioButtonAC_Medium);
            this.groupAccuracy.Controls.Add(this.radioButtonAC_High);
            this.groupAccuracy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(188)))), ((int)(((byte)(46)))));
            this.groupAccuracy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupAccuracy.ForeColor = System.Drawing.Color.White;
            this.groupAccuracy.Location = new System.Drawing.Point(10, 33);
            this.groupAccuracy.Name = "groupAccuracy";
            this.groupAccuracy.Size = new System.Drawing.Size(158, 54);
            this.groupAccuracy.TabIndex = 5;
            this.groupAccuracy.Text = "Calibration points";
            // 
            // radioButtonAC_Low
            // 
            this.radioButtonAC_Low.AutoSize = true;
            this.radioButtonAC_Low.Location = new System.Drawing.Point(8, 24);
            this.radioButtonAC_Low.Name = "radioButtonAC_Low";
            this.radioButtonAC_Low.Size = new System.Drawing.Size(40, 18);
            this.radioButtonAC_Low.TabIndex = 0;
            this.radioButtonAC_Low.Text = "4";
            this.radioButtonAC_Low.UseVisualStyleBackColor = true;
            this.radioButtonAC_Low.Click += new System.EventHandler(this.radioButtonAC_Low_Click);
            // 
            // radioButtonAC_Medium
            // 
            this.radioButtonAC_Medium.AutoSize = true;
            this.radioButtonAC_Medium.Checked = true;
            this.radioButtonAC_Medium.Location = new System.Drawing.Point(56, 24);
            this.radioButtonAC_Medium.Name = "radioButtonAC_Medium";
            this.radioButtonAC_Medium.Size = new System.Drawing.Size(40, 18);
            this.radioButtonAC_Medium.TabIndex = 1;
            this.radioButtonAC_Medium.TabStop = true;
            this.radioButtonAC_Medium.Text = "9";
            this.radioButtonAC_Medium.UseVisualStyleBackColor = true;
            this.radioButtonAC_Medium.Click += new System.EventHandler(this.radioButtonAC_Medium_Click);
            // 
            // radioButtonAC_High
            // 
            this.radioButtonAC_High.AutoSize = true;
            this.radioButtonAC_High.Location = new System.Drawing.Point(104, 24);
            this.radioButtonAC_High.Name = "radioButtonAC_High";
            this.radioButtonAC_High.Size = new System.Drawing.Size(40, 18);
            this.radioButtonAC_High.TabIndex = 2;
            this.radioButtonAC_High.Text = "25";
            this.radioButtonAC_High.UseVisualStyleBackColor = true;
            this.radioButtonAC_High.CheckedChanged += new System.EventHandler(this.radioButtonAC_High_CheckedChanged);
            this.radioButtonAC_High.Click += new System.EventHandler(this.radioButtonAC_High_Click);
            // 
            // labelAuto
            // 
            this.labelAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(188)))), ((int)(((byte)(46)))));
            this.labelAuto.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAuto.ForeColor = System.Drawing.Color.White;
            this.labelAuto.Location = new System.Drawing.Point(10, 91);
            this.labelAuto.Name = "labelAuto";
            this.labelAuto.Size = new System.Drawing.Size(120, 18);
            this.labelAuto.TabIndex = 6;
            this.labelAuto.Text = "Auto";
            // 
            // labelManual
            // 
            this.labelManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(188)))), ((int)(((byte)(46)))));
            this.labelManual.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelManual.ForeColor = System.Drawing.Color.White;
            this.labelManual.Location = new System.Drawing.Point(10, 121);
            this.labelManual.Name = "labelManual";
            this.labelManual.Size = new System.Drawing.Size(120, 18);
            this.labelManual.TabIndex = 7;
            this.labelManual.Text = "Manual";
            this.labelManual.Click += new System.EventHandler(this.labelManual_Click);
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.AutoSize = true;
            this.radioButtonAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(188)))), ((int)(((byte)(46)))));
            this.radioButtonAuto.Location = new System.Drawing.Point(135, 91);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(14, 13);
            this.radioButtonAuto.TabIndex = 8;
            this.radioButtonAuto.UseVisualStyleBackColor = false;
            this.radioButtonAuto.Click += new System.EventHandler(this.radioButtonAuto_Click);
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.AutoSize = true;
            this.radioButtonManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(188)))), ((int)(((byte)(46)))));
            this.radioButtonManual.Location = new System.Drawing.Point(135, 121);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(14, 13);
            this.radioButtonManual.TabIndex = 9;
            this.radioButtonManual.UseVisualStyleBackColor = false;
            this.radioButtonManual.Click += new System.EventHandler(this.radioButtonManual_Click);
            // 
            // comboBoxS1
            // 
            this.comboBoxS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(188)))), ((int)(((byte)(46)))));
            this.comboBoxS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxS1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxS1.Items.AddRange(new object[] {
            "Auto",
            "Manual"});
            this.comboBoxS1.Location = new System.Drawing.Point(16, 102);
            this.comboBoxS1.Name = "comboBoxS1";
            this.comboBoxS1.Size = new System.Drawing.Size(121, 24);
            this.comboBoxS1.TabIndex = 10;
            this.comboBoxS1.Visible = false;
            this.comboBoxS1.SelectedIndexChanged += new System.EventHandler(this.comboBoxS1_SelectedIndexChanged);
            this.comboBoxS1.SelectionChangeCommitted += new System.EventHandler(this.comboBoxS1_SelectionChangeCommitted);
            // 
            // labelCalibration
            // 
            this.labelCalibration.AutoSize = true;
            this.labelCalibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(188)))), ((int)(((byte)(46)))));
            this.labelCalibration.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCalibration.ForeColor = System.Drawing.Color.White;
            this.labelCalibration.Location = new System.Drawing.Point(10, 155);
            this.labelCalibration.Name = "labelCalibration";
            this.labelCalibration.Size = new System.Drawing.Size(75, 16);
            this.labelCalibration.TabIndex = 11;
            this.labelCalibration.Text = "Calibration";
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(93, 175);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(78, 28);
            this.buttonStart.TabIndex = 12;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click_1);
            // 
            // labelTouchMode
            // 
            this.labelTouchMode.AutoSize = true;
            this.labelTouchMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(152)))), ((int)(((byte)(40)))));
            this.labelTouchMode.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTouchMode.ForeColor = System.Drawing.Color.White;
            this.labelTouchMode.Location = new System.Drawing.Point(250, 40);
            this.labelTouchMode.Name = "labelTouchMode";
            this.labelTouchMode.Size = new System.Drawing.Size(41, 16);
            this.labelTouchMode.TabIndex = 13;
            this.labelTouchMode.Text = "Mode";
            this.labelTouchMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelTouchMode_MouseDown);
            // 
            // comboBoxS2
            // 
            this.comboBoxS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(152)))), ((int)(((byte)(40)))));
            this.comboBoxS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxS2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxS2.Items.AddRange(new object[] {
            "Pen",
            "Touch"});
            this.comboBoxS2.Location = new System.Drawing.Point(250, 80);
            this.comboBoxS2.Name = "comboBoxS2";
            this.comboBoxS2.Size = new System.Drawing.Size(150, 24);
            this.comboBoxS2.TabIndex = 14;
            this.comboBoxS2.SelectedIndexChanged += new System.EventHandler(this.comboBoxS2_SelectedIndexChanged);
            this.comboBoxS2.SelectionChangeCommitted += new System.EventHandler(this.comboBoxS2_SelectionChangeCommitted);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(40)))), ((int)(((byte)(140)))));
            this.labelLanguage.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLanguage.ForeColor = System.Drawing.Color.White;
            this.labelLanguage.Location = new System.Drawing.Point(490, 73);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(70, 16);
            this.labelLanguage.TabIndex = 15;
            this.labelLanguage.Text = "Language";
            // 
            // labelsensitivity
            // 
            this.labelsensitivity.AutoSize = true;
            this.labelsensitivity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(188)))));
            this.labelsensitivity.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelsensitivity.ForeColor = System.Drawing.Color.White;
            this.labelsensitivity.Location = new System.Drawing.Point(193, 204);
            this.labelsensitivity.Name = "labelsensitivity";
            this.labelsensitivity.Size = new System.Drawing.Size(72, 16);
            this.labelsensitivity.TabIndex = 16;
            this.labelsensitivity.Text = "Sensitivity";
            // 
            // ThresholdtrackBar
            // 
            this.ThresholdtrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(188)))));
            this.ThresholdtrackBar.LargeChange = 1;
            this.ThresholdtrackBar.Location = new System.Drawing.Point(196, 230);
            this.ThresholdtrackBar.Maximum = 4;
            this.ThresholdtrackBar.Name = "ThresholdtrackBar";
            this.ThresholdtrackBar.Size = new System.Drawing.Size(145, 36);
            this.ThresholdtrackBar.TabIndex = 17;
            this.ThresholdtrackBar.Value = 2;
            this.ThresholdtrackBar.Scroll += new System.EventHandler(this.ThresholdtrackBar_Scroll);
            this.ThresholdtrackBar.ValueChanged += new System.EventHandler(this.ThresholdtrackBar_ValueChanged);
            this.ThresholdtrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ThresholdtrackBar_MouseUp);
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.AutoSize = true;
            this.labelSensitivity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(188)))));
            this.labelSensitivity.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSensitivity.ForeColor = System.Drawing.Color.White;
            this.labelSensitivity.Location = new System.Drawing.Point(354, 230);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(15, 16);
            this.labelSensitivity.TabIndex = 18;
            this.labelSensitivity.Text = "3";
            this.labelSensitivity.Click += new System.EventHandler(this.labelSensitivity_Click);
            // 
            // labelTouchArea
            // 
            this.labelTouchArea.AutoSize = true;
            this.labelTouchArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelTouchArea.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTouchArea.ForeColor = System.Drawing.Color.White;
            this.labelTouchArea.Location = new System.Drawing.Point(405, 204);
            this.labelTouchArea.Name = "labelTouchArea";
            this.labelTouchArea.Size = new System.Drawing.Size(76, 16);
            this.labelTouchArea.TabIndex = 19;
            this.labelTouchArea.Text = "Touch Area";
            // 
            // comboBoxS5
            // 
            this.comboBoxS5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBoxS5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxS5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxS5.Items.AddRange(new object[] {
            "Manual"});
            this.comboBoxS5.Location = new System.Drawing.Point(405, 232);
            this.comboBoxS5.Name = "comboBoxS5";
            this.comboBoxS5.Size = new System.Drawing.Size(150, 24);
            this.comboBoxS5.TabIndex = 20;
            this.comboBoxS5.SelectionChangeCommitted += new System.EventHandler(this.comboBoxS5_SelectionChangeCommitted);
            // 
            // labelViewer
            // 
            this.labelViewer.AutoSize = true;
            this.labelViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(166)))), ((int)(((byte)(139)))));
            this.labelViewer.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelViewer.ForeColor = System.Drawing.Color.White;
            this.labelViewer.Location = new System.Drawing.Point(10, 226);
            this.labelViewer.Name = "labelViewer";
            this.labelViewer.Size = new System.Drawing.Size(95, 16);
            this.labelViewer.TabIndex = 21;
            this.labelViewer.Text = "Trouble Viewer";
            // 
            // pictureBoxS6
            // 
            this.pictureBoxS6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(166)))), ((int)(((byte)(139)))));
            this.pictureBoxS6.Location = new System.Drawing.Point(7, 169);
            this.pictureBoxS6.Name = "pictureBoxS6";
            this.pictureBoxS6.Size = new System.Drawing.Size(165, 107);
            this.pictureBoxS6.TabIndex = 22;
            this.pictureBoxS6.Click += new System.EventHandler(this.pictureBoxS6_Click);
            // 
            // pictureBoxS1
            // 
            this.pictureBoxS1.Location = new System.Drawing.Point(7, 30);
            this.pictureBoxS1.Name = "pictureBoxS1";
            this.pictureBoxS1.Size = new System.Drawing.Size(165, 245);
            this.pictureBoxS1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxS1.TabIndex = 23;
            this.pictureBoxS1.Click += new System.EventHandler(this.pictureBoxS1_Click);
            this.pictureBoxS1.Click += new System.EventHandler(this.pictureBoxS1_Click_1);
            // 
            // pictureBoxS2
            // 
            this.pictureBoxS2.Location = new System.Drawing.Point(178, 30);
            this.pictureBoxS2.Name = "pictureBoxS2";
            this.pictureBoxS2.Size = new System.Drawing.Size(302, 97);
            this.pictureBoxS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxS2.TabIndex = 24;
            this.pictureBoxS2.Click += new System.EventHandler(this.pictureBoxS2_Click);
            // 
            // pictureBoxS3
            // 
            this.pictureBoxS3.Location = new System.Drawing.Point(488, 30);
            this.pictureBoxS3.Name = "pictureBoxS3";
            this.pictureBoxS3.Size = new System.Drawing.Size(152, 97);
            this.pictureBoxS3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxS3.TabIndex = 25;
            this.pictureBoxS3.Click += new System.EventHandler(this.pictureBoxS3_Click);
            // 
            // pictureBoxS4
            // 
            this.pictureBoxS4.Location = new System.Drawing.Point(178, 143);
            this.pictureBoxS4.Name = "pictureBoxS4";
            this.pictureBoxS4.Size = new System.Drawing.Size(213, 132);
            this.pictureBoxS4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxS4.TabIndex = 26;
            this.pictureBoxS4.Click += new System.EventHandler(this.pictureBoxS4_Click);
            // 
            // pictureBoxS5
            // 
            this.pictureBoxS5.Location = new System.Drawing.Point(398, 143);
            this.pictureBoxS5.Name = "pictureBoxS5";
            this.pictureBoxS5.Size = new System.Drawing.Size(242, 132);
            this.pictureBoxS5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxS5.TabIndex = 27;
            this.pictureBoxS5.Click += new System.EventHandler(this.pictureBoxS5_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxMSG);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(880, 612);
            this.splitContainer1.SplitterDistance = 440;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(440, 591);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(432, 565);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sensor";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.numeric_TH);
            this.groupBox1.Controls.Add(this.buttonGetTH);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.numeric_Pixelsthreshold);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Threshold";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "TH";
            // 
            // numeric_TH
            // 
            this.numeric_TH.Location = new System.Drawing.Point(80, 22);
            this.numeric_TH.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numeric_TH.Name = "numeric_TH";
            this.numeric_TH.Size = new System.Drawing.Size(60, 21);
            this.numeric_TH.TabIndex = 1;
            this.numeric_TH.ValueChanged += new System.EventHandler(this.numeric_TH_ValueChanged);
            // 
            // buttonGetTH
            // 
            this.buttonGetTH.Location = new System.Drawing.Point(146, 20);
            this.buttonGetTH.Name = "buttonGetTH";
            this.buttonGetTH.Size = new System.Drawing.Size(50, 25);
            this.buttonGetTH.TabIndex = 2;
            this.buttonGetTH.Text = "Get";
            this.buttonGetTH.UseVisualStyleBackColor = true;
            this.buttonGetTH.Click += new System.EventHandler(this.buttonGetTH_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 15);
            this.label8.TabIndex = 3;
            this.label8.Text = "Pixels TH";
            // 
            // numeric_Pixelsthreshold
            // 
            this.numeric_Pixelsthreshold.Location = new System.Drawing.Point(80, 50);
            this.numeric_Pixelsthreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numeric_Pixelsthreshold.Name = "numeric_Pixelsthreshold";
            this.numeric_Pixelsthreshold.Size = new System.Drawing.Size(60, 21);
            this.numeric_Pixelsthreshold.TabIndex = 4;
            this.numeric_Pixelsthreshold.ValueChanged += new System.EventHandler(this.numeric_Pixelsthreshold_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.numeric_exposure);
            this.groupBox2.Controls.Add(this.checkBoxShutter);
            this.groupBox2.Location = new System.Drawing.Point(217, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 80);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Exposure";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "Exposure";
            // 
            // numeric_exposure
            // 
            this.numeric_exposure.Location = new System.Drawing.Point(80, 22);
            this.numeric_exposure.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numeric_exposure.Name = "numeric_exposure";
            this.numeric_exposure.Size = new System.Drawing.Size(70, 21);
            this.numeric_exposure.TabIndex = 1;
            this.numeric_exposure.ValueChanged += new System.EventHandler(this.numeric_exposure_ValueChanged);
            // 
            // checkBoxShutter
            // 
            this.checkBoxShutter.AutoSize = true;
            this.checkBoxShutter.Location = new System.Drawing.Point(10, 52);
            this.checkBoxShutter.Name = "checkBoxShutter";
            this.checkBoxShutter.Size = new System.Drawing.Size(116, 19);
            this.checkBoxShutter.TabIndex = 2;
            this.checkBoxShutter.Text = "Shutter Open";
            this.checkBoxShutter.UseVisualStyleBackColor = true;
            this.checkBoxShutter.CheckedChanged += new System.EventHandler(this.checkBoxShutter_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.numeric_AGain);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.numericUpGAGC);
            this.groupBox3.Controls.Add(this.numericUpGAGC2);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.numericUpSNRGain);
            this.groupBox3.Controls.Add(this.numericUpSNRGain2);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.numericUpAWBHigh);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.numericGain4);
            this.groupBox3.Location = new System.Drawing.Point(6, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(416, 110);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Gain";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 15);
            this.label10.TabIndex = 0;
            this.label10.Text = "A Gain";
            // 
            // numeric_AGain
            // 
            this.numeric_AGain.Enabled = false;
            this.numeric_AGain.Location = new System.Drawing.Point(80, 22);
            this.numeric_AGain.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numeric_AGain.Name = "numeric_AGain";
            this.numeric_AGain.Size = new System.Drawing.Size(60, 21);
            this.numeric_AGain.TabIndex = 1;
            this.numeric_AGain.ValueChanged += new System.EventHandler(this.numeric_AGain_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 15);
            this.label11.TabIndex = 2;
            this.label11.Text = "GAGC";
            // 
            // numericUpGAGC
            // 
            this.numericUpGAGC.Location = new System.Drawing.Point(80, 49);
            this.numericUpGAGC.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpGAGC.Name = "numericUpGAGC";
            this.numericUpGAGC.Size = new System.Drawing.Size(60, 21);
            this.numericUpGAGC.TabIndex = 3;
            this.numericUpGAGC.ValueChanged += new System.EventHandler(this.numericUpGAGC_ValueChanged);
            // 
            // numericUpGAGC2
            // 
            this.numericUpGAGC2.Location = new System.Drawing.Point(146, 49);
            this.numericUpGAGC2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpGAGC2.Name = "numericUpGAGC2";
            this.numericUpGAGC2.Size = new System.Drawing.Size(60, 21);
            this.numericUpGAGC2.TabIndex = 4;
            this.numericUpGAGC2.ValueChanged += new System.EventHandler(this.numericUpGAGC_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 79);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 15);
            this.label12.TabIndex = 5;
            this.label12.Text = "SNR";
            // 
            // numericUpSNRGain
            // 
            this.numericUpSNRGain.Location = new System.Drawing.Point(80, 76);
            this.numericUpSNRGain.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpSNRGain.Name = "numericUpSNRGain";
            this.numericUpSNRGain.Size = new System.Drawing.Size(60, 21);
            this.numericUpSNRGain.TabIndex = 6;
            this.numericUpSNRGain.ValueChanged += new System.EventHandler(this.numericUpSNRGain_ValueChanged);
            // 
            // numericUpSNRGain2
            // 
            this.numericUpSNRGain2.Location = new System.Drawing.Point(146, 76);
            this.numericUpSNRGain2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpSNRGain2.Name = "numericUpSNRGain2";
            this.numericUpSNRGain2.Size = new System.Drawing.Size(60, 21);
            this.numericUpSNRGain2.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(220, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 15);
            this.label13.TabIndex = 8;
            this.label13.Text = "AWB";
            // 
            // numericUpAWBHigh
            // 
            this.numericUpAWBHigh.Location = new System.Drawing.Point(300, 22);
            this.numericUpAWBHigh.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpAWBHigh.Name = "numericUpAWBHigh";
            this.numericUpAWBHigh.Size = new System.Drawing.Size(70, 21);
            this.numericUpAWBHigh.TabIndex = 9;
            this.numericUpAWBHigh.ValueChanged += new System.EventHandler(this.numericUpAWBHigh_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(220, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 15);
            this.label15.TabIndex = 10;
            this.label15.Text = "UVC Gain";
            // 
            // numericGain4
            // 
            this.numericGain4.Location = new System.Drawing.Point(300, 49);
            this.numericGain4.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericGain4.Name = "numericGain4";
            this.numericGain4.Size = new System.Drawing.Size(60, 21);
            this.numericGain4.TabIndex = 11;
            this.numericGain4.ValueChanged += new System.EventHandler(this.numericGain4_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxBG);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.numeric_Background);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Location = new System.Drawing.Point(6, 208);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(205, 80);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Background";
            // 
            // checkBoxBG
            // 
            this.checkBoxBG.AutoSize = true;
            this.checkBoxBG.Location = new System.Drawing.Point(10, 22);
            this.checkBoxBG.Name = "checkBoxBG";
            this.checkBoxBG.Size = new System.Drawing.Size(92, 19);
            this.checkBoxBG.TabIndex = 0;
            this.checkBoxBG.Text = "BG Cancel";
            this.checkBoxBG.UseVisualStyleBackColor = true;
            this.checkBoxBG.CheckedChanged += new System.EventHandler(this.checkBoxBG_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 15);
            this.label16.TabIndex = 1;
            this.label16.Text = "Frame";
            // 
            // numeric_Background
            // 
            this.numeric_Background.Location = new System.Drawing.Point(80, 50);
            this.numeric_Background.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numeric_Background.Name = "numeric_Background";
            this.numeric_Background.Size = new System.Drawing.Size(60, 21);
            this.numeric_Background.TabIndex = 2;
            this.numeric_Background.ValueChanged += new System.EventHandler(this.numeric_Background_ValueChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(146, 48);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(50, 25);
            this.button2.TabIndex = 3;
            this.button2.Text = "Read";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            this.button2.Click += new System.EventHandler(this.button2_Click_3);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxPM);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.numericexposure);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.numericDigital);
            this.groupBox5.Location = new System.Drawing.Point(217, 208);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(205, 80);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Photo Mode";
            // 
            // checkBoxPM
            // 
            this.checkBoxPM.AutoSize = true;
            this.checkBoxPM.Location = new System.Drawing.Point(10, 22);
            this.checkBoxPM.Name = "checkBoxPM";
            this.checkBoxPM.Size = new System.Drawing.Size(100, 19);
            this.checkBoxPM.TabIndex = 0;
            this.checkBoxPM.Text = "Photo Mode";
            this.checkBoxPM.UseVisualStyleBackColor = true;
            this.checkBoxPM.CheckedChanged += new System.EventHandler(this.checkBoxPM_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 53);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 15);
            this.label19.TabIndex = 1;
            this.label19.Text = "Exp.";
            // 
            // numericexposure
            // 
            this.numericexposure.Location = new System.Drawing.Point(50, 50);
            this.numericexposure.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericexposure.Name = "numericexposure";
            this.numericexposure.Size = new System.Drawing.Size(50, 21);
            this.numericexposure.TabIndex = 2;
            this.numericexposure.ValueChanged += new System.EventHandler(this.checkBoxPM_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(108, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 15);
            this.label20.TabIndex = 3;
            this.label20.Text = "Gain";
            // 
            // numericDigital
            // 
            this.numericDigital.Location = new System.Drawing.Point(145, 50);
            this.numericDigital.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericDigital.Name = "numericDigital";
            this.numericDigital.Size = new System.Drawing.Size(50, 21);
            this.numericDigital.TabIndex = 4;
            this.numericDigital.ValueChanged += new System.EventHandler(this.checkBoxPM_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxLaserSync);
            this.groupBox6.Location = new System.Drawing.Point(6, 294);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(205, 50);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Laser";
            // 
            // checkBoxLaserSync
            // 
            this.checkBoxLaserSync.AutoSize = true;
            this.checkBoxLaserSync.Location = new System.Drawing.Point(10, 20);
            this.checkBoxLaserSync.Name = "checkBoxLaserSync";
            this.checkBoxLaserSync.Size = new System.Drawing.Size(108, 19);
            this.checkBoxLaserSync.TabIndex = 0;
            this.checkBoxLaserSync.Text = "Laser Sync.";
            this.checkBoxLaserSync.UseVisualStyleBackColor = true;
            this.checkBoxLaserSync.CheckedChanged += new System.EventHandler(this.checkBoxLaserSync_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(432, 565);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Driver";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxLens);
            this.groupBox7.Controls.Add(this.checkBoxDriver);
            this.groupBox7.Controls.Add(this.checkBoxHook);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.numericUpDownSM);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.numericUpDownX);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.numericUpDownY);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(205, 190);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Lens / Driver";
            // 
            // checkBoxLens
            // 
            this.checkBoxLens.AutoSize = true;
            this.checkBoxLens.Location = new System.Drawing.Point(10, 22);
            this.checkBoxLens.Name = "checkBoxLens";
            this.checkBoxLens.Size = new System.Drawing.Size(156, 19);
            this.checkBoxLens.TabIndex = 0;
            this.checkBoxLens.Text = "Lens Compensation";
            this.checkBoxLens.UseVisualStyleBackColor = true;
            this.checkBoxLens.CheckedChanged += new System.EventHandler(this.checkBoxLens_CheckedChanged);
            // 
            // checkBoxDriver
            // 
            this.checkBoxDriver.AutoSize = true;
            this.checkBoxDriver.Location = new System.Drawing.Point(10, 47);
            this.checkBoxDriver.Name = "checkBoxDriver";
            this.checkBoxDriver.Size = new System.Drawing.Size(108, 19);
            this.checkBoxDriver.TabIndex = 1;
            this.checkBoxDriver.Text = "Driver Free";
            this.checkBoxDriver.UseVisualStyleBackColor = true;
            this.checkBoxDriver.CheckedChanged += new System.EventHandler(this.checkBoxDriver_CheckedChanged);
            // 
            // checkBoxHook
            // 
            this.checkBoxHook.AutoSize = true;
            this.checkBoxHook.Location = new System.Drawing.Point(10, 72);
            this.checkBoxHook.Name = "checkBoxHook";
            this.checkBoxHook.Size = new System.Drawing.Size(108, 19);
            this.checkBoxHook.TabIndex = 2;
            this.checkBoxHook.Text = "Hook Points";
            this.checkBoxHook.UseVisualStyleBackColor = true;
            this.checkBoxHook.CheckedChanged += new System.EventHandler(this.checkBoxHook_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 103);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 15);
            this.label21.TabIndex = 3;
            this.label21.Text = "Smooth";
            // 
            // numericUpDownSM
            // 
            this.numericUpDownSM.Location = new System.Drawing.Point(80, 100);
            this.numericUpDownSM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSM.Name = "numericUpDownSM";
            this.numericUpDownSM.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownSM.TabIndex = 4;
            this.numericUpDownSM.ValueChanged += new System.EventHandler(this.numericUpDownSM_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 131);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 15);
            this.label22.TabIndex = 5;
            this.label22.Text = "Offset X";
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(80, 128);
            this.numericUpDownX.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownX.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownX.TabIndex = 6;
            this.numericUpDownX.ValueChanged += new System.EventHandler(this.numericUpDownX_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 159);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 15);
            this.label23.TabIndex = 7;
            this.label23.Text = "Offset Y";
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(80, 156);
            this.numericUpDownY.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownY.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(70, 21);
            this.numericUpDownY.TabIndex = 8;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.buttonTouchMode);
            this.groupBox8.Controls.Add(this.buttonMouseMode);
            this.groupBox8.Location = new System.Drawing.Point(217, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(205, 60);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Interactive Mode";
            // 
            // buttonTouchMode
            // 
            this.buttonTouchMode.Location = new System.Drawing.Point(10, 22);
            this.buttonTouchMode.Name = "buttonTouchMode";
            this.buttonTouchMode.Size = new System.Drawing.Size(90, 25);
            this.buttonTouchMode.TabIndex = 0;
            this.buttonTouchMode.Text = "Touch";
            this.buttonTouchMode.UseVisualStyleBackColor = true;
            this.buttonTouchMode.Click += new System.EventHandler(this.buttonTouchMode_Click);
            // 
            // buttonMouseMode
            // 
            this.buttonMouseMode.Location = new System.Drawing.Point(105, 22);
            this.buttonMouseMode.Name = "buttonMouseMode";
            this.buttonMouseMode.Size = new System.Drawing.Size(90, 25);
            this.buttonMouseMode.TabIndex = 1;
            this.buttonMouseMode.Text = "Mouse";
            this.buttonMouseMode.UseVisualStyleBackColor = true;
            this.buttonMouseMode.Click += new System.EventHandler(this.buttonMouseMode_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.radioFrontDesktop);
            this.groupBox9.Controls.Add(this.radioFrontCeiling);
            this.groupBox9.Controls.Add(this.radioRearDesktop);
            this.groupBox9.Controls.Add(this.radioRearCeiling);
            this.groupBox9.Controls.Add(this.buttonGetCMOS);
            this.groupBox9.Location = new System.Drawing.Point(217, 72);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(205, 124);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Projection";
            // 
            // radioFrontDesktop
            // 
            this.radioFrontDesktop.AutoSize = true;
            this.radioFrontDesktop.Location = new System.Drawing.Point(10, 22);
            this.radioFrontDesktop.Name = "radioFrontDesktop";
            this.radioFrontDesktop.Size = new System.Drawing.Size(100, 19);
            this.radioFrontDesktop.TabIndex = 0;
            this.radioFrontDesktop.Text = "Front Desktop";
            this.radioFrontDesktop.UseVisualStyleBackColor = true;
            this.radioFrontDesktop.CheckedChanged += new System.EventHandler(this.radioFrontDesktop_CheckedChanged);
            // 
            // radioFrontCeiling
            // 
            this.radioFrontCeiling.AutoSize = true;
            this.radioFrontCeiling.Location = new System.Drawing.Point(10, 47);
            this.radioFrontCeiling.Name = "radioFrontCeiling";
            this.radioFrontCeiling.Size = new System.Drawing.Size(100, 19);
            this.radioFrontCeiling.TabIndex = 1;
            this.radioFrontCeiling.Text = "Front Ceiling";
            this.radioFrontCeiling.UseVisualStyleBackColor = true;
            this.radioFrontCeiling.CheckedChanged += new System.EventHandler(this.radioFrontCeiling_CheckedChanged);
            // 
            // radioRearDesktop
            // 
            this.radioRearDesktop.AutoSize = true;
            this.radioRearDesktop.Location = new System.Drawing.Point(10, 72);
            this.radioRearDesktop.Name = "radioRearDesktop";
            this.radioRearDesktop.Size = new System.Drawing.Size(100, 19);
            this.radioRearDesktop.TabIndex = 2;
            this.radioRearDesktop.Text = "Rear Desktop";
            this.radioRearDesktop.UseVisualStyleBackColor = true;
            this.radioRearDesktop.CheckedChanged += new System.EventHandler(this.radioRearDesktop_CheckedChanged);
            // 
            // radioRearCeiling
            // 
            this.radioRearCeiling.AutoSize = true;
            this.radioRearCeiling.Location = new System.Drawing.Point(10, 97);
            this.radioRearCeiling.Name = "radioRearCeiling";
            this.radioRearCeiling.Size = new System.Drawing.Size(100, 19);
            this.radioRearCeiling.TabIndex = 3;
            this.radioRearCeiling.Text = "Rear Ceiling";
            this.radioRearCeiling.UseVisualStyleBackColor = true;
            this.radioRearCeiling.CheckedChanged += new System.EventHandler(this.radioRearCeiling_CheckedChanged);
            // 
            // buttonGetCMOS
            // 
            this.buttonGetCMOS.Location = new System.Drawing.Point(130, 20);
            this.buttonGetCMOS.Name = "buttonGetCMOS";
            this.buttonGetCMOS.Size = new System.Drawing.Size(65, 25);
            this.buttonGetCMOS.TabIndex = 4;
            this.buttonGetCMOS.Text = "Get";
            this.buttonGetCMOS.UseVisualStyleBackColor = true;
            this.buttonGetCMOS.Click += new System.EventHandler(this.buttonGetCMOS_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.buttonSaveparam);
            this.groupBox10.Controls.Add(this.buttonDefault);
            this.groupBox10.Controls.Add(this.buttonResetUSB);
            this.groupBox10.Controls.Add(this.btn_reload);
            this.groupBox10.Location = new System.Drawing.Point(6, 202);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(416, 60);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Parameters";
            // 
            // buttonSaveparam
            // 
            this.buttonSaveparam.Location = new System.Drawing.Point(10, 22);
            this.buttonSaveparam.Name = "buttonSaveparam";
            this.buttonSaveparam.Size = new System.Drawing.Size(95, 25);
            this.buttonSaveparam.TabIndex = 0;
            this.buttonSaveparam.Text = "Save Param";
            this.buttonSaveparam.UseVisualStyleBackColor = true;
            this.buttonSaveparam.Click += new System.EventHandler(this.buttonSaveparam_Click);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(110, 22);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(95, 25);
            this.buttonDefault.TabIndex = 1;
            this.buttonDefault.Text = "Default";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // buttonResetUSB
            // 
            this.buttonResetUSB.Location = new System.Drawing.Point(210, 22);
            this.buttonResetUSB.Name = "buttonResetUSB";
            this.buttonResetUSB.Size = new System.Drawing.Size(95, 25);
            this.buttonResetUSB.TabIndex = 2;
            this.buttonResetUSB.Text = "Reset USB";
            this.buttonResetUSB.UseVisualStyleBackColor = true;
            this.buttonResetUSB.Click += new System.EventHandler(this.buttonResetUSB_Click);
            // 
            // btn_reload
            // 
            this.btn_reload.Location = new System.Drawing.Point(310, 22);
            this.btn_reload.Name = "btn_reload";
            this.btn_reload.Size = new System.Drawing.Size(95, 25);
            this.btn_reload.TabIndex = 3;
            this.btn_reload.Text = "Reload";
            this.btn_reload.UseVisualStyleBackColor = true;
            this.btn_reload.Click += new System.EventHandler(this.btn_reload_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Controls.Add(this.groupBox12);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(432, 565);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Mask";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.checkBoxMask);
            this.groupBox11.Controls.Add(this.buttonGetMask);
            this.groupBox11.Controls.Add(this.buttonSetTestMask);
            this.groupBox11.Controls.Add(this.button3);
            this.groupBox11.Controls.Add(this.pictureBoxMask);
            this.groupBox11.Controls.Add(this.labelM1);
            this.groupBox11.Controls.Add(this.labelM2);
            this.groupBox11.Controls.Add(this.labelM3);
            this.groupBox11.Controls.Add(this.labelM4);
            this.groupBox11.Controls.Add(this.labelM5);
            this.groupBox11.Controls.Add(this.labelM6);
            this.groupBox11.Controls.Add(this.labelM7);
            this.groupBox11.Controls.Add(this.labelM8);
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(416, 300);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Mask";
            // 
            // checkBoxMask
            // 
            this.checkBoxMask.AutoSize = true;
            this.checkBoxMask.Location = new System.Drawing.Point(10, 22);
            this.checkBoxMask.Name = "checkBoxMask";
            this.checkBoxMask.Size = new System.Drawing.Size(52, 19);
            this.checkBoxMask.TabIndex = 0;
            this.checkBoxMask.Text = "Mask";
            this.checkBoxMask.UseVisualStyleBackColor = true;
            this.checkBoxMask.CheckedChanged += new System.EventHandler(this.checkBoxMask_CheckedChanged);
            // 
            // buttonGetMask
            // 
            this.buttonGetMask.Location = new System.Drawing.Point(100, 19);
            this.buttonGetMask.Name = "buttonGetMask";
            this.buttonGetMask.Size = new System.Drawing.Size(75, 25);
            this.buttonGetMask.TabIndex = 1;
            this.buttonGetMask.Text = "Get";
            this.buttonGetMask.UseVisualStyleBackColor = true;
            this.buttonGetMask.Click += new System.EventHandler(this.buttonGetMask_Click);
            // 
            // buttonSetTestMask
            // 
            this.buttonSetTestMask.Location = new System.Drawing.Point(180, 19);
            this.buttonSetTestMask.Name = "buttonSetTestMask";
            this.buttonSetTestMask.Size = new System.Drawing.Size(110, 25);
            this.buttonSetTestMask.TabIndex = 2;
            this.buttonSetTestMask.Text = "Set Test Mask";
            this.buttonSetTestMask.UseVisualStyleBackColor = true;
            this.buttonSetTestMask.Click += new System.EventHandler(this.buttonSetTestMask_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(295, 19);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "Reduce Mask";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // pictureBoxMask
            // 
            this.pictureBoxMask.BackColor = System.Drawing.Color.Black;
            this.pictureBoxMask.Location = new System.Drawing.Point(10, 50);
            this.pictureBoxMask.Name = "pictureBoxMask";
            this.pictureBoxMask.Size = new System.Drawing.Size(320, 240);
            this.pictureBoxMask.TabIndex = 4;
            this.pictureBoxMask.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMask_Paint);
            // 
            // labelM1
            // 
            this.labelM1.AutoSize = true;
            this.labelM1.Location = new System.Drawing.Point(340, 52);
            this.labelM1.Name = "labelM1";
            this.labelM1.Size = new System.Drawing.Size(24, 15);
            this.labelM1.TabIndex = 5;
            this.labelM1.Text = "0,0";
            // 
            // labelM2
            // 
            this.labelM2.AutoSize = true;
            this.labelM2.Location = new System.Drawing.Point(340, 74);
            this.labelM2.Name = "labelM2";
            this.labelM2.Size = new System.Drawing.Size(24, 15);
            this.labelM2.TabIndex = 6;
            this.labelM2.Text = "0,0";
            // 
            // labelM3
            // 
            this.labelM3.AutoSize = true;
            this.labelM3.Location = new System.Drawing.Point(340, 96);
            this.labelM3.Name = "labelM3";
            this.labelM3.Size = new System.Drawing.Size(24, 15);
            this.labelM3.TabIndex = 7;
            this.labelM3.Text = "0,0";
            // 
            // labelM4
            // 
            this.labelM4.AutoSize = true;
            this.labelM4.Location = new System.Drawing.Point(340, 118);
            this.labelM4.Name = "labelM4";
            this.labelM4.Size = new System.Drawing.Size(24, 15);
            this.labelM4.TabIndex = 8;
            this.labelM4.Text = "0,0";
            // 
            // labelM5
            // 
            this.labelM5.AutoSize = true;
            this.labelM5.Location = new System.Drawing.Point(340, 140);
            this.labelM5.Name = "labelM5";
            this.labelM5.Size = new System.Drawing.Size(24, 15);
            this.labelM5.TabIndex = 9;
            this.labelM5.Text = "0,0";
            // 
            // labelM6
            // 
            this.labelM6.AutoSize = true;
            this.labelM6.Location = new System.Drawing.Point(340, 162);
            this.labelM6.Name = "labelM6";
            this.labelM6.Size = new System.Drawing.Size(24, 15);
            this.labelM6.TabIndex = 10;
            this.labelM6.Text = "0,0";
            // 
            // labelM7
            // 
            this.labelM7.AutoSize = true;
            this.labelM7.Location = new System.Drawing.Point(340, 184);
            this.labelM7.Name = "labelM7";
            this.labelM7.Size = new System.Drawing.Size(24, 15);
            this.labelM7.TabIndex = 11;
            this.labelM7.Text = "0,0";
            // 
            // labelM8
            // 
            this.labelM8.AutoSize = true;
            this.labelM8.Location = new System.Drawing.Point(340, 206);
            this.labelM8.Name = "labelM8";
            this.labelM8.Size = new System.Drawing.Size(24, 15);
            this.labelM8.TabIndex = 12;
            this.labelM8.Text = "0,0";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.checkBoxRegionGain);
            this.groupBox12.Controls.Add(this.buttonRegionGain);
            this.groupBox12.Controls.Add(this.buttonGetRegionGain);
            this.groupBox12.Location = new System.Drawing.Point(6, 312);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(416, 55);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Region Gain";
            // 
            // checkBoxRegionGain
            // 
            this.checkBoxRegionGain.AutoSize = true;
            this.checkBoxRegionGain.Location = new System.Drawing.Point(10, 22);
            this.checkBoxRegionGain.Name = "checkBoxRegionGain";
            this.checkBoxRegionGain.Size = new System.Drawing.Size(108, 19);
            this.checkBoxRegionGain.TabIndex = 0;
            this.checkBoxRegionGain.Text = "Region Gain";
            this.checkBoxRegionGain.UseVisualStyleBackColor = true;
            this.checkBoxRegionGain.CheckedChanged += new System.EventHandler(this.checkBoxRegionGain_CheckedChanged);
            // 
            // buttonRegionGain
            // 
            this.buttonRegionGain.Location = new System.Drawing.Point(150, 19);
            this.buttonRegionGain.Name = "buttonRegionGain";
            this.buttonRegionGain.Size = new System.Drawing.Size(110, 25);
            this.buttonRegionGain.TabIndex = 1;
            this.buttonRegionGain.Text = "Set Table";
            this.buttonRegionGain.UseVisualStyleBackColor = true;
            this.buttonRegionGain.Click += new System.EventHandler(this.buttonRegionGain_Click);
            // 
            // buttonGetRegionGain
            // 
            this.buttonGetRegionGain.Location = new System.Drawing.Point(270, 19);
            this.buttonGetRegionGain.Name = "buttonGetRegionGain";
            this.buttonGetRegionGain.Size = new System.Drawing.Size(110, 25);
            this.buttonGetRegionGain.TabIndex = 2;
            this.buttonGetRegionGain.Text = "Get Table";
            this.buttonGetRegionGain.UseVisualStyleBackColor = true;
            this.buttonGetRegionGain.Click += new System.EventHandler(this.buttonGetRegionGain_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(432, 565);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Device";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.textBoxSerial);
            this.groupBox13.Controls.Add(this.buttonReadSN);
            this.groupBox13.Controls.Add(this.buttonWriteSN);
            this.groupBox13.Controls.Add(this.labelFWVersion);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(416, 85);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Serial / Firmware";
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Location = new System.Drawing.Point(10, 22);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new System.Drawing.Size(230, 21);
            this.textBoxSerial.TabIndex = 0;
            this.textBoxSerial.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSerial_MouseClick);
            // 
            // buttonReadSN
            // 
            this.buttonReadSN.Location = new System.Drawing.Point(250, 20);
            this.buttonReadSN.Name = "buttonReadSN";
            this.buttonReadSN.Size = new System.Drawing.Size(75, 25);
            this.buttonReadSN.TabIndex = 1;
            this.buttonReadSN.Text = "Read";
            this.buttonReadSN.UseVisualStyleBackColor = true;
            this.buttonReadSN.Click += new System.EventHandler(this.buttonReadSN_Click);
            // 
            // buttonWriteSN
            // 
            this.buttonWriteSN.Location = new System.Drawing.Point(330, 20);
            this.buttonWriteSN.Name = "buttonWriteSN";
            this.buttonWriteSN.Size = new System.Drawing.Size(75, 25);
            this.buttonWriteSN.TabIndex = 2;
            this.buttonWriteSN.Text = "Write";
            this.buttonWriteSN.UseVisualStyleBackColor = true;
            this.buttonWriteSN.Click += new System.EventHandler(this.buttonWriteSN_Click);
            // 
            // labelFWVersion
            // 
            this.labelFWVersion.AutoSize = true;
            this.labelFWVersion.Location = new System.Drawing.Point(10, 58);
            this.labelFWVersion.Name = "labelFWVersion";
            this.labelFWVersion.Size = new System.Drawing.Size(24, 15);
            this.labelFWVersion.TabIndex = 3;
            this.labelFWVersion.Text = "FW:";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label24);
            this.groupBox14.Controls.Add(this.label25);
            this.groupBox14.Controls.Add(this.label26);
            this.groupBox14.Controls.Add(this.VID_List);
            this.groupBox14.Controls.Add(this.PID_List);
            this.groupBox14.Controls.Add(this.SN_List);
            this.groupBox14.Controls.Add(this.label27);
            this.groupBox14.Controls.Add(this.DeviceType_List);
            this.groupBox14.Controls.Add(this.listBox1);
            this.groupBox14.Location = new System.Drawing.Point(6, 97);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(416, 300);
            this.groupBox14.TabIndex = 1;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "HID Devices";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(24, 15);
            this.label24.TabIndex = 0;
            this.label24.Text = "VID";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(110, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 15);
            this.label25.TabIndex = 1;
            this.label25.Text = "PID";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(210, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 15);
            this.label26.TabIndex = 2;
            this.label26.Text = "Version";
            // 
            // VID_List
            // 
            this.VID_List.FormattingEnabled = true;
            this.VID_List.ItemHeight = 15;
            this.VID_List.Location = new System.Drawing.Point(10, 38);
            this.VID_List.Name = "VID_List";
            this.VID_List.Size = new System.Drawing.Size(95, 64);
            this.VID_List.TabIndex = 3;
            this.VID_List.SelectedIndexChanged += new System.EventHandler(this.Change_VID);
            // 
            // PID_List
            // 
            this.PID_List.FormattingEnabled = true;
            this.PID_List.ItemHeight = 15;
            this.PID_List.Location = new System.Drawing.Point(110, 38);
            this.PID_List.Name = "PID_List";
            this.PID_List.Size = new System.Drawing.Size(95, 64);
            this.PID_List.TabIndex = 4;
            this.PID_List.SelectedIndexChanged += new System.EventHandler(this.Change_PID);
            // 
            // SN_List
            // 
            this.SN_List.FormattingEnabled = true;
            this.SN_List.ItemHeight = 15;
            this.SN_List.Location = new System.Drawing.Point(210, 38);
            this.SN_List.Name = "SN_List";
            this.SN_List.Size = new System.Drawing.Size(95, 64);
            this.SN_List.TabIndex = 5;
            this.SN_List.SelectedIndexChanged += new System.EventHandler(this.change_SN);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 106);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(88, 15);
            this.label27.TabIndex = 6;
            this.label27.Text = "Device Type";
            // 
            // DeviceType_List
            // 
            this.DeviceType_List.FormattingEnabled = true;
            this.DeviceType_List.ItemHeight = 15;
            this.DeviceType_List.Location = new System.Drawing.Point(10, 124);
            this.DeviceType_List.Name = "DeviceType_List";
            this.DeviceType_List.Size = new System.Drawing.Size(395, 49);
            this.DeviceType_List.TabIndex = 7;
            this.DeviceType_List.SelectedIndexChanged += new System.EventHandler(this.Change_Description);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new System.Drawing.Point(10, 180);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(395, 109);
            this.listBox1.TabIndex = 8;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.pictureBox1);
            this.tabPage5.Controls.Add(this.groupBox15);
            this.tabPage5.Controls.Add(this.groupBox16);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(432, 565);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Image";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(420, 240);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label28);
            this.groupBox15.Controls.Add(this.numericUpDownPreview);
            this.groupBox15.Controls.Add(this.buttonfullPreview);
            this.groupBox15.Controls.Add(this.buttonquickPreview);
            this.groupBox15.Controls.Add(this.buttonReturnP);
            this.groupBox15.Location = new System.Drawing.Point(6, 252);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(205, 110);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "HID Preview";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 25);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 15);
            this.label28.TabIndex = 0;
            this.label28.Text = "Param";
            // 
            // numericUpDownPreview
            // 
            this.numericUpDownPreview.Location = new System.Drawing.Point(80, 22);
            this.numericUpDownPreview.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownPreview.Name = "numericUpDownPreview";
            this.numericUpDownPreview.Size = new System.Drawing.Size(60, 21);
            this.numericUpDownPreview.TabIndex = 1;
            // 
            // buttonfullPreview
            // 
            this.buttonfullPreview.Location = new System.Drawing.Point(10, 50);
            this.buttonfullPreview.Name = "buttonfullPreview";
            this.buttonfullPreview.Size = new System.Drawing.Size(90, 25);
            this.buttonfullPreview.TabIndex = 2;
            this.buttonfullPreview.Text = "Full Preview";
            this.buttonfullPreview.UseVisualStyleBackColor = true;
            this.buttonfullPreview.Click += new System.EventHandler(this.buttonfullPreview_Click);
            // 
            // buttonquickPreview
            // 
            this.buttonquickPreview.Location = new System.Drawing.Point(105, 50);
            this.buttonquickPreview.Name = "buttonquickPreview";
            this.buttonquickPreview.Size = new System.Drawing.Size(90, 25);
            this.buttonquickPreview.TabIndex = 3;
            this.buttonquickPreview.Text = "Quick Preview";
            this.buttonquickPreview.UseVisualStyleBackColor = true;
            this.buttonquickPreview.Click += new System.EventHandler(this.buttonquickPreview_Click);
            // 
            // buttonReturnP
            // 
            this.buttonReturnP.Location = new System.Drawing.Point(10, 78);
            this.buttonReturnP.Name = "buttonReturnP";
            this.buttonReturnP.Size = new System.Drawing.Size(90, 25);
            this.buttonReturnP.TabIndex = 4;
            this.buttonReturnP.Text = "Stop Preview";
            this.buttonReturnP.UseVisualStyleBackColor = true;
            this.buttonReturnP.Click += new System.EventHandler(this.buttonReturnP_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.devicesCombo);
            this.groupBox16.Controls.Add(this.videoResolutionsCombo);
            this.groupBox16.Controls.Add(this.snapshotResolutionsCombo);
            this.groupBox16.Controls.Add(this.connectButton);
            this.groupBox16.Controls.Add(this.disconnectButton);
            this.groupBox16.Controls.Add(this.buttonSnapShot);
            this.groupBox16.Controls.Add(this.label14);
            this.groupBox16.Controls.Add(this.labelPOINT);
            this.groupBox16.Controls.Add(this.checkBoxGuideline);
            this.groupBox16.Location = new System.Drawing.Point(217, 252);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(209, 190);
            this.groupBox16.TabIndex = 2;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Video";
            // 
            // devicesCombo
            // 
            this.devicesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devicesCombo.FormattingEnabled = true;
            this.devicesCombo.Location = new System.Drawing.Point(10, 20);
            this.devicesCombo.Name = "devicesCombo";
            this.devicesCombo.Size = new System.Drawing.Size(190, 23);
            this.devicesCombo.TabIndex = 0;
            this.devicesCombo.SelectedIndexChanged += new System.EventHandler(this.devicesCombo_SelectedIndexChanged);
            // 
            // videoResolutionsCombo
            // 
            this.videoResolutionsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoResolutionsCombo.FormattingEnabled = true;
            this.videoResolutionsCombo.Location = new System.Drawing.Point(10, 48);
            this.videoResolutionsCombo.Name = "videoResolutionsCombo";
            this.videoResolutionsCombo.Size = new System.Drawing.Size(190, 23);
            this.videoResolutionsCombo.TabIndex = 1;
            // 
            // snapshotResolutionsCombo
            // 
            this.snapshotResolutionsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.snapshotResolutionsCombo.FormattingEnabled = true;
            this.snapshotResolutionsCombo.Location = new System.Drawing.Point(10, 76);
            this.snapshotResolutionsCombo.Name = "snapshotResolutionsCombo";
            this.snapshotResolutionsCombo.Size = new System.Drawing.Size(190, 23);
            this.snapshotResolutionsCombo.TabIndex = 2;
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(10, 104);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(90, 25);
            this.connectButton.TabIndex = 3;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // disconnectButton
            // 
            this.disconnectButton.Enabled = false;
            this.disconnectButton.Location = new System.Drawing.Point(105, 104);
            this.disconnectButton.Name = "disconnectButton";
            this.disconnectButton.Size = new System.Drawing.Size(95, 25);
            this.disconnectButton.TabIndex = 4;
            this.disconnectButton.Text = "Disconnect";
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);
            // 
            // buttonSnapShot
            // 
            this.buttonSnapShot.Location = new System.Drawing.Point(10, 133);
            this.buttonSnapShot.Name = "buttonSnapShot";
            this.buttonSnapShot.Size = new System.Drawing.Size(90, 25);
            this.buttonSnapShot.TabIndex = 5;
            this.buttonSnapShot.Text = "Snapshot";
            this.buttonSnapShot.UseVisualStyleBackColor = true;
            this.buttonSnapShot.Click += new System.EventHandler(this.buttonSnapShot_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(105, 138);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 15);
            this.label14.TabIndex = 6;
            this.label14.Text = "";
            // 
            // labelPOINT
            // 
            this.labelPOINT.AutoSize = true;
            this.labelPOINT.Location = new System.Drawing.Point(10, 165);
            this.labelPOINT.Name = "labelPOINT";
            this.labelPOINT.Size = new System.Drawing.Size(10, 15);
            this.labelPOINT.TabIndex = 7;
            this.labelPOINT.Text = "0";
            // 
            // checkBoxGuideline
            // 
            this.checkBoxGuideline.AutoSize = true;
            this.checkBoxGuideline.Location = new System.Drawing.Point(105, 163);
            this.checkBoxGuideline.Name = "checkBoxGuideline";
            this.checkBoxGuideline.Size = new System.Drawing.Size(92, 19);
            this.checkBoxGuideline.TabIndex = 8;
            this.checkBoxGuideline.Text = "Guideline";
            this.checkBoxGuideline.UseVisualStyleBackColor = true;
            this.checkBoxGuideline.CheckedChanged += new System.EventHandler(this.checkBoxGuideline_CheckedChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox17);
            this.tabPage6.Controls.Add(this.groupBox18);
            this.tabPage6.Controls.Add(this.groupBox19);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(432, 565);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Tools";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Click += new System.EventHandler(this.tabPage6_Click);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.button1);
            this.groupBox17.Controls.Add(this.buttonAccuracy);
            this.groupBox17.Controls.Add(this.buttonGainCalibration);
            this.groupBox17.Controls.Add(this.buttonExit);
            this.groupBox17.Location = new System.Drawing.Point(6, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(416, 90);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Test";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "Accuracy Test";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonAccuracy
            // 
            this.buttonAccuracy.Location = new System.Drawing.Point(140, 22);
            this.buttonAccuracy.Name = "buttonAccuracy";
            this.buttonAccuracy.Size = new System.Drawing.Size(130, 25);
            this.buttonAccuracy.TabIndex = 1;
            this.buttonAccuracy.Text = "Accuracy (TopMost)";
            this.buttonAccuracy.UseVisualStyleBackColor = true;
            this.buttonAccuracy.Click += new System.EventHandler(this.buttonAccuracy_Click);
            // 
            // buttonGainCalibration
            // 
            this.buttonGainCalibration.Location = new System.Drawing.Point(280, 22);
            this.buttonGainCalibration.Name = "buttonGainCalibration";
            this.buttonGainCalibration.Size = new System.Drawing.Size(125, 25);
            this.buttonGainCalibration.TabIndex = 2;
            this.buttonGainCalibration.Text = "Gain Calibration";
            this.buttonGainCalibration.UseVisualStyleBackColor = true;
            this.buttonGainCalibration.Click += new System.EventHandler(this.buttonGainCalibration_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(10, 55);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(120, 25);
            this.buttonExit.TabIndex = 3;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.checkBoxSound);
            this.groupBox18.Location = new System.Drawing.Point(6, 102);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(416, 50);
            this.groupBox18.TabIndex = 1;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Calibration";
            // 
            // checkBoxSound
            // 
            this.checkBoxSound.AutoSize = true;
            this.checkBoxSound.Location = new System.Drawing.Point(10, 20);
            this.checkBoxSound.Name = "checkBoxSound";
            this.checkBoxSound.Size = new System.Drawing.Size(172, 19);
            this.checkBoxSound.TabIndex = 0;
            this.checkBoxSound.Text = "Chime on each point";
            this.checkBoxSound.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label29);
            this.groupBox19.Controls.Add(this.label17);
            this.groupBox19.Controls.Add(this.label30);
            this.groupBox19.Controls.Add(this.label18);
            this.groupBox19.Controls.Add(this.label4);
            this.groupBox19.Controls.Add(this.label6);
            this.groupBox19.Controls.Add(this.label5);
            this.groupBox19.Controls.Add(this.labelTouch);
            this.groupBox19.Location = new System.Drawing.Point(6, 158);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(416, 150);
            this.groupBox19.TabIndex = 2;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "System";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(96, 15);
            this.label29.TabIndex = 0;
            this.label29.Text = "Aspect ratio";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(110, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(10, 15);
            this.label17.TabIndex = 1;
            this.label17.Text = "";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 44);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(80, 15);
            this.label30.TabIndex = 2;
            this.label30.Text = "Resolution";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(110, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(10, 15);
            this.label18.TabIndex = 3;
            this.label18.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "";
            // 
            // labelTouch
            // 
            this.labelTouch.AutoSize = true;
            this.labelTouch.Location = new System.Drawing.Point(10, 128);
            this.labelTouch.Name = "labelTouch";
            this.labelTouch.Size = new System.Drawing.Size(10, 15);
            this.labelTouch.TabIndex = 7;
            // 
            // textBoxMSG
            // 
            this.textBoxMSG.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxMSG.Location = new System.Drawing.Point(0, 591);
            this.textBoxMSG.Name = "textBoxMSG";
            this.textBoxMSG.ReadOnly = true;
            this.textBoxMSG.Size = new System.Drawing.Size(440, 21);
            this.textBoxMSG.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(436, 612);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.Click += new System.EventHandler(this.tabControl2_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.buttonGet9Point);
            this.tabPage7.Controls.Add(this.Pt1_list);
            this.tabPage7.Controls.Add(this.labelML);
            this.tabPage7.Controls.Add(this.Pt3_list);
            this.tabPage7.Controls.Add(this.labelMB);
            this.tabPage7.Controls.Add(this.labelMC);
            this.tabPage7.Controls.Add(this.labelMU);
            this.tabPage7.Controls.Add(this.Pt2_list);
            this.tabPage7.Controls.Add(this.labelMR);
            this.tabPage7.Controls.Add(this.Pt4_list);
            this.tabPage7.Controls.Add(this.pictureBoxCalibration);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(432, 565);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "9 Point";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // buttonGet9Point
            // 
            this.buttonGet9Point.Location = new System.Drawing.Point(6, 6);
            this.buttonGet9Point.Name = "buttonGet9Point";
            this.buttonGet9Point.Size = new System.Drawing.Size(80, 25);
            this.buttonGet9Point.TabIndex = 0;
            this.buttonGet9Point.Text = "Get";
            this.buttonGet9Point.UseVisualStyleBackColor = true;
            this.buttonGet9Point.Click += new System.EventHandler(this.buttonGet9Point_Click);
            // 
            // Pt1_list
            // 
            this.Pt1_list.AutoSize = true;
            this.Pt1_list.Location = new System.Drawing.Point(6, 40);
            this.Pt1_list.Name = "Pt1_list";
            this.Pt1_list.Size = new System.Drawing.Size(40, 15);
            this.Pt1_list.TabIndex = 1;
            this.Pt1_list.Text = "(0,0)";
            // 
            // labelML
            // 
            this.labelML.AutoSize = true;
            this.labelML.Location = new System.Drawing.Point(6, 60);
            this.labelML.Name = "labelML";
            this.labelML.Size = new System.Drawing.Size(40, 15);
            this.labelML.TabIndex = 2;
            this.labelML.Text = "(0,0)";
            // 
            // Pt3_list
            // 
            this.Pt3_list.AutoSize = true;
            this.Pt3_list.Location = new System.Drawing.Point(6, 80);
            this.Pt3_list.Name = "Pt3_list";
            this.Pt3_list.Size = new System.Drawing.Size(40, 15);
            this.Pt3_list.TabIndex = 3;
            this.Pt3_list.Text = "(0,0)";
            // 
            // labelMB
            // 
            this.labelMB.AutoSize = true;
            this.labelMB.Location = new System.Drawing.Point(146, 80);
            this.labelMB.Name = "labelMB";
            this.labelMB.Size = new System.Drawing.Size(40, 15);
            this.labelMB.TabIndex = 4;
            this.labelMB.Text = "(0,0)";
            // 
            // labelMC
            // 
            this.labelMC.AutoSize = true;
            this.labelMC.Location = new System.Drawing.Point(146, 60);
            this.labelMC.Name = "labelMC";
            this.labelMC.Size = new System.Drawing.Size(40, 15);
            this.labelMC.TabIndex = 5;
            this.labelMC.Text = "(0,0)";
            // 
            // labelMU
            // 
            this.labelMU.AutoSize = true;
            this.labelMU.Location = new System.Drawing.Point(146, 40);
            this.labelMU.Name = "labelMU";
            this.labelMU.Size = new System.Drawing.Size(40, 15);
            this.labelMU.TabIndex = 6;
            this.labelMU.Text = "(0,0)";
            // 
            // Pt2_list
            // 
            this.Pt2_list.AutoSize = true;
            this.Pt2_list.Location = new System.Drawing.Point(286, 40);
            this.Pt2_list.Name = "Pt2_list";
            this.Pt2_list.Size = new System.Drawing.Size(40, 15);
            this.Pt2_list.TabIndex = 7;
            this.Pt2_list.Text = "(0,0)";
            // 
            // labelMR
            // 
            this.labelMR.AutoSize = true;
            this.labelMR.Location = new System.Drawing.Point(286, 60);
            this.labelMR.Name = "labelMR";
            this.labelMR.Size = new System.Drawing.Size(40, 15);
            this.labelMR.TabIndex = 8;
            this.labelMR.Text = "(0,0)";
            // 
            // Pt4_list
            // 
            this.Pt4_list.AutoSize = true;
            this.Pt4_list.Location = new System.Drawing.Point(286, 80);
            this.Pt4_list.Name = "Pt4_list";
            this.Pt4_list.Size = new System.Drawing.Size(40, 15);
            this.Pt4_list.TabIndex = 9;
            this.Pt4_list.Text = "(0,0)";
            // 
            // pictureBoxCalibration
            // 
            this.pictureBoxCalibration.BackColor = System.Drawing.Color.Black;
            this.pictureBoxCalibration.Location = new System.Drawing.Point(6, 108);
            this.pictureBoxCalibration.Name = "pictureBoxCalibration";
            this.pictureBoxCalibration.Size = new System.Drawing.Size(420, 320);
            this.pictureBoxCalibration.TabIndex = 10;
            this.pictureBoxCalibration.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxCalibration_Paint);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.buttonGet25Point);
            this.tabPage8.Controls.Add(this.Pt1_list25);
            this.tabPage8.Controls.Add(this.Pt2_list25);
            this.tabPage8.Controls.Add(this.Pt3_list25);
            this.tabPage8.Controls.Add(this.Pt4_list25);
            this.tabPage8.Controls.Add(this.Pt5_list25);
            this.tabPage8.Controls.Add(this.Pt6_list25);
            this.tabPage8.Controls.Add(this.Pt7_list25);
            this.tabPage8.Controls.Add(this.Pt8_list25);
            this.tabPage8.Controls.Add(this.Pt9_list25);
            this.tabPage8.Controls.Add(this.Pt10_list25);
            this.tabPage8.Controls.Add(this.Pt11_list25);
            this.tabPage8.Controls.Add(this.Pt12_list25);
            this.tabPage8.Controls.Add(this.Pt13_list25);
            this.tabPage8.Controls.Add(this.Pt14_list25);
            this.tabPage8.Controls.Add(this.Pt15_list25);
            this.tabPage8.Controls.Add(this.Pt16_list25);
            this.tabPage8.Controls.Add(this.Pt17_list25);
            this.tabPage8.Controls.Add(this.Pt18_list25);
            this.tabPage8.Controls.Add(this.Pt19_list25);
            this.tabPage8.Controls.Add(this.Pt20_list25);
            this.tabPage8.Controls.Add(this.Pt21_list25);
            this.tabPage8.Controls.Add(this.Pt22_list25);
            this.tabPage8.Controls.Add(this.Pt23_list25);
            this.tabPage8.Controls.Add(this.Pt24_list25);
            this.tabPage8.Controls.Add(this.Pt25_list25);
            this.tabPage8.Controls.Add(this.pictureBoxCalibration25);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(432, 565);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "25 Point";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // buttonGet25Point
            // 
            this.buttonGet25Point.Location = new System.Drawing.Point(6, 6);
            this.buttonGet25Point.Name = "buttonGet25Point";
            this.buttonGet25Point.Size = new System.Drawing.Size(80, 25);
            this.buttonGet25Point.TabIndex = 0;
            this.buttonGet25Point.Text = "Get";
            this.buttonGet25Point.UseVisualStyleBackColor = true;
            this.buttonGet25Point.Click += new System.EventHandler(this.buttonGet25Point_Click);
            // 
            // Pt1_list25
            // 
            this.Pt1_list25.AutoSize = true;
            this.Pt1_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt1_list25.Location = new System.Drawing.Point(6, 40);
            this.Pt1_list25.Name = "Pt1_list25";
            this.Pt1_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt1_list25.TabIndex = 1;
            this.Pt1_list25.Text = "(0,0)";
            // 
            // Pt2_list25
            // 
            this.Pt2_list25.AutoSize = true;
            this.Pt2_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt2_list25.Location = new System.Drawing.Point(6, 58);
            this.Pt2_list25.Name = "Pt2_list25";
            this.Pt2_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt2_list25.TabIndex = 2;
            this.Pt2_list25.Text = "(0,0)";
            // 
            // Pt3_list25
            // 
            this.Pt3_list25.AutoSize = true;
            this.Pt3_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt3_list25.Location = new System.Drawing.Point(6, 76);
            this.Pt3_list25.Name = "Pt3_list25";
            this.Pt3_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt3_list25.TabIndex = 3;
            this.Pt3_list25.Text = "(0,0)";
            // 
            // Pt4_list25
            // 
            this.Pt4_list25.AutoSize = true;
            this.Pt4_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt4_list25.Location = new System.Drawing.Point(6, 94);
            this.Pt4_list25.Name = "Pt4_list25";
            this.Pt4_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt4_list25.TabIndex = 4;
            this.Pt4_list25.Text = "(0,0)";
            // 
            // Pt5_list25
            // 
            this.Pt5_list25.AutoSize = true;
            this.Pt5_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt5_list25.Location = new System.Drawing.Point(6, 112);
            this.Pt5_list25.Name = "Pt5_list25";
            this.Pt5_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt5_list25.TabIndex = 5;
            this.Pt5_list25.Text = "(0,0)";
            // 
            // Pt6_list25
            // 
            this.Pt6_list25.AutoSize = true;
            this.Pt6_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt6_list25.Location = new System.Drawing.Point(90, 40);
            this.Pt6_list25.Name = "Pt6_list25";
            this.Pt6_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt6_list25.TabIndex = 6;
            this.Pt6_list25.Text = "(0,0)";
            // 
            // Pt7_list25
            // 
            this.Pt7_list25.AutoSize = true;
            this.Pt7_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt7_list25.Location = new System.Drawing.Point(90, 58);
            this.Pt7_list25.Name = "Pt7_list25";
            this.Pt7_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt7_list25.TabIndex = 7;
            this.Pt7_list25.Text = "(0,0)";
            // 
            // Pt8_list25
            // 
            this.Pt8_list25.AutoSize = true;
            this.Pt8_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt8_list25.Location = new System.Drawing.Point(90, 76);
            this.Pt8_list25.Name = "Pt8_list25";
            this.Pt8_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt8_list25.TabIndex = 8;
            this.Pt8_list25.Text = "(0,0)";
            // 
            // Pt9_list25
            // 
            this.Pt9_list25.AutoSize = true;
            this.Pt9_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt9_list25.Location = new System.Drawing.Point(90, 94);
            this.Pt9_list25.Name = "Pt9_list25";
            this.Pt9_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt9_list25.TabIndex = 9;
            this.Pt9_list25.Text = "(0,0)";
            // 
            // Pt10_list25
            // 
            this.Pt10_list25.AutoSize = true;
            this.Pt10_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt10_list25.Location = new System.Drawing.Point(90, 112);
            this.Pt10_list25.Name = "Pt10_list25";
            this.Pt10_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt10_list25.TabIndex = 10;
            this.Pt10_list25.Text = "(0,0)";
            // 
            // Pt11_list25
            // 
            this.Pt11_list25.AutoSize = true;
            this.Pt11_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt11_list25.Location = new System.Drawing.Point(174, 40);
            this.Pt11_list25.Name = "Pt11_list25";
            this.Pt11_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt11_list25.TabIndex = 11;
            this.Pt11_list25.Text = "(0,0)";
            // 
            // Pt12_list25
            // 
            this.Pt12_list25.AutoSize = true;
            this.Pt12_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt12_list25.Location = new System.Drawing.Point(174, 58);
            this.Pt12_list25.Name = "Pt12_list25";
            this.Pt12_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt12_list25.TabIndex = 12;
            this.Pt12_list25.Text = "(0,0)";
            // 
            // Pt13_list25
            // 
            this.Pt13_list25.AutoSize = true;
            this.Pt13_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt13_list25.Location = new System.Drawing.Point(174, 76);
            this.Pt13_list25.Name = "Pt13_list25";
            this.Pt13_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt13_list25.TabIndex = 13;
            this.Pt13_list25.Text = "(0,0)";
            // 
            // Pt14_list25
            // 
            this.Pt14_list25.AutoSize = true;
            this.Pt14_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt14_list25.Location = new System.Drawing.Point(174, 94);
            this.Pt14_list25.Name = "Pt14_list25";
            this.Pt14_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt14_list25.TabIndex = 14;
            this.Pt14_list25.Text = "(0,0)";
            // 
            // Pt15_list25
            // 
            this.Pt15_list25.AutoSize = true;
            this.Pt15_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt15_list25.Location = new System.Drawing.Point(174, 112);
            this.Pt15_list25.Name = "Pt15_list25";
            this.Pt15_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt15_list25.TabIndex = 15;
            this.Pt15_list25.Text = "(0,0)";
            // 
            // Pt16_list25
            // 
            this.Pt16_list25.AutoSize = true;
            this.Pt16_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt16_list25.Location = new System.Drawing.Point(258, 40);
            this.Pt16_list25.Name = "Pt16_list25";
            this.Pt16_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt16_list25.TabIndex = 16;
            this.Pt16_list25.Text = "(0,0)";
            // 
            // Pt17_list25
            // 
            this.Pt17_list25.AutoSize = true;
            this.Pt17_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt17_list25.Location = new System.Drawing.Point(258, 58);
            this.Pt17_list25.Name = "Pt17_list25";
            this.Pt17_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt17_list25.TabIndex = 17;
            this.Pt17_list25.Text = "(0,0)";
            // 
            // Pt18_list25
            // 
            this.Pt18_list25.AutoSize = true;
            this.Pt18_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt18_list25.Location = new System.Drawing.Point(258, 76);
            this.Pt18_list25.Name = "Pt18_list25";
            this.Pt18_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt18_list25.TabIndex = 18;
            this.Pt18_list25.Text = "(0,0)";
            // 
            // Pt19_list25
            // 
            this.Pt19_list25.AutoSize = true;
            this.Pt19_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt19_list25.Location = new System.Drawing.Point(258, 94);
            this.Pt19_list25.Name = "Pt19_list25";
            this.Pt19_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt19_list25.TabIndex = 19;
            this.Pt19_list25.Text = "(0,0)";
            // 
            // Pt20_list25
            // 
            this.Pt20_list25.AutoSize = true;
            this.Pt20_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt20_list25.Location = new System.Drawing.Point(258, 112);
            this.Pt20_list25.Name = "Pt20_list25";
            this.Pt20_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt20_list25.TabIndex = 20;
            this.Pt20_list25.Text = "(0,0)";
            // 
            // Pt21_list25
            // 
            this.Pt21_list25.AutoSize = true;
            this.Pt21_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt21_list25.Location = new System.Drawing.Point(342, 40);
            this.Pt21_list25.Name = "Pt21_list25";
            this.Pt21_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt21_list25.TabIndex = 21;
            this.Pt21_list25.Text = "(0,0)";
            // 
            // Pt22_list25
            // 
            this.Pt22_list25.AutoSize = true;
            this.Pt22_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt22_list25.Location = new System.Drawing.Point(342, 58);
            this.Pt22_list25.Name = "Pt22_list25";
            this.Pt22_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt22_list25.TabIndex = 22;
            this.Pt22_list25.Text = "(0,0)";
            // 
            // Pt23_list25
            // 
            this.Pt23_list25.AutoSize = true;
            this.Pt23_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt23_list25.Location = new System.Drawing.Point(342, 76);
            this.Pt23_list25.Name = "Pt23_list25";
            this.Pt23_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt23_list25.TabIndex = 23;
            this.Pt23_list25.Text = "(0,0)";
            // 
            // Pt24_list25
            // 
            this.Pt24_list25.AutoSize = true;
            this.Pt24_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt24_list25.Location = new System.Drawing.Point(342, 94);
            this.Pt24_list25.Name = "Pt24_list25";
            this.Pt24_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt24_list25.TabIndex = 24;
            this.Pt24_list25.Text = "(0,0)";
            // 
            // Pt25_list25
            // 
            this.Pt25_list25.AutoSize = true;
            this.Pt25_list25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pt25_list25.Location = new System.Drawing.Point(342, 112);
            this.Pt25_list25.Name = "Pt25_list25";
            this.Pt25_list25.Size = new System.Drawing.Size(40, 15);
            this.Pt25_list25.TabIndex = 25;
            this.Pt25_list25.Text = "(0,0)";
            // 
            // pictureBoxCalibration25
            // 
            this.pictureBoxCalibration25.BackColor = System.Drawing.Color.Black;
            this.pictureBoxCalibration25.Location = new System.Drawing.Point(6, 136);
            this.pictureBoxCalibration25.Name = "pictureBoxCalibration25";
            this.pictureBoxCalibration25.Size = new System.Drawing.Size(420, 320);
            this.pictureBoxCalibration25.TabIndex = 26;
            this.pictureBoxCalibration25.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxCalibration25_Paint);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.listBox2);
            this.tabPage9.Controls.Add(this.buttonDebugViewer);
            this.tabPage9.Controls.Add(this.checkBoxPointON);
            this.tabPage9.Controls.Add(this.labelCount);
            this.tabPage9.Controls.Add(this.pictureBoxPointView);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(432, 565);
            this.tabPage9.TabIndex = 2;
            this.tabPage9.Text = "Log";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.ItemHeight = 15;
            this.listBox2.Location = new System.Drawing.Point(6, 6);
            this.listBox2.Name = "listBox2";
            this.listBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox2.Size = new System.Drawing.Size(420, 244);
            this.listBox2.TabIndex = 0;
            // 
            // buttonDebugViewer
            // 
            this.buttonDebugViewer.Location = new System.Drawing.Point(6, 258);
            this.buttonDebugViewer.Name = "buttonDebugViewer";
            this.buttonDebugViewer.Size = new System.Drawing.Size(90, 25);
            this.buttonDebugViewer.TabIndex = 1;
            this.buttonDebugViewer.Text = "Copy";
            this.buttonDebugViewer.UseVisualStyleBackColor = true;
            this.buttonDebugViewer.Click += new System.EventHandler(this.buttonDebugViewer_Click);
            // 
            // checkBoxPointON
            // 
            this.checkBoxPointON.AutoSize = true;
            this.checkBoxPointON.Location = new System.Drawing.Point(105, 261);
            this.checkBoxPointON.Name = "checkBoxPointON";
            this.checkBoxPointON.Size = new System.Drawing.Size(100, 19);
            this.checkBoxPointON.TabIndex = 2;
            this.checkBoxPointON.Text = "Point View";
            this.checkBoxPointON.UseVisualStyleBackColor = true;
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(230, 263);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(10, 15);
            this.labelCount.TabIndex = 3;
            this.labelCount.Text = "0";
            // 
            // pictureBoxPointView
            // 
            this.pictureBoxPointView.BackColor = System.Drawing.Color.Black;
            this.pictureBoxPointView.Location = new System.Drawing.Point(6, 292);
            this.pictureBoxPointView.Name = "pictureBoxPointView";
            this.pictureBoxPointView.Size = new System.Drawing.Size(320, 240);
            this.pictureBoxPointView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPointView.TabIndex = 4;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMainMenu;
            // The tray icon starts as the embedded Disconnect.ico (the code switches it later); Exit disposes it, so it must not be null.
            this.notifyIcon1.Icon = new System.Drawing.Icon(typeof(MainForm), "Disconnect.ico");
            this.notifyIcon1.Text = "HIDSP15";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMainMenu
            // 
            this.contextMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mouseToolStripMenuItem,
            this.toolStripMenuItemMode,
            this.calibrationToolStripMenuItem,
            this.autoToolStripMenuItem,
            this.manualToolStripMenuItem,
            this.toolStripMenuItemLanguage,
            this.aboutToolStripMenuItem,
            this.toolStripMenuItemExit});
            this.contextMainMenu.Name = "contextMainMenu";
            this.contextMainMenu.Size = new System.Drawing.Size(181, 180);
            // 
            // mouseToolStripMenuItem
            // 
            this.mouseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oNToolStripMenuItem,
            this.oFFToolStripMenuItem});
            this.mouseToolStripMenuItem.Name = "mouseToolStripMenuItem";
            this.mouseToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.mouseToolStripMenuItem.Text = "Mouse";
            this.mouseToolStripMenuItem.Click += new System.EventHandler(this.mouseToolStripMenuItem_Click);
            // 
            // oNToolStripMenuItem
            // 
            this.oNToolStripMenuItem.Name = "oNToolStripMenuItem";
            this.oNToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.oNToolStripMenuItem.Text = "ON";
            this.oNToolStripMenuItem.Click += new System.EventHandler(this.oNToolStripMenuItem_Click);
            // 
            // oFFToolStripMenuItem
            // 
            this.oFFToolStripMenuItem.Name = "oFFToolStripMenuItem";
            this.oFFToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.oFFToolStripMenuItem.Text = "OFF";
            this.oFFToolStripMenuItem.Click += new System.EventHandler(this.oFFToolStripMenuItem_Click);
            // 
            // toolStripMenuItemMode
            // 
            this.toolStripMenuItemMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DesktopToolStripMenuItem,
            this.CeilingToolStripMenuItem});
            this.toolStripMenuItemMode.Name = "toolStripMenuItemMode";
            this.toolStripMenuItemMode.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemMode.Text = "Mode";
            this.toolStripMenuItemMode.Click += new System.EventHandler(this.toolStripMenuItemMode_Click);
            this.toolStripMenuItemMode.MouseEnter += new System.EventHandler(this.toolStripMenuItemMode_MouseEnter);
            // 
            // DesktopToolStripMenuItem
            // 
            this.DesktopToolStripMenuItem.Name = "DesktopToolStripMenuItem";
            this.DesktopToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.DesktopToolStripMenuItem.Text = "Desktop";
            this.DesktopToolStripMenuItem.Click += new System.EventHandler(this.DesktopToolStripMenuItem_Click);
            // 
            // CeilingToolStripMenuItem
            // 
            this.CeilingToolStripMenuItem.Name = "CeilingToolStripMenuItem";
            this.CeilingToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.CeilingToolStripMenuItem.Text = "Ceiling";
            this.CeilingToolStripMenuItem.Click += new System.EventHandler(this.CeilingToolStripMenuItem_Click);
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.calibrationToolStripMenuItem.Text = "Calibration";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.autoToolStripMenuItem.Text = "Auto Calibration";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click_1);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.manualToolStripMenuItem.Text = "Manual Calibration";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // toolStripMenuItemLanguage
            // 
            this.toolStripMenuItemLanguage.Name = "toolStripMenuItemLanguage";
            this.toolStripMenuItemLanguage.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemLanguage.Text = "Language";
            this.toolStripMenuItemLanguage.Click += new System.EventHandler(this.toolStripMenuItemLanguage_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemExit.Text = "Exit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // click_timer
            // 
            // The code sets no interval for this timer; 100 ms is a chosen value.
            this.click_timer.Interval = 100;
            this.click_timer.Tick += new System.EventHandler(this.click_timer_Tick);
            // 
            // Filtertimer
            // 
            // The code sets no interval for this timer; 500 ms is a chosen value.
            this.Filtertimer.Interval = 500;
            this.Filtertimer.Tick += new System.EventHandler(this.Filtertimer_Tick);
            // 
            // timer1
            // 
            // The code sets no interval for this timer; 1000 ms is a chosen value.
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            // The code sets no interval for this timer; 100 ms is a chosen value.
            this.timer2.Interval = 100;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timerCheckDownLoop
            // 
            // The code sets no interval for this timer; 100 ms is a chosen value.
            this.timerCheckDownLoop.Interval = 100;
            this.timerCheckDownLoop.Tick += new System.EventHandler(this.timerCheckDownLoop_Tick);
            // 
            // timerdelaytrigger
            // 
            // The code sets no interval for this timer; 1000 ms is a chosen value.
            this.timerdelaytrigger.Interval = 1000;
            this.timerdelaytrigger.Tick += new System.EventHandler(this.timerdelaytrigger_Tick);
            // 
            // timerLoadRegion
            // 
            // The code sets no interval for this timer; 1000 ms is a chosen value.
            this.timerLoadRegion.Interval = 1000;
            this.timerLoadRegion.Tick += new System.EventHandler(this.timerLoadRegion_Tick);
            // 
            // timerSTrigger
            // 
            // The code sets no interval for this timer; 500 ms is a chosen value.
            this.timerSTrigger.Interval = 500;
            this.timerSTrigger.Tick += new System.EventHandler(this.timerSTrigger_Tick);
            // 
            // touchdelaytimer
            // 
            // The code sets no interval for this timer; 100 ms is a chosen value.
            this.touchdelaytimer.Interval = 100;
            this.touchdelaytimer.Tick += new System.EventHandler(this.touchdelaytimer_Tick);
            // 
            // touchdelaytimer2
            // 
            // The code sets no interval for this timer; 100 ms is a chosen value.
            this.touchdelaytimer2.Interval = 100;
            this.touchdelaytimer2.Tick += new System.EventHandler(this.touchdelaytimer2_Tick);
            // 
            // touchdelaytimerUP
            // 
            // The code sets no interval for this timer; 100 ms is a chosen value.
            this.touchdelaytimerUP.Interval = 100;
            this.touchdelaytimerUP.Tick += new System.EventHandler(this.touchdelaytimerUP_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(648, 285);
            this.Controls.Add(this.Userpanel);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HIDSP15";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMainMenu.ResumeLayout(false);
            this.Userpanel.ResumeLayout(false);
            this.Userpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxclose)).EndInit();
            this.groupAccuracy.ResumeLayout(false);
            this.groupAccuracy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdtrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxS5)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_TH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Pixelsthreshold)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_exposure)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_AGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpGAGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpGAGC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpSNRGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpSNRGain2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpAWBHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericGain4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Background)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericexposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDigital)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreview)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalibration)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalibration25)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPointView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel Userpanel;
        public System.Windows.Forms.Label labelTitle;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.PictureBox pictureBoxSource;
        public System.Windows.Forms.PictureBox pictureBoxmin;
        public System.Windows.Forms.PictureBox pictureBoxclose;
        public System.Windows.Forms.GroupBox groupAccuracy;
        public System.Windows.Forms.RadioButton radioButtonAC_Low;
        public System.Windows.Forms.RadioButton radioButtonAC_Medium;
        public System.Windows.Forms.RadioButton radioButtonAC_High;
        public System.Windows.Forms.Label labelAuto;
        public System.Windows.Forms.Label labelManual;
        public System.Windows.Forms.RadioButton radioButtonAuto;
        public System.Windows.Forms.RadioButton radioButtonManual;
        public System.Windows.Forms.ComboBox comboBoxS1;
        public System.Windows.Forms.Label labelCalibration;
        public System.Windows.Forms.Button buttonStart;
        public System.Windows.Forms.Label labelTouchMode;
        public System.Windows.Forms.ComboBox comboBoxS2;
        public System.Windows.Forms.Label labelLanguage;
        public System.Windows.Forms.Label labelsensitivity;
        public System.Windows.Forms.TrackBar ThresholdtrackBar;
        public System.Windows.Forms.Label labelSensitivity;
        public System.Windows.Forms.Label labelTouchArea;
        public System.Windows.Forms.ComboBox comboBoxS5;
        public System.Windows.Forms.Label labelViewer;
        public System.Windows.Forms.PictureBox pictureBoxS6;
        public System.Windows.Forms.PictureBox pictureBoxS1;
        public System.Windows.Forms.PictureBox pictureBoxS2;
        public System.Windows.Forms.PictureBox pictureBoxS3;
        public System.Windows.Forms.PictureBox pictureBoxS4;
        public System.Windows.Forms.PictureBox pictureBoxS5;
        public System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.NumericUpDown numeric_TH;
        public System.Windows.Forms.Button buttonGetTH;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown numeric_Pixelsthreshold;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.NumericUpDown numeric_exposure;
        public System.Windows.Forms.CheckBox checkBoxShutter;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.NumericUpDown numeric_AGain;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.NumericUpDown numericUpGAGC;
        public System.Windows.Forms.NumericUpDown numericUpGAGC2;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.NumericUpDown numericUpSNRGain;
        public System.Windows.Forms.NumericUpDown numericUpSNRGain2;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.NumericUpDown numericUpAWBHigh;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.NumericUpDown numericGain4;
        public System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.CheckBox checkBoxBG;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.NumericUpDown numeric_Background;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.CheckBox checkBoxPM;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.NumericUpDown numericexposure;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.NumericUpDown numericDigital;
        public System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.CheckBox checkBoxLaserSync;
        public System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.CheckBox checkBoxLens;
        public System.Windows.Forms.CheckBox checkBoxDriver;
        public System.Windows.Forms.CheckBox checkBoxHook;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.NumericUpDown numericUpDownSM;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.NumericUpDown numericUpDownX;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.NumericUpDown numericUpDownY;
        public System.Windows.Forms.GroupBox groupBox8;
        public System.Windows.Forms.Button buttonTouchMode;
        public System.Windows.Forms.Button buttonMouseMode;
        public System.Windows.Forms.GroupBox groupBox9;
        public System.Windows.Forms.RadioButton radioFrontDesktop;
        public System.Windows.Forms.RadioButton radioFrontCeiling;
        public System.Windows.Forms.RadioButton radioRearDesktop;
        public System.Windows.Forms.RadioButton radioRearCeiling;
        public System.Windows.Forms.Button buttonGetCMOS;
        public System.Windows.Forms.GroupBox groupBox10;
        public System.Windows.Forms.Button buttonSaveparam;
        public System.Windows.Forms.Button buttonDefault;
        public System.Windows.Forms.Button buttonResetUSB;
        public System.Windows.Forms.Button btn_reload;
        public System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.GroupBox groupBox11;
        public System.Windows.Forms.CheckBox checkBoxMask;
        public System.Windows.Forms.Button buttonGetMask;
        public System.Windows.Forms.Button buttonSetTestMask;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.PictureBox pictureBoxMask;
        public System.Windows.Forms.Label labelM1;
        public System.Windows.Forms.Label labelM2;
        public System.Windows.Forms.Label labelM3;
        public System.Windows.Forms.Label labelM4;
        public System.Windows.Forms.Label labelM5;
        public System.Windows.Forms.Label labelM6;
        public System.Windows.Forms.Label labelM7;
        public System.Windows.Forms.Label labelM8;
        public System.Windows.Forms.GroupBox groupBox12;
        public System.Windows.Forms.CheckBox checkBoxRegionGain;
        public System.Windows.Forms.Button buttonRegionGain;
        public System.Windows.Forms.Button buttonGetRegionGain;
        public System.Windows.Forms.TabPage tabPage4;
        public System.Windows.Forms.GroupBox groupBox13;
        public System.Windows.Forms.TextBox textBoxSerial;
        public System.Windows.Forms.Button buttonReadSN;
        public System.Windows.Forms.Button buttonWriteSN;
        public System.Windows.Forms.Label labelFWVersion;
        public System.Windows.Forms.GroupBox groupBox14;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.ListBox VID_List;
        public System.Windows.Forms.ListBox PID_List;
        public System.Windows.Forms.ListBox SN_List;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.ListBox DeviceType_List;
        public System.Windows.Forms.ListBox listBox1;
        public System.Windows.Forms.TabPage tabPage5;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.GroupBox groupBox15;
        public System.Windows.Forms.Label label28;
        public System.Windows.Forms.NumericUpDown numericUpDownPreview;
        public System.Windows.Forms.Button buttonfullPreview;
        public System.Windows.Forms.Button buttonquickPreview;
        public System.Windows.Forms.Button buttonReturnP;
        public System.Windows.Forms.GroupBox groupBox16;
        public System.Windows.Forms.ComboBox devicesCombo;
        public System.Windows.Forms.ComboBox videoResolutionsCombo;
        public System.Windows.Forms.ComboBox snapshotResolutionsCombo;
        public System.Windows.Forms.Button connectButton;
        public System.Windows.Forms.Button disconnectButton;
        public System.Windows.Forms.Button buttonSnapShot;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label labelPOINT;
        public System.Windows.Forms.CheckBox checkBoxGuideline;
        public System.Windows.Forms.TabPage tabPage6;
        public System.Windows.Forms.GroupBox groupBox17;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button buttonAccuracy;
        public System.Windows.Forms.Button buttonGainCalibration;
        public System.Windows.Forms.Button buttonExit;
        public System.Windows.Forms.GroupBox groupBox18;
        public System.Windows.Forms.CheckBox checkBoxSound;
        public System.Windows.Forms.GroupBox groupBox19;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox textBoxMSG;
        public System.Windows.Forms.TabControl tabControl2;
        public System.Windows.Forms.TabPage tabPage7;
        public System.Windows.Forms.Button buttonGet9Point;
        public System.Windows.Forms.Label Pt1_list;
        public System.Windows.Forms.Label labelML;
        public System.Windows.Forms.Label Pt3_list;
        public System.Windows.Forms.Label labelMB;
        public System.Windows.Forms.Label labelMC;
        public System.Windows.Forms.Label labelMU;
        public System.Windows.Forms.Label Pt2_list;
        public System.Windows.Forms.Label labelMR;
        public System.Windows.Forms.Label Pt4_list;
        public System.Windows.Forms.PictureBox pictureBoxCalibration;
        public System.Windows.Forms.TabPage tabPage8;
        public System.Windows.Forms.Button buttonGet25Point;
        public System.Windows.Forms.Label Pt1_list25;
        public System.Windows.Forms.Label Pt2_list25;
        public System.Windows.Forms.Label Pt3_list25;
        public System.Windows.Forms.Label Pt4_list25;
        public System.Windows.Forms.Label Pt5_list25;
        public System.Windows.Forms.Label Pt6_list25;
        public System.Windows.Forms.Label Pt7_list25;
        public System.Windows.Forms.Label Pt8_list25;
        public System.Windows.Forms.Label Pt9_list25;
        public System.Windows.Forms.Label Pt10_list25;
        public System.Windows.Forms.Label Pt11_list25;
        public System.Windows.Forms.Label Pt12_list25;
        public System.Windows.Forms.Label Pt13_list25;
        public System.Windows.Forms.Label Pt14_list25;
        public System.Windows.Forms.Label Pt15_list25;
        public System.Windows.Forms.Label Pt16_list25;
        public System.Windows.Forms.Label Pt17_list25;
        public System.Windows.Forms.Label Pt18_list25;
        public System.Windows.Forms.Label Pt19_list25;
        public System.Windows.Forms.Label Pt20_list25;
        public System.Windows.Forms.Label Pt21_list25;
        public System.Windows.Forms.Label Pt22_list25;
        public System.Windows.Forms.Label Pt23_list25;
        public System.Windows.Forms.Label Pt24_list25;
        public System.Windows.Forms.Label Pt25_list25;
        public System.Windows.Forms.PictureBox pictureBoxCalibration25;
        public System.Windows.Forms.TabPage tabPage9;
        public System.Windows.Forms.ListBox listBox2;
        public System.Windows.Forms.Button buttonDebugViewer;
        public System.Windows.Forms.CheckBox checkBoxPointON;
        public System.Windows.Forms.Label labelCount;
        public System.Windows.Forms.PictureBox pictureBoxPointView;
        public System.Windows.Forms.NotifyIcon notifyIcon1;
        public System.Windows.Forms.ContextMenuStrip contextMainMenu;
        public System.Windows.Forms.ToolStripMenuItem mouseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem oNToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem oFFToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMode;
        public System.Windows.Forms.ToolStripMenuItem DesktopToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem CeilingToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanguage;
        public System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        public System.Windows.Forms.Timer click_timer;
        public System.Windows.Forms.Timer Filtertimer;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.Timer timerCheckDownLoop;
        public System.Windows.Forms.Timer timerdelaytrigger;
        public System.Windows.Forms.Timer timerLoadRegion;
        public System.Windows.Forms.Timer timerSTrigger;
        public System.Windows.Forms.Timer touchdelaytimer;
        public System.Windows.Forms.Timer touchdelaytimer2;
        public System.Windows.Forms.Timer touchdelaytimerUP;
        public System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
