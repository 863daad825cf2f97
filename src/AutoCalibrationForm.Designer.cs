namespace HIDSP15
{
    partial class AutoCalibrationForm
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
            this.target = new System.Windows.Forms.PictureBox();
            this.target2 = new System.Windows.Forms.PictureBox();
            this.target3 = new System.Windows.Forms.PictureBox();
            this.target4 = new System.Windows.Forms.PictureBox();
            this.target5 = new System.Windows.Forms.PictureBox();
            this.target6 = new System.Windows.Forms.PictureBox();
            this.target7 = new System.Windows.Forms.PictureBox();
            this.target8 = new System.Windows.Forms.PictureBox();
            this.target9 = new System.Windows.Forms.PictureBox();
            this.DisplayMSG = new System.Windows.Forms.Label();
            this.timershow = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.target)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target9)).BeginInit();
            this.SuspendLayout();
            // 
            // target
            // 
            this.target.BackColor = System.Drawing.Color.Transparent;
            this.target.Location = new System.Drawing.Point(21, 2);
            this.target.Name = "target";
            this.target.Size = new System.Drawing.Size(60, 60);
            this.target.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target.TabIndex = 0;
            this.target.TabStop = false;
            // 
            // target2
            // 
            this.target2.BackColor = System.Drawing.Color.Transparent;
            this.target2.Location = new System.Drawing.Point(943, 2);
            this.target2.Name = "target2";
            this.target2.Size = new System.Drawing.Size(60, 60);
            this.target2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target2.TabIndex = 1;
            this.target2.TabStop = false;
            // 
            // target3
            // 
            this.target3.BackColor = System.Drawing.Color.Transparent;
            this.target3.Location = new System.Drawing.Point(21, 578);
            this.target3.Name = "target3";
            this.target3.Size = new System.Drawing.Size(60, 60);
            this.target3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target3.TabIndex = 2;
            this.target3.TabStop = false;
            // 
            // target4
            // 
            this.target4.BackColor = System.Drawing.Color.Transparent;
            this.target4.Location = new System.Drawing.Point(943, 578);
            this.target4.Name = "target4";
            this.target4.Size = new System.Drawing.Size(60, 60);
            this.target4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target4.TabIndex = 3;
            this.target4.TabStop = false;
            // 
            // target5
            // 
            this.target5.BackColor = System.Drawing.Color.Transparent;
            this.target5.Location = new System.Drawing.Point(21, 290);
            this.target5.Name = "target5";
            this.target5.Size = new System.Drawing.Size(60, 60);
            this.target5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target5.TabIndex = 4;
            this.target5.TabStop = false;
            // 
            // target6
            // 
            this.target6.BackColor = System.Drawing.Color.Transparent;
            this.target6.Location = new System.Drawing.Point(482, 290);
            this.target6.Name = "target6";
            this.target6.Size = new System.Drawing.Size(60, 60);
            this.target6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target6.TabIndex = 5;
            this.target6.TabStop = false;
            // 
            // target7
            // 
            this.target7.BackColor = System.Drawing.Color.Transparent;
            this.target7.Location = new System.Drawing.Point(943, 290);
            this.target7.Name = "target7";
            this.target7.Size = new System.Drawing.Size(60, 60);
            this.target7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target7.TabIndex = 6;
            this.target7.TabStop = false;
            // 
            // target8
            // 
            this.target8.BackColor = System.Drawing.Color.Transparent;
            this.target8.Location = new System.Drawing.Point(482, 2);
            this.target8.Name = "target8";
            this.target8.Size = new System.Drawing.Size(60, 60);
            this.target8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target8.TabIndex = 7;
            this.target8.TabStop = false;
            // 
            // target9
            // 
            this.target9.BackColor = System.Drawing.Color.Transparent;
            this.target9.Location = new System.Drawing.Point(482, 578);
            this.target9.Name = "target9";
            this.target9.Size = new System.Drawing.Size(60, 60);
            this.target9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target9.TabIndex = 8;
            this.target9.TabStop = false;
            // 
            // DisplayMSG
            // 
            this.DisplayMSG.AutoSize = true;
            this.DisplayMSG.BackColor = System.Drawing.Color.Transparent;
            this.DisplayMSG.ForeColor = System.Drawing.Color.White;
            this.DisplayMSG.Location = new System.Drawing.Point(337, 611);
            this.DisplayMSG.Name = "DisplayMSG";
            this.DisplayMSG.Size = new System.Drawing.Size(0, 12);
            this.DisplayMSG.TabIndex = 9;
            // 
            // AutoCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 640);
            this.Controls.Add(this.target);
            this.Controls.Add(this.target2);
            this.Controls.Add(this.target3);
            this.Controls.Add(this.target4);
            this.Controls.Add(this.target5);
            this.Controls.Add(this.target6);
            this.Controls.Add(this.target7);
            this.Controls.Add(this.target8);
            this.Controls.Add(this.target9);
            this.Controls.Add(this.DisplayMSG);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "AutoCalibrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AutoCalibrationForm";
            ((System.ComponentModel.ISupportInitialize)(this.target)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox target;
        public System.Windows.Forms.PictureBox target2;
        public System.Windows.Forms.PictureBox target3;
        public System.Windows.Forms.PictureBox target4;
        public System.Windows.Forms.PictureBox target5;
        public System.Windows.Forms.PictureBox target6;
        public System.Windows.Forms.PictureBox target7;
        public System.Windows.Forms.PictureBox target8;
        public System.Windows.Forms.PictureBox target9;
        public System.Windows.Forms.Label DisplayMSG;
        public System.Windows.Forms.Timer timershow;
    }
}
