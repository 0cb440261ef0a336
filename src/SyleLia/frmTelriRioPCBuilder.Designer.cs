namespace SyleLia
{
    partial class frmTelriRioPCBuilder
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
            this.dlComputer = new System.Windows.Forms.ComboBox();
            this.lblComputer = new System.Windows.Forms.Label();
            this.btnBuild = new System.Windows.Forms.Button();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.btnGetSysInfo = new System.Windows.Forms.Button();
            this.btnDISM = new System.Windows.Forms.Button();
            this.lblStore = new System.Windows.Forms.Label();
            this.dlStore = new System.Windows.Forms.ComboBox();
            this.lblRemote = new System.Windows.Forms.Label();
            this.cbRemote = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // dlComputer
            // 
            this.dlComputer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlComputer.FormattingEnabled = true;
            this.dlComputer.Items.AddRange(new object[] {
            "Down Desk",
            "MOB",
            "Sign",
            "TAB",
            "Workstation"});
            this.dlComputer.Location = new System.Drawing.Point(82, 12);
            this.dlComputer.Name = "dlComputer";
            this.dlComputer.Size = new System.Drawing.Size(190, 21);
            this.dlComputer.Sorted = true;
            this.dlComputer.TabIndex = 2;
            this.dlComputer.SelectedIndexChanged += new System.EventHandler(this.dlComputer_SelectedIndexChanged);
            // 
            // lblComputer
            // 
            this.lblComputer.AutoSize = true;
            this.lblComputer.Location = new System.Drawing.Point(18, 15);
            this.lblComputer.Name = "lblComputer";
            this.lblComputer.Size = new System.Drawing.Size(58, 13);
            this.lblComputer.TabIndex = 3;
            this.lblComputer.Text = "Computer: ";
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(12, 89);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(120, 23);
            this.btnBuild.TabIndex = 4;
            this.btnBuild.Text = "Build";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // tbOutput
            // 
            this.tbOutput.Location = new System.Drawing.Point(12, 118);
            this.tbOutput.Multiline = true;
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ReadOnly = true;
            this.tbOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOutput.Size = new System.Drawing.Size(260, 135);
            this.tbOutput.TabIndex = 6;
            // 
            // btnGetSysInfo
            // 
            this.btnGetSysInfo.Location = new System.Drawing.Point(138, 89);
            this.btnGetSysInfo.Name = "btnGetSysInfo";
            this.btnGetSysInfo.Size = new System.Drawing.Size(134, 23);
            this.btnGetSysInfo.TabIndex = 7;
            this.btnGetSysInfo.Text = "Get System Info";
            this.btnGetSysInfo.UseVisualStyleBackColor = true;
            this.btnGetSysInfo.Click += new System.EventHandler(this.btnGetSysInfo_Click);
            // 
            // btnDISM
            // 
            this.btnDISM.Location = new System.Drawing.Point(12, 259);
            this.btnDISM.Name = "btnDISM";
            this.btnDISM.Size = new System.Drawing.Size(260, 23);
            this.btnDISM.TabIndex = 8;
            this.btnDISM.Text = "DISM Optimization (Optional)";
            this.btnDISM.UseVisualStyleBackColor = true;
            this.btnDISM.Click += new System.EventHandler(this.btnDISM_Click);
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(38, 42);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(38, 13);
            this.lblStore.TabIndex = 9;
            this.lblStore.Text = "Store: ";
            // 
            // dlStore
            // 
            this.dlStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlStore.FormattingEnabled = true;
            this.dlStore.Items.AddRange(new object[] {
            "Albuquerque",
            "Davie",
            "Davis",
            "Fremont",
            "Ft. Myers",
            "Mesa",
            "Optional",
            "Orlando / Sanford",
            "Port St. Lucie",
            "Quartzsite",
            "San Diego",
            "Tucson"});
            this.dlStore.Location = new System.Drawing.Point(82, 39);
            this.dlStore.Name = "dlStore";
            this.dlStore.Size = new System.Drawing.Size(190, 21);
            this.dlStore.Sorted = true;
            this.dlStore.TabIndex = 10;
            // 
            // lblRemote
            // 
            this.lblRemote.AutoSize = true;
            this.lblRemote.Location = new System.Drawing.Point(26, 67);
            this.lblRemote.Name = "lblRemote";
            this.lblRemote.Size = new System.Drawing.Size(50, 13);
            this.lblRemote.TabIndex = 11;
            this.lblRemote.Text = "Remote: ";
            // 
            // cbRemote
            // 
            this.cbRemote.AutoSize = true;
            this.cbRemote.Location = new System.Drawing.Point(82, 66);
            this.cbRemote.Name = "cbRemote";
            this.cbRemote.Size = new System.Drawing.Size(72, 17);
            this.cbRemote.TabIndex = 12;
            this.cbRemote.Text = "FortiClient";
            this.cbRemote.UseVisualStyleBackColor = true;
            // 
            // frmTelriRioPCBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 291);
            this.Controls.Add(this.cbRemote);
            this.Controls.Add(this.lblRemote);
            this.Controls.Add(this.dlStore);
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.btnDISM);
            this.Controls.Add(this.btnGetSysInfo);
            this.Controls.Add(this.tbOutput);
            this.Controls.Add(this.btnBuild);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.dlComputer);
            this.Name = "frmTelriRioPCBuilder";
            this.Text = "TelriRio PC Builder 2.6";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox dlComputer;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.TextBox tbOutput;
        private System.Windows.Forms.Button btnGetSysInfo;
        private System.Windows.Forms.Button btnDISM;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.ComboBox dlStore;
        private System.Windows.Forms.Label lblRemote;
        private System.Windows.Forms.CheckBox cbRemote;
    }
}
