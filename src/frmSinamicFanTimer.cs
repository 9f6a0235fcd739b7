/*
 * Runs the main window that reads and resets per-axis runtime counters on drive hardware over the
 * `Dpv1CommPNETDatabase` object. The operator picks a product line and a clamp size, and
 * `ValidateConfiguration` checks the pair. When the pair is valid, `UpdateAxisParameter` gives
 * each axis a fan ID and pushes that configuration to the comm object. "Read All Runtimes" starts
 * a chain of reads: `AxisScheduler` starts one read, the comm serializer reports state changes
 * through `Dpv1Handler_OnCommStateUpdate`, and when that read returns to Idle the 2-second
 * `TimeScan` timer calls `AxisScheduler` again for the next configured axis. Several control
 * arrays indexed by `AxisHardwareRef` let every handler reach an axis's widgets by its enum value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using System.Threading;

namespace AppSinamicFansRunTimeReset
{
    public partial class frmSinamicFanTimer : Form
    {
        /// <summary>
        /// Owns every exchange with the drives and the PLC: per-axis setup objects whose events
        /// feed this form, the serializer that reports communication state, and the runtime read
        /// and reset calls.
        /// </summary>
        Dpv1CommPNETDatabase SinamicsDpv1Comm;


        /// <summary>
        /// True while a "read all" chain is running; the Idle branch of the comm-state handler uses
        /// it to decide whether to schedule another axis or return the form to its idle state.
        /// </summary>
        bool ReadAllAxisAct;
        /// <summary>
        /// Cursor into the axis sequence walked by `AxisScheduler`. For most product lines it is an
        /// `AxisHardwareRef` value; for Barrier it is a position in the `ToolIds` table.
        /// </summary>
        int ActAxisIdx;
        AxisHardwareRef ActAxisRef;

        /// <summary>
        /// One-shot pacing timer. It is started when an axis read goes Idle during a read-all, and
        /// it stops itself on its first tick before scheduling the next axis.
        /// </summary>
        System.Windows.Forms.Timer TimeScan;
        /// <summary>
        /// Each of these arrays holds 10 slots indexed by the `(int)` value of `AxisHardwareRef`;
        /// `InitializeArrays` fills only the axes from LineModule through Injection, and every loop
        /// in this class stays inside that range.
        /// </summary>
        private ProgressBar[] progrBarCommunication = new ProgressBar[10];
        private Label[] lblRunTimeActual = new Label[10];
        private Label[] lblIdFromPlc = new Label[10];
        /// <summary>
        /// PLC symbol path per axis; `AxisIdInPlc` passes it to the comm object to read the drive
        /// ID that the PLC holds for that axis.
        /// </summary>
        private string[] strIdSymbolName = new string[10];
        private TextBox[] txtRunTimeActual = new TextBox[10];
        private Button[] btnReset = new Button[10];

        /// <summary>
        /// Current machine selection (product line, clamp size, fieldbus type, fieldbus address).
        /// The combo and text-box handlers update it, and `ChangePlatformConfig` and
        /// `PortNoFromPLC` read it.
        /// </summary>
        MachineRef MachineSpec;
        /// <summary>
        /// Fan ID per axis, set by `UpdateAxisParameter`; 0 means the axis has no fan on the
        /// selected machine and stays unconfigured. It is narrowed to a byte when passed to
        /// `ChangeAxisConfig`.
        /// </summary>
        public ushort[] FanIndex = new ushort[12];
        /// <summary>
        /// Binds the designer's per-axis controls to the `AxisHardwareRef`-indexed arrays and fills
        /// in the PLC ID symbols. It must run after `InitializeComponent`, because the controls
        /// must exist, and before any handler indexes these arrays.
        /// </summary>
        public void InitializeArrays()
        {
            cmbxMachineType.Enabled = true;
            cmbxClampSize.Enabled = true;
            // The fieldbus combo is never left for the user to change; `ValidateConfiguration`
            // selects its value from the product line.
            cmbxCommBus.Enabled = false;

            // A missing assignment in any of these blocks leaves a null slot, and the constructor
            // loop and `DefineEnable` would then throw when they reach that axis.
            progrBarCommunication[(int)AxisHardwareRef.LineModule] = progresbarLineModule;
            progrBarCommunication[(int)AxisHardwareRef.Conveyor] = ProgressBarConveyor;
            progrBarCommunication[(int)AxisHardwareRef.ToolingPlateMaster] = ProgressBarToolPlateMaster;
            progrBarCommunication[(int)AxisHardwareRef.ToolingPlateSlave] = ProgressBarToolPlateSlave;
            progrBarCommunication[(int)AxisHardwareRef.ToolingCoolPick] = ProgressBarCoolpick;
            progrBarCommunication[(int)AxisHardwareRef.PumpMotor] = ProgressBarPumpMotor;
            progrBarCommunication[(int)AxisHardwareRef.ClampLock] = ProgressBarClampLock;
            progrBarCommunication[(int)AxisHardwareRef.MoldStroke] = ProgressBarMoldStroke;
            progrBarCommunication[(int)AxisHardwareRef.Injection] = ProgressBarScrew;

            lblRunTimeActual[(int)AxisHardwareRef.LineModule] = lblRunTimeLineModule;
            lblRunTimeActual[(int)AxisHardwareRef.Conveyor] = lblRunTimeConveyor;
            lblRunTimeActual[(int)AxisHardwareRef.ToolingPlateMaster] = lblRunTimeToolPlateMaster;
            lblRunTimeActual[(int)AxisHardwareRef.ToolingPlateSlave] = lblRunTimeToolPlateSlave;
            lblRunTimeActual[(int)AxisHardwareRef.ToolingCoolPick] = lblRunTimeCoolpick;
            lblRunTimeActual[(int)AxisHardwareRef.PumpMotor] = lblRunTimePumpMotor;
            lblRunTimeActual[(int)AxisHardwareRef.ClampLock] = lblRunTimeClampLock;
            lblRunTimeActual[(int)AxisHardwareRef.MoldStroke] = lblRunTimeMoldStroke;
            lblRunTimeActual[(int)AxisHardwareRef.Injection] = lblRunTimeScrew;
            // Id symbols from PLC
            lblIdFromPlc[(int)AxisHardwareRef.LineModule] = lblIdLineModule;
            lblIdFromPlc[(int)AxisHardwareRef.Conveyor] = lblIdConveyor;
            lblIdFromPlc[(int)AxisHardwareRef.ToolingPlateMaster] = lblIdToolPlateMaster;
            lblIdFromPlc[(int)AxisHardwareRef.ToolingPlateSlave] = lblIdToolPlateSlave;
            lblIdFromPlc[(int)AxisHardwareRef.ToolingCoolPick] = lblIdCoolpick;
            lblIdFromPlc[(int)AxisHardwareRef.PumpMotor] = lblIdPumpMotor;
            lblIdFromPlc[(int)AxisHardwareRef.ClampLock] = lblIdClampLock;
            lblIdFromPlc[(int)AxisHardwareRef.MoldStroke] = lblIdMoldStroke;
            lblIdFromPlc[(int)AxisHardwareRef.Injection] = lblIdScrew;
            // Textbox to update the runtimes
            txtRunTimeActual[(int)AxisHardwareRef.LineModule] = txtRunTimeLineModule;
            txtRunTimeActual[(int)AxisHardwareRef.Conveyor] = txtRunTimeConveyor;
            txtRunTimeActual[(int)AxisHardwareRef.ToolingPlateMaster] = txtRunTimeToolPlateMaster;
            txtRunTimeActual[(int)AxisHardwareRef.ToolingPlateSlave] = txtRunTimeToolPlateSlave;
            txtRunTimeActual[(int)AxisHardwareRef.ToolingCoolPick] = txtRunTimeCoolpick;
            txtRunTimeActual[(int)AxisHardwareRef.PumpMotor] = txtRunTimePumpMotor;
            txtRunTimeActual[(int)AxisHardwareRef.ClampLock] = txtRunTimeClampLock;
            txtRunTimeActual[(int)AxisHardwareRef.MoldStroke] = txtRunTimeMoldStroke;
            txtRunTimeActual[(int)AxisHardwareRef.Injection] = txtRunTimeScrew;
            // Button for reset
            btnReset[(int)AxisHardwareRef.LineModule] = btnResetLineModule;
            btnReset[(int)AxisHardwareRef.Conveyor] = btnResetConveyor;
            btnReset[(int)AxisHardwareRef.ToolingPlateMaster] = btnResetToolPlateMaster;
            btnReset[(int)AxisHardwareRef.ToolingPlateSlave] = btnResetToolPlateSlave;
            btnReset[(int)AxisHardwareRef.ToolingCoolPick] = btnResetCoolpick;
            btnReset[(int)AxisHardwareRef.PumpMotor] = btnResetPumpMotor;
            btnReset[(int)AxisHardwareRef.ClampLock] = btnResetClampLock;
            btnReset[(int)AxisHardwareRef.MoldStroke] = btnResetMoldStroke;
            btnReset[(int)AxisHardwareRef.Injection] = btnResetScrew;
            // Id symbole from PLC
            strIdSymbolName[(int)AxisHardwareRef.LineModule] = "Ctrl.ServoDrives[1].ServoDrivesS120.SinamicsLM.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.Conveyor] = "Ctrl.Rob.RobSeq.Cnvyr.ServoDrive.SinamicsS120.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.ToolingPlateMaster] = "Ctrl.Rob.RobSeq.ToolingPlate.ServoDrive.SinamicsS120.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.ToolingPlateSlave] = "Ctrl.Rob.RobSeq.ToolingPlateSlave.SinamicsS120.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.ToolingCoolPick] = "Ctrl.Rob.RobSeq.CoolPik.ServoDrive.SinamicsS120.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.PumpMotor] = "Ctrl.IMM.PumpAndMtrSys.PumpElectMtr[1].ServoDrive.SinamicsS120.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.ClampLock] = "Ctrl.IMM.ClampSys.ClampUnit.ClampLD.ShutterServo.ServoAxis.ServoDrive.SinamicsS120.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.MoldStroke] = "Ctrl.IMM.ClampSys.ClampUnit.ClampLD.StrokeServo.ServoAxis.ServoDrive.SinamicsS120.sParamHmi.iDriveId";
            strIdSymbolName[(int)AxisHardwareRef.Injection] = "Ctrl.IMM.InjSys.InjUnitA.InjLD.Screw.ServoDrive.SinamicsS120.sParamHmi.iDriveId";


        }

        /// <summary>
        /// Raised by an axis setup object after `ChangeAxisConfig`; it enables that axis's group
        /// box only while the axis is configured. All group boxes start disabled in the designer,
        /// so an axis that is never configured cannot be reset from the UI.
        /// </summary>
        private void DriveAxisCommSetup_ConfigHasChanged(object sender, ConfigHasChangedEventArgs e)
        {
            Console.WriteLine(e.AxisRef);

            // Every `AxisHardwareRef` value that has a group box is mapped here; other values,
            // such as CU1, fall to the default and change nothing.
            switch (e.AxisRef)
            {
                case AxisHardwareRef.LineModule:
                    groupBoxLM.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.Conveyor:
                    groupBoxConveyor.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.ToolingPlateMaster:
                    groupBoxToolingPlateMaster.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.ToolingPlateSlave:
                    groupBoxToolingPlateSlave.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.ToolingCoolPick:
                    groupBoxCoolpik.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.PumpMotor:
                    groupBoxPumpMotor.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.ClampLock:
                    groupBoxClampLock.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.MoldStroke:
                    groupBoxMoldStroke.Enabled = e.IsConfig;
                    break;
                case AxisHardwareRef.Injection:
                    groupBoxScrewDrive.Enabled = e.IsConfig;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Subscribed for all nine axes but only logs the axis to the console; progress is shown
        /// through `Dpv1Handler_OnCommStateUpdate` instead.
        /// </summary>
        private void DriveAxisCommSetup_ChangeOfCommunicationProgress(object sender, CommunicationProgressEventArgs e)
        {
            Console.WriteLine(e.AxisRef);
        }

        /// <summary>
        /// Shows the runtime value the comm object has just read or reset for that axis, using the
        /// default `ToString` format of `RunTimeAct`.
        /// </summary>
        private void DriveAxisCommSetup_RunTimeUpdate(object sender, RunTimeUpdateEventArgs e)
        {
            txtRunTimeActual[(int)e.AxisRef].Text = e.RunTimeAct.ToString();
        }

        /// <summary>
        /// Drives the UI from the serializer's state machine. Any non-Idle state marks the form
        /// Busy and locks the buttons. Idle either ends the operation or, during a read-all, arms
        /// `TimeScan` so `AxisScheduler` picks the next axis after 2000 ms.
        /// </summary>
        private void Dpv1Handler_OnCommStateUpdate(object sender, CommStateChangedEventArgs e)
        {
            // Reveals the axis's progress bar, which the constructor hides, the first time traffic
            // for that axis is reported. `e.Progress` must lie within the bar's range or the
            // assignment throws.
            progrBarCommunication[(int)e.eActAxisRef].Visible = true;
            progrBarCommunication[(int)e.eActAxisRef].Value = e.Progress;

            // Only Idle ends a step; every other state falls to the Busy branch below.
            if (e.eCS == CommunicationState.Idle)
            {
                if (ReadAllAxisAct == true)
                {
                    // The last axis read differs by product line: Injection for most lines, and
                    // ToolingCoolPick for Barrier, whose `ToolIds` order ends with that axis.
                    if (MachineSpec.eProductLine != e_ProductLine.e_Barrier)
                    {
                        if (e.eActAxisRef == AxisHardwareRef.Injection)
                        {
                            DefineEnable(true);
                            lblBusy.Text = "Idle";
                        }
                        else
                        {
                            // The timer stops itself in `TimeScan_Tick`, so each Idle report
                            // schedules exactly one further `AxisScheduler` call.
                            TimeScan.Start();
                        }
                    }
                    else
                    {
                        if (e.eActAxisRef == AxisHardwareRef.ToolingCoolPick)
                        {
                            DefineEnable(true);
                            lblBusy.Text = "Idle";
                        }
                        else
                        {
                            TimeScan.Start();
                        }
                    }
                }
                // A single reset or read outside a read-all chain just returns the form to idle.
                if (ReadAllAxisAct == false)
                {
                    DefineEnable(true);
                    lblBusy.Text = "Idle";
                }
            }
            else
            {
                // `DefineEnable(false)` disables the read, reset and bus-symbol controls but
                // leaves the product and clamp combos as they are.
                lblBusy.Text = "Busy";
                DefineEnable(false);

                // Clears the old value and any earlier error display when a new request goes out,
                // so a stale runtime is not shown while the drive answers.
                if (e.eCS == CommunicationState.SendReadReq ||
                       e.eCS == CommunicationState.SendWriteReq)
                {
                    lblError.Visible = false;
                    lblErrNo.Visible = false;
                    txtRunTimeActual[(int)e.eActAxisRef].Text = "";
                }
            }
        }

        /// <summary>
        /// Reflects the outcome of each ADS step in the axis's caption label. The four listed
        /// function kinds show the function and its feedback code; any other kind restores the
        /// normal caption.
        /// </summary>
        private void SinamicsDpv1Comm_AdsConfUpdate(object sender, AdsConfUpdateEventArgs e)
        {
            switch (e.AdsFuncUseRef)
            {
                case AdsFunctionUseRef.ReadAdsState:
                case AdsFunctionUseRef.ReadDeviceInfo:
                case AdsFunctionUseRef.ReadRunTimeCntVal:
                case AdsFunctionUseRef.ResetRunTimeCntVal:
                    // Example: a failed runtime read would show "Func" followed by the
                    // `ReadRunTimeCntVal` name, then " - E " and the feedback value, replacing
                    // "Runtime in Hours".
                    lblRunTimeActual[(int)e.AxisRef].Text = string.Format("Func{0} - E {1}", e.AdsFuncUseRef, e.AdsFuncFeedback);
                    break;
                default:
                    // Barrier machines label the caption with the axis's fan ID from `FanIndex`,
                    // since each axis there maps to a distinct fan ID from 2 to 9.
                    if (MachineSpec.eProductLine == e_ProductLine.e_Barrier)
                    {
                        lblRunTimeActual[(int)e.AxisRef].Text = string.Format("Runtime of ID {0}:",FanIndex[(int)e.AxisRef]);
                    }
                    else
                    {
                        lblRunTimeActual[(int)e.AxisRef].Text = "Runtime in hours:";
                    }
                    break;
            }
        }

        /// <summary>
        /// Shared lock and unlock for the action controls. It is called with false while a request
        /// is in flight or the configuration is invalid, and with true when the form becomes idle
        /// and valid.
        /// </summary>
        private void DefineEnable(bool IsEnabled)
        {
            btnUpdate.Enabled = IsEnabled;
            btnTestOneAxis.Enabled = IsEnabled;
            btnReadPortNo.Enabled = IsEnabled;
            cmbBusSymbol.Enabled = IsEnabled;
            // Unlocking also re-enables the machine-type and clamp combos, which `btnUpdate_Click`
            // disables directly; locking leaves them alone, so a comm-state change alone does not
            // grey them out.
            if (IsEnabled == true)
            {
                // activate comboboxes
                cmbxMachineType.Enabled = IsEnabled;
                cmbxClampSize.Enabled = IsEnabled;
                cmbxCommBus.Enabled = false;
            }

            // Walks the same LineModule..Injection range that `InitializeArrays` fills, so every
            // slot visited here holds a button.
            for (int eAxisRef = (int)AxisHardwareRef.LineModule; eAxisRef <= (int)AxisHardwareRef.Injection; eAxisRef++)
            {
                btnReset[eAxisRef].Enabled = IsEnabled;
            }
        }

        /// <summary>
        /// Order matters here. The timer and comm object are created first so their events can be
        /// wired, the designer controls next, then the arrays that bind them. An initial validation
        /// then leaves every axis unconfigured until the user picks a valid machine.
        /// </summary>
        public frmSinamicFanTimer()
        {
            // A WinForms timer ticks on the UI thread, so `AxisScheduler` runs there and can touch
            // the controls directly.
            TimeScan = new System.Windows.Forms.Timer();
            TimeScan.Interval = 2000;
            TimeScan.Tick += new EventHandler(TimeScan_Tick);

            // Created before `InitializeComponent` because the designer-wired handlers, such as
            // `cmbBusSymbol_SelectedIndexChanged`, call into it.
            SinamicsDpv1Comm = new Dpv1CommPNETDatabase();

            InitializeComponent();

            // The designer sets `txtIpAddress.Text` before attaching `txtIpAddress_TextChanged`,
            // so that handler has not copied the initial text; it is copied here instead.
            this.MachineSpec.IpAddressOfFieldBus = txtIpAddress.Text;

            // Subscribes the same three handlers for each of the nine axes; each handler tells
            // axes apart by the `AxisRef` carried in its event args.
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.LineModule].OnConfigHasChanged += 
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.Conveyor].OnConfigHasChanged += 
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateMaster].OnConfigHasChanged +=
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateSlave].OnConfigHasChanged +=
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingCoolPick].OnConfigHasChanged +=
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.PumpMotor].OnConfigHasChanged +=
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ClampLock].OnConfigHasChanged +=
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.MoldStroke].OnConfigHasChanged +=
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.Injection].OnConfigHasChanged +=
                new Dpv1ReadReqPkgPNETData.ConfigHasChanged(DriveAxisCommSetup_ConfigHasChanged);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.LineModule].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.Conveyor].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateMaster].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateSlave].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingCoolPick].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.PumpMotor].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ClampLock].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.MoldStroke].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.Injection].OnChangeOfCommunicationProgress += new Dpv1ReadReqPkgPNETData.CommunicationInProgress(DriveAxisCommSetup_ChangeOfCommunicationProgress);

            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.LineModule].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.Conveyor].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateMaster].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingPlateSlave].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ToolingCoolPick].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.PumpMotor].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.ClampLock].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.MoldStroke].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);
            SinamicsDpv1Comm.DriveAxisCommSetup[(int)AxisHardwareRef.Injection].OnRunTimeUpdate += new Dpv1ReadReqPkgPNETData.RunTimeUpdate(DriveAxisCommSetup_RunTimeUpdate);

            // Serializer state changes drive the Busy/Idle display and the read-all chain; the ADS
            // confirmation event drives the per-axis caption text.
            SinamicsDpv1Comm.Dpv1Handler.OnCommStateUpdate += new Dpv1CommSerializer.CommStateUpdate(Dpv1Handler_OnCommStateUpdate);
            SinamicsDpv1Comm.OnAdsConfUpdate += new Dpv1CommPNETDatabase.AdsConfUpdate(SinamicsDpv1Comm_AdsConfUpdate);

            // Must come before the loop below and before `ValidateConfiguration`, both of which
            // index the control arrays.
            InitializeArrays();

            // Starts each axis with an empty ID label and a hidden progress bar; the comm-state
            // handler shows the bar again once that axis communicates.
            for (int Cnt = (int)AxisHardwareRef.LineModule; Cnt <= (int)AxisHardwareRef.Injection; Cnt++)
            {
                lblIdFromPlc[Cnt].Text = "";
                progrBarCommunication[Cnt].Visible = false; 
            }

            // With an empty clamp size every product line fails the second validation stage, so
            // this first call always ends invalid: the red X is shown, the actions are locked and
            // every axis is set to 0/false/`eFb_None`.
            MachineSpec.ClampSize = "";
            ValidateConfiguration();

            // The error labels stay hidden until something makes them visible; new read or write
            // requests hide them again.
            lblError.Visible = false;
            lblErrNo.Visible = false;
        }



        private void frmSinamicFanTimer_Load(object sender, EventArgs e)
        {

        }

        public void frmSinamicFanTimer_Startup()
        {

        }

        /// <summary>
        /// Starts a read of all configured axes. `AxisScheduler` issues the first read, and each
        /// later one is triggered by the Idle report of the one before through `TimeScan`.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ReadAllAxisAct = true;
            // Resets the cursor; `AxisScheduler` advances it before reading, so the first axis it
            // requests is the first configured one after this starting value.
            ActAxisIdx = 0;
            ActAxisRef = (AxisHardwareRef)ActAxisIdx;

            // `ReadoutActFanRuntime` is only started here; the comm-state events that follow
            // produce the result, the Busy display and the next step.
            AxisScheduler();
            DefineEnable(false);

            // The machine selection is frozen for the whole chain so the axis configuration cannot
            // change mid-read; `DefineEnable(true)` releases it at the end.
            cmbxMachineType.Enabled = false;
            cmbxClampSize.Enabled = false;
            cmbxCommBus.Enabled = false;

        }

        /// <summary>
        /// Advances to the next configured axis and starts its runtime read, or ends the chain. It
        /// is called once from `btnUpdate_Click` and then from each `TimeScan` tick, and keeps no
        /// state apart from `ActAxisIdx`, `ActAxisRef` and `ReadAllAxisAct`.
        /// </summary>
        void AxisScheduler()
        {

            // Barrier read order. Position i holds the axis that the Barrier table in
            // `UpdateAxisParameter` gives fan ID i (PumpMotor 2 up to ToolingCoolPick 9), so axes
            // are read in rising fan ID order. Positions 0 and 1 map to the axis whose enum value
            // is 0.
            int[] ToolIds = new int[10] {0, 0, 
                                          (int)AxisHardwareRef.PumpMotor,
                                          (int)AxisHardwareRef.ClampLock, 
                                          (int)AxisHardwareRef.MoldStroke, 
                                          (int)AxisHardwareRef.Injection,
                                          (int)AxisHardwareRef.Conveyor,
                                          (int)AxisHardwareRef.ToolingPlateMaster,
                                          (int)AxisHardwareRef.ToolingPlateSlave,
                                          (int)AxisHardwareRef.ToolingCoolPick };

            // Once the cursor has reached the Injection bound, nothing is read and the chain flag
            // is simply cleared.
            if (ActAxisIdx < (int)AxisHardwareRef.Injection) // only Lm - Screw Axis
            {
                // Non-Barrier lines step directly through `AxisHardwareRef` values; Barrier steps
                // through positions of `ToolIds` instead.
                if (MachineSpec.eProductLine != e_ProductLine.e_Barrier)
                {
                    // Filter not config Axis & overflow of counter
                    do
                    {
                        // Skips axes that `ChangeAxisConfig` left unconfigured, but stops at the
                        // Injection bound so the `IsConfig` index cannot run past the axis range.
                        ActAxisIdx++;
                    } while ((SinamicsDpv1Comm.IsConfig[ActAxisIdx] == false) &&
                             (ActAxisIdx < (int)AxisHardwareRef.Injection));


                    // The loop can also stop on an unconfigured axis at the bound, so the read is
                    // only issued when the axis it landed on is configured.
                    if (SinamicsDpv1Comm.IsConfig[ActAxisIdx] == true)
                    {
                        ActAxisRef = (AxisHardwareRef)ActAxisIdx;
                        SinamicsDpv1Comm.ReadoutActFanRuntime(ActAxisRef, 
                            this.txtIpAddress.Text);
                    }

                    // On reaching the bound the chain is marked finished here as well; the Idle
                    // report from the last read then re-enables the form again, which does no
                    // harm.
                    if (ActAxisIdx >= (int)AxisHardwareRef.Injection)
                    {
                        ReadAllAxisAct = false;
                        DefineEnable(true);
                        lblBusy.Text = "Idle";
                    }
                }
                else  //  ProductLine = Barrier Tool ToolIds[ActAxisIdx]
                {
                    // Filter not config Axis & overflow of counter
                    do
                    {
                        // Same filter as above, except that configuration is looked up through the
                        // axis that `ToolIds` names at each position.
                        ActAxisIdx++;
                    } while ((SinamicsDpv1Comm.IsConfig[ToolIds[ActAxisIdx]] == false) &&
                             (ActAxisIdx < (int)AxisHardwareRef.Injection));


                    // `ActAxisRef` takes the mapped axis, not the position, so the read and the
                    // later comm events refer to the real axis.
                    if (SinamicsDpv1Comm.IsConfig[ToolIds[ActAxisIdx]] == true)
                    {
                        ActAxisRef = (AxisHardwareRef)ToolIds[ActAxisIdx];
                        SinamicsDpv1Comm.ReadoutActFanRuntime(ActAxisRef, 
                            this.txtIpAddress.Text);
                    }

                    if (ActAxisIdx >= (int)AxisHardwareRef.Injection)
                    {
                        ReadAllAxisAct = false;
                        DefineEnable(true);
                        lblBusy.Text = "Idle";
                    }

                }
            }
            else
            {
                // Reached when a tick arrives with the cursor already at the bound; the form's
                // controls are left as the last Idle report set them.
                ReadAllAxisAct = false;
                
            }
        }


        /// <summary>
        /// Fires once per step: it stops the timer first so the 2000 ms interval does not repeat
        /// while the next read is still running.
        /// </summary>
        void TimeScan_Tick(object sender, EventArgs e)
        {
            TimeScan.Stop();

            AxisScheduler();
        }


        /// <summary>
        /// Casting the selected index to `e_ProductLine` ties the combo's item order to the enum's
        /// order; index 0, "None", and no selection (-1) both reach the default case of the
        /// validation switch.
        /// </summary>
        private void cmbxMachineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineSpec.eProductLine = (e_ProductLine)cmbxMachineType.SelectedIndex;
            ValidateConfiguration();
        }

        private void cmbxClampSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The clamp size is kept as the combo text, such as "650"; `ValidateConfiguration` and
            // `UpdateAxisParameter` compare it as a string.
            MachineSpec.ClampSize = cmbxClampSize.Text;
            ValidateConfiguration();
        }


        private void cmbxCommBus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised when `ValidateConfiguration` sets the combo's index itself; the cast
            // again relies on the item order matching `e_FieldBusType`.
            MachineSpec.eFieldBusType = (e_FieldBusType)cmbxCommBus.SelectedIndex;
            ValidateConfiguration();
        }

        /// <summary>
        /// Keeps the fieldbus address in `MachineSpec` in step with the text box, including the
        /// writes made by `Bus_SelectedIndexChanged` and `btnDefault_Click`.
        /// </summary>
        private void txtIpAddress_TextChanged(object sender, EventArgs e)
        {
            this.MachineSpec.IpAddressOfFieldBus = txtIpAddress.Text;
        }

        /// <summary>
        /// Two-stage check of the machine selection. Stage one forces the fieldbus type for the
        /// product line; stage two applies clamp-size rules. A valid result pushes the new axis
        /// configuration; an invalid one resets every axis to unconfigured with "---" shown.
        /// </summary>
        private void ValidateConfiguration()
        {

            bool IsValid = true;

            // Each known product line writes its own bus type into `MachineSpec`: ProfiBus for
            // HyPET_HPP and HyPET_HPP_RF, ProfiNet for the others. Only the default case, an
            // unknown or "None" product line, makes stage one invalid.
            switch (MachineSpec.eProductLine)
            {
                case e_ProductLine.e_HyPET_HPP:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiBus; 
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiBus)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_HyPET4:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiNet;
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiNet)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_HyPET_HPP4:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiNet;
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiNet)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_HyPET_HPP5:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiNet;
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiNet)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_HyCap3:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiNet;
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiNet)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_HyCap4:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiNet;
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiNet)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_HyCarton:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiNet;
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiNet)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_Barrier:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiNet;
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiNet)
                    {
                        IsValid = false;
                    }
                    break;
                case e_ProductLine.e_HyPET_HPP_RF:
                    MachineSpec.eFieldBusType = e_FieldBusType.eFb_ProfiBus; // ProfiBus
                    if (MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiBus)
                    {
                        IsValid = false;
                    }
                    break;

                // The bus type is left unchanged in this case, so the combo selection below
                // reflects whatever was set last.
                default:
                    IsValid = false;
                    break;
            }


            // Changing `SelectedIndex` raises `cmbxCommBus_SelectedIndexChanged`, which writes the
            // bus type from the index and calls this method again. The nested call selects the
            // same index, so no further event fires and the recursion stops after one level.
            if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiNet)
            {
                cmbxCommBus.SelectedIndex =
                    cmbxCommBus.Items.IndexOf("ProfiNet");
            }
            if (MachineSpec.eFieldBusType == e_FieldBusType.eFb_ProfiBus)
            {
                cmbxCommBus.SelectedIndex =
                    cmbxCommBus.Items.IndexOf("ProfiBus");
            }
            // Refreshes the port number and address for whatever bus symbol is currently selected.
            Bus_SelectedIndexChanged();


            if (IsValid == true)
            {
                // The bus-symbol combo is hidden for ProfiBus lines and shown for ProfiNet lines,
                // but only while stage one passed.
                cmbBusSymbol.Visible = MachineSpec.eFieldBusType != e_FieldBusType.eFb_ProfiBus;
                switch (MachineSpec.eProductLine)
                {
                    case e_ProductLine.e_HyPET_HPP:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        break;
                    case e_ProductLine.e_HyPET4:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        else
                        {
                            // Example: HyPET4 with clamp "650" is invalid, while "225" to "500"
                            // pass. HyPET_HPP4 and HyPET_HPP5 use the same rule below.
                            switch (MachineSpec.ClampSize)
                            {
                                case "650":
                                    IsValid = false;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case e_ProductLine.e_HyPET_HPP4:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        else
                        {
                            switch (MachineSpec.ClampSize)
                            {
                                case "650":
                                    IsValid = false;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case e_ProductLine.e_HyPET_HPP5:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        else
                        {
                            switch (MachineSpec.ClampSize)
                            {
                                case "650":
                                    IsValid = false;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case e_ProductLine.e_HyCap3:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        else
                        {
                            // HyCap3 accepts only "225", "300" and "400"; both "500" and "650" are
                            // rejected.
                            switch (MachineSpec.ClampSize)
                            {
                                case "500":
                                    IsValid = false;
                                    break;
                                case "650":
                                    IsValid = false;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case e_ProductLine.e_HyCap4:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        break;
                    case e_ProductLine.e_HyCarton:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        break;
                    case e_ProductLine.e_Barrier:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        break;
                    case e_ProductLine.e_HyPET_HPP_RF:
                        if (MachineSpec.ClampSize == "")
                        {
                            IsValid = false;
                        }
                        break;
                    default:
                        IsValid = false;
                        break;
                }
            }

            // The red X marks an invalid combination, and the same flag locks or unlocks every
            // action control.
            picInvalidCombination.Visible = !IsValid;
            DefineEnable(IsValid);

            // Only a valid pair reaches `UpdateAxisParameter`, so the fan tables there can assume
            // a known product line and a non-empty clamp size.
            if (IsValid == true)
            {
                // Update Axis Settings
                UpdateAxisParameter();
            }
            else
            {
                // Disabling every axis in the comm object fires `OnConfigHasChanged`, which
                // disables each group box, so no reset can target a stale configuration.
                for (int Cnt = (int)AxisHardwareRef.LineModule; Cnt <= (int)AxisHardwareRef.Injection; Cnt++)
                {
                    txtRunTimeActual[Cnt].Text = "---";
                    SinamicsDpv1Comm.ChangeAxisConfig((AxisHardwareRef)Cnt, 0, false,e_FieldBusType.eFb_None);
                }
            }
        }

        /// <summary>
        /// Builds the fan ID table for the current product line and clamp size, then configures
        /// each axis in the comm object. An axis with fan ID 0 is disabled. For other axes the
        /// drive ID read from the PLC overrides the table when it differs and is non-zero, except
        /// on Barrier.
        /// </summary>
        private void UpdateAxisParameter()
        {
            // Clears every entry first, so any axis a product-line case does not name, such as
            // ToolingPlateSlave on HyCap3, stays at 0 and ends up unconfigured.
            FanIndex[(int)AxisHardwareRef.LineModule] = 0;
            FanIndex[(int)AxisHardwareRef.Conveyor] = 0;
            FanIndex[(int)AxisHardwareRef.ToolingPlateMaster] = 0;
            FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 0;
            FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 0;
            FanIndex[(int)AxisHardwareRef.PumpMotor] = 0;
            FanIndex[(int)AxisHardwareRef.ClampLock] = 0;
            FanIndex[(int)AxisHardwareRef.MoldStroke] = 0;
            FanIndex[(int)AxisHardwareRef.Injection] = 0;
            FanIndex[(int)AxisHardwareRef.CU1] = 0;

            // Each case lists the fan ID of each axis on that machine; a value of 0 written here
            // leaves the axis unconfigured.
            switch (MachineSpec.eProductLine)
            {
                    // List of fans for HyPET HPP Machines
                case e_ProductLine.e_HyPET_HPP:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    FanIndex[(int)AxisHardwareRef.Conveyor] = 0;
                    FanIndex[(int)AxisHardwareRef.ToolingPlateMaster] = 3;
                    FanIndex[(int)AxisHardwareRef.PumpMotor] = 0;
					FanIndex[(int)AxisHardwareRef.ClampLock] = 0;
                    FanIndex[(int)AxisHardwareRef.MoldStroke] = 0;
                    FanIndex[(int)AxisHardwareRef.Injection] = 0;
                    FanIndex[(int)AxisHardwareRef.CU1] = 0;

					// Example: HyPET_HPP with clamp "400" gives ToolingPlateSlave 4 and CoolPick
					// 5; with "225" or "300" the slave plate has no fan and CoolPick takes 4.
					if ((MachineSpec.ClampSize == "225") || 
                        (MachineSpec.ClampSize == "300"))
                    {
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 0;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 4;
                    }
                    else
                    {
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 4;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 5;
                    }
                    break;
                    // List of fans for HyPET4 Machines
                case e_ProductLine.e_HyPET4:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    FanIndex[(int)AxisHardwareRef.Conveyor] = 5;
                    FanIndex[(int)AxisHardwareRef.ToolingPlateMaster] = 3;
                    FanIndex[(int)AxisHardwareRef.PumpMotor] = 0;
					FanIndex[(int)AxisHardwareRef.ClampLock] = 0;
                    FanIndex[(int)AxisHardwareRef.MoldStroke] = 0;
                    FanIndex[(int)AxisHardwareRef.Injection] = 0;
                    FanIndex[(int)AxisHardwareRef.CU1] = 0;

					// HyPET4 gives the slave plate no fan and CoolPick fan 4 whatever the clamp
					// size.
					if (MachineSpec.ClampSize == "500")
                    {
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 0;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 4;
                    }
                    else
                    {
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 0;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 4;
                    }
                    break;
                    // List of fans for HyPET_HPP4 Machines
                case e_ProductLine.e_HyPET_HPP4:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    FanIndex[(int)AxisHardwareRef.Conveyor] = 7;
                    FanIndex[(int)AxisHardwareRef.ToolingPlateMaster] = 3;
                    FanIndex[(int)AxisHardwareRef.PumpMotor] = 0;
                    FanIndex[(int)AxisHardwareRef.ClampLock] = 6;
                    FanIndex[(int)AxisHardwareRef.MoldStroke] = 0;
                    FanIndex[(int)AxisHardwareRef.Injection] = 0;
                    FanIndex[(int)AxisHardwareRef.CU1] = 0;

					if ((MachineSpec.ClampSize == "225") || (MachineSpec.ClampSize == "300"))
                    {
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 0;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 0;
                    }
                    else
                    {
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 4;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 5;
                    }
                    break;
                    // List of fans for HyPET_HPP5 Machines
                case e_ProductLine.e_HyPET_HPP5:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    FanIndex[(int)AxisHardwareRef.ToolingPlateMaster] = 3;
                    FanIndex[(int)AxisHardwareRef.PumpMotor] = 0;
                    FanIndex[(int)AxisHardwareRef.MoldStroke] = 0;
                    FanIndex[(int)AxisHardwareRef.Injection] = 0;
                    FanIndex[(int)AxisHardwareRef.CU1] = 0;

                    // Example: HyPET_HPP5 with "300" gives Conveyor 6, CoolPick 4 and ClampLock 5
                    // with no slave fan; "500" gives Conveyor 7, slave 4, CoolPick 5 and ClampLock
                    // 6.
                    if ((MachineSpec.ClampSize == "225") || (MachineSpec.ClampSize == "300"))
                    {
                        FanIndex[(int)AxisHardwareRef.Conveyor] = 6;
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 0;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 4;
                        FanIndex[(int)AxisHardwareRef.ClampLock] = 5;
                    }
                    else
                    {
                        FanIndex[(int)AxisHardwareRef.Conveyor] = 7;
                        FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 4;
                        FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 5;
                        FanIndex[(int)AxisHardwareRef.ClampLock] = 6;
                    }
                    break;
                    // List of fans for HyCap3 Machines
                case e_ProductLine.e_HyCap3:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    FanIndex[(int)AxisHardwareRef.ClampLock] = 3;
                    break;
                case e_ProductLine.e_HyCap4:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    break;
                case e_ProductLine.e_HyCarton:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    FanIndex[(int)AxisHardwareRef.PumpMotor] = 5;
                    FanIndex[(int)AxisHardwareRef.ClampLock] = 3;
                    FanIndex[(int)AxisHardwareRef.MoldStroke] = 4;
                    FanIndex[(int)AxisHardwareRef.Injection] = 1;
                    FanIndex[(int)AxisHardwareRef.CU1] = 0;
                    break;
                // On Barrier the line module has no fan, and the other eight axes take IDs 2 to 9
                // in the order `AxisScheduler`'s `ToolIds` table reads them.
                case e_ProductLine.e_Barrier:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 0;
                    FanIndex[(int)AxisHardwareRef.PumpMotor] = 2;
                    FanIndex[(int)AxisHardwareRef.ClampLock] = 3;
                    FanIndex[(int)AxisHardwareRef.MoldStroke] = 4;
                    FanIndex[(int)AxisHardwareRef.Injection] = 5;
                    FanIndex[(int)AxisHardwareRef.Conveyor] = 6;
                    FanIndex[(int)AxisHardwareRef.ToolingPlateMaster] = 7;
                    FanIndex[(int)AxisHardwareRef.ToolingPlateSlave] = 8;
                    FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 9;
                    break;
                case e_ProductLine.e_HyPET_HPP_RF:
                    FanIndex[(int)AxisHardwareRef.LineModule] = 2;
                    FanIndex[(int)AxisHardwareRef.ToolingPlateMaster] = 3;
                    FanIndex[(int)AxisHardwareRef.ToolingCoolPick] = 4;
                    FanIndex[(int)AxisHardwareRef.ClampLock] = 5;
                    break;
                default:
                    break;
            }


            // Index 2 is "Profibus[2]" in the designer's list. When this changes the selection it
            // raises `cmbBusSymbol_SelectedIndexChanged`, which queries the PLC for the port and
            // address before the platform config is sent below.
            cmbBusSymbol.SelectedIndex = 2;
            SinamicsDpv1Comm.ChangePlatformConfig(this.MachineSpec);


            // Each `ChangeAxisConfig` call can raise `OnConfigHasChanged`, which enables or
            // disables that axis's group box.
            for (int eAxisRef = (int)AxisHardwareRef.LineModule; eAxisRef <= (int)AxisHardwareRef.Injection; eAxisRef++)
            {
                // An axis without a fan is disabled in the comm object and shows "---" with no ID.
                if (FanIndex[eAxisRef] == 0)
                {
                    SinamicsDpv1Comm.ChangeAxisConfig((AxisHardwareRef)(eAxisRef), 0, false, MachineSpec.eFieldBusType);
                    txtRunTimeActual[eAxisRef].Text = "---";
                    lblIdFromPlc[eAxisRef].Text = "";
                }
                else
                {
                    // Configures the table's fan ID first and shows "000" as a placeholder until a
                    // read replaces it.
                    SinamicsDpv1Comm.ChangeAxisConfig((AxisHardwareRef)(eAxisRef), (byte)FanIndex[eAxisRef], true, MachineSpec.eFieldBusType);
                    txtRunTimeActual[eAxisRef].Text = "000";
                    // Reads the axis's drive ID from the PLC through the symbol set in
                    // `InitializeArrays`; the result decides whether the table's ID is overridden.
                    int iIdForPLC = AxisIdInPlc((AxisHardwareRef)eAxisRef);

                    // A non-zero PLC ID that differs from the table wins: it is shown in dark red
                    // and the axis is configured again with it. Example: table 4, PLC 6 gives a
                    // dark-red "6" and fan 6. Barrier always keeps its table IDs.
                    if ((iIdForPLC != 0) &&
                        (iIdForPLC != FanIndex[eAxisRef]) &&
                        (MachineSpec.eProductLine != e_ProductLine.e_Barrier))
                    {
                        lblIdFromPlc[eAxisRef].Text = iIdForPLC.ToString();
                        lblIdFromPlc[eAxisRef].ForeColor = Color.DarkRed;

                        if (iIdForPLC != FanIndex[eAxisRef])
                        {
                            SinamicsDpv1Comm.ChangeAxisConfig((AxisHardwareRef)(eAxisRef), (byte)iIdForPLC, true, MachineSpec.eFieldBusType);
                        }
                    }
                    else
                    {
                        // A matching or zero PLC ID, or any Barrier axis, shows the table ID in
                        // grey.
                        lblIdFromPlc[eAxisRef].Text = FanIndex[eAxisRef].ToString();
                        lblIdFromPlc[eAxisRef].ForeColor = Color.DarkGray;
                    }
                }
            }
        }



        /// <summary>
        /// Returns whatever `DriveIdFromPLC` reports for the axis's symbol; `UpdateAxisParameter`
        /// treats 0 as "no ID from the PLC".
        /// </summary>
        private int AxisIdInPlc(AxisHardwareRef eAxisRef)
        {
            return SinamicsDpv1Comm.DriveIdFromPLC(strIdSymbolName[(int)eAxisRef]);
        }




        private void btnConfig4TestMc_Click(object sender, EventArgs e)
        {
        }

        private void btnTestOneAxis_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the address box with the fixed default NetID string; the text-changed handler
        /// copies it into `MachineSpec`.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            this.txtIpAddress.Text = "10.255.97.137.6.1";
        }


        /// <summary>
        /// Each reset button passes its own axis to `ResetAxisRunTime`; the button indices in
        /// `btnReset` must match these axes for `DefineEnable` to lock the right ones.
        /// </summary>
        private void btnResetLineModule_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.LineModule);
        }

        private void btnResetConveyor_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.Conveyor);
        }

        private void btnResetToolPlateMaster_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.ToolingPlateMaster);
        }

        private void btnResetToolPlateSlave_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.ToolingPlateSlave);
        }

        private void btnResetCoolpick_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.ToolingCoolPick);
        }

        private void btnResetPumpMotor_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.PumpMotor);
        }

        private void btnResetClampLock_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.ClampLock);
        }

        private void btnResetMoldStroke_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.MoldStroke);
        }

        private void btnResetScrew_Click(object sender, EventArgs e)
        {
            ResetAxisRunTime(AxisHardwareRef.Injection);
        }

        /// <summary>
        /// Sends the reset for one axis to the address currently in the text box. The Busy/Idle
        /// display and the new runtime come back through the comm-state and runtime-update events.
        /// </summary>
        private void ResetAxisRunTime(AxisHardwareRef eAxisRef)
        {
            SinamicsDpv1Comm.ResetFanRuntime(eAxisRef, this.txtIpAddress.Text);
        }

        private void txtRunTimePumpMotor_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The user-driven entry point; `ValidateConfiguration` calls the same routine directly.
        /// </summary>
        private void cmbBusSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bus_SelectedIndexChanged();
        }

        /// <summary>
        /// Resolves the fieldbus address and port for the chosen bus symbol. Every entry except
        /// "Default" asks the PLC through `PortNoFromPLC` using that card's NetID symbol, then
        /// copies the returned port and address into the text boxes.
        /// </summary>
        private void Bus_SelectedIndexChanged()
        {
            Console.WriteLine("Selection is {0}", this.cmbBusSymbol.Text);
            string aNetname;

            // The switch matches the visible text, so these labels must stay identical to the
            // designer's item strings; an empty selection falls to the default case and changes
            // nothing.
            switch (this.cmbBusSymbol.Text)
            {
                // "Default" only sets the fixed address string; it does not query the PLC and
                // leaves the port box unchanged.
                case "Default":
                    this.txtIpAddress.Text = "10.255.97.137.6.1";
                    aNetname = "Ctrl.ProfiNetCard[2].aNetId";
                    break;
                case "Profibus[1]":
                    aNetname="Ctrl.ProfibusCard[1].aNetId";
                    // The lookup uses `MachineSpec`, so the bus type and address chosen in
                    // validation are already in place when this runs.
                    SinamicsDpv1Comm.PortNoFromPLC(aNetname, MachineSpec);
                    this.txtPortNumber.Text = this.SinamicsDpv1Comm.PortNo.ToString();
                    // Profibus and ProfiNet entries both read the address from `AmsNetIdProfiNet`;
                    // writing it raises `txtIpAddress_TextChanged`, which stores it in
                    // `MachineSpec`.
                    this.txtIpAddress.Text = this.SinamicsDpv1Comm.AmsNetIdProfiNet;
                    break;
                case "Profibus[2]":
                    aNetname = "Ctrl.ProfibusCard[2].aNetId";
                    SinamicsDpv1Comm.PortNoFromPLC(aNetname, MachineSpec);
                    this.txtPortNumber.Text = this.SinamicsDpv1Comm.PortNo.ToString();
                    this.txtIpAddress.Text = this.SinamicsDpv1Comm.AmsNetIdProfiNet;
                    break;
                case "ProfiNet[1]":
                    aNetname = "Ctrl.ProfiNetCard[1].aNetId";
                    SinamicsDpv1Comm.PortNoFromPLC(aNetname, MachineSpec);
                    this.txtPortNumber.Text = this.SinamicsDpv1Comm.PortNo.ToString();
                    this.txtIpAddress.Text = this.SinamicsDpv1Comm.AmsNetIdProfiNet;
                    break;
                case "ProfiNet[2]":
                    aNetname = "Ctrl.ProfiNetCard[2].aNetId";
                    SinamicsDpv1Comm.PortNoFromPLC(aNetname, MachineSpec);
                    this.txtPortNumber.Text = this.SinamicsDpv1Comm.PortNo.ToString();
                    this.txtIpAddress.Text = this.SinamicsDpv1Comm.AmsNetIdProfiNet;
                    break;
                // Nothing is read or written here; `aNetname` is only assigned.
                default:
                    aNetname = "Ctrl.ProfibusCard[2].aNetId";
                    break;
            }
        }
    }

}
