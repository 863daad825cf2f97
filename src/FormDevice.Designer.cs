namespace HIDSP15
{
    partial class FormDevice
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
            this.labelPID = new System.Windows.Forms.Label();
            this.textPID = new System.Windows.Forms.TextBox();
            this.labelUVCPID = new System.Windows.Forms.Label();
            this.textUVCPID = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.buttonSavePID = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPID
            // 
            this.labelPID.AutoSize = true;
            this.labelPID.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPID.Location = new System.Drawing.Point(12, 18);
            this.labelPID.Name = "labelPID";
            this.labelPID.Size = new System.Drawing.Size(62, 17);
            this.labelPID.TabIndex = 0;
            this.labelPID.Text = "HID PID";
            // 
            // textPID
            // 
            this.textPID.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPID.Location = new System.Drawing.Point(110, 15);
            this.textPID.Name = "textPID";
            this.textPID.Size = new System.Drawing.Size(260, 25);
            this.textPID.TabIndex = 1;
            // 
            // labelUVCPID
            // 
            this.labelUVCPID.AutoSize = true;
            this.labelUVCPID.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUVCPID.Location = new System.Drawing.Point(12, 53);
            this.labelUVCPID.Name = "labelUVCPID";
            this.labelUVCPID.Size = new System.Drawing.Size(65, 17);
            this.labelUVCPID.TabIndex = 2;
            this.labelUVCPID.Text = "UVC PID";
            // 
            // textUVCPID
            // 
            this.textUVCPID.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textUVCPID.Location = new System.Drawing.Point(110, 50);
            this.textUVCPID.Name = "textUVCPID";
            this.textUVCPID.Size = new System.Drawing.Size(260, 25);
            this.textUVCPID.TabIndex = 3;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(12, 88);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(74, 17);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "Password";
            // 
            // textPassword
            // 
            this.textPassword.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPassword.Location = new System.Drawing.Point(110, 85);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(260, 25);
            this.textPassword.TabIndex = 5;
            // 
            // buttonSavePID
            // 
            this.buttonSavePID.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSavePID.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSavePID.Location = new System.Drawing.Point(270, 122);
            this.buttonSavePID.Name = "buttonSavePID";
            this.buttonSavePID.Size = new System.Drawing.Size(100, 32);
            this.buttonSavePID.TabIndex = 6;
            this.buttonSavePID.Text = "Save";
            this.buttonSavePID.UseVisualStyleBackColor = true;
            // 
            // FormDevice
            // 
            this.AcceptButton = this.buttonSavePID;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 166);
            this.Controls.Add(this.labelPID);
            this.Controls.Add(this.textPID);
            this.Controls.Add(this.labelUVCPID);
            this.Controls.Add(this.textUVCPID);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.buttonSavePID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device PID";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPID;
        private System.Windows.Forms.TextBox textPID;
        private System.Windows.Forms.Label labelUVCPID;
        private System.Windows.Forms.TextBox textUVCPID;
        private System.Windows.Forms.Label labelPassword;
        public System.Windows.Forms.TextBox textPassword;
        public System.Windows.Forms.Button buttonSavePID;
    }
}
