namespace HIDSP15
{
    partial class TestForm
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
            this.radioButtonAuto = new System.Windows.Forms.RadioButton();
            this.radioButtonM = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonUPP = new System.Windows.Forms.Button();
            this.buttonNextP = new System.Windows.Forms.Button();
            this.buttonXP = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.pictureBG = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBG)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.radioButtonAuto);
            this.groupBox1.Controls.Add(this.radioButtonM);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.buttonUPP);
            this.groupBox1.Controls.Add(this.buttonNextP);
            this.groupBox1.Controls.Add(this.buttonXP);
            this.groupBox1.Controls.Add(this.buttonSave);
            this.groupBox1.Controls.Add(this.buttonClose);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(232, 255);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 195);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Accuracy Test";
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.AutoSize = true;
            this.radioButtonAuto.Location = new System.Drawing.Point(15, 24);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(50, 20);
            this.radioButtonAuto.TabIndex = 0;
            this.radioButtonAuto.Text = "Auto";
            this.radioButtonAuto.UseVisualStyleBackColor = true;
            // 
            // radioButtonM
            // 
            this.radioButtonM.AutoSize = true;
            this.radioButtonM.Location = new System.Drawing.Point(85, 24);
            this.radioButtonM.Name = "radioButtonM";
            this.radioButtonM.Size = new System.Drawing.Size(62, 20);
            this.radioButtonM.TabIndex = 1;
            this.radioButtonM.Text = "Middle";
            this.radioButtonM.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(170, 24);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(50, 20);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Grid";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // buttonUPP
            // 
            this.buttonUPP.Location = new System.Drawing.Point(15, 55);
            this.buttonUPP.Name = "buttonUPP";
            this.buttonUPP.Size = new System.Drawing.Size(110, 35);
            this.buttonUPP.TabIndex = 3;
            this.buttonUPP.Text = "Previous";
            this.buttonUPP.UseVisualStyleBackColor = true;
            // 
            // buttonNextP
            // 
            this.buttonNextP.Location = new System.Drawing.Point(135, 55);
            this.buttonNextP.Name = "buttonNextP";
            this.buttonNextP.Size = new System.Drawing.Size(110, 35);
            this.buttonNextP.TabIndex = 4;
            this.buttonNextP.Text = "Next";
            this.buttonNextP.UseVisualStyleBackColor = true;
            // 
            // buttonXP
            // 
            this.buttonXP.Location = new System.Drawing.Point(15, 100);
            this.buttonXP.Name = "buttonXP";
            this.buttonXP.Size = new System.Drawing.Size(110, 35);
            this.buttonXP.TabIndex = 5;
            this.buttonXP.Text = "XP Mode";
            this.buttonXP.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(135, 100);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(110, 35);
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(15, 145);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(230, 35);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // pictureBG
            // 
            this.pictureBG.BackColor = System.Drawing.Color.White;
            this.pictureBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBG.Location = new System.Drawing.Point(0, 0);
            this.pictureBG.Name = "pictureBG";
            this.pictureBG.Size = new System.Drawing.Size(1024, 640);
            this.pictureBG.TabIndex = 1;
            this.pictureBG.TabStop = false;
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 640);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBG);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TestForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBG)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButtonAuto;
        public System.Windows.Forms.RadioButton radioButtonM;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.Button buttonUPP;
        public System.Windows.Forms.Button buttonNextP;
        public System.Windows.Forms.Button buttonXP;
        public System.Windows.Forms.Button buttonSave;
        public System.Windows.Forms.Button buttonClose;
        public System.Windows.Forms.PictureBox pictureBG;
    }
}
