namespace SolutionImporter
{
    partial class SolutionImporterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionImporterForm));
            this.lblCRMServer = new System.Windows.Forms.Label();
            this.txtCRMServer = new System.Windows.Forms.TextBox();
            this.btnExecuteImport = new System.Windows.Forms.Button();
            this.txtSolutionFolder = new System.Windows.Forms.TextBox();
            this.lblSolutionFolder = new System.Windows.Forms.Label();
            this.checkPublishIndication = new System.Windows.Forms.CheckBox();
            this.lblPublish = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtOperationStatus = new System.Windows.Forms.TextBox();
            this.checkDeleteCurrentSolution = new System.Windows.Forms.CheckBox();
            this.lblDeleteCurrentZIP = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblCRMPassword = new System.Windows.Forms.Label();
            this.txtCRMUserName = new System.Windows.Forms.TextBox();
            this.txtCRMPassword = new System.Windows.Forms.TextBox();
            this.lblCRMOrganization = new System.Windows.Forms.Label();
            this.comboCRMOrgs = new System.Windows.Forms.ComboBox();
            this.groupCRMServer = new System.Windows.Forms.GroupBox();
            this.btnConnectToCRM = new System.Windows.Forms.Button();
            this.groupBoxSolutionDetails = new System.Windows.Forms.GroupBox();
            this.groupBoxImportStatus = new System.Windows.Forms.GroupBox();
            this.linkLabelAuthor = new System.Windows.Forms.LinkLabel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.bgWorkerProcess = new System.ComponentModel.BackgroundWorker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupCRMServer.SuspendLayout();
            this.groupBoxSolutionDetails.SuspendLayout();
            this.groupBoxImportStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCRMServer
            // 
            this.lblCRMServer.AutoSize = true;
            this.lblCRMServer.Location = new System.Drawing.Point(14, 40);
            this.lblCRMServer.Name = "lblCRMServer";
            this.lblCRMServer.Size = new System.Drawing.Size(68, 13);
            this.lblCRMServer.TabIndex = 0;
            this.lblCRMServer.Text = "CRM Server:";
            // 
            // txtCRMServer
            // 
            this.txtCRMServer.Location = new System.Drawing.Point(114, 40);
            this.txtCRMServer.Name = "txtCRMServer";
            this.txtCRMServer.Size = new System.Drawing.Size(363, 20);
            this.txtCRMServer.TabIndex = 1;
            this.txtCRMServer.Text = "organizationname.crm4.dynamics.com";
            // 
            // btnExecuteImport
            // 
            this.btnExecuteImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExecuteImport.Location = new System.Drawing.Point(350, 78);
            this.btnExecuteImport.Name = "btnExecuteImport";
            this.btnExecuteImport.Size = new System.Drawing.Size(120, 23);
            this.btnExecuteImport.TabIndex = 2;
            this.btnExecuteImport.Text = "Import Solution";
            this.btnExecuteImport.UseVisualStyleBackColor = true;
            this.btnExecuteImport.Click += new System.EventHandler(this.btnExecuteImport_Click);
            // 
            // txtSolutionFolder
            // 
            this.txtSolutionFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSolutionFolder.Location = new System.Drawing.Point(107, 26);
            this.txtSolutionFolder.Name = "txtSolutionFolder";
            this.txtSolutionFolder.Size = new System.Drawing.Size(363, 20);
            this.txtSolutionFolder.TabIndex = 3;
            // 
            // lblSolutionFolder
            // 
            this.lblSolutionFolder.AutoSize = true;
            this.lblSolutionFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolutionFolder.Location = new System.Drawing.Point(10, 29);
            this.lblSolutionFolder.Name = "lblSolutionFolder";
            this.lblSolutionFolder.Size = new System.Drawing.Size(80, 13);
            this.lblSolutionFolder.TabIndex = 4;
            this.lblSolutionFolder.Text = "Solution Folder:";
            // 
            // checkPublishIndication
            // 
            this.checkPublishIndication.AutoSize = true;
            this.checkPublishIndication.Checked = true;
            this.checkPublishIndication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPublishIndication.Location = new System.Drawing.Point(141, 88);
            this.checkPublishIndication.Name = "checkPublishIndication";
            this.checkPublishIndication.Size = new System.Drawing.Size(15, 14);
            this.checkPublishIndication.TabIndex = 5;
            this.checkPublishIndication.UseVisualStyleBackColor = true;
            // 
            // lblPublish
            // 
            this.lblPublish.AutoSize = true;
            this.lblPublish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPublish.Location = new System.Drawing.Point(10, 88);
            this.lblPublish.Name = "lblPublish";
            this.lblPublish.Size = new System.Drawing.Size(82, 13);
            this.lblPublish.TabIndex = 6;
            this.lblPublish.Text = "Publish Solution";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(399, 462);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtOperationStatus
            // 
            this.txtOperationStatus.BackColor = System.Drawing.Color.White;
            this.txtOperationStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOperationStatus.ForeColor = System.Drawing.Color.Black;
            this.txtOperationStatus.Location = new System.Drawing.Point(13, 19);
            this.txtOperationStatus.Multiline = true;
            this.txtOperationStatus.Name = "txtOperationStatus";
            this.txtOperationStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOperationStatus.Size = new System.Drawing.Size(457, 102);
            this.txtOperationStatus.TabIndex = 8;
            // 
            // checkDeleteCurrentSolution
            // 
            this.checkDeleteCurrentSolution.AutoSize = true;
            this.checkDeleteCurrentSolution.Location = new System.Drawing.Point(141, 59);
            this.checkDeleteCurrentSolution.Name = "checkDeleteCurrentSolution";
            this.checkDeleteCurrentSolution.Size = new System.Drawing.Size(15, 14);
            this.checkDeleteCurrentSolution.TabIndex = 9;
            this.checkDeleteCurrentSolution.UseVisualStyleBackColor = true;
            // 
            // lblDeleteCurrentZIP
            // 
            this.lblDeleteCurrentZIP.AutoSize = true;
            this.lblDeleteCurrentZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteCurrentZIP.Location = new System.Drawing.Point(10, 59);
            this.lblDeleteCurrentZIP.Name = "lblDeleteCurrentZIP";
            this.lblDeleteCurrentZIP.Size = new System.Drawing.Size(125, 13);
            this.lblDeleteCurrentZIP.TabIndex = 10;
            this.lblDeleteCurrentZIP.Text = "Delete Current ZIP File(s)";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(14, 69);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(90, 13);
            this.lblUserName.TabIndex = 11;
            this.lblUserName.Text = "CRM User Name:";
            // 
            // lblCRMPassword
            // 
            this.lblCRMPassword.AutoSize = true;
            this.lblCRMPassword.Location = new System.Drawing.Point(14, 95);
            this.lblCRMPassword.Name = "lblCRMPassword";
            this.lblCRMPassword.Size = new System.Drawing.Size(83, 13);
            this.lblCRMPassword.TabIndex = 12;
            this.lblCRMPassword.Text = "CRM Password:";
            // 
            // txtCRMUserName
            // 
            this.txtCRMUserName.Location = new System.Drawing.Point(113, 66);
            this.txtCRMUserName.Name = "txtCRMUserName";
            this.txtCRMUserName.Size = new System.Drawing.Size(160, 20);
            this.txtCRMUserName.TabIndex = 13;
            this.txtCRMUserName.Text = "crmuser@company.example";
            // 
            // txtCRMPassword
            // 
            this.txtCRMPassword.Location = new System.Drawing.Point(113, 92);
            this.txtCRMPassword.Name = "txtCRMPassword";
            this.txtCRMPassword.PasswordChar = '*';
            this.txtCRMPassword.Size = new System.Drawing.Size(160, 20);
            this.txtCRMPassword.TabIndex = 14;
            this.txtCRMPassword.Text = "PASSWORD_PLACEHOLDER";
            // 
            // lblCRMOrganization
            // 
            this.lblCRMOrganization.AutoSize = true;
            this.lblCRMOrganization.Location = new System.Drawing.Point(14, 122);
            this.lblCRMOrganization.Name = "lblCRMOrganization";
            this.lblCRMOrganization.Size = new System.Drawing.Size(101, 13);
            this.lblCRMOrganization.TabIndex = 15;
            this.lblCRMOrganization.Text = "CRM Organizations:";
            // 
            // comboCRMOrgs
            // 
            this.comboCRMOrgs.Enabled = false;
            this.comboCRMOrgs.FormattingEnabled = true;
            this.comboCRMOrgs.Location = new System.Drawing.Point(113, 118);
            this.comboCRMOrgs.Name = "comboCRMOrgs";
            this.comboCRMOrgs.Size = new System.Drawing.Size(160, 21);
            this.comboCRMOrgs.TabIndex = 18;
            this.comboCRMOrgs.SelectedIndexChanged += new System.EventHandler(this.comboCRMOrgs_SelectedIndexChanged);
            // 
            // groupCRMServer
            // 
            this.groupCRMServer.Controls.Add(this.btnConnectToCRM);
            this.groupCRMServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCRMServer.Location = new System.Drawing.Point(4, 12);
            this.groupCRMServer.Name = "groupCRMServer";
            this.groupCRMServer.Size = new System.Drawing.Size(483, 142);
            this.groupCRMServer.TabIndex = 19;
            this.groupCRMServer.TabStop = false;
            this.groupCRMServer.Text = "CRM Server Details";
            // 
            // btnConnectToCRM
            // 
            this.btnConnectToCRM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnectToCRM.Location = new System.Drawing.Point(350, 106);
            this.btnConnectToCRM.Name = "btnConnectToCRM";
            this.btnConnectToCRM.Size = new System.Drawing.Size(120, 23);
            this.btnConnectToCRM.TabIndex = 0;
            this.btnConnectToCRM.Text = "Rerieve Organizations";
            this.btnConnectToCRM.UseVisualStyleBackColor = true;
            this.btnConnectToCRM.Click += new System.EventHandler(this.btnConnectToCRM_Click);
            // 
            // groupBoxSolutionDetails
            // 
            this.groupBoxSolutionDetails.Controls.Add(this.btnExecuteImport);
            this.groupBoxSolutionDetails.Controls.Add(this.txtSolutionFolder);
            this.groupBoxSolutionDetails.Controls.Add(this.lblSolutionFolder);
            this.groupBoxSolutionDetails.Controls.Add(this.lblDeleteCurrentZIP);
            this.groupBoxSolutionDetails.Controls.Add(this.checkDeleteCurrentSolution);
            this.groupBoxSolutionDetails.Controls.Add(this.lblPublish);
            this.groupBoxSolutionDetails.Controls.Add(this.checkPublishIndication);
            this.groupBoxSolutionDetails.Enabled = false;
            this.groupBoxSolutionDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSolutionDetails.Location = new System.Drawing.Point(4, 170);
            this.groupBoxSolutionDetails.Name = "groupBoxSolutionDetails";
            this.groupBoxSolutionDetails.Size = new System.Drawing.Size(483, 113);
            this.groupBoxSolutionDetails.TabIndex = 20;
            this.groupBoxSolutionDetails.TabStop = false;
            this.groupBoxSolutionDetails.Text = "Solution Details";
            // 
            // groupBoxImportStatus
            // 
            this.groupBoxImportStatus.Controls.Add(this.txtOperationStatus);
            this.groupBoxImportStatus.Enabled = false;
            this.groupBoxImportStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxImportStatus.Location = new System.Drawing.Point(4, 298);
            this.groupBoxImportStatus.Name = "groupBoxImportStatus";
            this.groupBoxImportStatus.Size = new System.Drawing.Size(483, 136);
            this.groupBoxImportStatus.TabIndex = 21;
            this.groupBoxImportStatus.TabStop = false;
            this.groupBoxImportStatus.Text = "Import Status";
            // 
            // linkLabelAuthor
            // 
            this.linkLabelAuthor.AutoSize = true;
            this.linkLabelAuthor.Location = new System.Drawing.Point(81, 468);
            this.linkLabelAuthor.Name = "linkLabelAuthor";
            this.linkLabelAuthor.Size = new System.Drawing.Size(98, 13);
            this.linkLabelAuthor.TabIndex = 22;
            this.linkLabelAuthor.TabStop = true;
            this.linkLabelAuthor.Text = "John Doe @ Contoso";
            this.linkLabelAuthor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAuthor_LinkClicked);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // bgWorkerProcess
            // 
            this.bgWorkerProcess.WorkerReportsProgress = true;
            this.bgWorkerProcess.WorkerSupportsCancellation = true;
            this.bgWorkerProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.bgWorkerProcess.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.bgWorkerProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SolutionImporter.Properties.Resources.E4Dlogo;
            this.pictureBox1.Location = new System.Drawing.Point(4, 437);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 73);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // SolutionImporterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(491, 512);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabelAuthor);
            this.Controls.Add(this.comboCRMOrgs);
            this.Controls.Add(this.lblCRMOrganization);
            this.Controls.Add(this.txtCRMPassword);
            this.Controls.Add(this.txtCRMUserName);
            this.Controls.Add(this.lblCRMPassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txtCRMServer);
            this.Controls.Add(this.lblCRMServer);
            this.Controls.Add(this.groupCRMServer);
            this.Controls.Add(this.groupBoxSolutionDetails);
            this.Controls.Add(this.groupBoxImportStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SolutionImporterForm";
            this.Text = "CRM2011 Ribbon Utility";
            this.Load += new System.EventHandler(this.SolutionImporterForm_Load);
            this.groupCRMServer.ResumeLayout(false);
            this.groupBoxSolutionDetails.ResumeLayout(false);
            this.groupBoxSolutionDetails.PerformLayout();
            this.groupBoxImportStatus.ResumeLayout(false);
            this.groupBoxImportStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCRMServer;
        private System.Windows.Forms.TextBox txtCRMServer;
        private System.Windows.Forms.Button btnExecuteImport;
        private System.Windows.Forms.TextBox txtSolutionFolder;
        private System.Windows.Forms.Label lblSolutionFolder;
        private System.Windows.Forms.CheckBox checkPublishIndication;
        private System.Windows.Forms.Label lblPublish;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtOperationStatus;
        private System.Windows.Forms.CheckBox checkDeleteCurrentSolution;
        private System.Windows.Forms.Label lblDeleteCurrentZIP;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblCRMPassword;
        private System.Windows.Forms.TextBox txtCRMUserName;
        private System.Windows.Forms.TextBox txtCRMPassword;
        private System.Windows.Forms.Label lblCRMOrganization;
        private System.Windows.Forms.ComboBox comboCRMOrgs;
        private System.Windows.Forms.GroupBox groupCRMServer;
        private System.Windows.Forms.Button btnConnectToCRM;
        private System.Windows.Forms.GroupBox groupBoxSolutionDetails;
        private System.Windows.Forms.GroupBox groupBoxImportStatus;
        private System.Windows.Forms.LinkLabel linkLabelAuthor;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.ComponentModel.BackgroundWorker bgWorkerProcess;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
