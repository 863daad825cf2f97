namespace HIDSP15
{
    partial class LangsForm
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
            this.LangENG = new System.Windows.Forms.Button();
            this.LangTC = new System.Windows.Forms.Button();
            this.LangSC = new System.Windows.Forms.Button();
            this.LangJap = new System.Windows.Forms.Button();
            this.LangKO = new System.Windows.Forms.Button();
            this.LangRU = new System.Windows.Forms.Button();
            this.LangPort = new System.Windows.Forms.Button();
            this.LangDutch = new System.Windows.Forms.Button();
            this.LangSwedish = new System.Windows.Forms.Button();
            this.LangPolish = new System.Windows.Forms.Button();
            this.LangSpanish = new System.Windows.Forms.Button();
            this.LangItalian = new System.Windows.Forms.Button();
            this.LangFrench = new System.Windows.Forms.Button();
            this.LangGerman = new System.Windows.Forms.Button();
            this.LangTR = new System.Windows.Forms.Button();
            this.LangNO = new System.Windows.Forms.Button();
            this.LangAR = new System.Windows.Forms.Button();
            this.timershow = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LangENG
            // 
            this.LangENG.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangENG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangENG.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangENG.Location = new System.Drawing.Point(8, 8);
            this.LangENG.Name = "LangENG";
            this.LangENG.Size = new System.Drawing.Size(108, 48);
            this.LangENG.TabIndex = 0;
            this.LangENG.Text = "English";
            this.LangENG.UseVisualStyleBackColor = true;
            // 
            // LangTC
            // 
            this.LangTC.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangTC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangTC.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangTC.Location = new System.Drawing.Point(124, 8);
            this.LangTC.Name = "LangTC";
            this.LangTC.Size = new System.Drawing.Size(108, 48);
            this.LangTC.TabIndex = 1;
            this.LangTC.Text = "繁體中文";
            this.LangTC.UseVisualStyleBackColor = true;
            // 
            // LangSC
            // 
            this.LangSC.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangSC.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangSC.Location = new System.Drawing.Point(240, 8);
            this.LangSC.Name = "LangSC";
            this.LangSC.Size = new System.Drawing.Size(108, 48);
            this.LangSC.TabIndex = 2;
            this.LangSC.Text = "简体中文";
            this.LangSC.UseVisualStyleBackColor = true;
            // 
            // LangJap
            // 
            this.LangJap.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangJap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangJap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangJap.Location = new System.Drawing.Point(8, 64);
            this.LangJap.Name = "LangJap";
            this.LangJap.Size = new System.Drawing.Size(108, 48);
            this.LangJap.TabIndex = 3;
            this.LangJap.Text = "日本語";
            this.LangJap.UseVisualStyleBackColor = true;
            // 
            // LangKO
            // 
            this.LangKO.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangKO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangKO.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangKO.Location = new System.Drawing.Point(124, 64);
            this.LangKO.Name = "LangKO";
            this.LangKO.Size = new System.Drawing.Size(108, 48);
            this.LangKO.TabIndex = 4;
            this.LangKO.Text = "한국어";
            this.LangKO.UseVisualStyleBackColor = true;
            // 
            // LangRU
            // 
            this.LangRU.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangRU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangRU.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangRU.Location = new System.Drawing.Point(240, 64);
            this.LangRU.Name = "LangRU";
            this.LangRU.Size = new System.Drawing.Size(108, 48);
            this.LangRU.TabIndex = 5;
            this.LangRU.Text = "Русский";
            this.LangRU.UseVisualStyleBackColor = true;
            // 
            // LangPort
            // 
            this.LangPort.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangPort.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangPort.Location = new System.Drawing.Point(8, 120);
            this.LangPort.Name = "LangPort";
            this.LangPort.Size = new System.Drawing.Size(108, 48);
            this.LangPort.TabIndex = 6;
            this.LangPort.Text = "Português";
            this.LangPort.UseVisualStyleBackColor = true;
            // 
            // LangDutch
            // 
            this.LangDutch.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangDutch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangDutch.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangDutch.Location = new System.Drawing.Point(124, 120);
            this.LangDutch.Name = "LangDutch";
            this.LangDutch.Size = new System.Drawing.Size(108, 48);
            this.LangDutch.TabIndex = 7;
            this.LangDutch.Text = "Nederlands";
            this.LangDutch.UseVisualStyleBackColor = true;
            // 
            // LangSwedish
            // 
            this.LangSwedish.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangSwedish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangSwedish.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangSwedish.Location = new System.Drawing.Point(240, 120);
            this.LangSwedish.Name = "LangSwedish";
            this.LangSwedish.Size = new System.Drawing.Size(108, 48);
            this.LangSwedish.TabIndex = 8;
            this.LangSwedish.Text = "Svenska";
            this.LangSwedish.UseVisualStyleBackColor = true;
            // 
            // LangPolish
            // 
            this.LangPolish.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangPolish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangPolish.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangPolish.Location = new System.Drawing.Point(8, 176);
            this.LangPolish.Name = "LangPolish";
            this.LangPolish.Size = new System.Drawing.Size(108, 48);
            this.LangPolish.TabIndex = 9;
            this.LangPolish.Text = "Polski";
            this.LangPolish.UseVisualStyleBackColor = true;
            // 
            // LangSpanish
            // 
            this.LangSpanish.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangSpanish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangSpanish.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangSpanish.Location = new System.Drawing.Point(124, 176);
            this.LangSpanish.Name = "LangSpanish";
            this.LangSpanish.Size = new System.Drawing.Size(108, 48);
            this.LangSpanish.TabIndex = 10;
            this.LangSpanish.Text = "Español";
            this.LangSpanish.UseVisualStyleBackColor = true;
            // 
            // LangItalian
            // 
            this.LangItalian.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangItalian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangItalian.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangItalian.Location = new System.Drawing.Point(240, 176);
            this.LangItalian.Name = "LangItalian";
            this.LangItalian.Size = new System.Drawing.Size(108, 48);
            this.LangItalian.TabIndex = 11;
            this.LangItalian.Text = "Italiano";
            this.LangItalian.UseVisualStyleBackColor = true;
            // 
            // LangFrench
            // 
            this.LangFrench.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangFrench.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangFrench.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangFrench.Location = new System.Drawing.Point(8, 232);
            this.LangFrench.Name = "LangFrench";
            this.LangFrench.Size = new System.Drawing.Size(108, 48);
            this.LangFrench.TabIndex = 12;
            this.LangFrench.Text = "Français";
            this.LangFrench.UseVisualStyleBackColor = true;
            // 
            // LangGerman
            // 
            this.LangGerman.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangGerman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangGerman.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangGerman.Location = new System.Drawing.Point(124, 232);
            this.LangGerman.Name = "LangGerman";
            this.LangGerman.Size = new System.Drawing.Size(108, 48);
            this.LangGerman.TabIndex = 13;
            this.LangGerman.Text = "Deutsch";
            this.LangGerman.UseVisualStyleBackColor = true;
            // 
            // LangTR
            // 
            this.LangTR.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangTR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangTR.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangTR.Location = new System.Drawing.Point(240, 232);
            this.LangTR.Name = "LangTR";
            this.LangTR.Size = new System.Drawing.Size(108, 48);
            this.LangTR.TabIndex = 14;
            this.LangTR.Text = "Türkçe";
            this.LangTR.UseVisualStyleBackColor = true;
            // 
            // LangNO
            // 
            this.LangNO.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangNO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangNO.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangNO.Location = new System.Drawing.Point(8, 288);
            this.LangNO.Name = "LangNO";
            this.LangNO.Size = new System.Drawing.Size(108, 48);
            this.LangNO.TabIndex = 15;
            this.LangNO.Text = "Norsk";
            this.LangNO.UseVisualStyleBackColor = true;
            // 
            // LangAR
            // 
            this.LangAR.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.LangAR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangAR.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LangAR.Location = new System.Drawing.Point(124, 288);
            this.LangAR.Name = "LangAR";
            this.LangAR.Size = new System.Drawing.Size(108, 48);
            this.LangAR.TabIndex = 16;
            this.LangAR.Text = "العربية";
            this.LangAR.UseVisualStyleBackColor = true;
            // 
            // LangsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(356, 344);
            this.Controls.Add(this.LangAR);
            this.Controls.Add(this.LangNO);
            this.Controls.Add(this.LangTR);
            this.Controls.Add(this.LangGerman);
            this.Controls.Add(this.LangFrench);
            this.Controls.Add(this.LangItalian);
            this.Controls.Add(this.LangSpanish);
            this.Controls.Add(this.LangPolish);
            this.Controls.Add(this.LangSwedish);
            this.Controls.Add(this.LangDutch);
            this.Controls.Add(this.LangPort);
            this.Controls.Add(this.LangRU);
            this.Controls.Add(this.LangKO);
            this.Controls.Add(this.LangJap);
            this.Controls.Add(this.LangSC);
            this.Controls.Add(this.LangTC);
            this.Controls.Add(this.LangENG);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "LangsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LangsForm";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button LangENG;
        public System.Windows.Forms.Button LangTC;
        public System.Windows.Forms.Button LangSC;
        public System.Windows.Forms.Button LangJap;
        public System.Windows.Forms.Button LangKO;
        public System.Windows.Forms.Button LangRU;
        public System.Windows.Forms.Button LangPort;
        public System.Windows.Forms.Button LangDutch;
        public System.Windows.Forms.Button LangSwedish;
        public System.Windows.Forms.Button LangPolish;
        public System.Windows.Forms.Button LangSpanish;
        public System.Windows.Forms.Button LangItalian;
        public System.Windows.Forms.Button LangFrench;
        public System.Windows.Forms.Button LangGerman;
        public System.Windows.Forms.Button LangTR;
        public System.Windows.Forms.Button LangNO;
        public System.Windows.Forms.Button LangAR;
        public System.Windows.Forms.Timer timershow;
    }
}
