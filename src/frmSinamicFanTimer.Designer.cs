namespace AppSinamicFansRunTimeReset
{
    partial class frmSinamicFanTimer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.groupBoxLM = new System.Windows.Forms.GroupBox();
            this.lblIdLineModule = new System.Windows.Forms.Label();
            this.progresbarLineModule = new System.Windows.Forms.ProgressBar();
            this.btnResetLineModule = new System.Windows.Forms.Button();
            this.txtRunTimeLineModule = new System.Windows.Forms.TextBox();
            this.lblRunTimeLineModule = new System.Windows.Forms.Label();
            this.cmbxMachineType = new System.Windows.Forms.ComboBox();
            this.cmbxClampSize = new System.Windows.Forms.ComboBox();
            this.cmbxCommBus = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxConveyor = new System.Windows.Forms.GroupBox();
            this.lblIdConveyor = new System.Windows.Forms.Label();
            this.ProgressBarConveyor = new System.Windows.Forms.ProgressBar();
            this.btnResetConveyor = new System.Windows.Forms.Button();
            this.txtRunTimeConveyor = new System.Windows.Forms.TextBox();
            this.lblRunTimeConveyor = new System.Windows.Forms.Label();
            this.groupBoxClampLock = new System.Windows.Forms.GroupBox();
            this.lblIdClampLock = new System.Windows.Forms.Label();
            this.ProgressBarClampLock = new System.Windows.Forms.ProgressBar();
            this.btnResetClampLock = new System.Windows.Forms.Button();
            this.txtRunTimeClampLock = new System.Windows.Forms.TextBox();
            this.lblRunTimeClampLock = new System.Windows.Forms.Label();
            this.groupBoxMoldStroke = new System.Windows.Forms.GroupBox();
            this.lblIdMoldStroke = new System.Windows.Forms.Label();
            this.ProgressBarMoldStroke = new System.Windows.Forms.ProgressBar();
            this.btnResetMoldStroke = new System.Windows.Forms.Button();
            this.txtRunTimeMoldStroke = new System.Windows.Forms.TextBox();
            this.lblRunTimeMoldStroke = new System.Windows.Forms.Label();
            this.groupBoxScrewDrive = new System.Windows.Forms.GroupBox();
            this.lblIdScrew = new System.Windows.Forms.Label();
            this.ProgressBarScrew = new System.Windows.Forms.ProgressBar();
            this.btnResetScrew = new System.Windows.Forms.Button();
            this.txtRunTimeScrew = new System.Windows.Forms.TextBox();
            this.lblRunTimeScrew = new System.Windows.Forms.Label();
            this.groupBoxToolingPlateMaster = new System.Windows.Forms.GroupBox();
            this.lblIdToolPlateMaster = new System.Windows.Forms.Label();
            this.ProgressBarToolPlateMaster = new System.Windows.Forms.ProgressBar();
            this.btnResetToolPlateMaster = new System.Windows.Forms.Button();
            this.txtRunTimeToolPlateMaster = new System.Windows.Forms.TextBox();
            this.lblRunTimeToolPlateMaster = new System.Windows.Forms.Label();
            this.groupBoxToolingPlateSlave = new System.Windows.Forms.GroupBox();
            this.lblIdToolPlateSlave = new System.Windows.Forms.Label();
            this.ProgressBarToolPlateSlave = new System.Windows.Forms.ProgressBar();
            this.btnResetToolPlateSlave = new System.Windows.Forms.Button();
            this.txtRunTimeToolPlateSlave = new System.Windows.Forms.TextBox();
            this.lblRunTimeToolPlateSlave = new System.Windows.Forms.Label();
            this.groupBoxCoolpik = new System.Windows.Forms.GroupBox();
            this.lblIdCoolpick = new System.Windows.Forms.Label();
            this.ProgressBarCoolpick = new System.Windows.Forms.ProgressBar();
            this.btnResetCoolpick = new System.Windows.Forms.Button();
            this.txtRunTimeCoolpick = new System.Windows.Forms.TextBox();
            this.lblRunTimeCoolpick = new System.Windows.Forms.Label();
            this.groupBoxPumpMotor = new System.Windows.Forms.GroupBox();
            this.lblIdPumpMotor = new System.Windows.Forms.Label();
            this.ProgressBarPumpMotor = new System.Windows.Forms.ProgressBar();
            this.btnResetPumpMotor = new System.Windows.Forms.Button();
            this.txtRunTimePumpMotor = new System.Windows.Forms.TextBox();
            this.lblRunTimePumpMotor = new System.Windows.Forms.Label();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.btnReadPortNo = new System.Windows.Forms.Button();
            this.btnTestOneAxis = new System.Windows.Forms.Button();
            this.lblMachineType = new System.Windows.Forms.Label();
            this.lblClampSize = new System.Windows.Forms.Label();
            this.lblFieldBus = new System.Windows.Forms.Label();
            this.lblBusy = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblErrNo = new System.Windows.Forms.Label();
            this.picInvalidCombination = new System.Windows.Forms.PictureBox();
            this.txtPortNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.cmbBusSymbol = new System.Windows.Forms.ComboBox();
            this.groupBoxLM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).BeginInit();
            this.groupBoxConveyor.SuspendLayout();
            this.groupBoxClampLock.SuspendLayout();
            this.groupBoxMoldStroke.SuspendLayout();
            this.groupBoxScrewDrive.SuspendLayout();
            this.groupBoxToolingPlateMaster.SuspendLayout();
            this.groupBoxToolingPlateSlave.SuspendLayout();
            this.groupBoxCoolpik.SuspendLayout();
            this.groupBoxPumpMotor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalidCombination)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(477, 122);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(213, 43);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Read All Runtimes";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // groupBoxLM
            // 
            this.groupBoxLM.Controls.Add(this.lblIdLineModule);
            this.groupBoxLM.Controls.Add(this.progresbarLineModule);
            this.groupBoxLM.Controls.Add(this.btnResetLineModule);
            this.groupBoxLM.Controls.Add(this.txtRunTimeLineModule);
            this.groupBoxLM.Controls.Add(this.lblRunTimeLineModule);
            this.groupBoxLM.Enabled = false;
            this.groupBoxLM.Location = new System.Drawing.Point(22, 122);
            this.groupBoxLM.Name = "groupBoxLM";
            this.groupBoxLM.Size = new System.Drawing.Size(324, 52);
            this.groupBoxLM.TabIndex = 1;
            this.groupBoxLM.TabStop = false;
            this.groupBoxLM.Text = "Active Line Module";
            // 
            // lblIdLineModule
            // 
            this.lblIdLineModule.AutoSize = true;
            this.lblIdLineModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdLineModule.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdLineModule.Location = new System.Drawing.Point(295, 15);
            this.lblIdLineModule.Name = "lblIdLineModule";
            this.lblIdLineModule.Size = new System.Drawing.Size(25, 24);
            this.lblIdLineModule.TabIndex = 18;
            this.lblIdLineModule.Text = "Id";
            this.lblIdLineModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progresbarLineModule
            // 
            this.progresbarLineModule.Location = new System.Drawing.Point(111, 11);
            this.progresbarLineModule.Name = "progresbarLineModule";
            this.progresbarLineModule.Size = new System.Drawing.Size(100, 5);
            this.progresbarLineModule.Step = 5;
            this.progresbarLineModule.TabIndex = 17;
            this.progresbarLineModule.Value = 95;
            // 
            // btnResetLineModule
            // 
            this.btnResetLineModule.Location = new System.Drawing.Point(229, 11);
            this.btnResetLineModule.Name = "btnResetLineModule";
            this.btnResetLineModule.Size = new System.Drawing.Size(56, 32);
            this.btnResetLineModule.TabIndex = 2;
            this.btnResetLineModule.Text = "RESET";
            this.btnResetLineModule.UseVisualStyleBackColor = true;
            this.btnResetLineModule.Click += new System.EventHandler(this.btnResetLineModule_Click);
            // 
            // txtRunTimeLineModule
            // 
            this.txtRunTimeLineModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeLineModule.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeLineModule.Name = "txtRunTimeLineModule";
            this.txtRunTimeLineModule.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeLineModule.TabIndex = 1;
            this.txtRunTimeLineModule.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeLineModule
            // 
            this.lblRunTimeLineModule.AutoSize = true;
            this.lblRunTimeLineModule.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeLineModule.Name = "lblRunTimeLineModule";
            this.lblRunTimeLineModule.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeLineModule.TabIndex = 0;
            this.lblRunTimeLineModule.Text = "Runtime in Hours";
            // 
            // cmbxMachineType
            // 
            this.cmbxMachineType.FormattingEnabled = true;
            this.cmbxMachineType.Items.AddRange(new object[] {
            "None",
            "HyPET, HyPET_HPP",
            "HyPET4",
            "HyPET_HPP4",
            "HyPET_HPP5",
            "HyCap3",
            "HyCap4",
            "HyCarton",
            "ID 2 .. 9",
            "HyPET_HPP_RF"});
            this.cmbxMachineType.Location = new System.Drawing.Point(464, 28);
            this.cmbxMachineType.Name = "cmbxMachineType";
            this.cmbxMachineType.Size = new System.Drawing.Size(226, 21);
            this.cmbxMachineType.TabIndex = 2;
            this.cmbxMachineType.SelectedIndexChanged += new System.EventHandler(this.cmbxMachineType_SelectedIndexChanged);
            // 
            // cmbxClampSize
            // 
            this.cmbxClampSize.FormattingEnabled = true;
            this.cmbxClampSize.Items.AddRange(new object[] {
            "225",
            "300",
            "400",
            "500",
            "650"});
            this.cmbxClampSize.Location = new System.Drawing.Point(464, 70);
            this.cmbxClampSize.Name = "cmbxClampSize";
            this.cmbxClampSize.Size = new System.Drawing.Size(226, 21);
            this.cmbxClampSize.TabIndex = 3;
            this.cmbxClampSize.SelectedIndexChanged += new System.EventHandler(this.cmbxClampSize_SelectedIndexChanged);
            // 
            // cmbxCommBus
            // 
            this.cmbxCommBus.FormattingEnabled = true;
            this.cmbxCommBus.Items.AddRange(new object[] {
            "None",
            "ProfiBus",
            "ProfiNet",
            "Other"});
            this.cmbxCommBus.Location = new System.Drawing.Point(464, 110);
            this.cmbxCommBus.Name = "cmbxCommBus";
            this.cmbxCommBus.Size = new System.Drawing.Size(226, 21);
            this.cmbxCommBus.TabIndex = 4;
            this.cmbxCommBus.Visible = false;
            this.cmbxCommBus.SelectedIndexChanged += new System.EventHandler(this.cmbxCommBus_SelectedIndexChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // errorProvider3
            // 
            this.errorProvider3.ContainerControl = this;
            // 
            // errorProvider4
            // 
            this.errorProvider4.ContainerControl = this;
            // 
            // groupBoxConveyor
            // 
            this.groupBoxConveyor.Controls.Add(this.lblIdConveyor);
            this.groupBoxConveyor.Controls.Add(this.ProgressBarConveyor);
            this.groupBoxConveyor.Controls.Add(this.btnResetConveyor);
            this.groupBoxConveyor.Controls.Add(this.txtRunTimeConveyor);
            this.groupBoxConveyor.Controls.Add(this.lblRunTimeConveyor);
            this.groupBoxConveyor.Enabled = false;
            this.groupBoxConveyor.Location = new System.Drawing.Point(366, 180);
            this.groupBoxConveyor.Name = "groupBoxConveyor";
            this.groupBoxConveyor.Size = new System.Drawing.Size(324, 52);
            this.groupBoxConveyor.TabIndex = 6;
            this.groupBoxConveyor.TabStop = false;
            this.groupBoxConveyor.Text = "Conveyor";
            // 
            // lblIdConveyor
            // 
            this.lblIdConveyor.AutoSize = true;
            this.lblIdConveyor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdConveyor.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdConveyor.Location = new System.Drawing.Point(295, 15);
            this.lblIdConveyor.Name = "lblIdConveyor";
            this.lblIdConveyor.Size = new System.Drawing.Size(25, 24);
            this.lblIdConveyor.TabIndex = 20;
            this.lblIdConveyor.Text = "Id";
            this.lblIdConveyor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarConveyor
            // 
            this.ProgressBarConveyor.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarConveyor.Name = "ProgressBarConveyor";
            this.ProgressBarConveyor.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarConveyor.Step = 5;
            this.ProgressBarConveyor.TabIndex = 19;
            this.ProgressBarConveyor.Value = 95;
            // 
            // btnResetConveyor
            // 
            this.btnResetConveyor.ForeColor = System.Drawing.Color.Black;
            this.btnResetConveyor.Location = new System.Drawing.Point(229, 11);
            this.btnResetConveyor.Name = "btnResetConveyor";
            this.btnResetConveyor.Size = new System.Drawing.Size(55, 32);
            this.btnResetConveyor.TabIndex = 2;
            this.btnResetConveyor.Text = "RESET";
            this.btnResetConveyor.UseVisualStyleBackColor = true;
            this.btnResetConveyor.Click += new System.EventHandler(this.btnResetConveyor_Click);
            // 
            // txtRunTimeConveyor
            // 
            this.txtRunTimeConveyor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeConveyor.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeConveyor.Name = "txtRunTimeConveyor";
            this.txtRunTimeConveyor.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeConveyor.TabIndex = 1;
            this.txtRunTimeConveyor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeConveyor
            // 
            this.lblRunTimeConveyor.AutoSize = true;
            this.lblRunTimeConveyor.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeConveyor.Name = "lblRunTimeConveyor";
            this.lblRunTimeConveyor.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeConveyor.TabIndex = 0;
            this.lblRunTimeConveyor.Text = "Runtime in Hours";
            // 
            // groupBoxClampLock
            // 
            this.groupBoxClampLock.Controls.Add(this.lblIdClampLock);
            this.groupBoxClampLock.Controls.Add(this.ProgressBarClampLock);
            this.groupBoxClampLock.Controls.Add(this.btnResetClampLock);
            this.groupBoxClampLock.Controls.Add(this.txtRunTimeClampLock);
            this.groupBoxClampLock.Controls.Add(this.lblRunTimeClampLock);
            this.groupBoxClampLock.Enabled = false;
            this.groupBoxClampLock.Location = new System.Drawing.Point(22, 238);
            this.groupBoxClampLock.Name = "groupBoxClampLock";
            this.groupBoxClampLock.Size = new System.Drawing.Size(324, 52);
            this.groupBoxClampLock.TabIndex = 7;
            this.groupBoxClampLock.TabStop = false;
            this.groupBoxClampLock.Text = "Clamp Lock Run Time";
            // 
            // lblIdClampLock
            // 
            this.lblIdClampLock.AutoSize = true;
            this.lblIdClampLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdClampLock.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdClampLock.Location = new System.Drawing.Point(295, 15);
            this.lblIdClampLock.Name = "lblIdClampLock";
            this.lblIdClampLock.Size = new System.Drawing.Size(25, 24);
            this.lblIdClampLock.TabIndex = 19;
            this.lblIdClampLock.Text = "Id";
            this.lblIdClampLock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarClampLock
            // 
            this.ProgressBarClampLock.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarClampLock.Name = "ProgressBarClampLock";
            this.ProgressBarClampLock.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarClampLock.Step = 5;
            this.ProgressBarClampLock.TabIndex = 18;
            this.ProgressBarClampLock.Value = 95;
            // 
            // btnResetClampLock
            // 
            this.btnResetClampLock.Location = new System.Drawing.Point(229, 11);
            this.btnResetClampLock.Name = "btnResetClampLock";
            this.btnResetClampLock.Size = new System.Drawing.Size(56, 32);
            this.btnResetClampLock.TabIndex = 2;
            this.btnResetClampLock.Text = "RESET";
            this.btnResetClampLock.UseVisualStyleBackColor = true;
            this.btnResetClampLock.Click += new System.EventHandler(this.btnResetClampLock_Click);
            // 
            // txtRunTimeClampLock
            // 
            this.txtRunTimeClampLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeClampLock.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeClampLock.Name = "txtRunTimeClampLock";
            this.txtRunTimeClampLock.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeClampLock.TabIndex = 1;
            this.txtRunTimeClampLock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeClampLock
            // 
            this.lblRunTimeClampLock.AutoSize = true;
            this.lblRunTimeClampLock.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeClampLock.Name = "lblRunTimeClampLock";
            this.lblRunTimeClampLock.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeClampLock.TabIndex = 0;
            this.lblRunTimeClampLock.Text = "Runtime in Hours";
            // 
            // groupBoxMoldStroke
            // 
            this.groupBoxMoldStroke.Controls.Add(this.lblIdMoldStroke);
            this.groupBoxMoldStroke.Controls.Add(this.ProgressBarMoldStroke);
            this.groupBoxMoldStroke.Controls.Add(this.btnResetMoldStroke);
            this.groupBoxMoldStroke.Controls.Add(this.txtRunTimeMoldStroke);
            this.groupBoxMoldStroke.Controls.Add(this.lblRunTimeMoldStroke);
            this.groupBoxMoldStroke.Enabled = false;
            this.groupBoxMoldStroke.Location = new System.Drawing.Point(22, 296);
            this.groupBoxMoldStroke.Name = "groupBoxMoldStroke";
            this.groupBoxMoldStroke.Size = new System.Drawing.Size(324, 52);
            this.groupBoxMoldStroke.TabIndex = 8;
            this.groupBoxMoldStroke.TabStop = false;
            this.groupBoxMoldStroke.Text = "Mold Stroke Run Time";
            // 
            // lblIdMoldStroke
            // 
            this.lblIdMoldStroke.AutoSize = true;
            this.lblIdMoldStroke.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdMoldStroke.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdMoldStroke.Location = new System.Drawing.Point(295, 15);
            this.lblIdMoldStroke.Name = "lblIdMoldStroke";
            this.lblIdMoldStroke.Size = new System.Drawing.Size(25, 24);
            this.lblIdMoldStroke.TabIndex = 19;
            this.lblIdMoldStroke.Text = "Id";
            this.lblIdMoldStroke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarMoldStroke
            // 
            this.ProgressBarMoldStroke.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarMoldStroke.Name = "ProgressBarMoldStroke";
            this.ProgressBarMoldStroke.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarMoldStroke.Step = 5;
            this.ProgressBarMoldStroke.TabIndex = 18;
            this.ProgressBarMoldStroke.Value = 95;
            // 
            // btnResetMoldStroke
            // 
            this.btnResetMoldStroke.Location = new System.Drawing.Point(229, 11);
            this.btnResetMoldStroke.Name = "btnResetMoldStroke";
            this.btnResetMoldStroke.Size = new System.Drawing.Size(56, 32);
            this.btnResetMoldStroke.TabIndex = 2;
            this.btnResetMoldStroke.Text = "RESET";
            this.btnResetMoldStroke.UseVisualStyleBackColor = true;
            this.btnResetMoldStroke.Click += new System.EventHandler(this.btnResetMoldStroke_Click);
            // 
            // txtRunTimeMoldStroke
            // 
            this.txtRunTimeMoldStroke.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeMoldStroke.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeMoldStroke.Name = "txtRunTimeMoldStroke";
            this.txtRunTimeMoldStroke.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeMoldStroke.TabIndex = 1;
            this.txtRunTimeMoldStroke.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeMoldStroke
            // 
            this.lblRunTimeMoldStroke.AutoSize = true;
            this.lblRunTimeMoldStroke.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeMoldStroke.Name = "lblRunTimeMoldStroke";
            this.lblRunTimeMoldStroke.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeMoldStroke.TabIndex = 0;
            this.lblRunTimeMoldStroke.Text = "Runtime in Hours";
            // 
            // groupBoxScrewDrive
            // 
            this.groupBoxScrewDrive.Controls.Add(this.lblIdScrew);
            this.groupBoxScrewDrive.Controls.Add(this.ProgressBarScrew);
            this.groupBoxScrewDrive.Controls.Add(this.btnResetScrew);
            this.groupBoxScrewDrive.Controls.Add(this.txtRunTimeScrew);
            this.groupBoxScrewDrive.Controls.Add(this.lblRunTimeScrew);
            this.groupBoxScrewDrive.Enabled = false;
            this.groupBoxScrewDrive.Location = new System.Drawing.Point(22, 354);
            this.groupBoxScrewDrive.Name = "groupBoxScrewDrive";
            this.groupBoxScrewDrive.Size = new System.Drawing.Size(324, 52);
            this.groupBoxScrewDrive.TabIndex = 9;
            this.groupBoxScrewDrive.TabStop = false;
            this.groupBoxScrewDrive.Text = "Screw Drive Run Time";
            // 
            // lblIdScrew
            // 
            this.lblIdScrew.AutoSize = true;
            this.lblIdScrew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdScrew.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdScrew.Location = new System.Drawing.Point(295, 15);
            this.lblIdScrew.Name = "lblIdScrew";
            this.lblIdScrew.Size = new System.Drawing.Size(25, 24);
            this.lblIdScrew.TabIndex = 20;
            this.lblIdScrew.Text = "Id";
            this.lblIdScrew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarScrew
            // 
            this.ProgressBarScrew.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarScrew.Name = "ProgressBarScrew";
            this.ProgressBarScrew.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarScrew.Step = 5;
            this.ProgressBarScrew.TabIndex = 19;
            this.ProgressBarScrew.Value = 95;
            // 
            // btnResetScrew
            // 
            this.btnResetScrew.Location = new System.Drawing.Point(229, 11);
            this.btnResetScrew.Name = "btnResetScrew";
            this.btnResetScrew.Size = new System.Drawing.Size(56, 32);
            this.btnResetScrew.TabIndex = 2;
            this.btnResetScrew.Text = "RESET";
            this.btnResetScrew.UseVisualStyleBackColor = true;
            this.btnResetScrew.Click += new System.EventHandler(this.btnResetScrew_Click);
            // 
            // txtRunTimeScrew
            // 
            this.txtRunTimeScrew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeScrew.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeScrew.Name = "txtRunTimeScrew";
            this.txtRunTimeScrew.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeScrew.TabIndex = 1;
            this.txtRunTimeScrew.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeScrew
            // 
            this.lblRunTimeScrew.AutoSize = true;
            this.lblRunTimeScrew.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeScrew.Name = "lblRunTimeScrew";
            this.lblRunTimeScrew.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeScrew.TabIndex = 0;
            this.lblRunTimeScrew.Text = "Runtime in Hours";
            // 
            // groupBoxToolingPlateMaster
            // 
            this.groupBoxToolingPlateMaster.Controls.Add(this.lblIdToolPlateMaster);
            this.groupBoxToolingPlateMaster.Controls.Add(this.ProgressBarToolPlateMaster);
            this.groupBoxToolingPlateMaster.Controls.Add(this.btnResetToolPlateMaster);
            this.groupBoxToolingPlateMaster.Controls.Add(this.txtRunTimeToolPlateMaster);
            this.groupBoxToolingPlateMaster.Controls.Add(this.lblRunTimeToolPlateMaster);
            this.groupBoxToolingPlateMaster.Enabled = false;
            this.groupBoxToolingPlateMaster.Location = new System.Drawing.Point(366, 238);
            this.groupBoxToolingPlateMaster.Name = "groupBoxToolingPlateMaster";
            this.groupBoxToolingPlateMaster.Size = new System.Drawing.Size(324, 52);
            this.groupBoxToolingPlateMaster.TabIndex = 10;
            this.groupBoxToolingPlateMaster.TabStop = false;
            this.groupBoxToolingPlateMaster.Text = "Tooling Plate Master";
            // 
            // lblIdToolPlateMaster
            // 
            this.lblIdToolPlateMaster.AutoSize = true;
            this.lblIdToolPlateMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdToolPlateMaster.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdToolPlateMaster.Location = new System.Drawing.Point(295, 15);
            this.lblIdToolPlateMaster.Name = "lblIdToolPlateMaster";
            this.lblIdToolPlateMaster.Size = new System.Drawing.Size(25, 24);
            this.lblIdToolPlateMaster.TabIndex = 20;
            this.lblIdToolPlateMaster.Text = "Id";
            this.lblIdToolPlateMaster.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarToolPlateMaster
            // 
            this.ProgressBarToolPlateMaster.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarToolPlateMaster.Name = "ProgressBarToolPlateMaster";
            this.ProgressBarToolPlateMaster.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarToolPlateMaster.Step = 5;
            this.ProgressBarToolPlateMaster.TabIndex = 19;
            this.ProgressBarToolPlateMaster.Value = 95;
            // 
            // btnResetToolPlateMaster
            // 
            this.btnResetToolPlateMaster.Location = new System.Drawing.Point(229, 11);
            this.btnResetToolPlateMaster.Name = "btnResetToolPlateMaster";
            this.btnResetToolPlateMaster.Size = new System.Drawing.Size(55, 32);
            this.btnResetToolPlateMaster.TabIndex = 2;
            this.btnResetToolPlateMaster.Text = "RESET";
            this.btnResetToolPlateMaster.UseVisualStyleBackColor = true;
            this.btnResetToolPlateMaster.Click += new System.EventHandler(this.btnResetToolPlateMaster_Click);
            // 
            // txtRunTimeToolPlateMaster
            // 
            this.txtRunTimeToolPlateMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeToolPlateMaster.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeToolPlateMaster.Name = "txtRunTimeToolPlateMaster";
            this.txtRunTimeToolPlateMaster.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeToolPlateMaster.TabIndex = 1;
            this.txtRunTimeToolPlateMaster.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeToolPlateMaster
            // 
            this.lblRunTimeToolPlateMaster.AutoSize = true;
            this.lblRunTimeToolPlateMaster.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeToolPlateMaster.Name = "lblRunTimeToolPlateMaster";
            this.lblRunTimeToolPlateMaster.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeToolPlateMaster.TabIndex = 0;
            this.lblRunTimeToolPlateMaster.Text = "Runtime in Hours";
            // 
            // groupBoxToolingPlateSlave
            // 
            this.groupBoxToolingPlateSlave.Controls.Add(this.lblIdToolPlateSlave);
            this.groupBoxToolingPlateSlave.Controls.Add(this.ProgressBarToolPlateSlave);
            this.groupBoxToolingPlateSlave.Controls.Add(this.btnResetToolPlateSlave);
            this.groupBoxToolingPlateSlave.Controls.Add(this.txtRunTimeToolPlateSlave);
            this.groupBoxToolingPlateSlave.Controls.Add(this.lblRunTimeToolPlateSlave);
            this.groupBoxToolingPlateSlave.Enabled = false;
            this.groupBoxToolingPlateSlave.Location = new System.Drawing.Point(366, 296);
            this.groupBoxToolingPlateSlave.Name = "groupBoxToolingPlateSlave";
            this.groupBoxToolingPlateSlave.Size = new System.Drawing.Size(324, 52);
            this.groupBoxToolingPlateSlave.TabIndex = 11;
            this.groupBoxToolingPlateSlave.TabStop = false;
            this.groupBoxToolingPlateSlave.Text = "Tooling Plate Slave";
            // 
            // lblIdToolPlateSlave
            // 
            this.lblIdToolPlateSlave.AutoSize = true;
            this.lblIdToolPlateSlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdToolPlateSlave.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdToolPlateSlave.Location = new System.Drawing.Point(295, 15);
            this.lblIdToolPlateSlave.Name = "lblIdToolPlateSlave";
            this.lblIdToolPlateSlave.Size = new System.Drawing.Size(25, 24);
            this.lblIdToolPlateSlave.TabIndex = 20;
            this.lblIdToolPlateSlave.Text = "Id";
            this.lblIdToolPlateSlave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarToolPlateSlave
            // 
            this.ProgressBarToolPlateSlave.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarToolPlateSlave.Name = "ProgressBarToolPlateSlave";
            this.ProgressBarToolPlateSlave.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarToolPlateSlave.Step = 5;
            this.ProgressBarToolPlateSlave.TabIndex = 19;
            this.ProgressBarToolPlateSlave.Value = 95;
            // 
            // btnResetToolPlateSlave
            // 
            this.btnResetToolPlateSlave.Location = new System.Drawing.Point(229, 11);
            this.btnResetToolPlateSlave.Name = "btnResetToolPlateSlave";
            this.btnResetToolPlateSlave.Size = new System.Drawing.Size(55, 32);
            this.btnResetToolPlateSlave.TabIndex = 2;
            this.btnResetToolPlateSlave.Text = "RESET";
            this.btnResetToolPlateSlave.UseVisualStyleBackColor = true;
            this.btnResetToolPlateSlave.Click += new System.EventHandler(this.btnResetToolPlateSlave_Click);
            // 
            // txtRunTimeToolPlateSlave
            // 
            this.txtRunTimeToolPlateSlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeToolPlateSlave.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeToolPlateSlave.Name = "txtRunTimeToolPlateSlave";
            this.txtRunTimeToolPlateSlave.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeToolPlateSlave.TabIndex = 1;
            this.txtRunTimeToolPlateSlave.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeToolPlateSlave
            // 
            this.lblRunTimeToolPlateSlave.AutoSize = true;
            this.lblRunTimeToolPlateSlave.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeToolPlateSlave.Name = "lblRunTimeToolPlateSlave";
            this.lblRunTimeToolPlateSlave.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeToolPlateSlave.TabIndex = 0;
            this.lblRunTimeToolPlateSlave.Text = "Runtime in Hours";
            // 
            // groupBoxCoolpik
            // 
            this.groupBoxCoolpik.Controls.Add(this.lblIdCoolpick);
            this.groupBoxCoolpik.Controls.Add(this.ProgressBarCoolpick);
            this.groupBoxCoolpik.Controls.Add(this.btnResetCoolpick);
            this.groupBoxCoolpik.Controls.Add(this.txtRunTimeCoolpick);
            this.groupBoxCoolpik.Controls.Add(this.lblRunTimeCoolpick);
            this.groupBoxCoolpik.Enabled = false;
            this.groupBoxCoolpik.Location = new System.Drawing.Point(366, 354);
            this.groupBoxCoolpik.Name = "groupBoxCoolpik";
            this.groupBoxCoolpik.Size = new System.Drawing.Size(324, 52);
            this.groupBoxCoolpik.TabIndex = 12;
            this.groupBoxCoolpik.TabStop = false;
            this.groupBoxCoolpik.Text = "Coolpik";
            // 
            // lblIdCoolpick
            // 
            this.lblIdCoolpick.AutoSize = true;
            this.lblIdCoolpick.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdCoolpick.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdCoolpick.Location = new System.Drawing.Point(295, 15);
            this.lblIdCoolpick.Name = "lblIdCoolpick";
            this.lblIdCoolpick.Size = new System.Drawing.Size(25, 24);
            this.lblIdCoolpick.TabIndex = 20;
            this.lblIdCoolpick.Text = "Id";
            this.lblIdCoolpick.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarCoolpick
            // 
            this.ProgressBarCoolpick.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarCoolpick.Name = "ProgressBarCoolpick";
            this.ProgressBarCoolpick.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarCoolpick.Step = 5;
            this.ProgressBarCoolpick.TabIndex = 19;
            this.ProgressBarCoolpick.Value = 95;
            // 
            // btnResetCoolpick
            // 
            this.btnResetCoolpick.Location = new System.Drawing.Point(229, 11);
            this.btnResetCoolpick.Name = "btnResetCoolpick";
            this.btnResetCoolpick.Size = new System.Drawing.Size(55, 32);
            this.btnResetCoolpick.TabIndex = 2;
            this.btnResetCoolpick.Text = "RESET";
            this.btnResetCoolpick.UseVisualStyleBackColor = true;
            this.btnResetCoolpick.Click += new System.EventHandler(this.btnResetCoolpick_Click);
            // 
            // txtRunTimeCoolpick
            // 
            this.txtRunTimeCoolpick.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimeCoolpick.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimeCoolpick.Name = "txtRunTimeCoolpick";
            this.txtRunTimeCoolpick.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimeCoolpick.TabIndex = 1;
            this.txtRunTimeCoolpick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRunTimeCoolpick
            // 
            this.lblRunTimeCoolpick.AutoSize = true;
            this.lblRunTimeCoolpick.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimeCoolpick.Name = "lblRunTimeCoolpick";
            this.lblRunTimeCoolpick.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimeCoolpick.TabIndex = 0;
            this.lblRunTimeCoolpick.Text = "Runtime in Hours";
            // 
            // groupBoxPumpMotor
            // 
            this.groupBoxPumpMotor.Controls.Add(this.lblIdPumpMotor);
            this.groupBoxPumpMotor.Controls.Add(this.ProgressBarPumpMotor);
            this.groupBoxPumpMotor.Controls.Add(this.btnResetPumpMotor);
            this.groupBoxPumpMotor.Controls.Add(this.txtRunTimePumpMotor);
            this.groupBoxPumpMotor.Controls.Add(this.lblRunTimePumpMotor);
            this.groupBoxPumpMotor.Enabled = false;
            this.groupBoxPumpMotor.Location = new System.Drawing.Point(22, 180);
            this.groupBoxPumpMotor.Name = "groupBoxPumpMotor";
            this.groupBoxPumpMotor.Size = new System.Drawing.Size(324, 52);
            this.groupBoxPumpMotor.TabIndex = 13;
            this.groupBoxPumpMotor.TabStop = false;
            this.groupBoxPumpMotor.Text = "Pump Motor";
            // 
            // lblIdPumpMotor
            // 
            this.lblIdPumpMotor.AutoSize = true;
            this.lblIdPumpMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdPumpMotor.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblIdPumpMotor.Location = new System.Drawing.Point(295, 15);
            this.lblIdPumpMotor.Name = "lblIdPumpMotor";
            this.lblIdPumpMotor.Size = new System.Drawing.Size(25, 24);
            this.lblIdPumpMotor.TabIndex = 19;
            this.lblIdPumpMotor.Text = "Id";
            this.lblIdPumpMotor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProgressBarPumpMotor
            // 
            this.ProgressBarPumpMotor.Location = new System.Drawing.Point(111, 11);
            this.ProgressBarPumpMotor.Name = "ProgressBarPumpMotor";
            this.ProgressBarPumpMotor.Size = new System.Drawing.Size(100, 5);
            this.ProgressBarPumpMotor.Step = 5;
            this.ProgressBarPumpMotor.TabIndex = 18;
            this.ProgressBarPumpMotor.Value = 95;
            // 
            // btnResetPumpMotor
            // 
            this.btnResetPumpMotor.Location = new System.Drawing.Point(229, 11);
            this.btnResetPumpMotor.Name = "btnResetPumpMotor";
            this.btnResetPumpMotor.Size = new System.Drawing.Size(56, 32);
            this.btnResetPumpMotor.TabIndex = 2;
            this.btnResetPumpMotor.Text = "RESET";
            this.btnResetPumpMotor.UseVisualStyleBackColor = true;
            this.btnResetPumpMotor.Click += new System.EventHandler(this.btnResetPumpMotor_Click);
            // 
            // txtRunTimePumpMotor
            // 
            this.txtRunTimePumpMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTimePumpMotor.Location = new System.Drawing.Point(111, 22);
            this.txtRunTimePumpMotor.Name = "txtRunTimePumpMotor";
            this.txtRunTimePumpMotor.Size = new System.Drawing.Size(100, 21);
            this.txtRunTimePumpMotor.TabIndex = 1;
            this.txtRunTimePumpMotor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRunTimePumpMotor.TextChanged += new System.EventHandler(this.txtRunTimePumpMotor_TextChanged);
            // 
            // lblRunTimePumpMotor
            // 
            this.lblRunTimePumpMotor.AutoSize = true;
            this.lblRunTimePumpMotor.Location = new System.Drawing.Point(9, 26);
            this.lblRunTimePumpMotor.Name = "lblRunTimePumpMotor";
            this.lblRunTimePumpMotor.Size = new System.Drawing.Size(88, 13);
            this.lblRunTimePumpMotor.TabIndex = 0;
            this.lblRunTimePumpMotor.Text = "Runtime in Hours";
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIpAddress.ForeColor = System.Drawing.Color.Blue;
            this.txtIpAddress.Location = new System.Drawing.Point(173, 47);
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.Size = new System.Drawing.Size(154, 20);
            this.txtIpAddress.TabIndex = 14;
            this.txtIpAddress.Text = "1.2.3.4.5.6";
            this.txtIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIpAddress.TextChanged += new System.EventHandler(this.txtIpAddress_TextChanged);
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.AutoSize = true;
            this.lblIpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpAddress.ForeColor = System.Drawing.Color.Blue;
            this.lblIpAddress.Location = new System.Drawing.Point(30, 48);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Size = new System.Drawing.Size(76, 15);
            this.lblIpAddress.TabIndex = 15;
            this.lblIpAddress.Text = "AMS NetID";
            // 
            // btnReadPortNo
            // 
            this.btnReadPortNo.Location = new System.Drawing.Point(22, 437);
            this.btnReadPortNo.Name = "btnReadPortNo";
            this.btnReadPortNo.Size = new System.Drawing.Size(70, 38);
            this.btnReadPortNo.TabIndex = 16;
            this.btnReadPortNo.Text = "Read Address";
            this.btnReadPortNo.UseVisualStyleBackColor = true;
            this.btnReadPortNo.Click += new System.EventHandler(this.btnConfig4TestMc_Click);
            // 
            // btnTestOneAxis
            // 
            this.btnTestOneAxis.Location = new System.Drawing.Point(603, 112);
            this.btnTestOneAxis.Name = "btnTestOneAxis";
            this.btnTestOneAxis.Size = new System.Drawing.Size(87, 53);
            this.btnTestOneAxis.TabIndex = 17;
            this.btnTestOneAxis.Text = "Read Runtime of Conveyor";
            this.btnTestOneAxis.UseVisualStyleBackColor = true;
            this.btnTestOneAxis.Visible = false;
            this.btnTestOneAxis.Click += new System.EventHandler(this.btnTestOneAxis_Click);
            // 
            // lblMachineType
            // 
            this.lblMachineType.AutoSize = true;
            this.lblMachineType.Location = new System.Drawing.Point(461, 12);
            this.lblMachineType.Name = "lblMachineType";
            this.lblMachineType.Size = new System.Drawing.Size(75, 13);
            this.lblMachineType.TabIndex = 19;
            this.lblMachineType.Text = "Machine Type";
            // 
            // lblClampSize
            // 
            this.lblClampSize.AutoSize = true;
            this.lblClampSize.Location = new System.Drawing.Point(461, 54);
            this.lblClampSize.Name = "lblClampSize";
            this.lblClampSize.Size = new System.Drawing.Size(59, 13);
            this.lblClampSize.TabIndex = 20;
            this.lblClampSize.Text = "Clamp Size";
            // 
            // lblFieldBus
            // 
            this.lblFieldBus.AutoSize = true;
            this.lblFieldBus.Location = new System.Drawing.Point(461, 94);
            this.lblFieldBus.Name = "lblFieldBus";
            this.lblFieldBus.Size = new System.Drawing.Size(46, 13);
            this.lblFieldBus.TabIndex = 21;
            this.lblFieldBus.Text = "Fieldbus";
            this.lblFieldBus.Visible = false;
            // 
            // lblBusy
            // 
            this.lblBusy.AutoSize = true;
            this.lblBusy.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusy.ForeColor = System.Drawing.Color.Maroon;
            this.lblBusy.Location = new System.Drawing.Point(374, 141);
            this.lblBusy.Name = "lblBusy";
            this.lblBusy.Size = new System.Drawing.Size(44, 24);
            this.lblBusy.TabIndex = 23;
            this.lblBusy.Text = "Idle";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.lblError.Location = new System.Drawing.Point(31, 91);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(54, 16);
            this.lblError.TabIndex = 24;
            this.lblError.Text = "Error #";
            // 
            // lblErrNo
            // 
            this.lblErrNo.AutoSize = true;
            this.lblErrNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrNo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.lblErrNo.Location = new System.Drawing.Point(84, 91);
            this.lblErrNo.Name = "lblErrNo";
            this.lblErrNo.Size = new System.Drawing.Size(35, 18);
            this.lblErrNo.TabIndex = 25;
            this.lblErrNo.Text = "999";
            // 
            // picInvalidCombination
            // 
            this.picInvalidCombination.Image = global::SinamicFanRuntimeResetApp.Properties.Resources.X;
            this.picInvalidCombination.Location = new System.Drawing.Point(121, 437);
            this.picInvalidCombination.Name = "picInvalidCombination";
            this.picInvalidCombination.Size = new System.Drawing.Size(37, 38);
            this.picInvalidCombination.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalidCombination.TabIndex = 5;
            this.picInvalidCombination.TabStop = false;
            // 
            // txtPortNumber
            // 
            this.txtPortNumber.Location = new System.Drawing.Point(173, 73);
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Size = new System.Drawing.Size(154, 20);
            this.txtPortNumber.TabIndex = 26;
            this.txtPortNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(30, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 28;
            this.label1.Text = "Port No";
            // 
            // btnDefault
            // 
            this.btnDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.btnDefault.Location = new System.Drawing.Point(34, 12);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(60, 21);
            this.btnDefault.TabIndex = 29;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Visible = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // cmbBusSymbol
            // 
            this.cmbBusSymbol.FormattingEnabled = true;
            this.cmbBusSymbol.Items.AddRange(new object[] {
            "Default",
            "Profibus[1]",
            "Profibus[2]",
            "ProfiNet[1]",
            "ProfiNet[2]"});
            this.cmbBusSymbol.Location = new System.Drawing.Point(173, 12);
            this.cmbBusSymbol.Name = "cmbBusSymbol";
            this.cmbBusSymbol.Size = new System.Drawing.Size(153, 21);
            this.cmbBusSymbol.TabIndex = 30;
            this.cmbBusSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbBusSymbol_SelectedIndexChanged);
            // 
            // frmSinamicFanTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 424);
            this.Controls.Add(this.cmbBusSymbol);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPortNumber);
            this.Controls.Add(this.lblErrNo);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblBusy);
            this.Controls.Add(this.lblFieldBus);
            this.Controls.Add(this.lblClampSize);
            this.Controls.Add(this.lblMachineType);
            this.Controls.Add(this.btnTestOneAxis);
            this.Controls.Add(this.btnReadPortNo);
            this.Controls.Add(this.lblIpAddress);
            this.Controls.Add(this.txtIpAddress);
            this.Controls.Add(this.groupBoxPumpMotor);
            this.Controls.Add(this.groupBoxCoolpik);
            this.Controls.Add(this.groupBoxToolingPlateSlave);
            this.Controls.Add(this.groupBoxToolingPlateMaster);
            this.Controls.Add(this.groupBoxScrewDrive);
            this.Controls.Add(this.groupBoxMoldStroke);
            this.Controls.Add(this.groupBoxClampLock);
            this.Controls.Add(this.groupBoxConveyor);
            this.Controls.Add(this.picInvalidCombination);
            this.Controls.Add(this.cmbxCommBus);
            this.Controls.Add(this.cmbxClampSize);
            this.Controls.Add(this.cmbxMachineType);
            this.Controls.Add(this.groupBoxLM);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "frmSinamicFanTimer";
            this.Text = "Sinamics Fan Runtime Reset App";
            this.Load += new System.EventHandler(this.frmSinamicFanTimer_Load);
            this.groupBoxLM.ResumeLayout(false);
            this.groupBoxLM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).EndInit();
            this.groupBoxConveyor.ResumeLayout(false);
            this.groupBoxConveyor.PerformLayout();
            this.groupBoxClampLock.ResumeLayout(false);
            this.groupBoxClampLock.PerformLayout();
            this.groupBoxMoldStroke.ResumeLayout(false);
            this.groupBoxMoldStroke.PerformLayout();
            this.groupBoxScrewDrive.ResumeLayout(false);
            this.groupBoxScrewDrive.PerformLayout();
            this.groupBoxToolingPlateMaster.ResumeLayout(false);
            this.groupBoxToolingPlateMaster.PerformLayout();
            this.groupBoxToolingPlateSlave.ResumeLayout(false);
            this.groupBoxToolingPlateSlave.PerformLayout();
            this.groupBoxCoolpik.ResumeLayout(false);
            this.groupBoxCoolpik.PerformLayout();
            this.groupBoxPumpMotor.ResumeLayout(false);
            this.groupBoxPumpMotor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalidCombination)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.GroupBox groupBoxLM;
        private System.Windows.Forms.Button btnResetLineModule;
        private System.Windows.Forms.TextBox txtRunTimeLineModule;
        private System.Windows.Forms.Label lblRunTimeLineModule;
        private System.Windows.Forms.ComboBox cmbxMachineType;
        private System.Windows.Forms.ComboBox cmbxClampSize;
        private System.Windows.Forms.ComboBox cmbxCommBus;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.PictureBox picInvalidCombination;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.ErrorProvider errorProvider3;
        private System.Windows.Forms.ErrorProvider errorProvider4;
        private System.Windows.Forms.GroupBox groupBoxCoolpik;
        private System.Windows.Forms.Button btnResetCoolpick;
        private System.Windows.Forms.TextBox txtRunTimeCoolpick;
        private System.Windows.Forms.Label lblRunTimeCoolpick;
        private System.Windows.Forms.GroupBox groupBoxToolingPlateSlave;
        private System.Windows.Forms.Button btnResetToolPlateSlave;
        private System.Windows.Forms.TextBox txtRunTimeToolPlateSlave;
        private System.Windows.Forms.Label lblRunTimeToolPlateSlave;
        private System.Windows.Forms.GroupBox groupBoxToolingPlateMaster;
        private System.Windows.Forms.Button btnResetToolPlateMaster;
        private System.Windows.Forms.TextBox txtRunTimeToolPlateMaster;
        private System.Windows.Forms.Label lblRunTimeToolPlateMaster;
        private System.Windows.Forms.GroupBox groupBoxScrewDrive;
        private System.Windows.Forms.Button btnResetScrew;
        private System.Windows.Forms.TextBox txtRunTimeScrew;
        private System.Windows.Forms.Label lblRunTimeScrew;
        private System.Windows.Forms.GroupBox groupBoxMoldStroke;
        private System.Windows.Forms.Button btnResetMoldStroke;
        private System.Windows.Forms.TextBox txtRunTimeMoldStroke;
        private System.Windows.Forms.Label lblRunTimeMoldStroke;
        private System.Windows.Forms.GroupBox groupBoxClampLock;
        private System.Windows.Forms.Button btnResetClampLock;
        private System.Windows.Forms.TextBox txtRunTimeClampLock;
        private System.Windows.Forms.Label lblRunTimeClampLock;
        private System.Windows.Forms.GroupBox groupBoxConveyor;
        private System.Windows.Forms.Button btnResetConveyor;
        private System.Windows.Forms.TextBox txtRunTimeConveyor;
        private System.Windows.Forms.Label lblRunTimeConveyor;
        private System.Windows.Forms.GroupBox groupBoxPumpMotor;
        private System.Windows.Forms.Button btnResetPumpMotor;
        private System.Windows.Forms.TextBox txtRunTimePumpMotor;
        private System.Windows.Forms.Label lblRunTimePumpMotor;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.TextBox txtIpAddress;
        private System.Windows.Forms.ProgressBar progresbarLineModule;
        private System.Windows.Forms.ProgressBar ProgressBarPumpMotor;
        private System.Windows.Forms.ProgressBar ProgressBarCoolpick;
        private System.Windows.Forms.ProgressBar ProgressBarToolPlateSlave;
        private System.Windows.Forms.ProgressBar ProgressBarToolPlateMaster;
        private System.Windows.Forms.ProgressBar ProgressBarScrew;
        private System.Windows.Forms.ProgressBar ProgressBarMoldStroke;
        private System.Windows.Forms.ProgressBar ProgressBarClampLock;
        private System.Windows.Forms.ProgressBar ProgressBarConveyor;
        private System.Windows.Forms.Button btnReadPortNo;
        private System.Windows.Forms.Button btnTestOneAxis;
        private System.Windows.Forms.Label lblClampSize;
        private System.Windows.Forms.Label lblMachineType;
        private System.Windows.Forms.Label lblFieldBus;
        private System.Windows.Forms.Label lblBusy;
        private System.Windows.Forms.Label lblErrNo;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox txtPortNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.ComboBox cmbBusSymbol;
        private System.Windows.Forms.Label lblIdLineModule;
        private System.Windows.Forms.Label lblIdPumpMotor;
        private System.Windows.Forms.Label lblIdCoolpick;
        private System.Windows.Forms.Label lblIdToolPlateSlave;
        private System.Windows.Forms.Label lblIdToolPlateMaster;
        private System.Windows.Forms.Label lblIdScrew;
        private System.Windows.Forms.Label lblIdMoldStroke;
        private System.Windows.Forms.Label lblIdClampLock;
        private System.Windows.Forms.Label lblIdConveyor;
    }
}
