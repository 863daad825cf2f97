namespace HIDSP15
{
    partial class PasswordForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCL = new System.Windows.Forms.Button();
            this.buttonDT = new System.Windows.Forms.Button();
            this.buttonFdefault = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelVer = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBoxCT = new System.Windows.Forms.PictureBox();
            this.pictureBoxEDI = new System.Windows.Forms.PictureBox();
            this.radioButtonCT = new System.Windows.Forms.RadioButton();
            this.radioButtonEDI = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBoxLamp = new System.Windows.Forms.PictureBox();
            this.pictureBoxLaser = new System.Windows.Forms.PictureBox();
            this.radioButtonLamp = new System.Windows.Forms.RadioButton();
            this.radioButtonLaser = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDI)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaser)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonCL);
            this.groupBox1.Controls.Add(this.buttonDT);
            this.groupBox1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 75);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project Mode";
            // 
            // buttonCL
            // 
            this.buttonCL.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCL.Location = new System.Drawing.Point(125, 21);
            this.buttonCL.Name = "buttonCL";
            this.buttonCL.Size = new System.Drawing.Size(95, 35);
            this.buttonCL.TabIndex = 1;
            this.buttonCL.Text = "Wall";
            this.buttonCL.UseVisualStyleBackColor = true;
            // 
            // buttonDT
            // 
            this.buttonDT.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDT.Location = new System.Drawing.Point(24, 21);
            this.buttonDT.Name = "buttonDT";
            this.buttonDT.Size = new System.Drawing.Size(95, 35);
            this.buttonDT.TabIndex = 0;
            this.buttonDT.Text = "Desktop";
            this.buttonDT.UseVisualStyleBackColor = true;
            // 
            // buttonFdefault
            // 
            this.buttonFdefault.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFdefault.Location = new System.Drawing.Point(14, 71);
            this.buttonFdefault.Name = "buttonFdefault";
            this.buttonFdefault.Size = new System.Drawing.Size(239, 38);
            this.buttonFdefault.TabIndex = 10;
            this.buttonFdefault.Text = "Factory Default";
            this.buttonFdefault.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "Ver.";
            this.label2.Visible = false;
            // 
            // labelVer
            // 
            this.labelVer.AutoSize = true;
            this.labelVer.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVer.Location = new System.Drawing.Point(11, 213);
            this.labelVer.Name = "labelVer";
            this.labelVer.Size = new System.Drawing.Size(18, 17);
            this.labelVer.TabIndex = 8;
            this.labelVer.Text = "\"\"";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.textBox1.Location = new System.Drawing.Point(121, 13);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(132, 30);
            this.textBox1.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(12, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 30);
            this.button1.TabIndex = 7;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBoxCT);
            this.groupBox2.Controls.Add(this.pictureBoxEDI);
            this.groupBox2.Controls.Add(this.radioButtonCT);
            this.groupBox2.Controls.Add(this.radioButtonEDI);
            this.groupBox2.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(264, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 392);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            // 
            // pictureBoxCT
            // 
            this.pictureBoxCT.BackColor = System.Drawing.Color.Gray;
            this.pictureBoxCT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxCT.Image = global::HIDSP15.Properties.Resources.Privora_Curtain_Front;
            this.pictureBoxCT.Location = new System.Drawing.Point(99, 248);
            this.pictureBoxCT.Name = "pictureBoxCT";
            this.pictureBoxCT.Size = new System.Drawing.Size(236, 77);
            this.pictureBoxCT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCT.TabIndex = 3;
            this.pictureBoxCT.TabStop = false;
            // 
            // pictureBoxEDI
            // 
            this.pictureBoxEDI.BackColor = System.Drawing.Color.Gray;
            this.pictureBoxEDI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxEDI.Image = global::HIDSP15.Properties.Resources.EDI_Curtain_Front;
            this.pictureBoxEDI.Location = new System.Drawing.Point(99, 58);
            this.pictureBoxEDI.Name = "pictureBoxEDI";
            this.pictureBoxEDI.Size = new System.Drawing.Size(236, 77);
            this.pictureBoxEDI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxEDI.TabIndex = 2;
            this.pictureBoxEDI.TabStop = false;
            // 
            // radioButtonCT
            // 
            this.radioButtonCT.AutoSize = true;
            this.radioButtonCT.Location = new System.Drawing.Point(36, 285);
            this.radioButtonCT.Name = "radioButtonCT";
            this.radioButtonCT.Size = new System.Drawing.Size(14, 13);
            this.radioButtonCT.TabIndex = 1;
            this.radioButtonCT.TabStop = true;
            this.radioButtonCT.UseVisualStyleBackColor = true;
            // 
            // radioButtonEDI
            // 
            this.radioButtonEDI.AutoSize = true;
            this.radioButtonEDI.Location = new System.Drawing.Point(36, 94);
            this.radioButtonEDI.Name = "radioButtonEDI";
            this.radioButtonEDI.Size = new System.Drawing.Size(14, 13);
            this.radioButtonEDI.TabIndex = 0;
            this.radioButtonEDI.TabStop = true;
            this.radioButtonEDI.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBoxLamp);
            this.groupBox3.Controls.Add(this.pictureBoxLaser);
            this.groupBox3.Controls.Add(this.radioButtonLamp);
            this.groupBox3.Controls.Add(this.radioButtonLaser);
            this.groupBox3.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(638, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(368, 392);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            // 
            // pictureBoxLamp
            // 
            this.pictureBoxLamp.BackColor = System.Drawing.Color.Gray;
            this.pictureBoxLamp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxLamp.Image = global::HIDSP15.Properties.Resources.Lamp1;
            this.pictureBoxLamp.Location = new System.Drawing.Point(124, 217);
            this.pictureBoxLamp.Name = "pictureBoxLamp";
            this.pictureBoxLamp.Size = new System.Drawing.Size(221, 169);
            this.pictureBoxLamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLamp.TabIndex = 3;
            this.pictureBoxLamp.TabStop = false;
            // 
            // pictureBoxLaser
            // 
            this.pictureBoxLaser.BackColor = System.Drawing.Color.Gray;
            this.pictureBoxLaser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxLaser.Image = global::HIDSP15.Properties.Resources.SSI;
            this.pictureBoxLaser.Location = new System.Drawing.Point(124, 25);
            this.pictureBoxLaser.Name = "pictureBoxLaser";
            this.pictureBoxLaser.Size = new System.Drawing.Size(221, 169);
            this.pictureBoxLaser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLaser.TabIndex = 2;
            this.pictureBoxLaser.TabStop = false;
            // 
            // radioButtonLamp
            // 
            this.radioButtonLamp.AutoSize = true;
            this.radioButtonLamp.Location = new System.Drawing.Point(36, 297);
            this.radioButtonLamp.Name = "radioButtonLamp";
            this.radioButtonLamp.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLamp.TabIndex = 1;
            this.radioButtonLamp.UseVisualStyleBackColor = true;
            // 
            // radioButtonLaser
            // 
            this.radioButtonLaser.AutoSize = true;
            this.radioButtonLaser.Checked = true;
            this.radioButtonLaser.Location = new System.Drawing.Point(36, 94);
            this.radioButtonLaser.Name = "radioButtonLaser";
            this.radioButtonLaser.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLaser.TabIndex = 0;
            this.radioButtonLaser.TabStop = true;
            this.radioButtonLaser.UseVisualStyleBackColor = true;
            // 
            // PasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1030, 445);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonFdefault);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelVer);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "engineer Tool";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PasswordForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEDI)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLaser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button buttonCL;
        public System.Windows.Forms.Button buttonDT;
        public System.Windows.Forms.Button buttonFdefault;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.RadioButton radioButtonCT;
        public System.Windows.Forms.RadioButton radioButtonEDI;
        public System.Windows.Forms.Label labelVer;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.PictureBox pictureBoxCT;
        public System.Windows.Forms.PictureBox pictureBoxEDI;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.PictureBox pictureBoxLamp;
        public System.Windows.Forms.PictureBox pictureBoxLaser;
        public System.Windows.Forms.RadioButton radioButtonLamp;
        public System.Windows.Forms.RadioButton radioButtonLaser;
        public System.Windows.Forms.Button button1;
    }
}
