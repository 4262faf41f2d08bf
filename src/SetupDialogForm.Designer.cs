namespace ASCOM.SOLTEFEN
{
    partial class SetupDialogForm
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
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.picASCOM = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grp_OtherSetting = new System.Windows.Forms.GroupBox();
            this.chkBox_noUSB = new System.Windows.Forms.CheckBox();
            this.num_motorHeating = new System.Windows.Forms.NumericUpDown();
            this.label_motorHeating = new System.Windows.Forms.Label();
            this.chkBox_clamping = new System.Windows.Forms.CheckBox();
            this.grp_Overscan = new System.Windows.Forms.GroupBox();
            this.radioBtn_overscan = new System.Windows.Forms.RadioButton();
            this.radioBtn_fullImage = new System.Windows.Forms.RadioButton();
            this.label_pedestalValue = new System.Windows.Forms.Label();
            this.trackBar_pedestal = new System.Windows.Forms.TrackBar();
            this.label_pedestal = new System.Windows.Forms.Label();
            this.chkBox_overscanWindow = new System.Windows.Forms.CheckBox();
            this.grp_Speed = new System.Windows.Forms.GroupBox();
            this.raBtn_lowSpeed = new System.Windows.Forms.RadioButton();
            this.raBtn_normalSpeed = new System.Windows.Forms.RadioButton();
            this.raBtn_HighSpeed = new System.Windows.Forms.RadioButton();
            this.grp_ImageControl = new System.Windows.Forms.GroupBox();
            this.offsetValue = new System.Windows.Forms.Label();
            this.gainValue = new System.Windows.Forms.Label();
            this.trackBar_offset = new System.Windows.Forms.TrackBar();
            this.trackBar_gain = new System.Windows.Forms.TrackBar();
            this.label_offset = new System.Windows.Forms.Label();
            this.label_gain = new System.Windows.Forms.Label();
            this.FineToneValue = new System.Windows.Forms.Label();
            this.grp_FineTone = new System.Windows.Forms.GroupBox();
            this.num_finetone8 = new System.Windows.Forms.NumericUpDown();
            this.num_finetone7 = new System.Windows.Forms.NumericUpDown();
            this.num_finetone6 = new System.Windows.Forms.NumericUpDown();
            this.num_finetone5 = new System.Windows.Forms.NumericUpDown();
            this.num_finetone4 = new System.Windows.Forms.NumericUpDown();
            this.num_finetone3 = new System.Windows.Forms.NumericUpDown();
            this.num_finetone2 = new System.Windows.Forms.NumericUpDown();
            this.num_finetone1 = new System.Windows.Forms.NumericUpDown();
            this.raBtn_4x4 = new System.Windows.Forms.RadioButton();
            this.raBtn_3x3 = new System.Windows.Forms.RadioButton();
            this.raBtn_2x2 = new System.Windows.Forms.RadioButton();
            this.raBtn_1x1 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.picASCOM)).BeginInit();
            this.grp_OtherSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_motorHeating)).BeginInit();
            this.grp_Overscan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_pedestal)).BeginInit();
            this.grp_Speed.SuspendLayout();
            this.grp_ImageControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_gain)).BeginInit();
            this.grp_FineTone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(213, 422);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(59, 22);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.TabStop = false;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(213, 452);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(59, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.TabStop = false;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // picASCOM
            // 
            this.picASCOM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picASCOM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picASCOM.Image = global::ASCOM.SOLTEFEN.Properties.Resources.ASCOM;
            this.picASCOM.Location = new System.Drawing.Point(204, 21);
            this.picASCOM.Name = "picASCOM";
            this.picASCOM.Size = new System.Drawing.Size(48, 56);
            this.picASCOM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picASCOM.TabIndex = 3;
            this.picASCOM.TabStop = false;
            this.picASCOM.DoubleClick += new System.EventHandler(this.BrowseToAscom);
            this.picASCOM.Click += new System.EventHandler(this.BrowseToAscom);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.Info;
            this.label1.Location = new System.Drawing.Point(10, 464);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 56;
            this.label1.Text = "Version";
            // 
            // grp_OtherSetting
            // 
            this.grp_OtherSetting.BackColor = System.Drawing.Color.Transparent;
            this.grp_OtherSetting.Controls.Add(this.chkBox_noUSB);
            this.grp_OtherSetting.Controls.Add(this.num_motorHeating);
            this.grp_OtherSetting.Controls.Add(this.label_motorHeating);
            this.grp_OtherSetting.Controls.Add(this.chkBox_clamping);
            this.grp_OtherSetting.ForeColor = System.Drawing.SystemColors.Info;
            this.grp_OtherSetting.Location = new System.Drawing.Point(8, 373);
            this.grp_OtherSetting.Name = "grp_OtherSetting";
            this.grp_OtherSetting.Size = new System.Drawing.Size(200, 83);
            this.grp_OtherSetting.TabIndex = 60;
            this.grp_OtherSetting.TabStop = false;
            this.grp_OtherSetting.Text = "Other Settings";
            // 
            // chkBox_noUSB
            // 
            this.chkBox_noUSB.AutoSize = true;
            this.chkBox_noUSB.Location = new System.Drawing.Point(16, 39);
            this.chkBox_noUSB.Name = "chkBox_noUSB";
            this.chkBox_noUSB.Size = new System.Drawing.Size(150, 16);
            this.chkBox_noUSB.TabIndex = 3;
            this.chkBox_noUSB.Text = "No USB during readout";
            this.chkBox_noUSB.UseVisualStyleBackColor = true;
            // 
            // num_motorHeating
            // 
            this.num_motorHeating.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.num_motorHeating.Location = new System.Drawing.Point(120, 56);
            this.num_motorHeating.Name = "num_motorHeating";
            this.num_motorHeating.Size = new System.Drawing.Size(54, 21);
            this.num_motorHeating.TabIndex = 2;
            // 
            // label_motorHeating
            // 
            this.label_motorHeating.AutoSize = true;
            this.label_motorHeating.Location = new System.Drawing.Point(16, 61);
            this.label_motorHeating.Name = "label_motorHeating";
            this.label_motorHeating.Size = new System.Drawing.Size(101, 12);
            this.label_motorHeating.TabIndex = 1;
            this.label_motorHeating.Text = "Motor Heating(%)";
            // 
            // chkBox_clamping
            // 
            this.chkBox_clamping.AutoSize = true;
            this.chkBox_clamping.Location = new System.Drawing.Point(16, 16);
            this.chkBox_clamping.Name = "chkBox_clamping";
            this.chkBox_clamping.Size = new System.Drawing.Size(72, 16);
            this.chkBox_clamping.TabIndex = 0;
            this.chkBox_clamping.Text = "Clamping";
            this.chkBox_clamping.UseVisualStyleBackColor = true;
            // 
            // grp_Overscan
            // 
            this.grp_Overscan.BackColor = System.Drawing.Color.Transparent;
            this.grp_Overscan.Controls.Add(this.radioBtn_overscan);
            this.grp_Overscan.Controls.Add(this.radioBtn_fullImage);
            this.grp_Overscan.Controls.Add(this.label_pedestalValue);
            this.grp_Overscan.Controls.Add(this.trackBar_pedestal);
            this.grp_Overscan.Controls.Add(this.label_pedestal);
            this.grp_Overscan.Controls.Add(this.chkBox_overscanWindow);
            this.grp_Overscan.ForeColor = System.Drawing.SystemColors.Info;
            this.grp_Overscan.Location = new System.Drawing.Point(8, 255);
            this.grp_Overscan.Name = "grp_Overscan";
            this.grp_Overscan.Size = new System.Drawing.Size(266, 113);
            this.grp_Overscan.TabIndex = 59;
            this.grp_Overscan.TabStop = false;
            this.grp_Overscan.Text = "Overscan Processing";
            // 
            // radioBtn_overscan
            // 
            this.radioBtn_overscan.AutoSize = true;
            this.radioBtn_overscan.Checked = true;
            this.radioBtn_overscan.Location = new System.Drawing.Point(15, 45);
            this.radioBtn_overscan.Name = "radioBtn_overscan";
            this.radioBtn_overscan.Size = new System.Drawing.Size(185, 16);
            this.radioBtn_overscan.TabIndex = 7;
            this.radioBtn_overscan.TabStop = true;
            this.radioBtn_overscan.Text = "Perform Overscan correction";
            this.radioBtn_overscan.UseVisualStyleBackColor = true;
            this.radioBtn_overscan.CheckedChanged += new System.EventHandler(this.radioBtn_overscan_CheckedChanged);
            // 
            // radioBtn_fullImage
            // 
            this.radioBtn_fullImage.AutoSize = true;
            this.radioBtn_fullImage.Location = new System.Drawing.Point(15, 22);
            this.radioBtn_fullImage.Name = "radioBtn_fullImage";
            this.radioBtn_fullImage.Size = new System.Drawing.Size(203, 16);
            this.radioBtn_fullImage.TabIndex = 6;
            this.radioBtn_fullImage.TabStop = true;
            this.radioBtn_fullImage.Text = "Include Overscan area in image";
            this.radioBtn_fullImage.UseVisualStyleBackColor = true;
            // 
            // label_pedestalValue
            // 
            this.label_pedestalValue.AutoSize = true;
            this.label_pedestalValue.Location = new System.Drawing.Point(194, 90);
            this.label_pedestalValue.Name = "label_pedestalValue";
            this.label_pedestalValue.Size = new System.Drawing.Size(29, 12);
            this.label_pedestalValue.TabIndex = 5;
            this.label_pedestalValue.Text = "2500";
            this.label_pedestalValue.Visible = false;
            // 
            // trackBar_pedestal
            // 
            this.trackBar_pedestal.AutoSize = false;
            this.trackBar_pedestal.BackColor = System.Drawing.Color.Black;
            this.trackBar_pedestal.Location = new System.Drawing.Point(65, 85);
            this.trackBar_pedestal.Maximum = 2500;
            this.trackBar_pedestal.Name = "trackBar_pedestal";
            this.trackBar_pedestal.Size = new System.Drawing.Size(123, 22);
            this.trackBar_pedestal.TabIndex = 4;
            this.trackBar_pedestal.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_pedestal.Value = 2500;
            this.trackBar_pedestal.Visible = false;
            this.trackBar_pedestal.ValueChanged += new System.EventHandler(this.trackBar_pedestal_ValueChanged);
            // 
            // label_pedestal
            // 
            this.label_pedestal.AutoSize = true;
            this.label_pedestal.Location = new System.Drawing.Point(14, 90);
            this.label_pedestal.Name = "label_pedestal";
            this.label_pedestal.Size = new System.Drawing.Size(53, 12);
            this.label_pedestal.TabIndex = 3;
            this.label_pedestal.Text = "Pedestal";
            this.label_pedestal.Visible = false;
            // 
            // chkBox_overscanWindow
            // 
            this.chkBox_overscanWindow.AutoSize = true;
            this.chkBox_overscanWindow.Location = new System.Drawing.Point(15, 67);
            this.chkBox_overscanWindow.Name = "chkBox_overscanWindow";
            this.chkBox_overscanWindow.Size = new System.Drawing.Size(210, 16);
            this.chkBox_overscanWindow.TabIndex = 2;
            this.chkBox_overscanWindow.Text = "Show Overscan statistics window";
            this.chkBox_overscanWindow.UseVisualStyleBackColor = true;
            // 
            // grp_Speed
            // 
            this.grp_Speed.BackColor = System.Drawing.Color.Transparent;
            this.grp_Speed.Controls.Add(this.raBtn_lowSpeed);
            this.grp_Speed.Controls.Add(this.raBtn_normalSpeed);
            this.grp_Speed.Controls.Add(this.raBtn_HighSpeed);
            this.grp_Speed.ForeColor = System.Drawing.SystemColors.Info;
            this.grp_Speed.Location = new System.Drawing.Point(8, 204);
            this.grp_Speed.Name = "grp_Speed";
            this.grp_Speed.Size = new System.Drawing.Size(265, 45);
            this.grp_Speed.TabIndex = 58;
            this.grp_Speed.TabStop = false;
            this.grp_Speed.Text = "Speed Mode";
            // 
            // raBtn_lowSpeed
            // 
            this.raBtn_lowSpeed.AutoSize = true;
            this.raBtn_lowSpeed.Location = new System.Drawing.Point(196, 20);
            this.raBtn_lowSpeed.Name = "raBtn_lowSpeed";
            this.raBtn_lowSpeed.Size = new System.Drawing.Size(41, 16);
            this.raBtn_lowSpeed.TabIndex = 2;
            this.raBtn_lowSpeed.TabStop = true;
            this.raBtn_lowSpeed.Text = "Low";
            this.raBtn_lowSpeed.UseVisualStyleBackColor = true;
            // 
            // raBtn_normalSpeed
            // 
            this.raBtn_normalSpeed.AutoSize = true;
            this.raBtn_normalSpeed.Checked = true;
            this.raBtn_normalSpeed.Location = new System.Drawing.Point(106, 20);
            this.raBtn_normalSpeed.Name = "raBtn_normalSpeed";
            this.raBtn_normalSpeed.Size = new System.Drawing.Size(59, 16);
            this.raBtn_normalSpeed.TabIndex = 1;
            this.raBtn_normalSpeed.TabStop = true;
            this.raBtn_normalSpeed.Text = "Normal";
            this.raBtn_normalSpeed.UseVisualStyleBackColor = true;
            // 
            // raBtn_HighSpeed
            // 
            this.raBtn_HighSpeed.AutoSize = true;
            this.raBtn_HighSpeed.Location = new System.Drawing.Point(15, 20);
            this.raBtn_HighSpeed.Name = "raBtn_HighSpeed";
            this.raBtn_HighSpeed.Size = new System.Drawing.Size(47, 16);
            this.raBtn_HighSpeed.TabIndex = 0;
            this.raBtn_HighSpeed.TabStop = true;
            this.raBtn_HighSpeed.Text = "High";
            this.raBtn_HighSpeed.UseVisualStyleBackColor = true;
            // 
            // grp_ImageControl
            // 
            this.grp_ImageControl.BackColor = System.Drawing.Color.Transparent;
            this.grp_ImageControl.Controls.Add(this.offsetValue);
            this.grp_ImageControl.Controls.Add(this.gainValue);
            this.grp_ImageControl.Controls.Add(this.trackBar_offset);
            this.grp_ImageControl.Controls.Add(this.trackBar_gain);
            this.grp_ImageControl.Controls.Add(this.label_offset);
            this.grp_ImageControl.Controls.Add(this.picASCOM);
            this.grp_ImageControl.Controls.Add(this.label_gain);
            this.grp_ImageControl.Controls.Add(this.FineToneValue);
            this.grp_ImageControl.Controls.Add(this.grp_FineTone);
            this.grp_ImageControl.Controls.Add(this.raBtn_4x4);
            this.grp_ImageControl.Controls.Add(this.raBtn_3x3);
            this.grp_ImageControl.Controls.Add(this.raBtn_2x2);
            this.grp_ImageControl.Controls.Add(this.raBtn_1x1);
            this.grp_ImageControl.ForeColor = System.Drawing.SystemColors.Info;
            this.grp_ImageControl.Location = new System.Drawing.Point(8, 0);
            this.grp_ImageControl.Name = "grp_ImageControl";
            this.grp_ImageControl.Size = new System.Drawing.Size(266, 200);
            this.grp_ImageControl.TabIndex = 57;
            this.grp_ImageControl.TabStop = false;
            this.grp_ImageControl.Text = "Image Control";
            // 
            // offsetValue
            // 
            this.offsetValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.offsetValue.AutoSize = true;
            this.offsetValue.Location = new System.Drawing.Point(73, 169);
            this.offsetValue.Name = "offsetValue";
            this.offsetValue.Size = new System.Drawing.Size(17, 12);
            this.offsetValue.TabIndex = 12;
            this.offsetValue.Text = "60";
            this.offsetValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gainValue
            // 
            this.gainValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gainValue.AutoSize = true;
            this.gainValue.Location = new System.Drawing.Point(73, 145);
            this.gainValue.Name = "gainValue";
            this.gainValue.Size = new System.Drawing.Size(17, 12);
            this.gainValue.TabIndex = 11;
            this.gainValue.Text = "0%";
            this.gainValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar_offset
            // 
            this.trackBar_offset.AutoSize = false;
            this.trackBar_offset.BackColor = System.Drawing.SystemColors.ControlText;
            this.trackBar_offset.Location = new System.Drawing.Point(112, 166);
            this.trackBar_offset.Maximum = 160;
            this.trackBar_offset.Minimum = 60;
            this.trackBar_offset.Name = "trackBar_offset";
            this.trackBar_offset.Size = new System.Drawing.Size(134, 22);
            this.trackBar_offset.TabIndex = 10;
            this.trackBar_offset.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_offset.Value = 60;
            this.trackBar_offset.ValueChanged += new System.EventHandler(this.trackBar_offset_ValueChanged);
            // 
            // trackBar_gain
            // 
            this.trackBar_gain.AutoSize = false;
            this.trackBar_gain.BackColor = System.Drawing.SystemColors.ControlText;
            this.trackBar_gain.Location = new System.Drawing.Point(112, 141);
            this.trackBar_gain.Maximum = 100;
            this.trackBar_gain.Name = "trackBar_gain";
            this.trackBar_gain.Size = new System.Drawing.Size(134, 22);
            this.trackBar_gain.TabIndex = 9;
            this.trackBar_gain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_gain.ValueChanged += new System.EventHandler(this.trackBar_gain_ValueChanged);
            // 
            // label_offset
            // 
            this.label_offset.AutoSize = true;
            this.label_offset.Location = new System.Drawing.Point(13, 169);
            this.label_offset.Name = "label_offset";
            this.label_offset.Size = new System.Drawing.Size(41, 12);
            this.label_offset.TabIndex = 8;
            this.label_offset.Text = "Offset";
            // 
            // label_gain
            // 
            this.label_gain.AutoSize = true;
            this.label_gain.Location = new System.Drawing.Point(13, 144);
            this.label_gain.Name = "label_gain";
            this.label_gain.Size = new System.Drawing.Size(29, 12);
            this.label_gain.TabIndex = 7;
            this.label_gain.Text = "Gain";
            // 
            // FineToneValue
            // 
            this.FineToneValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.FineToneValue.AutoSize = true;
            this.FineToneValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FineToneValue.ForeColor = System.Drawing.Color.Red;
            this.FineToneValue.Location = new System.Drawing.Point(180, 94);
            this.FineToneValue.Name = "FineToneValue";
            this.FineToneValue.Size = new System.Drawing.Size(63, 19);
            this.FineToneValue.TabIndex = 6;
            this.FineToneValue.Text = "0X0000";
            this.FineToneValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grp_FineTone
            // 
            this.grp_FineTone.Controls.Add(this.num_finetone8);
            this.grp_FineTone.Controls.Add(this.num_finetone7);
            this.grp_FineTone.Controls.Add(this.num_finetone6);
            this.grp_FineTone.Controls.Add(this.num_finetone5);
            this.grp_FineTone.Controls.Add(this.num_finetone4);
            this.grp_FineTone.Controls.Add(this.num_finetone3);
            this.grp_FineTone.Controls.Add(this.num_finetone2);
            this.grp_FineTone.Controls.Add(this.num_finetone1);
            this.grp_FineTone.ForeColor = System.Drawing.SystemColors.Info;
            this.grp_FineTone.Location = new System.Drawing.Point(13, 67);
            this.grp_FineTone.Name = "grp_FineTone";
            this.grp_FineTone.Padding = new System.Windows.Forms.Padding(1);
            this.grp_FineTone.Size = new System.Drawing.Size(152, 64);
            this.grp_FineTone.TabIndex = 5;
            this.grp_FineTone.TabStop = false;
            this.grp_FineTone.Text = "Fine Tone Settings";
            // 
            // num_finetone8
            // 
            this.num_finetone8.Location = new System.Drawing.Point(113, 38);
            this.num_finetone8.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone8.Name = "num_finetone8";
            this.num_finetone8.Size = new System.Drawing.Size(35, 21);
            this.num_finetone8.TabIndex = 11;
            this.num_finetone8.ValueChanged += new System.EventHandler(this.num_finetone8_ValueChanged);
            // 
            // num_finetone7
            // 
            this.num_finetone7.Location = new System.Drawing.Point(77, 38);
            this.num_finetone7.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone7.Name = "num_finetone7";
            this.num_finetone7.Size = new System.Drawing.Size(35, 21);
            this.num_finetone7.TabIndex = 10;
            this.num_finetone7.ValueChanged += new System.EventHandler(this.num_finetone7_ValueChanged);
            // 
            // num_finetone6
            // 
            this.num_finetone6.Location = new System.Drawing.Point(41, 38);
            this.num_finetone6.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone6.Name = "num_finetone6";
            this.num_finetone6.Size = new System.Drawing.Size(35, 21);
            this.num_finetone6.TabIndex = 9;
            this.num_finetone6.ValueChanged += new System.EventHandler(this.num_finetone6_ValueChanged);
            // 
            // num_finetone5
            // 
            this.num_finetone5.Location = new System.Drawing.Point(5, 38);
            this.num_finetone5.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone5.Name = "num_finetone5";
            this.num_finetone5.Size = new System.Drawing.Size(35, 21);
            this.num_finetone5.TabIndex = 8;
            this.num_finetone5.ValueChanged += new System.EventHandler(this.num_finetone5_ValueChanged);
            // 
            // num_finetone4
            // 
            this.num_finetone4.Location = new System.Drawing.Point(113, 16);
            this.num_finetone4.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone4.Name = "num_finetone4";
            this.num_finetone4.Size = new System.Drawing.Size(35, 21);
            this.num_finetone4.TabIndex = 7;
            this.num_finetone4.ValueChanged += new System.EventHandler(this.num_finetone4_ValueChanged);
            // 
            // num_finetone3
            // 
            this.num_finetone3.Location = new System.Drawing.Point(77, 16);
            this.num_finetone3.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone3.Name = "num_finetone3";
            this.num_finetone3.Size = new System.Drawing.Size(35, 21);
            this.num_finetone3.TabIndex = 6;
            this.num_finetone3.ValueChanged += new System.EventHandler(this.num_finetone3_ValueChanged);
            // 
            // num_finetone2
            // 
            this.num_finetone2.Location = new System.Drawing.Point(41, 16);
            this.num_finetone2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone2.Name = "num_finetone2";
            this.num_finetone2.Size = new System.Drawing.Size(35, 21);
            this.num_finetone2.TabIndex = 5;
            this.num_finetone2.ValueChanged += new System.EventHandler(this.num_finetone2_ValueChanged);
            // 
            // num_finetone1
            // 
            this.num_finetone1.Location = new System.Drawing.Point(5, 16);
            this.num_finetone1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_finetone1.Name = "num_finetone1";
            this.num_finetone1.Size = new System.Drawing.Size(35, 21);
            this.num_finetone1.TabIndex = 4;
            this.num_finetone1.ValueChanged += new System.EventHandler(this.num_finetone1_ValueChanged);
            // 
            // raBtn_4x4
            // 
            this.raBtn_4x4.AutoSize = true;
            this.raBtn_4x4.Location = new System.Drawing.Point(86, 42);
            this.raBtn_4x4.Name = "raBtn_4x4";
            this.raBtn_4x4.Size = new System.Drawing.Size(41, 16);
            this.raBtn_4x4.TabIndex = 3;
            this.raBtn_4x4.Text = "4x4";
            this.raBtn_4x4.UseVisualStyleBackColor = true;
            this.raBtn_4x4.Click += new System.EventHandler(this.raBtn_4x4_Click);
            // 
            // raBtn_3x3
            // 
            this.raBtn_3x3.AutoSize = true;
            this.raBtn_3x3.Location = new System.Drawing.Point(15, 42);
            this.raBtn_3x3.Name = "raBtn_3x3";
            this.raBtn_3x3.Size = new System.Drawing.Size(41, 16);
            this.raBtn_3x3.TabIndex = 2;
            this.raBtn_3x3.Text = "3x3";
            this.raBtn_3x3.UseVisualStyleBackColor = true;
            this.raBtn_3x3.Click += new System.EventHandler(this.raBtn_3x3_Click);
            // 
            // raBtn_2x2
            // 
            this.raBtn_2x2.AutoSize = true;
            this.raBtn_2x2.Location = new System.Drawing.Point(86, 20);
            this.raBtn_2x2.Name = "raBtn_2x2";
            this.raBtn_2x2.Size = new System.Drawing.Size(41, 16);
            this.raBtn_2x2.TabIndex = 1;
            this.raBtn_2x2.Text = "2x2";
            this.raBtn_2x2.UseVisualStyleBackColor = true;
            this.raBtn_2x2.Click += new System.EventHandler(this.raBtn_2x2_Click);
            // 
            // raBtn_1x1
            // 
            this.raBtn_1x1.AutoSize = true;
            this.raBtn_1x1.Checked = true;
            this.raBtn_1x1.Location = new System.Drawing.Point(15, 20);
            this.raBtn_1x1.Name = "raBtn_1x1";
            this.raBtn_1x1.Size = new System.Drawing.Size(41, 16);
            this.raBtn_1x1.TabIndex = 0;
            this.raBtn_1x1.TabStop = true;
            this.raBtn_1x1.Text = "1x1";
            this.raBtn_1x1.UseVisualStyleBackColor = true;
            this.raBtn_1x1.Click += new System.EventHandler(this.raBtn_1x1_Click);
            // 
            // SetupDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(282, 484);
            this.Controls.Add(this.grp_OtherSetting);
            this.Controls.Add(this.grp_Overscan);
            this.Controls.Add(this.grp_Speed);
            this.Controls.Add(this.grp_ImageControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupDialogForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SOLTEFEN Setup";
            ((System.ComponentModel.ISupportInitialize)(this.picASCOM)).EndInit();
            this.grp_OtherSetting.ResumeLayout(false);
            this.grp_OtherSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_motorHeating)).EndInit();
            this.grp_Overscan.ResumeLayout(false);
            this.grp_Overscan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_pedestal)).EndInit();
            this.grp_Speed.ResumeLayout(false);
            this.grp_Speed.PerformLayout();
            this.grp_ImageControl.ResumeLayout(false);
            this.grp_ImageControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_gain)).EndInit();
            this.grp_FineTone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_finetone1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.PictureBox picASCOM;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grp_OtherSetting;
        private System.Windows.Forms.CheckBox chkBox_noUSB;
        private System.Windows.Forms.NumericUpDown num_motorHeating;
        private System.Windows.Forms.Label label_motorHeating;
        private System.Windows.Forms.CheckBox chkBox_clamping;
        private System.Windows.Forms.GroupBox grp_Overscan;
        private System.Windows.Forms.RadioButton radioBtn_overscan;
        private System.Windows.Forms.RadioButton radioBtn_fullImage;
        private System.Windows.Forms.Label label_pedestalValue;
        private System.Windows.Forms.TrackBar trackBar_pedestal;
        private System.Windows.Forms.Label label_pedestal;
        private System.Windows.Forms.CheckBox chkBox_overscanWindow;
        private System.Windows.Forms.GroupBox grp_Speed;
        private System.Windows.Forms.RadioButton raBtn_lowSpeed;
        private System.Windows.Forms.RadioButton raBtn_normalSpeed;
        private System.Windows.Forms.RadioButton raBtn_HighSpeed;
        private System.Windows.Forms.GroupBox grp_ImageControl;
        private System.Windows.Forms.Label offsetValue;
        private System.Windows.Forms.Label gainValue;
        private System.Windows.Forms.TrackBar trackBar_offset;
        private System.Windows.Forms.TrackBar trackBar_gain;
        private System.Windows.Forms.Label label_offset;
        private System.Windows.Forms.Label label_gain;
        private System.Windows.Forms.Label FineToneValue;
        private System.Windows.Forms.GroupBox grp_FineTone;
        private System.Windows.Forms.NumericUpDown num_finetone8;
        private System.Windows.Forms.NumericUpDown num_finetone7;
        private System.Windows.Forms.NumericUpDown num_finetone6;
        private System.Windows.Forms.NumericUpDown num_finetone5;
        private System.Windows.Forms.NumericUpDown num_finetone4;
        private System.Windows.Forms.NumericUpDown num_finetone3;
        private System.Windows.Forms.NumericUpDown num_finetone2;
        private System.Windows.Forms.NumericUpDown num_finetone1;
        private System.Windows.Forms.RadioButton raBtn_4x4;
        private System.Windows.Forms.RadioButton raBtn_3x3;
        private System.Windows.Forms.RadioButton raBtn_2x2;
        private System.Windows.Forms.RadioButton raBtn_1x1;

    }
}
