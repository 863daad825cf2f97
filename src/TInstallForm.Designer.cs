namespace HIDSP15
{
    partial class TInstallForm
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
            this.picturePreviewBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxdark = new System.Windows.Forms.PictureBox();
            this.ExposuretrackBar = new System.Windows.Forms.TrackBar();
            this.pictureWellaro = new System.Windows.Forms.PictureBox();
            this.labelExposure = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonP1 = new System.Windows.Forms.Button();
            this.buttonP2 = new System.Windows.Forms.Button();
            this.buttonP3 = new System.Windows.Forms.Button();
            this.buttonP4 = new System.Windows.Forms.Button();
            this.buttonP5 = new System.Windows.Forms.Button();
            this.buttonP6 = new System.Windows.Forms.Button();
            this.buttonP7 = new System.Windows.Forms.Button();
            this.buttonP8 = new System.Windows.Forms.Button();
            this.pictureBoxOK = new System.Windows.Forms.PictureBox();
            this.buttonICancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picturePreviewBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExposuretrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWellaro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOK)).BeginInit();
            this.SuspendLayout();
            // 
            // picturePreviewBox
            // 
            this.picturePreviewBox.BackColor = System.Drawing.Color.DimGray;
            this.picturePreviewBox.Location = new System.Drawing.Point(320, 40);
            this.picturePreviewBox.Name = "picturePreviewBox";
            this.picturePreviewBox.Size = new System.Drawing.Size(640, 360);
            this.picturePreviewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picturePreviewBox.TabIndex = 0;
            this.picturePreviewBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(48, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // pictureBoxdark
            // 
            this.pictureBoxdark.BackColor = System.Drawing.Color.DimGray;
            this.pictureBoxdark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxdark.Location = new System.Drawing.Point(48, 75);
            this.pictureBoxdark.Name = "pictureBoxdark";
            this.pictureBoxdark.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxdark.TabIndex = 2;
            this.pictureBoxdark.TabStop = false;
            // 
            // ExposuretrackBar
            // 
            this.ExposuretrackBar.Location = new System.Drawing.Point(84, 70);
            this.ExposuretrackBar.Maximum = 10;
            this.ExposuretrackBar.Name = "ExposuretrackBar";
            this.ExposuretrackBar.Size = new System.Drawing.Size(150, 45);
            this.ExposuretrackBar.TabIndex = 3;
            // 
            // pictureWellaro
            // 
            this.pictureWellaro.BackColor = System.Drawing.Color.White;
            this.pictureWellaro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureWellaro.Location = new System.Drawing.Point(238, 75);
            this.pictureWellaro.Name = "pictureWellaro";
            this.pictureWellaro.Size = new System.Drawing.Size(32, 32);
            this.pictureWellaro.TabIndex = 4;
            this.pictureWellaro.TabStop = false;
            // 
            // labelExposure
            // 
            this.labelExposure.AutoSize = true;
            this.labelExposure.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExposure.ForeColor = System.Drawing.Color.White;
            this.labelExposure.Location = new System.Drawing.Point(278, 83);
            this.labelExposure.Name = "labelExposure";
            this.labelExposure.Size = new System.Drawing.Size(15, 16);
            this.labelExposure.TabIndex = 5;
            this.labelExposure.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(48, 210);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";
            // 
            // buttonP1
            // 
            this.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP1.ForeColor = System.Drawing.Color.White;
            this.buttonP1.Location = new System.Drawing.Point(48, 251);
            this.buttonP1.Name = "buttonP1";
            this.buttonP1.Size = new System.Drawing.Size(56, 36);
            this.buttonP1.TabIndex = 7;
            this.buttonP1.Text = "1";
            this.buttonP1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP1.UseVisualStyleBackColor = false;
            // 
            // buttonP2
            // 
            this.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP2.ForeColor = System.Drawing.Color.White;
            this.buttonP2.Location = new System.Drawing.Point(119, 251);
            this.buttonP2.Name = "buttonP2";
            this.buttonP2.Size = new System.Drawing.Size(56, 36);
            this.buttonP2.TabIndex = 8;
            this.buttonP2.Text = "2";
            this.buttonP2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP2.UseVisualStyleBackColor = false;
            // 
            // buttonP3
            // 
            this.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP3.ForeColor = System.Drawing.Color.White;
            this.buttonP3.Location = new System.Drawing.Point(190, 251);
            this.buttonP3.Name = "buttonP3";
            this.buttonP3.Size = new System.Drawing.Size(56, 36);
            this.buttonP3.TabIndex = 9;
            this.buttonP3.Text = "3";
            this.buttonP3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP3.UseVisualStyleBackColor = false;
            // 
            // buttonP4
            // 
            this.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP4.ForeColor = System.Drawing.Color.White;
            this.buttonP4.Location = new System.Drawing.Point(190, 298);
            this.buttonP4.Name = "buttonP4";
            this.buttonP4.Size = new System.Drawing.Size(56, 36);
            this.buttonP4.TabIndex = 10;
            this.buttonP4.Text = "4";
            this.buttonP4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP4.UseVisualStyleBackColor = false;
            // 
            // buttonP5
            // 
            this.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP5.ForeColor = System.Drawing.Color.White;
            this.buttonP5.Location = new System.Drawing.Point(190, 345);
            this.buttonP5.Name = "buttonP5";
            this.buttonP5.Size = new System.Drawing.Size(56, 36);
            this.buttonP5.TabIndex = 11;
            this.buttonP5.Text = "5";
            this.buttonP5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP5.UseVisualStyleBackColor = false;
            // 
            // buttonP6
            // 
            this.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP6.ForeColor = System.Drawing.Color.White;
            this.buttonP6.Location = new System.Drawing.Point(119, 345);
            this.buttonP6.Name = "buttonP6";
            this.buttonP6.Size = new System.Drawing.Size(56, 36);
            this.buttonP6.TabIndex = 12;
            this.buttonP6.Text = "6";
            this.buttonP6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP6.UseVisualStyleBackColor = false;
            // 
            // buttonP7
            // 
            this.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP7.ForeColor = System.Drawing.Color.White;
            this.buttonP7.Location = new System.Drawing.Point(48, 345);
            this.buttonP7.Name = "buttonP7";
            this.buttonP7.Size = new System.Drawing.Size(56, 36);
            this.buttonP7.TabIndex = 13;
            this.buttonP7.Text = "7";
            this.buttonP7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP7.UseVisualStyleBackColor = false;
            // 
            // buttonP8
            // 
            this.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            this.buttonP8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonP8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonP8.ForeColor = System.Drawing.Color.White;
            this.buttonP8.Location = new System.Drawing.Point(48, 298);
            this.buttonP8.Name = "buttonP8";
            this.buttonP8.Size = new System.Drawing.Size(56, 36);
            this.buttonP8.TabIndex = 14;
            this.buttonP8.Text = "8";
            this.buttonP8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonP8.UseVisualStyleBackColor = false;
            // 
            // pictureBoxOK
            // 
            this.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._1;
            this.pictureBoxOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxOK.Location = new System.Drawing.Point(123, 292);
            this.pictureBoxOK.Name = "pictureBoxOK";
            this.pictureBoxOK.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxOK.TabIndex = 15;
            this.pictureBoxOK.TabStop = false;
            // 
            // buttonICancel
            // 
            this.buttonICancel.BackgroundImage = global::HIDSP15.Properties.Resources.close_off2;
            this.buttonICancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonICancel.FlatAppearance.BorderSize = 0;
            this.buttonICancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonICancel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonICancel.ForeColor = System.Drawing.Color.White;
            this.buttonICancel.Location = new System.Drawing.Point(48, 420);
            this.buttonICancel.Name = "buttonICancel";
            this.buttonICancel.Size = new System.Drawing.Size(120, 32);
            this.buttonICancel.TabIndex = 16;
            this.buttonICancel.Text = "Close";
            this.buttonICancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonICancel.UseVisualStyleBackColor = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            // 
            // TInstallForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.buttonICancel);
            this.Controls.Add(this.pictureBoxOK);
            this.Controls.Add(this.buttonP8);
            this.Controls.Add(this.buttonP7);
            this.Controls.Add(this.buttonP6);
            this.Controls.Add(this.buttonP5);
            this.Controls.Add(this.buttonP4);
            this.Controls.Add(this.buttonP3);
            this.Controls.Add(this.buttonP2);
            this.Controls.Add(this.buttonP1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelExposure);
            this.Controls.Add(this.pictureWellaro);
            this.Controls.Add(this.ExposuretrackBar);
            this.Controls.Add(this.pictureBoxdark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picturePreviewBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "TInstallForm";
            this.ShowInTaskbar = false;
            this.Text = "Installation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.picturePreviewBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExposuretrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWellaro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox picturePreviewBox;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.PictureBox pictureBoxdark;
        public System.Windows.Forms.TrackBar ExposuretrackBar;
        public System.Windows.Forms.PictureBox pictureWellaro;
        public System.Windows.Forms.Label labelExposure;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button buttonP1;
        public System.Windows.Forms.Button buttonP2;
        public System.Windows.Forms.Button buttonP3;
        public System.Windows.Forms.Button buttonP4;
        public System.Windows.Forms.Button buttonP5;
        public System.Windows.Forms.Button buttonP6;
        public System.Windows.Forms.Button buttonP7;
        public System.Windows.Forms.Button buttonP8;
        public System.Windows.Forms.PictureBox pictureBoxOK;
        public System.Windows.Forms.Button buttonICancel;
        public System.Windows.Forms.Timer timer1;
    }
}
