namespace HIDSP15
{
    partial class MyCalibrationForm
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
            this.DisplayMSG = new System.Windows.Forms.Label();
            this.DisplayText = new System.Windows.Forms.Label();
            this.timerFront = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.target)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.target2)).BeginInit();
            this.SuspendLayout();
            // 
            // target
            // 
            this.target.BackColor = System.Drawing.Color.Transparent;
            this.target.Location = new System.Drawing.Point(26, 14);
            this.target.Name = "target";
            this.target.Size = new System.Drawing.Size(50, 50);
            this.target.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target.TabIndex = 0;
            this.target.TabStop = false;
            // 
            // target2
            // 
            this.target2.BackColor = System.Drawing.Color.Transparent;
            this.target2.Location = new System.Drawing.Point(200, 40);
            this.target2.Name = "target2";
            this.target2.Size = new System.Drawing.Size(100, 50);
            this.target2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.target2.TabIndex = 1;
            this.target2.TabStop = false;
            // 
            // DisplayMSG
            // 
            this.DisplayMSG.AutoSize = true;
            this.DisplayMSG.BackColor = System.Drawing.Color.Transparent;
            this.DisplayMSG.ForeColor = System.Drawing.Color.White;
            this.DisplayMSG.Location = new System.Drawing.Point(20, 610);
            this.DisplayMSG.Name = "DisplayMSG";
            this.DisplayMSG.Size = new System.Drawing.Size(71, 12);
            this.DisplayMSG.TabIndex = 2;
            this.DisplayMSG.Text = "ESC: Cancel";
            // 
            // DisplayText
            // 
            this.DisplayText.AutoSize = true;
            this.DisplayText.BackColor = System.Drawing.Color.Transparent;
            this.DisplayText.ForeColor = System.Drawing.Color.White;
            this.DisplayText.Location = new System.Drawing.Point(500, 615);
            this.DisplayText.Name = "DisplayText";
            this.DisplayText.Size = new System.Drawing.Size(0, 12);
            this.DisplayText.TabIndex = 3;
            // 
            // timerFront
            // 
            this.timerFront.Interval = 1000;
            // 
            // MyCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1024, 640);
            this.Controls.Add(this.target);
            this.Controls.Add(this.target2);
            this.Controls.Add(this.DisplayMSG);
            this.Controls.Add(this.DisplayText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MyCalibrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CalibrationForm";
            ((System.ComponentModel.ISupportInitialize)(this.target)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.target2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox target;
        public System.Windows.Forms.PictureBox target2;
        public System.Windows.Forms.Label DisplayMSG;
        public System.Windows.Forms.Label DisplayText;
        public System.Windows.Forms.Timer timerFront;
    }
}
