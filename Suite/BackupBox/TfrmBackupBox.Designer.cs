using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Principal;
using BackupBoxServicex64;



namespace BackupBox
{
    public unsafe partial class TfrmBackupBox : Form
    {
        public System.Windows.Forms.Timer tmrStartUp;
         
        private IContainer components;
        private ToolTip toolTip;
        private Panel pnlTop;
        private ImageList imageListTools;
        private ImageList imageListJobs;
        private FolderBrowserDialog folderBrowserDialog;
        private ImageList imageListTrg;
        private ContextMenuStrip contextMenuStripType;
        private ToolStripMenuItem toolStripMenuItemManuellBack;
        private ToolStripMenuItem toolStripMenuItemAutoBack;
        private ToolStripMenuItem toolStripMenuItemManuellSync;
        private ToolStripMenuItem toolStripMenuItemAutoSync;
        private Timer tmrProgress;
        private TabControl tabControl;
        private TabPage tabHome;
        private Panel pnlHome;
        private Label lblHome;
        private PictureBox pictureBoxFirstCallTrg;
        private PictureBox pictureBoxFirstCallSrc;
        private Button btnFirstCallNew;
        private TabPage tabSettings;
        private Panel pnlSettings;
        private TreeView tvJobs;
        private Panel pnlJobProperties;
        private Panel pnlProp;
        private RadioButton radioButtonAutoSync;
        private RadioButton radioButtonManuellSync;
        private RadioButton radioButtonAutoBack;
        private RadioButton radioButtonManuellBack;
        private Button btnSelTrgDir;
        private Label lblTrgDir;
        private TextBox tbTrgDir;
        private Button btnSelSrcDir;
        private Label lblSrcDir;
        private TextBox tbSrcDir;
        private Button btnBackup;
        private Button btnRestore;
        private PictureBox pictureBoxTrg;
        private PictureBox pictureBoxSrc;
        private TabPage tabLog;
        private TreeView tvLogJobs;
        private ImageList imageListLogs;
        private TextBox tbJobName;
        private Label lblFirstCallSrcDir;
        private Label lblFirstCallTrgDir;
        private RadioButton radioButtonFirstCallAutoSync;
        private RadioButton radioButtonFirstCallManuellSync;
        private RadioButton radioButtonFirstCallAutoBack;
        private RadioButton radioButtonFirstCallManuellBack;
        private PictureBox pictureBoxSrcErr;
        private PictureBox pictureBoxTrgErr;
        private Timer tmrClose;
        private NotifyIcon BackupTray;
        private ImageList imgLstTrayIcon;
        private ContextMenuStrip contextMenuStripTray;
        private ToolStripMenuItem toolStripMenuItemClose;
        private ToolStripMenuItem toolStripMenuItemOpen;
        private OpenFileDialog openFileDialog;
        private Timer tmrOnNotify;
        private Splitter splitterProp;
        private Panel pnlPropOutput;
        private RichTextBox richTextBoxStatus;
        private Timer tmrStatus;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton toolStripDropDownMenu;
        private ToolStripMenuItem btnFacebook;
        private ToolStripMenuItem btnTwitter;
        private ToolStripMenuItem btnNews;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tbbtnHelp;
        private ToolStripMenuItem tbbtnSupport;
        private ToolStripMenuItem tbbtnAbout;
        private ToolStripSeparator tbsepChkUpdate;
        private ToolStripMenuItem tbbtnChkUpdate;
        private ToolStripButton btnClose;
        private ToolStripButton btnMaximize;
        private ToolStripButton btnMinimize;
        private ToolStripSeparator tsSepSystem;
        private ToolStripButton tbbtnRunAsAdmin;
        private ToolStripButton tbbtnUpdate;
        private ToolStripButton btnReg;
        private ToolStripLabel lblTitle;
        private ToolStripSeparator tbSepFunc2;
        private ToolStripButton toolStripButtonLog;
        private ToolStripButton toolStripButtonSettings;
        private ToolStripButton toolStripButtonHome;
        private ToolStripSeparator tbSepFunc1;
        private ToolStripMenuItem toolStripButtonServiceStart;
        private ToolStripMenuItem toolStripButtonServiceStop;
        private ToolStripMenuItem tbbtnDSGVO;
        private Timer tmrAnimate;
        private ToolStripButton tbbtnRunAsUser;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemAutostart;
        private Panel pnlHeader;
        private ToolStrip toolStripTop;
        private ToolStripButton toolStripButtonNewJob;
        private ToolStripButton toolStripButtonImportJob;
        private ToolStripButton toolStripButtonRmvJob;
        private ToolStripButton toolStripButtonRmvLog;
        private ToolStripButton toolStripButtonRmvAllLog;
        private ToolStripButton toolStripButtonActivateLog;
        private ToolStripButton toolStripButtonDeactivateLog;
        private Label lblInfo;
        private ProgressBar progressBar;
        private ToolStripButton toolStripButtonClose;
        private Timer tmrCheckCloseEvent;
        private Panel pnlBottom;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmBackupBox));
            this.tmrStartUp = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNewJob = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImportJob = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRmvJob = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRmvLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRmvAllLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonActivateLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeactivateLog = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnFacebook = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTwitter = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNews = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbtnSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbtnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tbsepChkUpdate = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnChkUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tbSepFunc1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonServiceStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonServiceStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbtnDSGVO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAutostart = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.btnMaximize = new System.Windows.Forms.ToolStripButton();
            this.btnMinimize = new System.Windows.Forms.ToolStripButton();
            this.tsSepSystem = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnRunAsUser = new System.Windows.Forms.ToolStripButton();
            this.tbbtnRunAsAdmin = new System.Windows.Forms.ToolStripButton();
            this.tbbtnUpdate = new System.Windows.Forms.ToolStripButton();
            this.btnReg = new System.Windows.Forms.ToolStripButton();
            this.lblTitle = new System.Windows.Forms.ToolStripLabel();
            this.tbSepFunc2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHome = new System.Windows.Forms.ToolStripButton();
            this.imageListTools = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabHome = new System.Windows.Forms.TabPage();
            this.pnlHome = new System.Windows.Forms.Panel();
            this.radioButtonFirstCallAutoSync = new System.Windows.Forms.RadioButton();
            this.radioButtonFirstCallManuellSync = new System.Windows.Forms.RadioButton();
            this.radioButtonFirstCallAutoBack = new System.Windows.Forms.RadioButton();
            this.radioButtonFirstCallManuellBack = new System.Windows.Forms.RadioButton();
            this.lblFirstCallTrgDir = new System.Windows.Forms.Label();
            this.lblFirstCallSrcDir = new System.Windows.Forms.Label();
            this.tbJobName = new System.Windows.Forms.TextBox();
            this.lblHome = new System.Windows.Forms.Label();
            this.pictureBoxFirstCallTrg = new System.Windows.Forms.PictureBox();
            this.pictureBoxFirstCallSrc = new System.Windows.Forms.PictureBox();
            this.btnFirstCallNew = new System.Windows.Forms.Button();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.splitterProp = new System.Windows.Forms.Splitter();
            this.tvJobs = new System.Windows.Forms.TreeView();
            this.imageListJobs = new System.Windows.Forms.ImageList(this.components);
            this.pnlJobProperties = new System.Windows.Forms.Panel();
            this.pnlPropOutput = new System.Windows.Forms.Panel();
            this.richTextBoxStatus = new System.Windows.Forms.RichTextBox();
            this.pnlProp = new System.Windows.Forms.Panel();
            this.radioButtonAutoSync = new System.Windows.Forms.RadioButton();
            this.radioButtonManuellSync = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoBack = new System.Windows.Forms.RadioButton();
            this.radioButtonManuellBack = new System.Windows.Forms.RadioButton();
            this.pictureBoxTrg = new System.Windows.Forms.PictureBox();
            this.btnSelTrgDir = new System.Windows.Forms.Button();
            this.pictureBoxSrc = new System.Windows.Forms.PictureBox();
            this.lblTrgDir = new System.Windows.Forms.Label();
            this.tbTrgDir = new System.Windows.Forms.TextBox();
            this.btnSelSrcDir = new System.Windows.Forms.Button();
            this.lblSrcDir = new System.Windows.Forms.Label();
            this.tbSrcDir = new System.Windows.Forms.TextBox();
            this.pictureBoxSrcErr = new System.Windows.Forms.PictureBox();
            this.pictureBoxTrgErr = new System.Windows.Forms.PictureBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.tvLogJobs = new System.Windows.Forms.TreeView();
            this.imageListLogs = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemManuellBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutoBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemManuellSync = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutoSync = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.imageListTrg = new System.Windows.Forms.ImageList(this.components);
            this.tmrProgress = new System.Windows.Forms.Timer(this.components);
            this.tmrClose = new System.Windows.Forms.Timer(this.components);
            this.BackupTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.imgLstTrayIcon = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tmrOnNotify = new System.Windows.Forms.Timer(this.components);
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrAnimate = new System.Windows.Forms.Timer(this.components);
            this.tmrCheckCloseEvent = new System.Windows.Forms.Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabHome.SuspendLayout();
            this.pnlHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirstCallTrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirstCallSrc)).BeginInit();
            this.tabSettings.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlJobProperties.SuspendLayout();
            this.pnlPropOutput.SuspendLayout();
            this.pnlProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSrcErr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrgErr)).BeginInit();
            this.tabLog.SuspendLayout();
            this.contextMenuStripType.SuspendLayout();
            this.contextMenuStripTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrStartUp
            // 
            this.tmrStartUp.Tick += new System.EventHandler(this.tmrStartUp_Tick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.pnlHeader);
            this.pnlTop.Controls.Add(this.toolStrip);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1312, 154);
            this.pnlTop.TabIndex = 1;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblInfo);
            this.pnlHeader.Controls.Add(this.progressBar);
            this.pnlHeader.Controls.Add(this.toolStripTop);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 39);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1312, 115);
            this.pnlHeader.TabIndex = 27;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.059701F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.SystemColors.Control;
            this.lblInfo.Location = new System.Drawing.Point(4, 84);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(58, 17);
            this.lblInfo.TabIndex = 30;
            this.lblInfo.Text = "1InfoLbl";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(0, 66);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(1312, 12);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 29;
            // 
            // toolStripTop
            // 
            this.toolStripTop.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTop.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClose,
            this.toolStripButtonNewJob,
            this.toolStripButtonImportJob,
            this.toolStripButtonRmvJob,
            this.toolStripButtonRmvLog,
            this.toolStripButtonRmvAllLog,
            this.toolStripButtonActivateLog,
            this.toolStripButtonDeactivateLog});
            this.toolStripTop.Location = new System.Drawing.Point(0, 0);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new System.Drawing.Size(1312, 59);
            this.toolStripTop.TabIndex = 28;
            this.toolStripTop.Click += new System.EventHandler(this.toolStripTop_Click);
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
            this.toolStripButtonClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonClose.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(159, 56);
            this.toolStripButtonClose.Text = "1toolStripButtonClose";
            this.toolStripButtonClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripButtonNewJob
            // 
            this.toolStripButtonNewJob.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonNewJob.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewJob.Image")));
            this.toolStripButtonNewJob.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonNewJob.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonNewJob.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonNewJob.Name = "toolStripButtonNewJob";
            this.toolStripButtonNewJob.Size = new System.Drawing.Size(176, 56);
            this.toolStripButtonNewJob.Text = "1toolStripButtonNewJob";
            this.toolStripButtonNewJob.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonNewJob.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonNewJob.Click += new System.EventHandler(this.toolStripButtonNewJob_Click);
            // 
            // toolStripButtonImportJob
            // 
            this.toolStripButtonImportJob.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonImportJob.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonImportJob.Image")));
            this.toolStripButtonImportJob.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonImportJob.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonImportJob.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonImportJob.Name = "toolStripButtonImportJob";
            this.toolStripButtonImportJob.Size = new System.Drawing.Size(176, 56);
            this.toolStripButtonImportJob.Text = "1toolStripButtonNewJob";
            this.toolStripButtonImportJob.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonImportJob.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonImportJob.Visible = false;
            this.toolStripButtonImportJob.Click += new System.EventHandler(this.toolStripButtonImportJob_Click);
            // 
            // toolStripButtonRmvJob
            // 
            this.toolStripButtonRmvJob.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonRmvJob.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRmvJob.Image")));
            this.toolStripButtonRmvJob.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonRmvJob.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonRmvJob.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonRmvJob.Name = "toolStripButtonRmvJob";
            this.toolStripButtonRmvJob.Size = new System.Drawing.Size(175, 56);
            this.toolStripButtonRmvJob.Text = "1toolStripButtonRmvJob";
            this.toolStripButtonRmvJob.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonRmvJob.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRmvJob.Click += new System.EventHandler(this.toolStripButtonRmvJob_Click);
            // 
            // toolStripButtonRmvLog
            // 
            this.toolStripButtonRmvLog.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonRmvLog.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRmvLog.Image")));
            this.toolStripButtonRmvLog.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonRmvLog.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonRmvLog.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonRmvLog.Name = "toolStripButtonRmvLog";
            this.toolStripButtonRmvLog.Size = new System.Drawing.Size(177, 56);
            this.toolStripButtonRmvLog.Text = "1toolStripButtonRmvLog";
            this.toolStripButtonRmvLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonRmvLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRmvLog.ToolTipText = "1toolStripButtonRmvLog";
            this.toolStripButtonRmvLog.Click += new System.EventHandler(this.toolStripButtonRmvLog_Click);
            // 
            // toolStripButtonRmvAllLog
            // 
            this.toolStripButtonRmvAllLog.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonRmvAllLog.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRmvAllLog.Image")));
            this.toolStripButtonRmvAllLog.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonRmvAllLog.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonRmvAllLog.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonRmvAllLog.Name = "toolStripButtonRmvAllLog";
            this.toolStripButtonRmvAllLog.Size = new System.Drawing.Size(177, 56);
            this.toolStripButtonRmvAllLog.Text = "1toolStripButtonRmvLog";
            this.toolStripButtonRmvAllLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonRmvAllLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRmvAllLog.ToolTipText = "1toolStripButtonRmvLog";
            this.toolStripButtonRmvAllLog.Click += new System.EventHandler(this.toolStripButtonRmvAllLog_Click);
            // 
            // toolStripButtonActivateLog
            // 
            this.toolStripButtonActivateLog.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonActivateLog.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonActivateLog.Image")));
            this.toolStripButtonActivateLog.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonActivateLog.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonActivateLog.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonActivateLog.Name = "toolStripButtonActivateLog";
            this.toolStripButtonActivateLog.Size = new System.Drawing.Size(202, 56);
            this.toolStripButtonActivateLog.Text = "1toolStripButtonActivateLog";
            this.toolStripButtonActivateLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonActivateLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonActivateLog.Click += new System.EventHandler(this.toolStripButtonActivateLog_Click);
            // 
            // toolStripButtonDeactivateLog
            // 
            this.toolStripButtonDeactivateLog.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonDeactivateLog.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeactivateLog.Image")));
            this.toolStripButtonDeactivateLog.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButtonDeactivateLog.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonDeactivateLog.Name = "toolStripButtonDeactivateLog";
            this.toolStripButtonDeactivateLog.Size = new System.Drawing.Size(219, 56);
            this.toolStripButtonDeactivateLog.Text = "1toolStripButtonDeactivateLog";
            this.toolStripButtonDeactivateLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonDeactivateLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDeactivateLog.Click += new System.EventHandler(this.toolStripButtonDeactivateLog_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownMenu,
            this.btnClose,
            this.btnMaximize,
            this.btnMinimize,
            this.tsSepSystem,
            this.tbbtnRunAsUser,
            this.tbbtnRunAsAdmin,
            this.tbbtnUpdate,
            this.btnReg,
            this.lblTitle,
            this.tbSepFunc2,
            this.toolStripButtonLog,
            this.toolStripButtonSettings,
            this.toolStripButtonHome});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1312, 39);
            this.toolStrip.TabIndex = 25;
            this.toolStrip.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.toolStrip_MouseDoubleClick);
            this.toolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStrip_MouseDown);
            this.toolStrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStrip_MouseMove);
            // 
            // toolStripDropDownMenu
            // 
            this.toolStripDropDownMenu.BackColor = System.Drawing.Color.Transparent;
            this.toolStripDropDownMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFacebook,
            this.btnTwitter,
            this.btnNews,
            this.toolStripSeparator6,
            this.tbbtnHelp,
            this.tbbtnSupport,
            this.tbbtnAbout,
            this.tbsepChkUpdate,
            this.tbbtnChkUpdate,
            this.tbSepFunc1,
            this.toolStripButtonServiceStart,
            this.toolStripButtonServiceStop,
            this.tbbtnDSGVO,
            this.toolStripSeparator1,
            this.toolStripMenuItemAutostart});
            this.toolStripDropDownMenu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownMenu.Image")));
            this.toolStripDropDownMenu.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripDropDownMenu.Name = "toolStripDropDownMenu";
            this.toolStripDropDownMenu.Size = new System.Drawing.Size(45, 36);
            // 
            // btnFacebook
            // 
            this.btnFacebook.Image = ((System.Drawing.Image)(resources.GetObject("btnFacebook.Image")));
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new System.Drawing.Size(266, 24);
            this.btnFacebook.Text = "facebook";
            this.btnFacebook.Click += new System.EventHandler(this.btnFacebook_Click);
            // 
            // btnTwitter
            // 
            this.btnTwitter.Image = ((System.Drawing.Image)(resources.GetObject("btnTwitter.Image")));
            this.btnTwitter.Name = "btnTwitter";
            this.btnTwitter.Size = new System.Drawing.Size(266, 24);
            this.btnTwitter.Text = "twitter";
            this.btnTwitter.Click += new System.EventHandler(this.btnTwitter_Click);
            // 
            // btnNews
            // 
            this.btnNews.Image = ((System.Drawing.Image)(resources.GetObject("btnNews.Image")));
            this.btnNews.Name = "btnNews";
            this.btnNews.Size = new System.Drawing.Size(266, 24);
            this.btnNews.Text = "Newsletter";
            this.btnNews.Click += new System.EventHandler(this.btnNews_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(263, 6);
            // 
            // tbbtnHelp
            // 
            this.tbbtnHelp.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnHelp.Image")));
            this.tbbtnHelp.Name = "tbbtnHelp";
            this.tbbtnHelp.Size = new System.Drawing.Size(266, 24);
            this.tbbtnHelp.Text = "Help";
            this.tbbtnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tbbtnSupport
            // 
            this.tbbtnSupport.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnSupport.Image")));
            this.tbbtnSupport.Name = "tbbtnSupport";
            this.tbbtnSupport.Size = new System.Drawing.Size(266, 24);
            this.tbbtnSupport.Text = "Support";
            this.tbbtnSupport.Click += new System.EventHandler(this.tbbtnSupport_Click);
            // 
            // tbbtnAbout
            // 
            this.tbbtnAbout.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnAbout.Image")));
            this.tbbtnAbout.Name = "tbbtnAbout";
            this.tbbtnAbout.Size = new System.Drawing.Size(266, 24);
            this.tbbtnAbout.Text = "About";
            this.tbbtnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // tbsepChkUpdate
            // 
            this.tbsepChkUpdate.Name = "tbsepChkUpdate";
            this.tbsepChkUpdate.Size = new System.Drawing.Size(263, 6);
            // 
            // tbbtnChkUpdate
            // 
            this.tbbtnChkUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnChkUpdate.Image")));
            this.tbbtnChkUpdate.Name = "tbbtnChkUpdate";
            this.tbbtnChkUpdate.Size = new System.Drawing.Size(266, 24);
            this.tbbtnChkUpdate.Text = "CheckUpdate";
            this.tbbtnChkUpdate.Click += new System.EventHandler(this.btnChkUpdate_Click);
            // 
            // tbSepFunc1
            // 
            this.tbSepFunc1.Name = "tbSepFunc1";
            this.tbSepFunc1.Size = new System.Drawing.Size(263, 6);
            // 
            // toolStripButtonServiceStart
            // 
            this.toolStripButtonServiceStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonServiceStart.Image")));
            this.toolStripButtonServiceStart.Name = "toolStripButtonServiceStart";
            this.toolStripButtonServiceStart.Size = new System.Drawing.Size(266, 24);
            this.toolStripButtonServiceStart.Text = "1toolStripButtonServiceStart";
            this.toolStripButtonServiceStart.Click += new System.EventHandler(this.toolStripButtonServiceStart_Click);
            // 
            // toolStripButtonServiceStop
            // 
            this.toolStripButtonServiceStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonServiceStop.Image")));
            this.toolStripButtonServiceStop.Name = "toolStripButtonServiceStop";
            this.toolStripButtonServiceStop.Size = new System.Drawing.Size(266, 24);
            this.toolStripButtonServiceStop.Text = "1toolStripButtonServiceStop";
            this.toolStripButtonServiceStop.Click += new System.EventHandler(this.toolStripButtonServiceStop_Click);
            // 
            // tbbtnDSGVO
            // 
            this.tbbtnDSGVO.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnDSGVO.Image")));
            this.tbbtnDSGVO.Name = "tbbtnDSGVO";
            this.tbbtnDSGVO.Size = new System.Drawing.Size(266, 24);
            this.tbbtnDSGVO.Text = "1Datenschutzerklärung";
            this.tbbtnDSGVO.Click += new System.EventHandler(this.tbbtnDSGVO_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(263, 6);
            // 
            // toolStripMenuItemAutostart
            // 
            this.toolStripMenuItemAutostart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAutostart.Image")));
            this.toolStripMenuItemAutostart.Name = "toolStripMenuItemAutostart";
            this.toolStripMenuItemAutostart.Size = new System.Drawing.Size(266, 24);
            this.toolStripMenuItemAutostart.Text = "1Autostart";
            this.toolStripMenuItemAutostart.Click += new System.EventHandler(this.toolStripMenuItemAutostart_Click);
            // 
            // btnClose
            // 
            this.btnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnClose.AutoToolTip = false;
            this.btnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClose.Font = new System.Drawing.Font("Webdings", 9.134328F);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(29, 36);
            this.btnClose.Text = "r";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMaximize
            // 
            this.btnMaximize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnMaximize.AutoToolTip = false;
            this.btnMaximize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMaximize.Font = new System.Drawing.Font("Webdings", 9.134328F);
            this.btnMaximize.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.btnMaximize.Image = ((System.Drawing.Image)(resources.GetObject("btnMaximize.Image")));
            this.btnMaximize.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new System.Drawing.Size(29, 36);
            this.btnMaximize.Text = "1";
            this.btnMaximize.Click += new System.EventHandler(this.btnMaximize_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnMinimize.AutoToolTip = false;
            this.btnMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMinimize.Font = new System.Drawing.Font("Webdings", 9.134328F);
            this.btnMinimize.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.btnMinimize.Image = ((System.Drawing.Image)(resources.GetObject("btnMinimize.Image")));
            this.btnMinimize.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(29, 36);
            this.btnMinimize.Text = "0";
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // tsSepSystem
            // 
            this.tsSepSystem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSepSystem.AutoSize = false;
            this.tsSepSystem.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tsSepSystem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsSepSystem.Name = "tsSepSystem";
            this.tsSepSystem.Size = new System.Drawing.Size(20, 40);
            // 
            // tbbtnRunAsUser
            // 
            this.tbbtnRunAsUser.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbbtnRunAsUser.BackColor = System.Drawing.Color.Transparent;
            this.tbbtnRunAsUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnRunAsUser.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnRunAsUser.Image")));
            this.tbbtnRunAsUser.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tbbtnRunAsUser.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.tbbtnRunAsUser.Name = "tbbtnRunAsUser";
            this.tbbtnRunAsUser.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tbbtnRunAsUser.Size = new System.Drawing.Size(36, 36);
            this.tbbtnRunAsUser.Click += new System.EventHandler(this.tbbtnRunAsUser_Click);
            // 
            // tbbtnRunAsAdmin
            // 
            this.tbbtnRunAsAdmin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbbtnRunAsAdmin.BackColor = System.Drawing.Color.Transparent;
            this.tbbtnRunAsAdmin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnRunAsAdmin.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnRunAsAdmin.Image")));
            this.tbbtnRunAsAdmin.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tbbtnRunAsAdmin.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.tbbtnRunAsAdmin.Name = "tbbtnRunAsAdmin";
            this.tbbtnRunAsAdmin.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tbbtnRunAsAdmin.Size = new System.Drawing.Size(36, 36);
            this.tbbtnRunAsAdmin.Click += new System.EventHandler(this.btnAdminCall_Click);
            // 
            // tbbtnUpdate
            // 
            this.tbbtnUpdate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbbtnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.tbbtnUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnUpdate.Image")));
            this.tbbtnUpdate.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tbbtnUpdate.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.tbbtnUpdate.Name = "tbbtnUpdate";
            this.tbbtnUpdate.Size = new System.Drawing.Size(36, 36);
            this.tbbtnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnReg
            // 
            this.btnReg.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnReg.BackColor = System.Drawing.Color.Transparent;
            this.btnReg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReg.Image = ((System.Drawing.Image)(resources.GetObject("btnReg.Image")));
            this.btnReg.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnReg.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(36, 36);
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(46, 36);
            this.lblTitle.Text = "1Title";
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStrip_MouseMove);
            this.lblTitle.DoubleClick += new System.EventHandler(this.lblTitle_DoubleClick);
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStrip_MouseDown);
            // 
            // tbSepFunc2
            // 
            this.tbSepFunc2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbSepFunc2.AutoSize = false;
            this.tbSepFunc2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tbSepFunc2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSepFunc2.Name = "tbSepFunc2";
            this.tbSepFunc2.Size = new System.Drawing.Size(20, 40);
            // 
            // toolStripButtonLog
            // 
            this.toolStripButtonLog.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLog.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLog.Image")));
            this.toolStripButtonLog.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonLog.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonLog.Name = "toolStripButtonLog";
            this.toolStripButtonLog.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonLog.Text = "1toolStripButtonLog";
            this.toolStripButtonLog.Click += new System.EventHandler(this.toolStripButtonLog_Click);
            // 
            // toolStripButtonSettings
            // 
            this.toolStripButtonSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSettings.Image")));
            this.toolStripButtonSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonSettings.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonSettings.Name = "toolStripButtonSettings";
            this.toolStripButtonSettings.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonSettings.Text = "1toolStripButtonSettings";
            this.toolStripButtonSettings.Click += new System.EventHandler(this.toolStripButtonSettings_Click);
            // 
            // toolStripButtonHome
            // 
            this.toolStripButtonHome.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHome.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHome.Image")));
            this.toolStripButtonHome.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripButtonHome.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonHome.Name = "toolStripButtonHome";
            this.toolStripButtonHome.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonHome.Text = "1toolStripButtonHome";
            this.toolStripButtonHome.Click += new System.EventHandler(this.toolStripButtonHome_Click);
            // 
            // imageListTools
            // 
            this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "ACTIVE.bmp");
            this.imageListTools.Images.SetKeyName(1, "INACTIVE.bmp");
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBottom.Controls.Add(this.tabControl);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 154);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1312, 513);
            this.pnlBottom.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.Controls.Add(this.tabHome);
            this.tabControl.Controls.Add(this.tabSettings);
            this.tabControl.Controls.Add(this.tabLog);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1312, 513);
            this.tabControl.TabIndex = 6;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabHome
            // 
            this.tabHome.Controls.Add(this.pnlHome);
            this.tabHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabHome.Location = new System.Drawing.Point(4, 28);
            this.tabHome.Margin = new System.Windows.Forms.Padding(4);
            this.tabHome.Name = "tabHome";
            this.tabHome.Padding = new System.Windows.Forms.Padding(4);
            this.tabHome.Size = new System.Drawing.Size(1304, 481);
            this.tabHome.TabIndex = 0;
            this.tabHome.Text = "Home";
            this.tabHome.UseVisualStyleBackColor = true;
            // 
            // pnlHome
            // 
            this.pnlHome.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHome.Controls.Add(this.radioButtonFirstCallAutoSync);
            this.pnlHome.Controls.Add(this.radioButtonFirstCallManuellSync);
            this.pnlHome.Controls.Add(this.radioButtonFirstCallAutoBack);
            this.pnlHome.Controls.Add(this.radioButtonFirstCallManuellBack);
            this.pnlHome.Controls.Add(this.lblFirstCallTrgDir);
            this.pnlHome.Controls.Add(this.lblFirstCallSrcDir);
            this.pnlHome.Controls.Add(this.tbJobName);
            this.pnlHome.Controls.Add(this.lblHome);
            this.pnlHome.Controls.Add(this.pictureBoxFirstCallTrg);
            this.pnlHome.Controls.Add(this.pictureBoxFirstCallSrc);
            this.pnlHome.Controls.Add(this.btnFirstCallNew);
            this.pnlHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHome.Location = new System.Drawing.Point(4, 4);
            this.pnlHome.Margin = new System.Windows.Forms.Padding(4);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new System.Drawing.Size(1296, 473);
            this.pnlHome.TabIndex = 5;
            // 
            // radioButtonFirstCallAutoSync
            // 
            this.radioButtonFirstCallAutoSync.AutoSize = true;
            this.radioButtonFirstCallAutoSync.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFirstCallAutoSync.Image")));
            this.radioButtonFirstCallAutoSync.Location = new System.Drawing.Point(601, 306);
            this.radioButtonFirstCallAutoSync.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFirstCallAutoSync.Name = "radioButtonFirstCallAutoSync";
            this.radioButtonFirstCallAutoSync.Size = new System.Drawing.Size(81, 64);
            this.radioButtonFirstCallAutoSync.TabIndex = 32;
            this.radioButtonFirstCallAutoSync.TabStop = true;
            this.radioButtonFirstCallAutoSync.UseVisualStyleBackColor = true;
            this.radioButtonFirstCallAutoSync.MouseLeave += new System.EventHandler(this.radioButtonFirstCallAutoSync_MouseLeave);
            this.radioButtonFirstCallAutoSync.Click += new System.EventHandler(this.radioButtonFirstCallAutoSync_Click);
            this.radioButtonFirstCallAutoSync.MouseHover += new System.EventHandler(this.radioButtonFirstCallAutoSync_MouseHover);
            // 
            // radioButtonFirstCallManuellSync
            // 
            this.radioButtonFirstCallManuellSync.AutoSize = true;
            this.radioButtonFirstCallManuellSync.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFirstCallManuellSync.Image")));
            this.radioButtonFirstCallManuellSync.Location = new System.Drawing.Point(601, 220);
            this.radioButtonFirstCallManuellSync.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFirstCallManuellSync.Name = "radioButtonFirstCallManuellSync";
            this.radioButtonFirstCallManuellSync.Size = new System.Drawing.Size(81, 64);
            this.radioButtonFirstCallManuellSync.TabIndex = 31;
            this.radioButtonFirstCallManuellSync.TabStop = true;
            this.radioButtonFirstCallManuellSync.UseVisualStyleBackColor = true;
            this.radioButtonFirstCallManuellSync.MouseLeave += new System.EventHandler(this.radioButtonFirstCallManuellSync_MouseLeave);
            this.radioButtonFirstCallManuellSync.Click += new System.EventHandler(this.radioButtonFirstCallManuellSync_Click);
            this.radioButtonFirstCallManuellSync.MouseHover += new System.EventHandler(this.radioButtonFirstCallManuellSync_MouseHover);
            // 
            // radioButtonFirstCallAutoBack
            // 
            this.radioButtonFirstCallAutoBack.AutoSize = true;
            this.radioButtonFirstCallAutoBack.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFirstCallAutoBack.Image")));
            this.radioButtonFirstCallAutoBack.Location = new System.Drawing.Point(601, 133);
            this.radioButtonFirstCallAutoBack.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFirstCallAutoBack.Name = "radioButtonFirstCallAutoBack";
            this.radioButtonFirstCallAutoBack.Size = new System.Drawing.Size(81, 64);
            this.radioButtonFirstCallAutoBack.TabIndex = 30;
            this.radioButtonFirstCallAutoBack.TabStop = true;
            this.radioButtonFirstCallAutoBack.UseVisualStyleBackColor = true;
            this.radioButtonFirstCallAutoBack.MouseLeave += new System.EventHandler(this.radioButtonFirstCallAutoBack_MouseLeave);
            this.radioButtonFirstCallAutoBack.Click += new System.EventHandler(this.radioButtonFirstCallAutoBack_Click);
            this.radioButtonFirstCallAutoBack.CheckedChanged += new System.EventHandler(this.radioButtonFirstCallAutoBack_CheckedChanged);
            this.radioButtonFirstCallAutoBack.MouseHover += new System.EventHandler(this.radioButtonFirstCallAutoBack_MouseHover);
            // 
            // radioButtonFirstCallManuellBack
            // 
            this.radioButtonFirstCallManuellBack.AutoSize = true;
            this.radioButtonFirstCallManuellBack.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFirstCallManuellBack.Image")));
            this.radioButtonFirstCallManuellBack.Location = new System.Drawing.Point(601, 47);
            this.radioButtonFirstCallManuellBack.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFirstCallManuellBack.Name = "radioButtonFirstCallManuellBack";
            this.radioButtonFirstCallManuellBack.Size = new System.Drawing.Size(81, 64);
            this.radioButtonFirstCallManuellBack.TabIndex = 29;
            this.radioButtonFirstCallManuellBack.TabStop = true;
            this.radioButtonFirstCallManuellBack.UseVisualStyleBackColor = true;
            this.radioButtonFirstCallManuellBack.MouseLeave += new System.EventHandler(this.radioButtonFirstCallManuellBack_MouseLeave);
            this.radioButtonFirstCallManuellBack.Click += new System.EventHandler(this.radioButtonFirstCallManuellBack_Click);
            this.radioButtonFirstCallManuellBack.MouseHover += new System.EventHandler(this.radioButtonFirstCallManuellBack_MouseHover);
            // 
            // lblFirstCallTrgDir
            // 
            this.lblFirstCallTrgDir.AutoSize = true;
            this.lblFirstCallTrgDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstCallTrgDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirstCallTrgDir.Location = new System.Drawing.Point(737, 234);
            this.lblFirstCallTrgDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirstCallTrgDir.Name = "lblFirstCallTrgDir";
            this.lblFirstCallTrgDir.Size = new System.Drawing.Size(186, 29);
            this.lblFirstCallTrgDir.TabIndex = 22;
            this.lblFirstCallTrgDir.Text = "1Zielverzeichnis";
            // 
            // lblFirstCallSrcDir
            // 
            this.lblFirstCallSrcDir.AutoSize = true;
            this.lblFirstCallSrcDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstCallSrcDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirstCallSrcDir.Location = new System.Drawing.Point(365, 234);
            this.lblFirstCallSrcDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirstCallSrcDir.Name = "lblFirstCallSrcDir";
            this.lblFirstCallSrcDir.Size = new System.Drawing.Size(204, 29);
            this.lblFirstCallSrcDir.TabIndex = 21;
            this.lblFirstCallSrcDir.Text = "1Quellverzeichnis";
            // 
            // tbJobName
            // 
            this.tbJobName.Location = new System.Drawing.Point(73, 234);
            this.tbJobName.Margin = new System.Windows.Forms.Padding(4);
            this.tbJobName.Name = "tbJobName";
            this.tbJobName.Size = new System.Drawing.Size(227, 27);
            this.tbJobName.TabIndex = 5;
            // 
            // lblHome
            // 
            this.lblHome.AutoSize = true;
            this.lblHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHome.ForeColor = System.Drawing.Color.Navy;
            this.lblHome.Location = new System.Drawing.Point(33, 30);
            this.lblHome.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHome.Name = "lblHome";
            this.lblHome.Size = new System.Drawing.Size(106, 32);
            this.lblHome.TabIndex = 4;
            this.lblHome.Text = "1Home";
            // 
            // pictureBoxFirstCallTrg
            // 
            this.pictureBoxFirstCallTrg.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFirstCallTrg.Image")));
            this.pictureBoxFirstCallTrg.Location = new System.Drawing.Point(743, 133);
            this.pictureBoxFirstCallTrg.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxFirstCallTrg.Name = "pictureBoxFirstCallTrg";
            this.pictureBoxFirstCallTrg.Size = new System.Drawing.Size(150, 64);
            this.pictureBoxFirstCallTrg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxFirstCallTrg.TabIndex = 3;
            this.pictureBoxFirstCallTrg.TabStop = false;
            this.pictureBoxFirstCallTrg.MouseLeave += new System.EventHandler(this.pictureBoxFirstCallTrg_MouseLeave);
            this.pictureBoxFirstCallTrg.Click += new System.EventHandler(this.pictureBoxFirstCallTrg_Click);
            this.pictureBoxFirstCallTrg.MouseHover += new System.EventHandler(this.pictureBoxFirstCallTrg_MouseHover);
            // 
            // pictureBoxFirstCallSrc
            // 
            this.pictureBoxFirstCallSrc.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFirstCallSrc.Image")));
            this.pictureBoxFirstCallSrc.Location = new System.Drawing.Point(371, 133);
            this.pictureBoxFirstCallSrc.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxFirstCallSrc.Name = "pictureBoxFirstCallSrc";
            this.pictureBoxFirstCallSrc.Size = new System.Drawing.Size(150, 64);
            this.pictureBoxFirstCallSrc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxFirstCallSrc.TabIndex = 1;
            this.pictureBoxFirstCallSrc.TabStop = false;
            this.pictureBoxFirstCallSrc.MouseLeave += new System.EventHandler(this.pictureBoxFirstCallSrc_MouseLeave);
            this.pictureBoxFirstCallSrc.Click += new System.EventHandler(this.pictureBoxFirstCallSrc_Click);
            this.pictureBoxFirstCallSrc.MouseHover += new System.EventHandler(this.pictureBoxFirstCallSrc_MouseHover);
            // 
            // btnFirstCallNew
            // 
            this.btnFirstCallNew.AutoSize = true;
            this.btnFirstCallNew.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstCallNew.Image")));
            this.btnFirstCallNew.Location = new System.Drawing.Point(73, 98);
            this.btnFirstCallNew.Margin = new System.Windows.Forms.Padding(4);
            this.btnFirstCallNew.Name = "btnFirstCallNew";
            this.btnFirstCallNew.Size = new System.Drawing.Size(227, 122);
            this.btnFirstCallNew.TabIndex = 0;
            this.btnFirstCallNew.Text = "1btnFirstCallNew";
            this.btnFirstCallNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFirstCallNew.UseVisualStyleBackColor = true;
            this.btnFirstCallNew.MouseLeave += new System.EventHandler(this.btnFirstCallNew_MouseLeave);
            this.btnFirstCallNew.Click += new System.EventHandler(this.btnFirstCallNew_Click);
            this.btnFirstCallNew.MouseHover += new System.EventHandler(this.btnFirstCallNew_MouseHover);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.pnlSettings);
            this.tabSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSettings.Location = new System.Drawing.Point(4, 28);
            this.tabSettings.Margin = new System.Windows.Forms.Padding(4);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(4);
            this.tabSettings.Size = new System.Drawing.Size(1304, 481);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // pnlSettings
            // 
            this.pnlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSettings.Controls.Add(this.splitterProp);
            this.pnlSettings.Controls.Add(this.tvJobs);
            this.pnlSettings.Controls.Add(this.pnlJobProperties);
            this.pnlSettings.Location = new System.Drawing.Point(4, 4);
            this.pnlSettings.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(1296, 468);
            this.pnlSettings.TabIndex = 6;
            // 
            // splitterProp
            // 
            this.splitterProp.BackColor = System.Drawing.Color.DarkGray;
            this.splitterProp.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterProp.Location = new System.Drawing.Point(336, 0);
            this.splitterProp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitterProp.Name = "splitterProp";
            this.splitterProp.Size = new System.Drawing.Size(5, 468);
            this.splitterProp.TabIndex = 25;
            this.splitterProp.TabStop = false;
            // 
            // tvJobs
            // 
            this.tvJobs.BackColor = System.Drawing.SystemColors.Window;
            this.tvJobs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvJobs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvJobs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tvJobs.FullRowSelect = true;
            this.tvJobs.HideSelection = false;
            this.tvJobs.ImageIndex = 0;
            this.tvJobs.ImageList = this.imageListJobs;
            this.tvJobs.LabelEdit = true;
            this.tvJobs.Location = new System.Drawing.Point(0, 0);
            this.tvJobs.Margin = new System.Windows.Forms.Padding(4);
            this.tvJobs.Name = "tvJobs";
            this.tvJobs.SelectedImageIndex = 0;
            this.tvJobs.ShowPlusMinus = false;
            this.tvJobs.ShowRootLines = false;
            this.tvJobs.Size = new System.Drawing.Size(341, 468);
            this.tvJobs.StateImageList = this.imageListJobs;
            this.tvJobs.TabIndex = 5;
            this.tvJobs.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvJobs_AfterLabelEdit);
            this.tvJobs.DoubleClick += new System.EventHandler(this.tvJobs_DoubleClick);
            this.tvJobs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvJobs_AfterSelect);
            this.tvJobs.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvJobs_BeforeSelect);
            this.tvJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvJobs_KeyDown);
            // 
            // imageListJobs
            // 
            this.imageListJobs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListJobs.ImageStream")));
            this.imageListJobs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListJobs.Images.SetKeyName(0, "Logging_main.png");
            this.imageListJobs.Images.SetKeyName(1, "Logging_main.png");
            this.imageListJobs.Images.SetKeyName(2, "Icon_Backup_orange_32x32.png");
            this.imageListJobs.Images.SetKeyName(3, "Icon_Backup_rot_32x32.png");
            this.imageListJobs.Images.SetKeyName(4, "Icon_Backup_offline_32x32.png");
            this.imageListJobs.Images.SetKeyName(5, "Icon_Backup_gelb_32x32.png");
            // 
            // pnlJobProperties
            // 
            this.pnlJobProperties.AutoScroll = true;
            this.pnlJobProperties.BackColor = System.Drawing.SystemColors.Control;
            this.pnlJobProperties.Controls.Add(this.pnlPropOutput);
            this.pnlJobProperties.Controls.Add(this.pnlProp);
            this.pnlJobProperties.Controls.Add(this.btnBackup);
            this.pnlJobProperties.Controls.Add(this.btnRestore);
            this.pnlJobProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlJobProperties.Location = new System.Drawing.Point(341, 0);
            this.pnlJobProperties.Margin = new System.Windows.Forms.Padding(4);
            this.pnlJobProperties.Name = "pnlJobProperties";
            this.pnlJobProperties.Size = new System.Drawing.Size(955, 468);
            this.pnlJobProperties.TabIndex = 4;
            // 
            // pnlPropOutput
            // 
            this.pnlPropOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPropOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPropOutput.Controls.Add(this.richTextBoxStatus);
            this.pnlPropOutput.Location = new System.Drawing.Point(25, 332);
            this.pnlPropOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlPropOutput.Name = "pnlPropOutput";
            this.pnlPropOutput.Size = new System.Drawing.Size(909, 132);
            this.pnlPropOutput.TabIndex = 23;
            // 
            // richTextBoxStatus
            // 
            this.richTextBoxStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.richTextBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxStatus.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxStatus.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxStatus.Name = "richTextBoxStatus";
            this.richTextBoxStatus.ReadOnly = true;
            this.richTextBoxStatus.Size = new System.Drawing.Size(907, 130);
            this.richTextBoxStatus.TabIndex = 24;
            this.richTextBoxStatus.Text = "1Status";
            // 
            // pnlProp
            // 
            this.pnlProp.BackColor = System.Drawing.SystemColors.Control;
            this.pnlProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProp.Controls.Add(this.radioButtonAutoSync);
            this.pnlProp.Controls.Add(this.radioButtonManuellSync);
            this.pnlProp.Controls.Add(this.radioButtonAutoBack);
            this.pnlProp.Controls.Add(this.radioButtonManuellBack);
            this.pnlProp.Controls.Add(this.pictureBoxTrg);
            this.pnlProp.Controls.Add(this.btnSelTrgDir);
            this.pnlProp.Controls.Add(this.pictureBoxSrc);
            this.pnlProp.Controls.Add(this.lblTrgDir);
            this.pnlProp.Controls.Add(this.tbTrgDir);
            this.pnlProp.Controls.Add(this.btnSelSrcDir);
            this.pnlProp.Controls.Add(this.lblSrcDir);
            this.pnlProp.Controls.Add(this.tbSrcDir);
            this.pnlProp.Controls.Add(this.pictureBoxSrcErr);
            this.pnlProp.Controls.Add(this.pictureBoxTrgErr);
            this.pnlProp.Location = new System.Drawing.Point(129, 15);
            this.pnlProp.Margin = new System.Windows.Forms.Padding(4);
            this.pnlProp.Name = "pnlProp";
            this.pnlProp.Size = new System.Drawing.Size(710, 290);
            this.pnlProp.TabIndex = 22;
            // 
            // radioButtonAutoSync
            // 
            this.radioButtonAutoSync.AutoSize = true;
            this.radioButtonAutoSync.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonAutoSync.Image")));
            this.radioButtonAutoSync.Location = new System.Drawing.Point(524, 105);
            this.radioButtonAutoSync.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonAutoSync.Name = "radioButtonAutoSync";
            this.radioButtonAutoSync.Size = new System.Drawing.Size(81, 64);
            this.radioButtonAutoSync.TabIndex = 28;
            this.radioButtonAutoSync.TabStop = true;
            this.radioButtonAutoSync.UseVisualStyleBackColor = true;
            this.radioButtonAutoSync.MouseLeave += new System.EventHandler(this.radioButtonAutoSync_MouseLeave);
            this.radioButtonAutoSync.Click += new System.EventHandler(this.radioButtonAutoSync_Click);
            this.radioButtonAutoSync.MouseHover += new System.EventHandler(this.radioButtonAutoSync_MouseHover);
            // 
            // radioButtonManuellSync
            // 
            this.radioButtonManuellSync.AutoSize = true;
            this.radioButtonManuellSync.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonManuellSync.Image")));
            this.radioButtonManuellSync.Location = new System.Drawing.Point(397, 105);
            this.radioButtonManuellSync.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonManuellSync.Name = "radioButtonManuellSync";
            this.radioButtonManuellSync.Size = new System.Drawing.Size(81, 64);
            this.radioButtonManuellSync.TabIndex = 27;
            this.radioButtonManuellSync.TabStop = true;
            this.radioButtonManuellSync.UseVisualStyleBackColor = true;
            this.radioButtonManuellSync.MouseLeave += new System.EventHandler(this.radioButtonManuellSync_MouseLeave);
            this.radioButtonManuellSync.Click += new System.EventHandler(this.radioButtonManuellSync_Click);
            this.radioButtonManuellSync.MouseHover += new System.EventHandler(this.radioButtonManuellSync_MouseHover);
            // 
            // radioButtonAutoBack
            // 
            this.radioButtonAutoBack.AutoSize = true;
            this.radioButtonAutoBack.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonAutoBack.Image")));
            this.radioButtonAutoBack.Location = new System.Drawing.Point(272, 105);
            this.radioButtonAutoBack.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonAutoBack.Name = "radioButtonAutoBack";
            this.radioButtonAutoBack.Size = new System.Drawing.Size(81, 64);
            this.radioButtonAutoBack.TabIndex = 26;
            this.radioButtonAutoBack.TabStop = true;
            this.radioButtonAutoBack.UseVisualStyleBackColor = true;
            this.radioButtonAutoBack.MouseLeave += new System.EventHandler(this.radioButtonAutoBack_MouseLeave);
            this.radioButtonAutoBack.Click += new System.EventHandler(this.radioButtonAutoBack_Click);
            this.radioButtonAutoBack.MouseHover += new System.EventHandler(this.radioButtonAutoBack_MouseHover);
            // 
            // radioButtonManuellBack
            // 
            this.radioButtonManuellBack.AutoSize = true;
            this.radioButtonManuellBack.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonManuellBack.Image")));
            this.radioButtonManuellBack.Location = new System.Drawing.Point(147, 105);
            this.radioButtonManuellBack.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonManuellBack.Name = "radioButtonManuellBack";
            this.radioButtonManuellBack.Size = new System.Drawing.Size(81, 64);
            this.radioButtonManuellBack.TabIndex = 25;
            this.radioButtonManuellBack.TabStop = true;
            this.radioButtonManuellBack.UseVisualStyleBackColor = true;
            this.radioButtonManuellBack.MouseLeave += new System.EventHandler(this.radioButtonManuellBack_MouseLeave);
            this.radioButtonManuellBack.Click += new System.EventHandler(this.radioButtonManuellBack_Click);
            this.radioButtonManuellBack.MouseHover += new System.EventHandler(this.radioButtonManuellBack_MouseHover);
            // 
            // pictureBoxTrg
            // 
            this.pictureBoxTrg.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTrg.Image")));
            this.pictureBoxTrg.Location = new System.Drawing.Point(28, 197);
            this.pictureBoxTrg.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxTrg.Name = "pictureBoxTrg";
            this.pictureBoxTrg.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxTrg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxTrg.TabIndex = 9;
            this.pictureBoxTrg.TabStop = false;
            this.pictureBoxTrg.MouseLeave += new System.EventHandler(this.pictureBoxTrg_MouseLeave);
            this.pictureBoxTrg.Click += new System.EventHandler(this.btnSelTrgDir_Click);
            this.pictureBoxTrg.MouseHover += new System.EventHandler(this.pictureBoxTrg_MouseHover);
            // 
            // btnSelTrgDir
            // 
            this.btnSelTrgDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelTrgDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelTrgDir.Location = new System.Drawing.Point(639, 239);
            this.btnSelTrgDir.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelTrgDir.Name = "btnSelTrgDir";
            this.btnSelTrgDir.Size = new System.Drawing.Size(40, 37);
            this.btnSelTrgDir.TabIndex = 24;
            this.btnSelTrgDir.Text = "...";
            this.btnSelTrgDir.UseVisualStyleBackColor = true;
            this.btnSelTrgDir.Click += new System.EventHandler(this.btnSelTrgDir_Click);
            // 
            // pictureBoxSrc
            // 
            this.pictureBoxSrc.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSrc.Image")));
            this.pictureBoxSrc.Location = new System.Drawing.Point(28, 15);
            this.pictureBoxSrc.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxSrc.Name = "pictureBoxSrc";
            this.pictureBoxSrc.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxSrc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSrc.TabIndex = 7;
            this.pictureBoxSrc.TabStop = false;
            this.pictureBoxSrc.MouseLeave += new System.EventHandler(this.pictureBoxSrc_MouseLeave);
            this.pictureBoxSrc.Click += new System.EventHandler(this.btnSelSrcDir_Click);
            this.pictureBoxSrc.MouseHover += new System.EventHandler(this.pictureBoxSrc_MouseHover);
            // 
            // lblTrgDir
            // 
            this.lblTrgDir.AutoSize = true;
            this.lblTrgDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrgDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTrgDir.Location = new System.Drawing.Point(143, 210);
            this.lblTrgDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTrgDir.Name = "lblTrgDir";
            this.lblTrgDir.Size = new System.Drawing.Size(192, 29);
            this.lblTrgDir.TabIndex = 23;
            this.lblTrgDir.Text = "1Zielverzeichnis:";
            // 
            // tbTrgDir
            // 
            this.tbTrgDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbTrgDir.Location = new System.Drawing.Point(148, 244);
            this.tbTrgDir.Margin = new System.Windows.Forms.Padding(4);
            this.tbTrgDir.Name = "tbTrgDir";
            this.tbTrgDir.Size = new System.Drawing.Size(481, 27);
            this.tbTrgDir.TabIndex = 22;
            this.tbTrgDir.Leave += new System.EventHandler(this.tbTrgDir_Leave);
            // 
            // btnSelSrcDir
            // 
            this.btnSelSrcDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelSrcDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelSrcDir.Location = new System.Drawing.Point(639, 57);
            this.btnSelSrcDir.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelSrcDir.Name = "btnSelSrcDir";
            this.btnSelSrcDir.Size = new System.Drawing.Size(40, 37);
            this.btnSelSrcDir.TabIndex = 21;
            this.btnSelSrcDir.Text = "...";
            this.btnSelSrcDir.UseVisualStyleBackColor = true;
            this.btnSelSrcDir.Click += new System.EventHandler(this.btnSelSrcDir_Click);
            // 
            // lblSrcDir
            // 
            this.lblSrcDir.AutoSize = true;
            this.lblSrcDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSrcDir.Location = new System.Drawing.Point(143, 27);
            this.lblSrcDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSrcDir.Name = "lblSrcDir";
            this.lblSrcDir.Size = new System.Drawing.Size(210, 29);
            this.lblSrcDir.TabIndex = 20;
            this.lblSrcDir.Text = "1Quellverzeichnis:";
            // 
            // tbSrcDir
            // 
            this.tbSrcDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbSrcDir.Location = new System.Drawing.Point(148, 60);
            this.tbSrcDir.Margin = new System.Windows.Forms.Padding(4);
            this.tbSrcDir.Name = "tbSrcDir";
            this.tbSrcDir.Size = new System.Drawing.Size(481, 27);
            this.tbSrcDir.TabIndex = 19;
            this.tbSrcDir.Leave += new System.EventHandler(this.tbSrcDir_Leave);
            // 
            // pictureBoxSrcErr
            // 
            this.pictureBoxSrcErr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSrcErr.Image")));
            this.pictureBoxSrcErr.Location = new System.Drawing.Point(28, 15);
            this.pictureBoxSrcErr.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxSrcErr.Name = "pictureBoxSrcErr";
            this.pictureBoxSrcErr.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxSrcErr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSrcErr.TabIndex = 29;
            this.pictureBoxSrcErr.TabStop = false;
            this.pictureBoxSrcErr.Visible = false;
            this.pictureBoxSrcErr.MouseLeave += new System.EventHandler(this.pictureBoxSrc_MouseLeave);
            this.pictureBoxSrcErr.Click += new System.EventHandler(this.btnSelSrcDir_Click);
            this.pictureBoxSrcErr.MouseHover += new System.EventHandler(this.pictureBoxSrc_MouseHover);
            // 
            // pictureBoxTrgErr
            // 
            this.pictureBoxTrgErr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTrgErr.Image")));
            this.pictureBoxTrgErr.Location = new System.Drawing.Point(28, 197);
            this.pictureBoxTrgErr.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxTrgErr.Name = "pictureBoxTrgErr";
            this.pictureBoxTrgErr.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxTrgErr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxTrgErr.TabIndex = 30;
            this.pictureBoxTrgErr.TabStop = false;
            this.pictureBoxTrgErr.Visible = false;
            this.pictureBoxTrgErr.MouseLeave += new System.EventHandler(this.pictureBoxTrg_MouseLeave);
            this.pictureBoxTrgErr.Click += new System.EventHandler(this.btnSelTrgDir_Click);
            this.pictureBoxTrgErr.MouseHover += new System.EventHandler(this.pictureBoxTrg_MouseHover);
            // 
            // btnBackup
            // 
            this.btnBackup.AutoSize = true;
            this.btnBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackup.Image = ((System.Drawing.Image)(resources.GetObject("btnBackup.Image")));
            this.btnBackup.Location = new System.Drawing.Point(25, 117);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(4);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(96, 89);
            this.btnBackup.TabIndex = 20;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.MouseLeave += new System.EventHandler(this.btnBackup_MouseLeave);
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            this.btnBackup.MouseHover += new System.EventHandler(this.btnBackup_MouseHover);
            // 
            // btnRestore
            // 
            this.btnRestore.AutoSize = true;
            this.btnRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Image")));
            this.btnRestore.Location = new System.Drawing.Point(848, 112);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(4);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(96, 89);
            this.btnRestore.TabIndex = 19;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.MouseLeave += new System.EventHandler(this.btnRestore_MouseLeave);
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            this.btnRestore.MouseHover += new System.EventHandler(this.btnRestore_MouseHover);
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.tvLogJobs);
            this.tabLog.Location = new System.Drawing.Point(4, 28);
            this.tabLog.Margin = new System.Windows.Forms.Padding(4);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(4);
            this.tabLog.Size = new System.Drawing.Size(1304, 481);
            this.tabLog.TabIndex = 2;
            this.tabLog.Text = "Log";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // tvLogJobs
            // 
            this.tvLogJobs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvLogJobs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvLogJobs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLogJobs.FullRowSelect = true;
            this.tvLogJobs.HideSelection = false;
            this.tvLogJobs.ImageIndex = 0;
            this.tvLogJobs.ImageList = this.imageListLogs;
            this.tvLogJobs.Location = new System.Drawing.Point(4, 4);
            this.tvLogJobs.Margin = new System.Windows.Forms.Padding(4);
            this.tvLogJobs.Name = "tvLogJobs";
            this.tvLogJobs.SelectedImageIndex = 0;
            this.tvLogJobs.ShowNodeToolTips = true;
            this.tvLogJobs.ShowRootLines = false;
            this.tvLogJobs.Size = new System.Drawing.Size(1292, 473);
            this.tvLogJobs.StateImageList = this.imageListJobs;
            this.tvLogJobs.TabIndex = 6;
            this.tvLogJobs.DoubleClick += new System.EventHandler(this.tvLogJobs_DoubleClick);
            this.tvLogJobs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvLogJobs_AfterSelect);
            this.tvLogJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvLogJobs_KeyDown);
            // 
            // imageListLogs
            // 
            this.imageListLogs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLogs.ImageStream")));
            this.imageListLogs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLogs.Images.SetKeyName(0, "Logging_log.png");
            this.imageListLogs.Images.SetKeyName(1, "Logging_backup.png");
            this.imageListLogs.Images.SetKeyName(2, "Logging_ok.png");
            this.imageListLogs.Images.SetKeyName(3, "Logging_faild.png");
            this.imageListLogs.Images.SetKeyName(4, "Logging_target.png");
            this.imageListLogs.Images.SetKeyName(5, "Logging_source.png");
            this.imageListLogs.Images.SetKeyName(6, "Logging_time2.png");
            this.imageListLogs.Images.SetKeyName(7, "Logging_restore.png");
            // 
            // contextMenuStripType
            // 
            this.contextMenuStripType.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.contextMenuStripType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemManuellBack,
            this.toolStripMenuItemAutoBack,
            this.toolStripMenuItemManuellSync,
            this.toolStripMenuItemAutoSync});
            this.contextMenuStripType.Name = "contextMenuStripType";
            this.contextMenuStripType.Size = new System.Drawing.Size(296, 100);
            // 
            // toolStripMenuItemManuellBack
            // 
            this.toolStripMenuItemManuellBack.Name = "toolStripMenuItemManuellBack";
            this.toolStripMenuItemManuellBack.Size = new System.Drawing.Size(295, 24);
            this.toolStripMenuItemManuellBack.Text = "1toolStripMenuItemManuellBack";
            // 
            // toolStripMenuItemAutoBack
            // 
            this.toolStripMenuItemAutoBack.Name = "toolStripMenuItemAutoBack";
            this.toolStripMenuItemAutoBack.Size = new System.Drawing.Size(295, 24);
            this.toolStripMenuItemAutoBack.Text = "1toolStripMenuItemAutoBack";
            // 
            // toolStripMenuItemManuellSync
            // 
            this.toolStripMenuItemManuellSync.Name = "toolStripMenuItemManuellSync";
            this.toolStripMenuItemManuellSync.Size = new System.Drawing.Size(295, 24);
            this.toolStripMenuItemManuellSync.Text = "1toolStripMenuItemManuellSync";
            // 
            // toolStripMenuItemAutoSync
            // 
            this.toolStripMenuItemAutoSync.Name = "toolStripMenuItemAutoSync";
            this.toolStripMenuItemAutoSync.Size = new System.Drawing.Size(295, 24);
            this.toolStripMenuItemAutoSync.Text = "1toolStripMenuItemAutoSync";
            // 
            // imageListTrg
            // 
            this.imageListTrg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTrg.ImageStream")));
            this.imageListTrg.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTrg.Images.SetKeyName(0, "Icon_Backup_64x64.png");
            this.imageListTrg.Images.SetKeyName(1, "Backup_manuell.png");
            this.imageListTrg.Images.SetKeyName(2, "Backup_automatisch.png");
            this.imageListTrg.Images.SetKeyName(3, "Synronisieren_manuell.png");
            this.imageListTrg.Images.SetKeyName(4, "Syncronisieren_automatisch.png");
            // 
            // tmrProgress
            // 
            this.tmrProgress.Interval = 500;
            this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
            // 
            // tmrClose
            // 
            this.tmrClose.Interval = 500;
            this.tmrClose.Tick += new System.EventHandler(this.tmrClose_Tick);
            // 
            // BackupTray
            // 
            this.BackupTray.ContextMenuStrip = this.contextMenuStripTray;
            this.BackupTray.Icon = ((System.Drawing.Icon)(resources.GetObject("BackupTray.Icon")));
            this.BackupTray.Text = "velsarex";
            this.BackupTray.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BackupTray_MouseClick);
            this.BackupTray.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackupTray_MouseDown);
            // 
            // contextMenuStripTray
            // 
            this.contextMenuStripTray.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.contextMenuStripTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClose,
            this.toolStripMenuItemOpen});
            this.contextMenuStripTray.Name = "contextMenuStrip";
            this.contextMenuStripTray.Size = new System.Drawing.Size(248, 52);
            this.contextMenuStripTray.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripTray_ItemClicked);
            this.contextMenuStripTray.MouseLeave += new System.EventHandler(this.contextMenuStripTray_MouseLeave);
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            this.toolStripMenuItemClose.Size = new System.Drawing.Size(247, 24);
            this.toolStripMenuItemClose.Text = "1toolStripMenuItemClose";
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(247, 24);
            this.toolStripMenuItemOpen.Text = "toolStripMenuItem1";
            // 
            // imgLstTrayIcon
            // 
            this.imgLstTrayIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLstTrayIcon.ImageStream")));
            this.imgLstTrayIcon.TransparentColor = System.Drawing.Color.Magenta;
            this.imgLstTrayIcon.Images.SetKeyName(0, "A");
            this.imgLstTrayIcon.Images.SetKeyName(1, "B");
            this.imgLstTrayIcon.Images.SetKeyName(2, "C");
            this.imgLstTrayIcon.Images.SetKeyName(3, "D");
            this.imgLstTrayIcon.Images.SetKeyName(4, "E");
            this.imgLstTrayIcon.Images.SetKeyName(5, "F");
            this.imgLstTrayIcon.Images.SetKeyName(6, "G");
            // 
            // openFileDialog
            // 
            this.openFileDialog.ShowReadOnly = true;
            // 
            // tmrOnNotify
            // 
            this.tmrOnNotify.Tick += new System.EventHandler(this.tmrOnNotify_Tick);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 2000;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // tmrAnimate
            // 
            this.tmrAnimate.Interval = 300;
            this.tmrAnimate.Tick += new System.EventHandler(this.tmrAnimate_Tick);
            // 
            // tmrCheckCloseEvent
            // 
            this.tmrCheckCloseEvent.Enabled = true;
            this.tmrCheckCloseEvent.Interval = 1000;
            this.tmrCheckCloseEvent.Tick += new System.EventHandler(this.tmrCheckCloseEvent_Tick);
            // 
            // TfrmBackupBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1312, 667);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TfrmBackupBox";
            this.Deactivate += new System.EventHandler(this.TfrmBackupBox_Deactivate);
            this.Load += new System.EventHandler(this.TfrmBackupBox_Load);
            this.Shown += new System.EventHandler(this.TfrmBackupBox_Shown);
            this.Activated += new System.EventHandler(this.TfrmBackupBox_Activated);
            this.VisibleChanged += new System.EventHandler(this.TfrmBackupBox_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TfrmBackupBox_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TfrmBackupBox_FormClosing);
            this.Resize += new System.EventHandler(this.TfrmBackupBox_Resize);
            this.pnlTop.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabHome.ResumeLayout(false);
            this.pnlHome.ResumeLayout(false);
            this.pnlHome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirstCallTrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirstCallSrc)).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.pnlSettings.ResumeLayout(false);
            this.pnlJobProperties.ResumeLayout(false);
            this.pnlJobProperties.PerformLayout();
            this.pnlPropOutput.ResumeLayout(false);
            this.pnlProp.ResumeLayout(false);
            this.pnlProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSrcErr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrgErr)).EndInit();
            this.tabLog.ResumeLayout(false);
            this.contextMenuStripType.ResumeLayout(false);
            this.contextMenuStripTray.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        [HandleProcessCorruptedStateExceptions]
        public bool LSInitializeComponent()
        {
            bool result;
            try
            {
                InitializeComponent();
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnFacebook()
        {
            bool result = Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_TXT_FACEBOOKLINK(m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100U);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnTwitter()
        {
            bool result = Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_TXT_TWITTERLINK(m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100U);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnAbout()
        {
            return Module1.ShowAboutDialog(m_pLSOwner, 0L, Module1.XLS_TXT_BZN_BACKUPBOX(m_pLSOwner), false);
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnHelp()
        {
            return Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(m_pLSOwner, 0L), true);
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnUpdate([MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool bExecuteLeave)
        {
            if (bExecuteLeave)
            {
                tbSrcDir_Leave(null, null);
                tbTrgDir_Leave(null, null);
            }

            m_bSaveForUpdate = true;
            bool result = DoLSUpdate();
            m_bSaveForUpdate = false;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnTVJobsDblClick()
        {
            m_dwLastItem = 0U;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnNewJobFirstCall()
        {
            m_dwTmrAnimate = 5U;
            pictureBoxFirstCallSrc.Visible = true;
            pictureBoxFirstCallTrg.Visible = false;
            lblFirstCallSrcDir.Visible = pictureBoxFirstCallSrc.Visible;
            radioButtonFirstCallManuellBack.Visible = false;
            radioButtonFirstCallAutoBack.Visible = false;
            radioButtonFirstCallManuellSync.Visible = false;
            radioButtonFirstCallAutoSync.Visible = false;
            lblFirstCallTrgDir.Visible = pictureBoxFirstCallTrg.Visible;
            m_bpictureBoxFirstCallSrc = true;
            m_bpictureBoxFirstCallTrg = false;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnNewJob()
        {
            return Module1.AddJob(m_pBackupBox, tvJobs, pnlJobProperties, 0L, 0L);
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnRmvJob()
        {
            return Module1.RemoveJob(m_pBackupBox, tvJobs, pnlJobProperties);
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnSaveJobs()
        {
            return Module1.SaveJobs(m_pBackupBox, tvJobs);
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnRadioManuellBack()
        {
            bool flag = false;
            if (tvJobs.SelectedNode is not null)
            {
                TBackupJob job = (TBackupJob)tvJobs.SelectedNode.Tag;
                if (job is not null && job.bValid)
                {
                    flag = true;
                    job.dwJobType = 1U;
                }
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnRadioAutoBack()
        {
            bool flag = false;
            if (tvJobs.SelectedNode is not null)
            {
                TBackupJob job = (TBackupJob)tvJobs.SelectedNode.Tag;
                if (job is not null && job.bValid)
                {
                    flag = true;
                    job.dwJobType = 2U;
                }
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnRadioManuellSync()
        {
            bool flag = false;
            if (tvJobs.SelectedNode is not null)
            {
                TBackupJob job = (TBackupJob)tvJobs.SelectedNode.Tag;
                if (job is not null && job.bValid)
                {
                    flag = true;
                    job.dwJobType = 3U;
                }
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnRadioAutoSync()
        {
            bool flag = false;
            if (tvJobs.SelectedNode is not null)
            {
                TBackupJob job = (TBackupJob)tvJobs.SelectedNode.Tag;
                if (job is not null && job.bValid)
                {
                    flag = true;
                    job.dwJobType = 4U;
                }
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnMouseOverManuellBack()
        {
            Cursor = Cursors.Hand;
            lblInfo.Text = new string(Module1.XLS_TXT_MANUELL_BACKUP(m_pLSOwner));
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnMouseOverAutoBack()
        {
            Cursor = Cursors.Hand;
            lblInfo.Text = new string(Module1.XLS_TXT_AUTO_BACKUP(m_pLSOwner));
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnMouseOverManuellSync()
        {
            Cursor = Cursors.Hand;
            lblInfo.Text = new string(Module1.XLS_TXT_MANUELL_SYNC(m_pLSOwner));
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnMouseOverAutoSync()
        {
            Cursor = Cursors.Hand;
            lblInfo.Text = new string(Module1.XLS_TXT_AUTO_SYNC(m_pLSOwner));
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnMouseRadioButtonLeave()
        {
            Cursor = Cursors.Default;
            lblInfo.Text = new string(Module1.XLS_INFO_BACKUPBOX(m_pLSOwner));
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnHome()
        {
            if (tabControl.SelectedTab == tabHome)
            {
                OnTabControlSelected();
            }
            else
            {
                tabControl.SelectTab(tabHome);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnLog()
        {
            if (tabControl.SelectedTab == tabLog)
            {
                OnTabControlSelected();
            }
            else
            {
                tabControl.SelectTab(tabLog);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnSettings()
        {
            if (tabControl.SelectedTab == tabSettings)
            {
                OnTabControlSelected();
            }
            else
            {
                tabControl.SelectTab(tabSettings);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        public bool OnContextMenuStripLogOpen()
        {
            return true;
        }

        public void btnJobs_Click(object sender, EventArgs e)
        {
        }

        [return: MarshalAs(UnmanagedType.U1, SizeConst = 1)]
        [HandleProcessCorruptedStateExceptions]
        public bool LSSetTrayIcon(uint dwIconID)
        {
            bool result;
            Icon icon = null;
            if (icon is not null)
            {
                result = true;
            }
            else
            {
                result = false;
                return result;
            }
            try
            {
                BackupTray.Icon = icon;
                Module1.LSM_SleepMilliSeconds(100U);
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        protected override void WndProc(ref Message m)
        {
            if (!OnMsgApp(m))
            {
                base.WndProc(ref m);
            }
        }

        private void tmrStartUp_Tick(object sender, EventArgs e)
        {
            OnStartUpTimer();
        }

        private void TfrmBackupBox_Shown(object sender, EventArgs e)
        {
            OnShowApp();
        }

        private void btnTwitter_Click(object sender, EventArgs e)
        {
            OnTwitter();
        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            OnFacebook();
        }

        private void linkHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnHomepage();
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            OnReg();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            OnAbout();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OnHelp();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            OnUpdate(true);
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            if (sender is not null)
            {
                m_bCloseAppByUser = true;
            }
            else
            {
                m_bCloseAppByUser = false;
            }
            if (sender == btnClose || sender == toolStripButtonClose)
            {
                m_bCanClose = true;
            }
            OnCloseApp();
        }

        private void TfrmBackupBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            OnClosedApp();
        }

        private void toolStripButtonServiceStart_Click(object sender, EventArgs e)
        {
            OnServiceStart();
        }

        private void toolStripButtonServiceStop_Click(object sender, EventArgs e)
        {
            OnServiceStop();
        }

        private void tvJobs_DoubleClick(object sender, EventArgs e)
        {
            OnTVJobsDblClick();
        }

        private void toolStripButtonNewJob_Click(object sender, EventArgs e)
        {
            OnNewJob();
        }

        private void toolStripButtonImportJob_Click(object sender, EventArgs e)
        {
            OnImportJob();
        }

        private void tvJobs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnTVJobsSelect();
        }

        private void toolStripButtonRmvJob_Click(object sender, EventArgs e)
        {
            OnRmvJob();
        }

        private unsafe void btnSelSrcDir_Click(object sender, EventArgs e)
        {
            OnSelSrcDir(false, null);
        }

        private unsafe void btnSelTrgDir_Click(object sender, EventArgs e)
        {
            OnSelTrgDir(false, null);
        }

        private void tvJobs_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            OnSaveJobs();
        }

        private void tvJobs_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            OnRenameJob(e);
        }

        private void radioButtonManuellBack_Click(object sender, EventArgs e)
        {
            OnRadioManuellBack();
        }

        private void radioButtonAutoBack_Click(object sender, EventArgs e)
        {
            OnRadioAutoBack();
        }

        private void radioButtonManuellSync_Click(object sender, EventArgs e)
        {
            OnRadioManuellSync();
        }

        private void radioButtonAutoSync_Click(object sender, EventArgs e)
        {
            OnRadioAutoSync();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            OnRestore();
        }

        private void radioButtonManuellBack_MouseHover(object sender, EventArgs e)
        {
            OnMouseOverManuellBack();
        }

        private void radioButtonAutoBack_MouseHover(object sender, EventArgs e)
        {
            OnMouseOverAutoBack();
        }

        private void radioButtonManuellSync_MouseHover(object sender, EventArgs e)
        {
            OnMouseOverManuellSync();
        }

        private void radioButtonAutoSync_MouseHover(object sender, EventArgs e)
        {
            OnMouseOverAutoSync();
        }

        private void radioButtonManuellBack_MouseLeave(object sender, EventArgs e)
        {
            OnMouseRadioButtonLeave();
        }

        private void radioButtonAutoBack_MouseLeave(object sender, EventArgs e)
        {
            OnMouseRadioButtonLeave();
        }

        private void radioButtonManuellSync_MouseLeave(object sender, EventArgs e)
        {
            OnMouseRadioButtonLeave();
        }

        private void radioButtonAutoSync_MouseLeave(object sender, EventArgs e)
        {
            OnMouseRadioButtonLeave();
        }

        private void linkHomepage_Click(object sender, EventArgs e)
        {
            OnHomepage();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            OnBackup();
        }

        private void btnBackup_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void btnBackup_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void btnRestore_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void btnRestore_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBoxSrc_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void pictureBoxSrc_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBoxTrg_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void pictureBoxTrg_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void btnFirstCallNew_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void btnFirstCallNew_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void toolStripButtonHome_Click(object sender, EventArgs e)
        {
            OnHome();
        }

        private void toolStripButtonSettings_Click(object sender, EventArgs e)
        {
            OnSettings();
        }

        private void pictureBoxFirstCallSrc_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void pictureBoxFirstCallSrc_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBoxFirstCallTrg_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void pictureBoxFirstCallTrg_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBoxFirstCallSrc_Click(object sender, EventArgs e)
        {
            OnSelSrcDirFirstCall();
        }

        private void pictureBoxFirstCallTrg_Click(object sender, EventArgs e)
        {
            OnSelTrgDirFirstCall();
        }

        private void btnFirstCallNew_Click(object sender, EventArgs e)
        {
            OnNewJobFirstCall();
        }

        [HandleProcessCorruptedStateExceptions]
        private void tmrProgress_Tick(object sender, EventArgs e)
        {
            try
            {
                OnProgressTimer();
            }
            catch
            {
                Module1.LSM_SleepMilliSeconds(100U);
            }
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            OnTabControlSelected();
        }

        private void tvLogJobs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnTVLogJobsSelect();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void toolStripButtonLog_Click(object sender, EventArgs e)
        {
            OnLog();
        }

        private void tvJobs_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            OnRenameJob(e);
        }

        private void contextMenuStripLog_Opening(object sender, CancelEventArgs e)
        {
            OnContextMenuStripLogOpen();
        }

        private void entfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void contextMenuStripLog_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonRmvLog_Click(object sender, EventArgs e)
        {
            OnRemoveLog();
        }

        private void radioButtonFirstCallAutoBack_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButtonFirstCallManuellBack_Click(object sender, EventArgs e)
        {
            OnRadioButtonFirstCallClick();
        }

        private void radioButtonFirstCallAutoBack_Click(object sender, EventArgs e)
        {
            OnRadioButtonFirstCallClick();
        }

        private void radioButtonFirstCallManuellSync_Click(object sender, EventArgs e)
        {
            OnRadioButtonFirstCallClick();
        }

        private void radioButtonFirstCallAutoSync_Click(object sender, EventArgs e)
        {
            OnRadioButtonFirstCallClick();
        }

        private void toolStripButtonActivateLog_Click(object sender, EventArgs e)
        {
            OnActivateLog();
        }

        private void toolStripButtonDeactivateLog_Click(object sender, EventArgs e)
        {
            OnDeactivateLog();
        }

        private void radioButtonFirstCallManuellBack_MouseHover(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void radioButtonFirstCallManuellBack_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void radioButtonFirstCallAutoBack_MouseHover(object sender, EventArgs e)
        {
            radioButtonFirstCallManuellBack_MouseHover(sender, e);
        }

        private void radioButtonFirstCallAutoBack_MouseLeave(object sender, EventArgs e)
        {
            radioButtonFirstCallManuellBack_MouseLeave(sender, e);
        }

        private void radioButtonFirstCallManuellSync_MouseHover(object sender, EventArgs e)
        {
            radioButtonFirstCallManuellBack_MouseHover(sender, e);
        }

        private void radioButtonFirstCallManuellSync_MouseLeave(object sender, EventArgs e)
        {
            radioButtonFirstCallManuellBack_MouseLeave(sender, e);
        }

        private void radioButtonFirstCallAutoSync_MouseHover(object sender, EventArgs e)
        {
            radioButtonFirstCallManuellBack_MouseHover(sender, e);
        }

        private void radioButtonFirstCallAutoSync_MouseLeave(object sender, EventArgs e)
        {
            radioButtonFirstCallManuellBack_MouseLeave(sender, e);
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            tmrClose.Stop();
            Close();
        }

        private unsafe void btnChkUpdate_Click(object sender, EventArgs e)
        {
            Module1.CheckForUpdates(m_pBackupBox, true);
        }

        private unsafe void tbbtnSupport_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_MAIL_Support(m_pLSOwner, 0L), false);
        }

        private void TfrmBackupBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bNotifyTrayOK = false;
            if (WindowState == FormWindowState.Minimized)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void TfrmBackupBox_Resize(object sender, EventArgs e)
        {
        }

        private void BackupTray_MouseClick(object sender, MouseEventArgs e)
        {
            if (!m_bLeftPressed && (e is null || e.Button != MouseButtons.Left))
            {
                contextMenuStripTray.Show();
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    Show();
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                    Hide();
                }
            }
        }

        private void contextMenuStripTray_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            contextMenuStripTray.Close();
            Module1.LSM_SleepMilliSeconds(100U);
            if (e is not null)
            {
                if (e.ClickedItem is not null && e.ClickedItem.Text == toolStripMenuItemClose.Text)
                {
                    m_bCanClose = true;
                    if (WindowState != FormWindowState.Minimized)
                    {
                        WindowState = FormWindowState.Minimized;
                    }
                    toolStripButtonClose_Click(sender, e);
                }
                else if (e.ClickedItem is not null && e.ClickedItem.Text == toolStripMenuItemOpen.Text)
                {
                    Show();
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        private void toolStripButtonRmvAllLog_Click(object sender, EventArgs e)
        {
            OnRemoveAllLog();
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            pnlSettings.Enabled = false;
            tvLogJobs.Enabled = false;
            tvJobs.BackColor = SystemColors.ButtonFace;
            tvLogJobs.BackColor = SystemColors.ButtonFace;
            tmrProgress.Enabled = false;
        }

        private void tvJobs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (toolStripButtonRmvJob.Enabled)
                {
                    toolStripButtonRmvJob_Click(sender, null);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (tbbtnRunAsAdmin.Enabled)
                {
                    OnUpdate(true);
                }
                e.Handled = true;
            }
        }

        private void tvLogJobs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (toolStripButtonRmvLog.Enabled)
                {
                    toolStripButtonRmvLog_Click(sender, null);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (tbbtnRunAsAdmin.Enabled)
                {
                    OnUpdate(true);
                }
                e.Handled = true;
            }
        }

        private void contextMenuStripTray_MouseLeave(object sender, EventArgs e)
        {
            contextMenuStripTray.Close();
            Module1.LSM_SleepMilliSeconds(100U);
        }

        private void tmrOnNotify_Tick(object sender, EventArgs e)
        {
            tmrOnNotify.Enabled = false;
            if (Module1.g_bDoShowNormal)
            {
                Module1.g_bDoShowNormal = false;
                DoShowNormal();
            }
            tmrOnNotify.Enabled = true;
        }

        private unsafe void tbSrcDir_Leave(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (tbSrcDir is not null && tbSrcDir.Text is not null)
                {
                    sbyte* ptr = (sbyte*)(nint)Marshal.StringToHGlobalAnsi(tbSrcDir.Text);
                    if (ptr is not null)
                    {
                        OnSelSrcDir(false, ptr);
                    }
                    Marshal.FreeHGlobal((nint)ptr);
                }
            }
        }

        private unsafe void tbTrgDir_Leave(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (tbTrgDir is not null && tbTrgDir.Text is not null)
                {
                    sbyte* ptr = (sbyte*)(nint)Marshal.StringToHGlobalAnsi(tbTrgDir.Text);
                    if (ptr is not null)
                    {
                        OnSelTrgDir(false, ptr);
                    }
                    Marshal.FreeHGlobal((nint)ptr);
                }
            }
        }

        private void toolStripTop_Click(object sender, EventArgs e)
        {
        }

        private unsafe void btnNews_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_TXT_NEWSLETTERLINK(m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100U);
        }

        private unsafe void tvLogJobs_DoubleClick(object sender, EventArgs e)
        {
            TreeNode selectedNode = tvLogJobs.SelectedNode;
            if (m_pBackupBox is not null && selectedNode is not null && selectedNode.ImageIndex == 0)
            {
                sbyte* ptr = (sbyte*)(nint)Marshal.StringToHGlobalAnsi(selectedNode.ToolTipText);
                if (ptr is not null && *ptr != 0)
                {
                    progressBar.Maximum = 100;
                    progressBar.Minimum = 0;
                    progressBar.Step = 10;
                    progressBar.Value = 0;
                    progressBar.Style = ProgressBarStyle.Marquee;
                    progressBar.MarqueeAnimationSpeed = 50;
                    tvLogJobs.Enabled = false;
                    tvLogJobs.BackColor = SystemColors.ButtonFace;
                    Application.DoEvents();
                    Module1.LSM_SleepMilliSeconds(1000U);
                    Module1.LoadLog(m_pBackupBox, ptr, selectedNode);
                    tvLogJobs.Enabled = true;
                    tvLogJobs.BackColor = SystemColors.Window;
                    if (selectedNode.Nodes is not null && selectedNode.Nodes.Count > 0)
                    {
                        selectedNode.Expand();
                    }
                    progressBar.Style = ProgressBarStyle.Continuous;
                }
                Marshal.FreeHGlobal((nint)ptr);
            }
        }

        private void toolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            if (e is not null && e.Button == MouseButtons.Left)
            {
                m_LocPoint = e.Location;
                m_bLocPointValid = true;
            }
        }

        private void toolStrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bLocPointValid && e is not null && e.Button == MouseButtons.Left)
            {
                Left = e.Location.X + Left - m_LocPoint.X;
                Top = e.Location.Y + Top - m_LocPoint.Y;
            }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            Hide();
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void toolStrip_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnMaximize_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            toolStripButtonClose_Click(sender, e);
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            btnMaximize_Click(sender, e);
        }

        private void TfrmBackupBox_Deactivate(object sender, EventArgs e)
        {
            m_bLocPointValid = false;
        }

        private void tmrAnimate_Tick(object sender, EventArgs e)
        {
            if (Visible)
            {
                tmrAnimate.Enabled = false;
                uint dwTmrAnimate = m_dwTmrAnimate;
                if (dwTmrAnimate > 0)
                {
                    uint num = dwTmrAnimate - 1U;
                    m_dwTmrAnimate = num;
                    if (num > 0U)
                    {
                        if (m_bpictureBoxFirstCallSrc)
                        {
                            if (pictureBoxFirstCallSrc.Visible)
                            {
                                pictureBoxFirstCallSrc.Visible = false;
                            }
                            else
                            {
                                pictureBoxFirstCallSrc.Visible = true;
                            }
                            if (pictureBoxFirstCallSrc.Visible)
                            {
                                Module1.LSM_SleepMilliSeconds(500U);
                            }
                        }
                        if (m_bpictureBoxFirstCallTrg)
                        {
                            if (pictureBoxFirstCallTrg.Visible)
                            {
                                pictureBoxFirstCallTrg.Visible = false;
                            }
                            else
                            {
                                pictureBoxFirstCallTrg.Visible = true;
                            }
                            if (pictureBoxFirstCallTrg.Visible)
                            {
                                Module1.LSM_SleepMilliSeconds(500U);
                            }
                        }
                    }
                    else
                    {
                        if (m_bpictureBoxFirstCallSrc)
                        {
                            pictureBoxFirstCallSrc.Visible = true;
                        }
                        if (m_bpictureBoxFirstCallTrg)
                        {
                            pictureBoxFirstCallTrg.Visible = true;
                        }
                    }
                }
                tmrAnimate.Enabled = true;
            }
        }

        private unsafe void TfrmBackupBox_VisibleChanged(object sender, EventArgs e)
        {
            if (m_bNotifyTrayOK && !ShowInTaskbar)
            {
                m_bNotifyTrayOK = false;
                string title = new(Module1.XLS_TXT_BZN_BACKUPBOX(m_pLSOwner));
                string balloonTipText = new(Module1.XLS_TXT_BALLOONTIP_TEXT(m_pLSOwner));
                BackupTray.Visible = true;
                BackupTray.ShowBalloonTip(3000, title, balloonTipText, ToolTipIcon.Info);
            }
        }

        private void TfrmBackupBox_Load(object sender, EventArgs e)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        private unsafe void tmrCheckCloseEvent_Tick(object sender, EventArgs e)
        {
            tmrCheckCloseEvent.Stop();
            if (Module1.IsCloseEventSet(m_pLSOwner, false))
            {
                btnClose_Click(null, null);
            }
            else
            {
                tmrCheckCloseEvent.Start();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    Clean();
                }
                finally
                {
                    base.Dispose(A_0);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public unsafe TBackupBox* m_pBackupBox;

        public unsafe sbyte* m_pProductID;

        public unsafe sbyte* m_pUsrNam;

        public unsafe HWND__* m_hWndOldAltGauge;

        public unsafe HWND__* m_hWndParent;

        public unsafe TLSUserConfig* m_pLSUserConfig;

        public unsafe TLSErrHandler* m_pLSErrHandler;

        public unsafe TLSOwner* m_pLSOwner;

        public unsafe TLSSkin* m_pLSSkin;

        public unsafe TLSFile* m_pLSFile;

        public unsafe tag_TLSLngFil* m_pSelFiles;

        public uint m_dwSelFiles;

        public bool m_bStarted;

        public bool m_bOnShowFromTray;

        public bool m_bShutdownApp;

        public bool m_bSaveForUpdate;

        public bool m_bBusy;

        public bool m_bLeftPressed;

        public bool m_bCanClose;

        public bool m_bWaitForTimer;

        public bool m_bSelChanged;

        public bool m_bCallAsAdminInt;

        public bool m_bCloseAppByUser;

        public bool m_bShutdownEvent;

        public uint m_dwLastItem;

        public bool m_bNotifyTrayOK;

        public int m_MouseX;

        public int m_MouseY;

        public bool m_bpictureBoxFirstCallSrc;

        public bool m_bpictureBoxFirstCallTrg;

        public uint m_dwTmrAnimate;

        public bool m_bOnMsgUpdate;

        public bool m_bLocPointValid;

        public Point m_LocPoint;

        public FormBorderStyle m_FormBorderStyle;
    }
}
