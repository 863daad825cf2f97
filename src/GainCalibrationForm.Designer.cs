namespace HIDSP15
{
    partial class GainCalibrationForm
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
            this.buttonGP1S = new System.Windows.Forms.Button();
            this.buttonGP2S = new System.Windows.Forms.Button();
            this.buttonGP3S = new System.Windows.Forms.Button();
            this.buttonGP4S = new System.Windows.Forms.Button();
            this.buttonGP5S = new System.Windows.Forms.Button();
            this.buttonGP6S = new System.Windows.Forms.Button();
            this.buttonGP7S = new System.Windows.Forms.Button();
            this.buttonGP8S = new System.Windows.Forms.Button();
            this.buttonGP9S = new System.Windows.Forms.Button();
            this.buttonGP10S = new System.Windows.Forms.Button();
            this.buttonGP11S = new System.Windows.Forms.Button();
            this.buttonGP12S = new System.Windows.Forms.Button();
            this.buttonGP13S = new System.Windows.Forms.Button();
            this.buttonGP14S = new System.Windows.Forms.Button();
            this.buttonGP15S = new System.Windows.Forms.Button();
            this.buttonGP16S = new System.Windows.Forms.Button();
            this.labelV1 = new System.Windows.Forms.Label();
            this.labelV2 = new System.Windows.Forms.Label();
            this.labelV3 = new System.Windows.Forms.Label();
            this.labelV4 = new System.Windows.Forms.Label();
            this.labelV5 = new System.Windows.Forms.Label();
            this.labelV6 = new System.Windows.Forms.Label();
            this.labelV7 = new System.Windows.Forms.Label();
            this.labelV8 = new System.Windows.Forms.Label();
            this.labelV9 = new System.Windows.Forms.Label();
            this.labelV10 = new System.Windows.Forms.Label();
            this.labelV11 = new System.Windows.Forms.Label();
            this.labelV12 = new System.Windows.Forms.Label();
            this.labelV13 = new System.Windows.Forms.Label();
            this.labelV14 = new System.Windows.Forms.Label();
            this.labelV15 = new System.Windows.Forms.Label();
            this.labelV16 = new System.Windows.Forms.Label();
            this.buttonPSave = new System.Windows.Forms.Button();
            this.buttonPCancel = new System.Windows.Forms.Button();
            this.labelGText = new System.Windows.Forms.Label();
            this.labelAllData = new System.Windows.Forms.Label();
            this.pictureBox1G = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1G)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonGP1S
            // 
            this.buttonGP1S.BackColor = System.Drawing.Color.White;
            this.buttonGP1S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP1S.Location = new System.Drawing.Point(98, 66);
            this.buttonGP1S.Name = "buttonGP1S";
            this.buttonGP1S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP1S.TabIndex = 0;
            this.buttonGP1S.UseVisualStyleBackColor = false;
            // 
            // buttonGP2S
            // 
            this.buttonGP2S.BackColor = System.Drawing.Color.White;
            this.buttonGP2S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP2S.Location = new System.Drawing.Point(354, 66);
            this.buttonGP2S.Name = "buttonGP2S";
            this.buttonGP2S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP2S.TabIndex = 1;
            this.buttonGP2S.UseVisualStyleBackColor = false;
            // 
            // buttonGP3S
            // 
            this.buttonGP3S.BackColor = System.Drawing.Color.White;
            this.buttonGP3S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP3S.Location = new System.Drawing.Point(610, 66);
            this.buttonGP3S.Name = "buttonGP3S";
            this.buttonGP3S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP3S.TabIndex = 2;
            this.buttonGP3S.UseVisualStyleBackColor = false;
            // 
            // buttonGP4S
            // 
            this.buttonGP4S.BackColor = System.Drawing.Color.White;
            this.buttonGP4S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP4S.Location = new System.Drawing.Point(866, 66);
            this.buttonGP4S.Name = "buttonGP4S";
            this.buttonGP4S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP4S.TabIndex = 3;
            this.buttonGP4S.UseVisualStyleBackColor = false;
            // 
            // buttonGP5S
            // 
            this.buttonGP5S.BackColor = System.Drawing.Color.White;
            this.buttonGP5S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP5S.Location = new System.Drawing.Point(98, 258);
            this.buttonGP5S.Name = "buttonGP5S";
            this.buttonGP5S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP5S.TabIndex = 4;
            this.buttonGP5S.UseVisualStyleBackColor = false;
            // 
            // buttonGP6S
            // 
            this.buttonGP6S.BackColor = System.Drawing.Color.White;
            this.buttonGP6S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP6S.Location = new System.Drawing.Point(354, 258);
            this.buttonGP6S.Name = "buttonGP6S";
            this.buttonGP6S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP6S.TabIndex = 5;
            this.buttonGP6S.UseVisualStyleBackColor = false;
            // 
            // buttonGP7S
            // 
            this.buttonGP7S.BackColor = System.Drawing.Color.White;
            this.buttonGP7S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP7S.Location = new System.Drawing.Point(610, 258);
            this.buttonGP7S.Name = "buttonGP7S";
            this.buttonGP7S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP7S.TabIndex = 6;
            this.buttonGP7S.UseVisualStyleBackColor = false;
            // 
            // buttonGP8S
            // 
            this.buttonGP8S.BackColor = System.Drawing.Color.White;
            this.buttonGP8S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP8S.Location = new System.Drawing.Point(866, 258);
            this.buttonGP8S.Name = "buttonGP8S";
            this.buttonGP8S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP8S.TabIndex = 7;
            this.buttonGP8S.UseVisualStyleBackColor = false;
            // 
            // buttonGP9S
            // 
            this.buttonGP9S.BackColor = System.Drawing.Color.White;
            this.buttonGP9S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP9S.Location = new System.Drawing.Point(98, 450);
            this.buttonGP9S.Name = "buttonGP9S";
            this.buttonGP9S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP9S.TabIndex = 8;
            this.buttonGP9S.UseVisualStyleBackColor = false;
            // 
            // buttonGP10S
            // 
            this.buttonGP10S.BackColor = System.Drawing.Color.White;
            this.buttonGP10S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP10S.Location = new System.Drawing.Point(354, 450);
            this.buttonGP10S.Name = "buttonGP10S";
            this.buttonGP10S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP10S.TabIndex = 9;
            this.buttonGP10S.UseVisualStyleBackColor = false;
            // 
            // buttonGP11S
            // 
            this.buttonGP11S.BackColor = System.Drawing.Color.White;
            this.buttonGP11S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP11S.Location = new System.Drawing.Point(610, 450);
            this.buttonGP11S.Name = "buttonGP11S";
            this.buttonGP11S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP11S.TabIndex = 10;
            this.buttonGP11S.UseVisualStyleBackColor = false;
            // 
            // buttonGP12S
            // 
            this.buttonGP12S.BackColor = System.Drawing.Color.White;
            this.buttonGP12S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP12S.Location = new System.Drawing.Point(866, 450);
            this.buttonGP12S.Name = "buttonGP12S";
            this.buttonGP12S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP12S.TabIndex = 11;
            this.buttonGP12S.UseVisualStyleBackColor = false;
            // 
            // buttonGP13S
            // 
            this.buttonGP13S.BackColor = System.Drawing.Color.White;
            this.buttonGP13S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP13S.Location = new System.Drawing.Point(98, 642);
            this.buttonGP13S.Name = "buttonGP13S";
            this.buttonGP13S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP13S.TabIndex = 12;
            this.buttonGP13S.UseVisualStyleBackColor = false;
            // 
            // buttonGP14S
            // 
            this.buttonGP14S.BackColor = System.Drawing.Color.White;
            this.buttonGP14S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP14S.Location = new System.Drawing.Point(354, 642);
            this.buttonGP14S.Name = "buttonGP14S";
            this.buttonGP14S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP14S.TabIndex = 13;
            this.buttonGP14S.UseVisualStyleBackColor = false;
            // 
            // buttonGP15S
            // 
            this.buttonGP15S.BackColor = System.Drawing.Color.White;
            this.buttonGP15S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP15S.Location = new System.Drawing.Point(610, 642);
            this.buttonGP15S.Name = "buttonGP15S";
            this.buttonGP15S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP15S.TabIndex = 14;
            this.buttonGP15S.UseVisualStyleBackColor = false;
            // 
            // buttonGP16S
            // 
            this.buttonGP16S.BackColor = System.Drawing.Color.White;
            this.buttonGP16S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGP16S.Location = new System.Drawing.Point(866, 642);
            this.buttonGP16S.Name = "buttonGP16S";
            this.buttonGP16S.Size = new System.Drawing.Size(60, 60);
            this.buttonGP16S.TabIndex = 15;
            this.buttonGP16S.UseVisualStyleBackColor = false;
            // 
            // labelV1
            // 
            this.labelV1.AutoSize = true;
            this.labelV1.BackColor = System.Drawing.Color.Transparent;
            this.labelV1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV1.ForeColor = System.Drawing.Color.White;
            this.labelV1.Location = new System.Drawing.Point(98, 46);
            this.labelV1.Name = "labelV1";
            this.labelV1.Size = new System.Drawing.Size(23, 16);
            this.labelV1.TabIndex = 16;
            this.labelV1.Text = "0%";
            // 
            // labelV2
            // 
            this.labelV2.AutoSize = true;
            this.labelV2.BackColor = System.Drawing.Color.Transparent;
            this.labelV2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV2.ForeColor = System.Drawing.Color.White;
            this.labelV2.Location = new System.Drawing.Point(354, 46);
            this.labelV2.Name = "labelV2";
            this.labelV2.Size = new System.Drawing.Size(23, 16);
            this.labelV2.TabIndex = 17;
            this.labelV2.Text = "0%";
            // 
            // labelV3
            // 
            this.labelV3.AutoSize = true;
            this.labelV3.BackColor = System.Drawing.Color.Transparent;
            this.labelV3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV3.ForeColor = System.Drawing.Color.White;
            this.labelV3.Location = new System.Drawing.Point(610, 46);
            this.labelV3.Name = "labelV3";
            this.labelV3.Size = new System.Drawing.Size(23, 16);
            this.labelV3.TabIndex = 18;
            this.labelV3.Text = "0%";
            // 
            // labelV4
            // 
            this.labelV4.AutoSize = true;
            this.labelV4.BackColor = System.Drawing.Color.Transparent;
            this.labelV4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV4.ForeColor = System.Drawing.Color.White;
            this.labelV4.Location = new System.Drawing.Point(866, 46);
            this.labelV4.Name = "labelV4";
            this.labelV4.Size = new System.Drawing.Size(23, 16);
            this.labelV4.TabIndex = 19;
            this.labelV4.Text = "0%";
            // 
            // labelV5
            // 
            this.labelV5.AutoSize = true;
            this.labelV5.BackColor = System.Drawing.Color.Transparent;
            this.labelV5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV5.ForeColor = System.Drawing.Color.White;
            this.labelV5.Location = new System.Drawing.Point(98, 238);
            this.labelV5.Name = "labelV5";
            this.labelV5.Size = new System.Drawing.Size(23, 16);
            this.labelV5.TabIndex = 20;
            this.labelV5.Text = "0%";
            // 
            // labelV6
            // 
            this.labelV6.AutoSize = true;
            this.labelV6.BackColor = System.Drawing.Color.Transparent;
            this.labelV6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV6.ForeColor = System.Drawing.Color.White;
            this.labelV6.Location = new System.Drawing.Point(354, 238);
            this.labelV6.Name = "labelV6";
            this.labelV6.Size = new System.Drawing.Size(23, 16);
            this.labelV6.TabIndex = 21;
            this.labelV6.Text = "0%";
            // 
            // labelV7
            // 
            this.labelV7.AutoSize = true;
            this.labelV7.BackColor = System.Drawing.Color.Transparent;
            this.labelV7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV7.ForeColor = System.Drawing.Color.White;
            this.labelV7.Location = new System.Drawing.Point(610, 238);
            this.labelV7.Name = "labelV7";
            this.labelV7.Size = new System.Drawing.Size(23, 16);
            this.labelV7.TabIndex = 22;
            this.labelV7.Text = "0%";
            // 
            // labelV8
            // 
            this.labelV8.AutoSize = true;
            this.labelV8.BackColor = System.Drawing.Color.Transparent;
            this.labelV8.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV8.ForeColor = System.Drawing.Color.White;
            this.labelV8.Location = new System.Drawing.Point(866, 238);
            this.labelV8.Name = "labelV8";
            this.labelV8.Size = new System.Drawing.Size(23, 16);
            this.labelV8.TabIndex = 23;
            this.labelV8.Text = "0%";
            // 
            // labelV9
            // 
            this.labelV9.AutoSize = true;
            this.labelV9.BackColor = System.Drawing.Color.Transparent;
            this.labelV9.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV9.ForeColor = System.Drawing.Color.White;
            this.labelV9.Location = new System.Drawing.Point(98, 430);
            this.labelV9.Name = "labelV9";
            this.labelV9.Size = new System.Drawing.Size(23, 16);
            this.labelV9.TabIndex = 24;
            this.labelV9.Text = "0%";
            // 
            // labelV10
            // 
            this.labelV10.AutoSize = true;
            this.labelV10.BackColor = System.Drawing.Color.Transparent;
            this.labelV10.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV10.ForeColor = System.Drawing.Color.White;
            this.labelV10.Location = new System.Drawing.Point(354, 430);
            this.labelV10.Name = "labelV10";
            this.labelV10.Size = new System.Drawing.Size(23, 16);
            this.labelV10.TabIndex = 25;
            this.labelV10.Text = "0%";
            // 
            // labelV11
            // 
            this.labelV11.AutoSize = true;
            this.labelV11.BackColor = System.Drawing.Color.Transparent;
            this.labelV11.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV11.ForeColor = System.Drawing.Color.White;
            this.labelV11.Location = new System.Drawing.Point(610, 430);
            this.labelV11.Name = "labelV11";
            this.labelV11.Size = new System.Drawing.Size(23, 16);
            this.labelV11.TabIndex = 26;
            this.labelV11.Text = "0%";
            // 
            // labelV12
            // 
            this.labelV12.AutoSize = true;
            this.labelV12.BackColor = System.Drawing.Color.Transparent;
            this.labelV12.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV12.ForeColor = System.Drawing.Color.White;
            this.labelV12.Location = new System.Drawing.Point(866, 430);
            this.labelV12.Name = "labelV12";
            this.labelV12.Size = new System.Drawing.Size(23, 16);
            this.labelV12.TabIndex = 27;
            this.labelV12.Text = "0%";
            // 
            // labelV13
            // 
            this.labelV13.AutoSize = true;
            this.labelV13.BackColor = System.Drawing.Color.Transparent;
            this.labelV13.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV13.ForeColor = System.Drawing.Color.White;
            this.labelV13.Location = new System.Drawing.Point(98, 622);
            this.labelV13.Name = "labelV13";
            this.labelV13.Size = new System.Drawing.Size(23, 16);
            this.labelV13.TabIndex = 28;
            this.labelV13.Text = "0%";
            // 
            // labelV14
            // 
            this.labelV14.AutoSize = true;
            this.labelV14.BackColor = System.Drawing.Color.Transparent;
            this.labelV14.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV14.ForeColor = System.Drawing.Color.White;
            this.labelV14.Location = new System.Drawing.Point(354, 622);
            this.labelV14.Name = "labelV14";
            this.labelV14.Size = new System.Drawing.Size(23, 16);
            this.labelV14.TabIndex = 29;
            this.labelV14.Text = "0%";
            // 
            // labelV15
            // 
            this.labelV15.AutoSize = true;
            this.labelV15.BackColor = System.Drawing.Color.Transparent;
            this.labelV15.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV15.ForeColor = System.Drawing.Color.White;
            this.labelV15.Location = new System.Drawing.Point(610, 622);
            this.labelV15.Name = "labelV15";
            this.labelV15.Size = new System.Drawing.Size(23, 16);
            this.labelV15.TabIndex = 30;
            this.labelV15.Text = "0%";
            // 
            // labelV16
            // 
            this.labelV16.AutoSize = true;
            this.labelV16.BackColor = System.Drawing.Color.Transparent;
            this.labelV16.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelV16.ForeColor = System.Drawing.Color.White;
            this.labelV16.Location = new System.Drawing.Point(866, 622);
            this.labelV16.Name = "labelV16";
            this.labelV16.Size = new System.Drawing.Size(23, 16);
            this.labelV16.TabIndex = 31;
            this.labelV16.Text = "0%";
            // 
            // buttonPSave
            // 
            this.buttonPSave.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPSave.Location = new System.Drawing.Point(472, 476);
            this.buttonPSave.Name = "buttonPSave";
            this.buttonPSave.Size = new System.Drawing.Size(80, 40);
            this.buttonPSave.TabIndex = 32;
            this.buttonPSave.Text = "OK";
            this.buttonPSave.UseVisualStyleBackColor = true;
            // 
            // buttonPCancel
            // 
            this.buttonPCancel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPCancel.Location = new System.Drawing.Point(472, 556);
            this.buttonPCancel.Name = "buttonPCancel";
            this.buttonPCancel.Size = new System.Drawing.Size(80, 40);
            this.buttonPCancel.TabIndex = 33;
            this.buttonPCancel.Text = "Cancel";
            this.buttonPCancel.UseVisualStyleBackColor = true;
            // 
            // labelGText
            // 
            this.labelGText.AutoSize = true;
            this.labelGText.BackColor = System.Drawing.Color.Transparent;
            this.labelGText.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGText.ForeColor = System.Drawing.Color.White;
            this.labelGText.Location = new System.Drawing.Point(472, 606);
            this.labelGText.Name = "labelGText";
            this.labelGText.Size = new System.Drawing.Size(300, 16);
            this.labelGText.TabIndex = 34;
            this.labelGText.Text = "Press a target, touch it, then press it again.";
            // 
            // labelAllData
            // 
            this.labelAllData.AutoSize = true;
            this.labelAllData.BackColor = System.Drawing.Color.Transparent;
            this.labelAllData.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAllData.ForeColor = System.Drawing.Color.White;
            this.labelAllData.Location = new System.Drawing.Point(472, 738);
            this.labelAllData.Name = "labelAllData";
            this.labelAllData.Size = new System.Drawing.Size(0, 16);
            this.labelAllData.TabIndex = 35;
            // 
            // pictureBox1G
            // 
            this.pictureBox1G.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1G.Location = new System.Drawing.Point(128, 222);
            this.pictureBox1G.Name = "pictureBox1G";
            this.pictureBox1G.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1G.TabIndex = 36;
            this.pictureBox1G.TabStop = false;
            // 
            // GainCalibrationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pictureBox1G);
            this.Controls.Add(this.labelAllData);
            this.Controls.Add(this.labelGText);
            this.Controls.Add(this.buttonPCancel);
            this.Controls.Add(this.buttonPSave);
            this.Controls.Add(this.labelV16);
            this.Controls.Add(this.labelV15);
            this.Controls.Add(this.labelV14);
            this.Controls.Add(this.labelV13);
            this.Controls.Add(this.labelV12);
            this.Controls.Add(this.labelV11);
            this.Controls.Add(this.labelV10);
            this.Controls.Add(this.labelV9);
            this.Controls.Add(this.labelV8);
            this.Controls.Add(this.labelV7);
            this.Controls.Add(this.labelV6);
            this.Controls.Add(this.labelV5);
            this.Controls.Add(this.labelV4);
            this.Controls.Add(this.labelV3);
            this.Controls.Add(this.labelV2);
            this.Controls.Add(this.labelV1);
            this.Controls.Add(this.buttonGP16S);
            this.Controls.Add(this.buttonGP15S);
            this.Controls.Add(this.buttonGP14S);
            this.Controls.Add(this.buttonGP13S);
            this.Controls.Add(this.buttonGP12S);
            this.Controls.Add(this.buttonGP11S);
            this.Controls.Add(this.buttonGP10S);
            this.Controls.Add(this.buttonGP9S);
            this.Controls.Add(this.buttonGP8S);
            this.Controls.Add(this.buttonGP7S);
            this.Controls.Add(this.buttonGP6S);
            this.Controls.Add(this.buttonGP5S);
            this.Controls.Add(this.buttonGP4S);
            this.Controls.Add(this.buttonGP3S);
            this.Controls.Add(this.buttonGP2S);
            this.Controls.Add(this.buttonGP1S);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GainCalibrationForm";
            this.ShowInTaskbar = false;
            this.Text = "GainCalibrationForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1G)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button buttonGP1S;
        public System.Windows.Forms.Button buttonGP2S;
        public System.Windows.Forms.Button buttonGP3S;
        public System.Windows.Forms.Button buttonGP4S;
        public System.Windows.Forms.Button buttonGP5S;
        public System.Windows.Forms.Button buttonGP6S;
        public System.Windows.Forms.Button buttonGP7S;
        public System.Windows.Forms.Button buttonGP8S;
        public System.Windows.Forms.Button buttonGP9S;
        public System.Windows.Forms.Button buttonGP10S;
        public System.Windows.Forms.Button buttonGP11S;
        public System.Windows.Forms.Button buttonGP12S;
        public System.Windows.Forms.Button buttonGP13S;
        public System.Windows.Forms.Button buttonGP14S;
        public System.Windows.Forms.Button buttonGP15S;
        public System.Windows.Forms.Button buttonGP16S;
        public System.Windows.Forms.Label labelV1;
        public System.Windows.Forms.Label labelV2;
        public System.Windows.Forms.Label labelV3;
        public System.Windows.Forms.Label labelV4;
        public System.Windows.Forms.Label labelV5;
        public System.Windows.Forms.Label labelV6;
        public System.Windows.Forms.Label labelV7;
        public System.Windows.Forms.Label labelV8;
        public System.Windows.Forms.Label labelV9;
        public System.Windows.Forms.Label labelV10;
        public System.Windows.Forms.Label labelV11;
        public System.Windows.Forms.Label labelV12;
        public System.Windows.Forms.Label labelV13;
        public System.Windows.Forms.Label labelV14;
        public System.Windows.Forms.Label labelV15;
        public System.Windows.Forms.Label labelV16;
        public System.Windows.Forms.Button buttonPSave;
        public System.Windows.Forms.Button buttonPCancel;
        public System.Windows.Forms.Label labelGText;
        public System.Windows.Forms.Label labelAllData;
        public System.Windows.Forms.PictureBox pictureBox1G;
    }
}
