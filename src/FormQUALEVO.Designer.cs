namespace SelraTia
{
    partial class FormQUALEVO
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewNic = new System.Windows.Forms.ListView();
            this.colNicIp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colNicSubMask = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDircBroadCast = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listViewCam = new System.Windows.Forms.ListView();
            this.colCamNicIp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colModelName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCamMac = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCamIp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCamSubMask = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnScanNic = new System.Windows.Forms.Button();
            this.btnScanCam = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.labCSeries = new System.Windows.Forms.Label();
            this.lab5005 = new System.Windows.Forms.Label();
            this.labH280 = new System.Windows.Forms.Label();
            this.cmbCSeries = new System.Windows.Forms.ComboBox();
            this.cmb5005 = new System.Windows.Forms.ComboBox();
            this.cmbH280 = new System.Windows.Forms.ComboBox();
            this.btnForceIp = new System.Windows.Forms.Button();
            this.txtbCamMac = new System.Windows.Forms.TextBox();
            this.txtbNewIp_1 = new System.Windows.Forms.TextBox();
            this.txtbNewIp_2 = new System.Windows.Forms.TextBox();
            this.labNewIp = new System.Windows.Forms.Label();
            this.labNewSubnet = new System.Windows.Forms.Label();
            this.labCamMac = new System.Windows.Forms.Label();
            this.txtbNewIp_3 = new System.Windows.Forms.TextBox();
            this.txtbNewIp_4 = new System.Windows.Forms.TextBox();
            this.txtbNewSubnet_1 = new System.Windows.Forms.TextBox();
            this.txtbNewSubnet_2 = new System.Windows.Forms.TextBox();
            this.txtbNewSubnet_3 = new System.Windows.Forms.TextBox();
            this.txtbNewSubnet_4 = new System.Windows.Forms.TextBox();
            this.txtbDesAddr_1 = new System.Windows.Forms.TextBox();
            this.labDesAddr = new System.Windows.Forms.Label();
            this.txtbDesAddr_2 = new System.Windows.Forms.TextBox();
            this.txtbDesAddr_3 = new System.Windows.Forms.TextBox();
            this.txtbDesAddr_4 = new System.Windows.Forms.TextBox();
            this.gbForceIp = new System.Windows.Forms.GroupBox();
            this.txtbNicIp = new System.Windows.Forms.TextBox();
            this.labNicIp = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.cmbCGSeries = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbForceIp.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewNic
            // 
            this.listViewNic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNicIp,
            this.colNicSubMask,
            this.colDircBroadCast});
            this.listViewNic.Location = new System.Drawing.Point(113, 134);
            this.listViewNic.Name = "listViewNic";
            this.listViewNic.Size = new System.Drawing.Size(582, 71);
            this.listViewNic.TabIndex = 4;
            this.listViewNic.UseCompatibleStateImageBehavior = false;
            this.listViewNic.View = System.Windows.Forms.View.Details;
            // 
            // colNicIp
            // 
            this.colNicIp.Text = "IPAddress";
            this.colNicIp.Width = 180;
            // 
            // colNicSubMask
            // 
            this.colNicSubMask.Text = "SubnetMask";
            this.colNicSubMask.Width = 180;
            // 
            // colDircBroadCast
            // 
            this.colDircBroadCast.Text = "DirectedBroadCast";
            this.colDircBroadCast.Width = 180;
            // 
            // listViewCam
            // 
            this.listViewCam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCamNicIp,
            this.colModelName,
            this.colCamMac,
            this.colCamIp,
            this.colCamSubMask});
            this.listViewCam.FullRowSelect = true;
            this.listViewCam.Location = new System.Drawing.Point(113, 251);
            this.listViewCam.Name = "listViewCam";
            this.listViewCam.Size = new System.Drawing.Size(583, 157);
            this.listViewCam.TabIndex = 11;
            this.listViewCam.UseCompatibleStateImageBehavior = false;
            this.listViewCam.View = System.Windows.Forms.View.Details;
            this.listViewCam.SelectedIndexChanged += new System.EventHandler(this.listViewCam_SelectedIndexChanged);
            // 
            // colCamNicIp
            // 
            this.colCamNicIp.Text = "NICIPAddress";
            this.colCamNicIp.Width = 100;
            // 
            // colModelName
            // 
            this.colModelName.Text = "ModelName";
            this.colModelName.Width = 100;
            // 
            // colCamMac
            // 
            this.colCamMac.Text = "Mac Address";
            this.colCamMac.Width = 100;
            // 
            // colCamIp
            // 
            this.colCamIp.Text = "IPAddress";
            this.colCamIp.Width = 100;
            // 
            // colCamSubMask
            // 
            this.colCamSubMask.Text = "Subnet Mask";
            this.colCamSubMask.Width = 100;
            // 
            // btnScanNic
            // 
            this.btnScanNic.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnScanNic.Location = new System.Drawing.Point(12, 134);
            this.btnScanNic.Name = "btnScanNic";
            this.btnScanNic.Size = new System.Drawing.Size(95, 71);
            this.btnScanNic.TabIndex = 3;
            this.btnScanNic.Text = "Scan NIC";
            this.btnScanNic.UseVisualStyleBackColor = true;
            this.btnScanNic.Click += new System.EventHandler(this.btnScanNic_Click);
            // 
            // btnScanCam
            // 
            this.btnScanCam.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnScanCam.Location = new System.Drawing.Point(12, 251);
            this.btnScanCam.Name = "btnScanCam";
            this.btnScanCam.Size = new System.Drawing.Size(95, 157);
            this.btnScanCam.TabIndex = 10;
            this.btnScanCam.Text = "Scan Camera";
            this.btnScanCam.UseVisualStyleBackColor = true;
            this.btnScanCam.Click += new System.EventHandler(this.btnScanCam_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnUpdate.Location = new System.Drawing.Point(702, 251);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(95, 75);
            this.btnUpdate.TabIndex = 12;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnVerify
            // 
            this.btnVerify.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnVerify.Location = new System.Drawing.Point(702, 332);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(95, 75);
            this.btnVerify.TabIndex = 13;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // labCSeries
            // 
            this.labCSeries.AutoSize = true;
            this.labCSeries.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labCSeries.Location = new System.Drawing.Point(119, 13);
            this.labCSeries.Name = "labCSeries";
            this.labCSeries.Size = new System.Drawing.Size(78, 12);
            this.labCSeries.TabIndex = 20;
            this.labCSeries.Text = "QUALEVO-C Series";
            // 
            // lab5005
            // 
            this.lab5005.AutoSize = true;
            this.lab5005.Enabled = false;
            this.lab5005.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lab5005.Location = new System.Drawing.Point(119, 66);
            this.lab5005.Name = "lab5005";
            this.lab5005.Size = new System.Drawing.Size(94, 12);
            this.lab5005.TabIndex = 21;
            this.lab5005.Text = "QUALEVO-5005 Series";
            // 
            // labH280
            // 
            this.labH280.AutoSize = true;
            this.labH280.Enabled = false;
            this.labH280.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labH280.Location = new System.Drawing.Point(119, 91);
            this.labH280.Name = "labH280";
            this.labH280.Size = new System.Drawing.Size(96, 12);
            this.labH280.TabIndex = 22;
            this.labH280.Text = "QUALEVO-H280 Series";
            // 
            // cmbCSeries
            // 
            this.cmbCSeries.FormattingEnabled = true;
            this.cmbCSeries.Location = new System.Drawing.Point(250, 10);
            this.cmbCSeries.Name = "cmbCSeries";
            this.cmbCSeries.Size = new System.Drawing.Size(400, 20);
            this.cmbCSeries.TabIndex = 0;
            // 
            // cmb5005
            // 
            this.cmb5005.Enabled = false;
            this.cmb5005.FormattingEnabled = true;
            this.cmb5005.Location = new System.Drawing.Point(250, 63);
            this.cmb5005.Name = "cmb5005";
            this.cmb5005.Size = new System.Drawing.Size(400, 20);
            this.cmb5005.TabIndex = 1;
            // 
            // cmbH280
            // 
            this.cmbH280.Enabled = false;
            this.cmbH280.FormattingEnabled = true;
            this.cmbH280.Location = new System.Drawing.Point(250, 88);
            this.cmbH280.Name = "cmbH280";
            this.cmbH280.Size = new System.Drawing.Size(400, 20);
            this.cmbH280.TabIndex = 2;
            // 
            // btnForceIp
            // 
            this.btnForceIp.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnForceIp.Location = new System.Drawing.Point(18, 432);
            this.btnForceIp.Name = "btnForceIp";
            this.btnForceIp.Size = new System.Drawing.Size(89, 75);
            this.btnForceIp.TabIndex = 14;
            this.btnForceIp.Text = "Force IP";
            this.btnForceIp.UseVisualStyleBackColor = true;
            this.btnForceIp.Click += new System.EventHandler(this.btnForceIp_Click);
            // 
            // txtbCamMac
            // 
            this.txtbCamMac.Location = new System.Drawing.Point(114, 18);
            this.txtbCamMac.Name = "txtbCamMac";
            this.txtbCamMac.ReadOnly = true;
            this.txtbCamMac.Size = new System.Drawing.Size(160, 19);
            this.txtbCamMac.TabIndex = 0;
            // 
            // txtbNewIp_1
            // 
            this.txtbNewIp_1.Location = new System.Drawing.Point(114, 49);
            this.txtbNewIp_1.Name = "txtbNewIp_1";
            this.txtbNewIp_1.ReadOnly = true;
            this.txtbNewIp_1.Size = new System.Drawing.Size(40, 19);
            this.txtbNewIp_1.TabIndex = 1;
            // 
            // txtbNewIp_2
            // 
            this.txtbNewIp_2.Location = new System.Drawing.Point(154, 49);
            this.txtbNewIp_2.Name = "txtbNewIp_2";
            this.txtbNewIp_2.ReadOnly = true;
            this.txtbNewIp_2.Size = new System.Drawing.Size(40, 19);
            this.txtbNewIp_2.TabIndex = 2;
            // 
            // labNewIp
            // 
            this.labNewIp.AutoSize = true;
            this.labNewIp.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labNewIp.Location = new System.Drawing.Point(19, 52);
            this.labNewIp.Name = "labNewIp";
            this.labNewIp.Size = new System.Drawing.Size(83, 12);
            this.labNewIp.TabIndex = 56;
            this.labNewIp.Text = "New IPAddress";
            // 
            // labNewSubnet
            // 
            this.labNewSubnet.AutoSize = true;
            this.labNewSubnet.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labNewSubnet.Location = new System.Drawing.Point(314, 52);
            this.labNewSubnet.Name = "labNewSubnet";
            this.labNewSubnet.Size = new System.Drawing.Size(66, 12);
            this.labNewSubnet.TabIndex = 57;
            this.labNewSubnet.Text = "New Subnet";
            // 
            // labCamMac
            // 
            this.labCamMac.AutoSize = true;
            this.labCamMac.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labCamMac.Location = new System.Drawing.Point(19, 19);
            this.labCamMac.Name = "labCamMac";
            this.labCamMac.Size = new System.Drawing.Size(73, 12);
            this.labCamMac.TabIndex = 58;
            this.labCamMac.Text = "Camera MAC";
            // 
            // txtbNewIp_3
            // 
            this.txtbNewIp_3.Location = new System.Drawing.Point(194, 49);
            this.txtbNewIp_3.Name = "txtbNewIp_3";
            this.txtbNewIp_3.Size = new System.Drawing.Size(40, 19);
            this.txtbNewIp_3.TabIndex = 3;
            // 
            // txtbNewIp_4
            // 
            this.txtbNewIp_4.Location = new System.Drawing.Point(234, 49);
            this.txtbNewIp_4.Name = "txtbNewIp_4";
            this.txtbNewIp_4.Size = new System.Drawing.Size(40, 19);
            this.txtbNewIp_4.TabIndex = 4;
            // 
            // txtbNewSubnet_1
            // 
            this.txtbNewSubnet_1.Location = new System.Drawing.Point(394, 49);
            this.txtbNewSubnet_1.Name = "txtbNewSubnet_1";
            this.txtbNewSubnet_1.Size = new System.Drawing.Size(40, 19);
            this.txtbNewSubnet_1.TabIndex = 5;
            // 
            // txtbNewSubnet_2
            // 
            this.txtbNewSubnet_2.Location = new System.Drawing.Point(434, 49);
            this.txtbNewSubnet_2.Name = "txtbNewSubnet_2";
            this.txtbNewSubnet_2.Size = new System.Drawing.Size(40, 19);
            this.txtbNewSubnet_2.TabIndex = 6;
            // 
            // txtbNewSubnet_3
            // 
            this.txtbNewSubnet_3.Location = new System.Drawing.Point(474, 49);
            this.txtbNewSubnet_3.Name = "txtbNewSubnet_3";
            this.txtbNewSubnet_3.Size = new System.Drawing.Size(40, 19);
            this.txtbNewSubnet_3.TabIndex = 7;
            // 
            // txtbNewSubnet_4
            // 
            this.txtbNewSubnet_4.Location = new System.Drawing.Point(514, 49);
            this.txtbNewSubnet_4.Name = "txtbNewSubnet_4";
            this.txtbNewSubnet_4.Size = new System.Drawing.Size(40, 19);
            this.txtbNewSubnet_4.TabIndex = 8;
            // 
            // txtbDesAddr_1
            // 
            this.txtbDesAddr_1.Location = new System.Drawing.Point(250, 220);
            this.txtbDesAddr_1.Name = "txtbDesAddr_1";
            this.txtbDesAddr_1.Size = new System.Drawing.Size(40, 19);
            this.txtbDesAddr_1.TabIndex = 6;
            this.txtbDesAddr_1.Text = "255";
            // 
            // labDesAddr
            // 
            this.labDesAddr.AutoSize = true;
            this.labDesAddr.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.labDesAddr.Location = new System.Drawing.Point(117, 223);
            this.labDesAddr.Name = "labDesAddr";
            this.labDesAddr.Size = new System.Drawing.Size(109, 12);
            this.labDesAddr.TabIndex = 23;
            this.labDesAddr.Text = "Destination Address";
            // 
            // txtbDesAddr_2
            // 
            this.txtbDesAddr_2.Location = new System.Drawing.Point(290, 220);
            this.txtbDesAddr_2.Name = "txtbDesAddr_2";
            this.txtbDesAddr_2.Size = new System.Drawing.Size(40, 19);
            this.txtbDesAddr_2.TabIndex = 7;
            this.txtbDesAddr_2.Text = "255";
            // 
            // txtbDesAddr_3
            // 
            this.txtbDesAddr_3.Location = new System.Drawing.Point(330, 220);
            this.txtbDesAddr_3.Name = "txtbDesAddr_3";
            this.txtbDesAddr_3.Size = new System.Drawing.Size(40, 19);
            this.txtbDesAddr_3.TabIndex = 8;
            this.txtbDesAddr_3.Text = "255";
            // 
            // txtbDesAddr_4
            // 
            this.txtbDesAddr_4.Location = new System.Drawing.Point(370, 220);
            this.txtbDesAddr_4.Name = "txtbDesAddr_4";
            this.txtbDesAddr_4.Size = new System.Drawing.Size(40, 19);
            this.txtbDesAddr_4.TabIndex = 9;
            this.txtbDesAddr_4.Text = "255";
            // 
            // gbForceIp
            // 
            this.gbForceIp.Controls.Add(this.txtbNicIp);
            this.gbForceIp.Controls.Add(this.labNicIp);
            this.gbForceIp.Controls.Add(this.txtbCamMac);
            this.gbForceIp.Controls.Add(this.txtbNewIp_1);
            this.gbForceIp.Controls.Add(this.txtbNewIp_2);
            this.gbForceIp.Controls.Add(this.labNewIp);
            this.gbForceIp.Controls.Add(this.txtbNewSubnet_4);
            this.gbForceIp.Controls.Add(this.labNewSubnet);
            this.gbForceIp.Controls.Add(this.txtbNewSubnet_3);
            this.gbForceIp.Controls.Add(this.labCamMac);
            this.gbForceIp.Controls.Add(this.txtbNewSubnet_2);
            this.gbForceIp.Controls.Add(this.txtbNewIp_3);
            this.gbForceIp.Controls.Add(this.txtbNewSubnet_1);
            this.gbForceIp.Controls.Add(this.txtbNewIp_4);
            this.gbForceIp.Location = new System.Drawing.Point(113, 426);
            this.gbForceIp.Name = "gbForceIp";
            this.gbForceIp.Size = new System.Drawing.Size(583, 82);
            this.gbForceIp.TabIndex = 15;
            this.gbForceIp.TabStop = false;
            // 
            // txtbNicIp
            // 
            this.txtbNicIp.BackColor = System.Drawing.SystemColors.Menu;
            this.txtbNicIp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtbNicIp.Location = new System.Drawing.Point(394, 17);
            this.txtbNicIp.Name = "txtbNicIp";
            this.txtbNicIp.ReadOnly = true;
            this.txtbNicIp.Size = new System.Drawing.Size(160, 19);
            this.txtbNicIp.TabIndex = 60;
            // 
            // labNicIp
            // 
            this.labNicIp.AutoSize = true;
            this.labNicIp.Location = new System.Drawing.Point(302, 18);
            this.labNicIp.Name = "labNicIp";
            this.labNicIp.Size = new System.Drawing.Size(78, 12);
            this.labNicIp.TabIndex = 59;
            this.labNicIp.Text = "NicIP Address";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 514);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(810, 22);
            this.statusStrip1.TabIndex = 24;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(200, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(400, 16);
            // 
            // cmbCGSeries
            // 
            this.cmbCGSeries.FormattingEnabled = true;
            this.cmbCGSeries.Location = new System.Drawing.Point(250, 35);
            this.cmbCGSeries.Name = "cmbCGSeries";
            this.cmbCGSeries.Size = new System.Drawing.Size(400, 20);
            this.cmbCGSeries.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.label1.Location = new System.Drawing.Point(119, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "QUALEVO-CG Series";
            // 
            // FormQUALEVO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 536);
            this.Controls.Add(this.cmbCGSeries);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnForceIp);
            this.Controls.Add(this.txtbDesAddr_4);
            this.Controls.Add(this.txtbDesAddr_3);
            this.Controls.Add(this.txtbDesAddr_2);
            this.Controls.Add(this.labDesAddr);
            this.Controls.Add(this.txtbDesAddr_1);
            this.Controls.Add(this.cmbH280);
            this.Controls.Add(this.cmb5005);
            this.Controls.Add(this.cmbCSeries);
            this.Controls.Add(this.labH280);
            this.Controls.Add(this.lab5005);
            this.Controls.Add(this.labCSeries);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnScanCam);
            this.Controls.Add(this.btnScanNic);
            this.Controls.Add(this.listViewCam);
            this.Controls.Add(this.listViewNic);
            this.Controls.Add(this.gbForceIp);
            this.Name = "FormQUALEVO";
            this.Text = "QUALEVO-Updater2015";
            this.gbForceIp.ResumeLayout(false);
            this.gbForceIp.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listViewNic;
        private System.Windows.Forms.ColumnHeader colNicIp;
        private System.Windows.Forms.ColumnHeader colNicSubMask;
        private System.Windows.Forms.ColumnHeader colDircBroadCast;
        private System.Windows.Forms.ListView listViewCam;
        private System.Windows.Forms.Button btnScanNic;
        private System.Windows.Forms.Button btnScanCam;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.Label labCSeries;
        private System.Windows.Forms.Label lab5005;
        private System.Windows.Forms.Label labH280;
        private System.Windows.Forms.ComboBox cmbCSeries;
        private System.Windows.Forms.ColumnHeader colCamNicIp;
        private System.Windows.Forms.ColumnHeader colModelName;
        private System.Windows.Forms.ColumnHeader colCamMac;
        private System.Windows.Forms.ColumnHeader colCamIp;
        private System.Windows.Forms.ColumnHeader colCamSubMask;
        private System.Windows.Forms.ComboBox cmb5005;
        private System.Windows.Forms.ComboBox cmbH280;
        private System.Windows.Forms.Button btnForceIp;
        private System.Windows.Forms.TextBox txtbCamMac;
        private System.Windows.Forms.TextBox txtbNewIp_1;
        private System.Windows.Forms.TextBox txtbNewIp_2;
        private System.Windows.Forms.Label labNewIp;
        private System.Windows.Forms.Label labNewSubnet;
        private System.Windows.Forms.Label labCamMac;
        private System.Windows.Forms.TextBox txtbNewIp_3;
        private System.Windows.Forms.TextBox txtbNewIp_4;
        private System.Windows.Forms.TextBox txtbNewSubnet_1;
        private System.Windows.Forms.TextBox txtbNewSubnet_2;
        private System.Windows.Forms.TextBox txtbNewSubnet_3;
        private System.Windows.Forms.TextBox txtbNewSubnet_4;
        private System.Windows.Forms.TextBox txtbDesAddr_1;
        private System.Windows.Forms.Label labDesAddr;
        private System.Windows.Forms.TextBox txtbDesAddr_2;
        private System.Windows.Forms.TextBox txtbDesAddr_3;
        private System.Windows.Forms.TextBox txtbDesAddr_4;
        private System.Windows.Forms.GroupBox gbForceIp;
        private System.Windows.Forms.TextBox txtbNicIp;
        private System.Windows.Forms.Label labNicIp;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ComboBox cmbCGSeries;
        private System.Windows.Forms.Label label1;
    }
}
