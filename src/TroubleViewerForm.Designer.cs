namespace HIDSP15
{
    partial class TroubleViewerForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.picturePreviewBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxdark = new System.Windows.Forms.PictureBox();
            this.ExposuretrackBar = new System.Windows.Forms.TrackBar();
            this.pictureWellaro = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.pictureBoxOK = new System.Windows.Forms.PictureBox();
            this.pictureBoxNG = new System.Windows.Forms.PictureBox();
            this.pictureBoxNG2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxNG3 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreviewBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExposuretrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWellaro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNG3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel1.Controls.Add(this.picturePreviewBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBoxdark);
            this.panel1.Controls.Add(this.ExposuretrackBar);
            this.panel1.Controls.Add(this.pictureWellaro);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Location = new System.Drawing.Point(162, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 550);
            this.panel1.TabIndex = 0;
            // 
            // picturePreviewBox
            // 
            this.picturePreviewBox.BackColor = System.Drawing.Color.DimGray;
            this.picturePreviewBox.Location = new System.Drawing.Point(30, 10);
            this.picturePreviewBox.Name = "picturePreviewBox";
            this.picturePreviewBox.Size = new System.Drawing.Size(640, 480);
            this.picturePreviewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picturePreviewBox.TabIndex = 0;
            this.picturePreviewBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(30, 508);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // pictureBoxdark
            // 
            this.pictureBoxdark.BackColor = System.Drawing.Color.DimGray;
            this.pictureBoxdark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxdark.Location = new System.Drawing.Point(250, 500);
            this.pictureBoxdark.Name = "pictureBoxdark";
            this.pictureBoxdark.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxdark.TabIndex = 2;
            this.pictureBoxdark.TabStop = false;
            // 
            // ExposuretrackBar
            // 
            this.ExposuretrackBar.Location = new System.Drawing.Point(288, 495);
            this.ExposuretrackBar.Maximum = 10;
            this.ExposuretrackBar.Name = "ExposuretrackBar";
            this.ExposuretrackBar.Size = new System.Drawing.Size(200, 45);
            this.ExposuretrackBar.TabIndex = 3;
            // 
            // pictureWellaro
            // 
            this.pictureWellaro.BackColor = System.Drawing.Color.White;
            this.pictureWellaro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureWellaro.Location = new System.Drawing.Point(494, 500);
            this.pictureWellaro.Name = "pictureWellaro";
            this.pictureWellaro.Size = new System.Drawing.Size(32, 32);
            this.pictureWellaro.TabIndex = 4;
            this.pictureWellaro.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage = global::HIDSP15.Properties.Resources.close_off2;
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(550, 500);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 32);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // pictureBoxOK
            // 
            this.pictureBoxOK.Location = new System.Drawing.Point(232, 600);
            this.pictureBoxOK.Name = "pictureBoxOK";
            this.pictureBoxOK.Size = new System.Drawing.Size(128, 96);
            this.pictureBoxOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxOK.TabIndex = 1;
            this.pictureBoxOK.TabStop = false;
            // 
            // pictureBoxNG
            // 
            this.pictureBoxNG.Location = new System.Drawing.Point(372, 600);
            this.pictureBoxNG.Name = "pictureBoxNG";
            this.pictureBoxNG.Size = new System.Drawing.Size(128, 96);
            this.pictureBoxNG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNG.TabIndex = 2;
            this.pictureBoxNG.TabStop = false;
            // 
            // pictureBoxNG2
            // 
            this.pictureBoxNG2.Location = new System.Drawing.Point(512, 600);
            this.pictureBoxNG2.Name = "pictureBoxNG2";
            this.pictureBoxNG2.Size = new System.Drawing.Size(128, 96);
            this.pictureBoxNG2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNG2.TabIndex = 3;
            this.pictureBoxNG2.TabStop = false;
            // 
            // pictureBoxNG3
            // 
            this.pictureBoxNG3.Location = new System.Drawing.Point(652, 600);
            this.pictureBoxNG3.Name = "pictureBoxNG3";
            this.pictureBoxNG3.Size = new System.Drawing.Size(128, 96);
            this.pictureBoxNG3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNG3.TabIndex = 4;
            this.pictureBoxNG3.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            // 
            // TroubleViewerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pictureBoxNG3);
            this.Controls.Add(this.pictureBoxNG2);
            this.Controls.Add(this.pictureBoxNG);
            this.Controls.Add(this.pictureBoxOK);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "TroubleViewerForm";
            this.ShowInTaskbar = false;
            this.Text = "TroubleViewerForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreviewBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxdark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExposuretrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWellaro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNG3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.PictureBox picturePreviewBox;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.PictureBox pictureBoxdark;
        public System.Windows.Forms.TrackBar ExposuretrackBar;
        public System.Windows.Forms.PictureBox pictureWellaro;
        public System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.PictureBox pictureBoxOK;
        public System.Windows.Forms.PictureBox pictureBoxNG;
        public System.Windows.Forms.PictureBox pictureBoxNG2;
        public System.Windows.Forms.PictureBox pictureBoxNG3;
        public System.Windows.Forms.Timer timer1;
    }
}
