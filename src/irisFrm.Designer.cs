namespace Iris
{
    partial class irisFrm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(irisFrm));
            this.connectionGrp = new System.Windows.Forms.GroupBox();
            this.connectionPic = new System.Windows.Forms.PictureBox();
            this.connectBtn = new System.Windows.Forms.Button();
            this.systemCbo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.reloadPortsBtn = new System.Windows.Forms.Button();
            this.comCbo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.systemControlGrp = new System.Windows.Forms.GroupBox();
            this.extractionModeChk = new System.Windows.Forms.CheckBox();
            this.emissionCbo = new System.Windows.Forms.ComboBox();
            this.lblEmission = new System.Windows.Forms.Label();
            this.dichroicCbo = new System.Windows.Forms.ComboBox();
            this.lblDichroic = new System.Windows.Forms.Label();
            this.diskBtn = new System.Windows.Forms.Button();
            this.spinningPositionCbo = new System.Windows.Forms.ComboBox();
            this.lblSpinningPosition = new System.Windows.Forms.Label();
            this.crestLogoPic = new System.Windows.Forms.PictureBox();
            this.connectionGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionPic)).BeginInit();
            this.systemControlGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crestLogoPic)).BeginInit();
            this.SuspendLayout();
            // 
            // connectionGrp
            // 
            this.connectionGrp.Controls.Add(this.connectionPic);
            this.connectionGrp.Controls.Add(this.connectBtn);
            this.connectionGrp.Controls.Add(this.systemCbo);
            this.connectionGrp.Controls.Add(this.label2);
            this.connectionGrp.Controls.Add(this.reloadPortsBtn);
            this.connectionGrp.Controls.Add(this.comCbo);
            this.connectionGrp.Controls.Add(this.label1);
            this.connectionGrp.Location = new System.Drawing.Point(12, 12);
            this.connectionGrp.Name = "connectionGrp";
            this.connectionGrp.Size = new System.Drawing.Size(234, 142);
            this.connectionGrp.TabIndex = 0;
            this.connectionGrp.TabStop = false;
            this.connectionGrp.Text = "Connection";
            // 
            // connectionPic
            // 
            this.connectionPic.Location = new System.Drawing.Point(149, 86);
            this.connectionPic.Name = "connectionPic";
            this.connectionPic.Size = new System.Drawing.Size(55, 50);
            this.connectionPic.TabIndex = 9;
            this.connectionPic.TabStop = false;
            // 
            // connectBtn
            // 
            this.connectBtn.Location = new System.Drawing.Point(56, 99);
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(87, 23);
            this.connectBtn.TabIndex = 8;
            this.connectBtn.Text = "Connect";
            this.connectBtn.UseVisualStyleBackColor = true;
            this.connectBtn.Click += new System.EventHandler(this.connectBtn_Click);
            // 
            // systemCbo
            // 
            this.systemCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.systemCbo.FormattingEnabled = true;
            this.systemCbo.Items.AddRange(new object[] {
            "X-LIGHT V1/V2"});
            this.systemCbo.Location = new System.Drawing.Point(56, 56);
            this.systemCbo.Name = "systemCbo";
            this.systemCbo.Size = new System.Drawing.Size(159, 21);
            this.systemCbo.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "System";
            // 
            // reloadPortsBtn
            // 
            this.reloadPortsBtn.Location = new System.Drawing.Point(128, 28);
            this.reloadPortsBtn.Name = "reloadPortsBtn";
            this.reloadPortsBtn.Size = new System.Drawing.Size(87, 23);
            this.reloadPortsBtn.TabIndex = 5;
            this.reloadPortsBtn.Text = "Reload Ports";
            this.reloadPortsBtn.UseVisualStyleBackColor = true;
            this.reloadPortsBtn.Click += new System.EventHandler(this.reloadPortsBtn_Click);
            // 
            // comCbo
            // 
            this.comCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCbo.FormattingEnabled = true;
            this.comCbo.Location = new System.Drawing.Point(56, 29);
            this.comCbo.Name = "comCbo";
            this.comCbo.Size = new System.Drawing.Size(66, 21);
            this.comCbo.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "COM";
            // 
            // systemControlGrp
            // 
            this.systemControlGrp.Controls.Add(this.extractionModeChk);
            this.systemControlGrp.Controls.Add(this.emissionCbo);
            this.systemControlGrp.Controls.Add(this.lblEmission);
            this.systemControlGrp.Controls.Add(this.dichroicCbo);
            this.systemControlGrp.Controls.Add(this.lblDichroic);
            this.systemControlGrp.Controls.Add(this.diskBtn);
            this.systemControlGrp.Controls.Add(this.spinningPositionCbo);
            this.systemControlGrp.Controls.Add(this.lblSpinningPosition);
            this.systemControlGrp.Location = new System.Drawing.Point(12, 160);
            this.systemControlGrp.Name = "systemControlGrp";
            this.systemControlGrp.Size = new System.Drawing.Size(234, 200);
            this.systemControlGrp.TabIndex = 1;
            this.systemControlGrp.TabStop = false;
            this.systemControlGrp.Text = "System Control";
            // 
            // extractionModeChk
            // 
            this.extractionModeChk.AutoSize = true;
            this.extractionModeChk.Location = new System.Drawing.Point(61, 165);
            this.extractionModeChk.Name = "extractionModeChk";
            this.extractionModeChk.Size = new System.Drawing.Size(103, 17);
            this.extractionModeChk.TabIndex = 11;
            this.extractionModeChk.Text = "Extraction Mode";
            this.extractionModeChk.UseVisualStyleBackColor = true;
            // 
            // emissionCbo
            // 
            this.emissionCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.emissionCbo.FormattingEnabled = true;
            this.emissionCbo.Items.AddRange(new object[] {
            "Position #1",
            "Position #2",
            "Position #3",
            "Position #4",
            "Position #5",
            "Position #6",
            "Position #7",
            "Position #8"});
            this.emissionCbo.Location = new System.Drawing.Point(99, 127);
            this.emissionCbo.Name = "emissionCbo";
            this.emissionCbo.Size = new System.Drawing.Size(79, 21);
            this.emissionCbo.TabIndex = 10;
            this.emissionCbo.SelectedIndexChanged += new System.EventHandler(this.emissionCbo_SelectedIndexChanged);
            // 
            // lblEmission
            // 
            this.lblEmission.AutoSize = true;
            this.lblEmission.Location = new System.Drawing.Point(45, 130);
            this.lblEmission.Name = "lblEmission";
            this.lblEmission.Size = new System.Drawing.Size(48, 13);
            this.lblEmission.TabIndex = 9;
            this.lblEmission.Text = "Emission";
            // 
            // dichroicCbo
            // 
            this.dichroicCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dichroicCbo.ForeColor = System.Drawing.Color.Black;
            this.dichroicCbo.FormattingEnabled = true;
            this.dichroicCbo.Items.AddRange(new object[] {
            "Position #1",
            "Position #2",
            "Position #3",
            "Position #4",
            "Position #5"});
            this.dichroicCbo.Location = new System.Drawing.Point(99, 100);
            this.dichroicCbo.Name = "dichroicCbo";
            this.dichroicCbo.Size = new System.Drawing.Size(79, 21);
            this.dichroicCbo.TabIndex = 8;
            this.dichroicCbo.SelectedIndexChanged += new System.EventHandler(this.dichroicCbo_SelectedIndexChanged);
            // 
            // lblDichroic
            // 
            this.lblDichroic.AutoSize = true;
            this.lblDichroic.Location = new System.Drawing.Point(47, 103);
            this.lblDichroic.Name = "lblDichroic";
            this.lblDichroic.Size = new System.Drawing.Size(46, 13);
            this.lblDichroic.TabIndex = 7;
            this.lblDichroic.Text = "Dichroic";
            // 
            // diskBtn
            // 
            this.diskBtn.Location = new System.Drawing.Point(121, 56);
            this.diskBtn.Name = "diskBtn";
            this.diskBtn.Size = new System.Drawing.Size(88, 23);
            this.diskBtn.TabIndex = 5;
            this.diskBtn.Text = "Turn Disk ON";
            this.diskBtn.UseVisualStyleBackColor = true;
            this.diskBtn.Click += new System.EventHandler(this.diskBtn_Click);
            // 
            // spinningPositionCbo
            // 
            this.spinningPositionCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.spinningPositionCbo.FormattingEnabled = true;
            this.spinningPositionCbo.Items.AddRange(new object[] {
            "Out",
            "Pattern #1",
            "Pattern #2"});
            this.spinningPositionCbo.Location = new System.Drawing.Point(122, 30);
            this.spinningPositionCbo.Name = "spinningPositionCbo";
            this.spinningPositionCbo.Size = new System.Drawing.Size(87, 21);
            this.spinningPositionCbo.TabIndex = 4;
            this.spinningPositionCbo.SelectedIndexChanged += new System.EventHandler(this.spinningPositionCbo_SelectedIndexChanged);
            // 
            // lblSpinningPosition
            // 
            this.lblSpinningPosition.AutoSize = true;
            this.lblSpinningPosition.Location = new System.Drawing.Point(28, 33);
            this.lblSpinningPosition.Name = "lblSpinningPosition";
            this.lblSpinningPosition.Size = new System.Drawing.Size(88, 13);
            this.lblSpinningPosition.TabIndex = 3;
            this.lblSpinningPosition.Text = "Spinning Position";
            // 
            // crestLogoPic
            // 
            this.crestLogoPic.Image = ((System.Drawing.Image)(resources.GetObject("crestLogoPic.Image")));
            this.crestLogoPic.Location = new System.Drawing.Point(31, 397);
            this.crestLogoPic.Name = "crestLogoPic";
            this.crestLogoPic.Size = new System.Drawing.Size(196, 104);
            this.crestLogoPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.crestLogoPic.TabIndex = 2;
            this.crestLogoPic.TabStop = false;
            this.crestLogoPic.Click += new System.EventHandler(this.crestLogoPic_Click);
            // 
            // irisFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 536);
            this.Controls.Add(this.crestLogoPic);
            this.Controls.Add(this.systemControlGrp);
            this.Controls.Add(this.connectionGrp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "irisFrm";
            this.Text = "Iris";
            this.Load += new System.EventHandler(this.irisFrm_Load);
            this.connectionGrp.ResumeLayout(false);
            this.connectionGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionPic)).EndInit();
            this.systemControlGrp.ResumeLayout(false);
            this.systemControlGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crestLogoPic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.GroupBox connectionGrp;
        private System.Windows.Forms.GroupBox systemControlGrp;
        private System.Windows.Forms.PictureBox crestLogoPic;
        private System.Windows.Forms.PictureBox connectionPic;
        private System.Windows.Forms.Button connectBtn;
        private System.Windows.Forms.ComboBox systemCbo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button reloadPortsBtn;
        private System.Windows.Forms.ComboBox comCbo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox extractionModeChk;
        public System.Windows.Forms.ComboBox emissionCbo;
        private System.Windows.Forms.Label lblEmission;
        public System.Windows.Forms.ComboBox dichroicCbo;
        private System.Windows.Forms.Label lblDichroic;
        private System.Windows.Forms.Button diskBtn;
        private System.Windows.Forms.ComboBox spinningPositionCbo;
        private System.Windows.Forms.Label lblSpinningPosition;

    }
}
