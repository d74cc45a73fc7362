/*
 * Runs a WLAN scan window whose state lives in native structures reached through pointers, chiefly
 * m_pWLANScan, m_pLSOwner and m_pLSUserConfig, and hands the real work to Module1 functions.
 * InitializeComponent builds the layout and wires the events. tmrStartUp's tick then runs
 * OnStartUpTimer, which puts this form's handle into the owner structure, fills the list and
 * starts tmrLSUpdate and tmrIPInfo. tmrLSUpdate polls flags in the scan structure to refresh the
 * list, test for internet access and choose the connection image. tmrScanWlan counts down
 * m_dwScanCount and starts new scans when none is running. Closing is deferred through tmrClose,
 * and Dispose calls DestroyForm before the base dispose.
 */
namespace WLANScan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using CG.Animation;

    public partial class TfrmWLANScan : Form
    {
        /// <summary>
        /// Its Tick calls OnStartUpTimer, which stops this timer before doing anything else, so
        /// each start of the timer yields a single startup pass.
        /// </summary>
        public Timer tmrStartUp;
        private IContainer components = null;
        private ToolTip toolTip;
        private Panel pnlTop;
        private ToolStrip toolStripTop;
        private ProgressBar progressBar;
        private Panel pnlInfo;
        private Label lblInfo;
        private ToolStripButton toolStripButtonStartScan;
        private ToolStripButton toolStripButtonStartScanAndConnect;
        private ToolStripButton toolStripButtonConnect;
        private TreeView tvWLANScan;
        private TreeView tvWLANScan2;
        private ToolStripComboBox cmbScanTime;
        private Timer tmrScanWlan;
        private Timer tmrLSUpdate;
        private ImageList imageList;
        private CGAnimation cgAnimation;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonHide;
        private Panel panelCheckbox;
        private CheckBox chkIPConfig;
        private CheckBox chkOpenWLAN;
        private Timer tmrClose;
        private Timer tmrSlowUpdate;
        private LinkLabel linkAndroidShop;
        private Panel pnlOut;
        private Label labelConnectStatus;
        private PictureBox pictureBoxDisconnect;
        private RichTextBox reScanInfo;
        private PictureBox pictureBoxConnect;
        private PictureBox pictureBoxConnectInternet;
        private Panel pnlIPInfo;
        private RichTextBox reIPInfo;
        private Timer tmrIPInfo;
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
        private ToolStripMenuItem tbbtnDSGVO;
        private ToolStripButton tbbtnRunAsUser;
        private Panel pnlMain;

        /// <summary>
        /// Holds whichever of the two tree views last raised AfterSelect. OnUpdate and OnConnect
        /// pass it to Module1, so refreshes and connects act on the view the user last clicked in.
        /// </summary>
        public TreeView m_tvWLANScan;
        /// <summary>
        /// Native scan state shared with Module1. The tick handlers read its bScanning,
        /// bUpdateList, bScanDone, bOnline and bConnected flags and also raw bytes at fixed
        /// offsets.
        /// </summary>
        public unsafe TWLANScanInt* m_pWLANScan;
        public unsafe TLSDragFiles* m_pLSDragFiles;
        public unsafe TLSStringList* m_pLSDragList;
        /// <summary>
        /// Reload value for m_dwScanCount. tmrScanWlan_Tick copies it in each time the countdown
        /// reaches zero.
        /// </summary>
        public uint m_dwScanTime;
        /// <summary>
        /// Countdown decremented once per tmrScanWlan tick. When it reaches zero, the list is
        /// refreshed and the countdown is reloaded from m_dwScanTime.
        /// </summary>
        public uint m_dwScanCount;
        public uint m_dwNotifyHandle;
        public bool m_bcgAnimation;
        public bool m_bOnLSUpdate;
        public bool m_bStartUpTimer;
        public bool m_bFirstInit;
        public bool m_bCallAsAdminInt;
        public unsafe sbyte* m_pProductID;
        public unsafe sbyte* m_pUsrNam;
        /// <summary>
        /// Receives the owner's previous hWndOldAltGauge each time this form's handle is written
        /// over it, in OnStartUpTimer and DoShowNormal.
        /// </summary>
        public unsafe HWND__* m_hWndOldAltGauge;
        public unsafe HWND__* m_hWndParent;
        public unsafe TLSUserConfig* m_pLSUserConfig;
        public unsafe TLSErrHandler* m_pLSErrHandler;
        public unsafe TLSOwner* m_pLSOwner;
        public unsafe TLSSkin* m_pLSSkin;
        public unsafe TLSFile* m_pLSFile;
        public unsafe tag_TLSLngFil* m_pSelFiles;
        public uint m_dwSelFiles;
        public bool m_bOnMsgUpdate;
        public int m_iPopupX;
        public int m_iPopupY;
        public int m_iMouseX;
        public int m_iMouseY;
        /// <summary>
        /// Drag state for moving the borderless window. A left MouseDown sets it, and Deactivate
        /// clears it so that a later move without a fresh press does not shift the form.
        /// </summary>
        public bool m_bLocPointValid;
        public Point m_LocPoint;
        public FormBorderStyle m_FormBorderStyle;



        /// <summary>
        /// Builds every control, sets each timer's interval and wires all events. tvWLANScan and
        /// tvWLANScan2 sit at the same location with the same size inside pnlMain, and both use
        /// imageList for normal and state images. The close, maximize and minimize buttons are text
        /// items in the Webdings font, because the form has no control box. tmrScanWlan,
        /// tmrSlowUpdate and tmrIPInfo tick every 1000 ms and tmrClose every 500 ms. tmrStartUp and
        /// tmrLSUpdate keep the default Timer interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (TfrmWLANScan));
            this.tmrStartUp = new Timer(this.components);
            this.toolTip = new ToolTip(this.components);
            this.pnlTop = new Panel();
            this.toolStrip = new ToolStrip();
            this.toolStripDropDownMenu = new ToolStripDropDownButton();
            this.btnFacebook = new ToolStripMenuItem();
            this.btnTwitter = new ToolStripMenuItem();
            this.btnNews = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tbbtnHelp = new ToolStripMenuItem();
            this.tbbtnSupport = new ToolStripMenuItem();
            this.tbbtnAbout = new ToolStripMenuItem();
            this.tbbtnDSGVO = new ToolStripMenuItem();
            this.tbsepChkUpdate = new ToolStripSeparator();
            this.tbbtnChkUpdate = new ToolStripMenuItem();
            this.btnClose = new ToolStripButton();
            this.btnMaximize = new ToolStripButton();
            this.btnMinimize = new ToolStripButton();
            this.tsSepSystem = new ToolStripSeparator();
            this.tbbtnRunAsUser = new ToolStripButton();
            this.tbbtnRunAsAdmin = new ToolStripButton();
            this.tbbtnUpdate = new ToolStripButton();
            this.btnReg = new ToolStripButton();
            this.lblTitle = new ToolStripLabel();
            this.tbSepFunc2 = new ToolStripSeparator();
            this.panelCheckbox = new Panel();
            this.chkIPConfig = new CheckBox();
            this.chkOpenWLAN = new CheckBox();
            this.toolStripTop = new ToolStrip();
            this.toolStripButtonStartScan = new ToolStripButton();
            this.toolStripButtonStartScanAndConnect = new ToolStripButton();
            this.toolStripButtonConnect = new ToolStripButton();
            this.toolStripButtonHide = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.cmbScanTime = new ToolStripComboBox();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.progressBar = new ProgressBar();
            this.pnlMain = new Panel();
            this.pnlOut = new Panel();
            this.pnlIPInfo = new Panel();
            this.reIPInfo = new RichTextBox();
            this.labelConnectStatus = new Label();
            this.pictureBoxDisconnect = new PictureBox();
            this.reScanInfo = new RichTextBox();
            this.pictureBoxConnect = new PictureBox();
            this.pictureBoxConnectInternet = new PictureBox();
            this.tvWLANScan2 = new TreeView();
            this.imageList = new ImageList(this.components);
            this.tvWLANScan = new TreeView();
            this.pnlInfo = new Panel();
            this.linkAndroidShop = new LinkLabel();
            this.cgAnimation = new CGAnimation();
            this.lblInfo = new Label();
            this.tmrScanWlan = new Timer(this.components);
            this.tmrLSUpdate = new Timer(this.components);
            this.tmrClose = new Timer(this.components);
            this.tmrSlowUpdate = new Timer(this.components);
            this.tmrIPInfo = new Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelCheckbox.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlOut.SuspendLayout();
            this.pnlIPInfo.SuspendLayout();
            ((ISupportInitialize) this.pictureBoxDisconnect).BeginInit();
            ((ISupportInitialize) this.pictureBoxConnect).BeginInit();
            ((ISupportInitialize) this.pictureBoxConnectInternet).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            this.tmrStartUp.Tick += new EventHandler(this.tmrStartUp_Tick);
            this.pnlTop.AutoSize = true;
            this.pnlTop.BackColor = SystemColors.ControlDarkDark;
            this.pnlTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.toolStrip);
            this.pnlTop.Controls.Add(this.panelCheckbox);
            this.pnlTop.Controls.Add(this.toolStripTop);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(4, 4, 4, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(0x4ed, 0x6b);
            this.pnlTop.TabIndex = 1;
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = SystemColors.ControlDarkDark;
            this.toolStrip.BackgroundImageLayout = ImageLayout.None;
            this.toolStrip.GripMargin = new Padding(0);
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(0x20, 0x20);
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripDropDownMenu, this.btnClose, this.btnMaximize, this.btnMinimize, this.tsSepSystem, this.tbbtnRunAsUser, this.tbbtnRunAsAdmin, this.tbbtnUpdate, this.btnReg, this.lblTitle, this.tbSepFunc2 });
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(0x4ed, 40);
            this.toolStrip.TabIndex = 0x19;
            this.toolStrip.MouseDoubleClick += new MouseEventHandler(this.toolStrip_MouseDoubleClick);
            this.toolStrip.MouseDown += new MouseEventHandler(this.toolStrip_MouseDown);
            this.toolStrip.MouseMove += new MouseEventHandler(this.toolStrip_MouseMove);
            this.toolStripDropDownMenu.BackColor = Color.Transparent;
            this.toolStripDropDownMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownMenu.DropDownItems.AddRange(new ToolStripItem[] { this.btnFacebook, this.btnTwitter, this.btnNews, this.toolStripSeparator6, this.tbbtnHelp, this.tbbtnSupport, this.tbbtnAbout, this.tbbtnDSGVO, this.tbsepChkUpdate, this.tbbtnChkUpdate });
            this.toolStripDropDownMenu.Image = (Image) resources.GetObject("toolStripDropDownMenu.Image");
            this.toolStripDropDownMenu.ImageTransparentColor = Color.Transparent;
            this.toolStripDropDownMenu.Name = "toolStripDropDownMenu";
            this.toolStripDropDownMenu.Size = new Size(0x2d, 0x25);
            this.btnFacebook.Image = (Image) resources.GetObject("btnFacebook.Image");
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new Size(0xef, 0x16);
            this.btnFacebook.Text = "facebook";
            this.btnFacebook.Click += new EventHandler(this.btnFacebook_Click);
            this.btnTwitter.Image = (Image) resources.GetObject("btnTwitter.Image");
            this.btnTwitter.Name = "btnTwitter";
            this.btnTwitter.Size = new Size(0xef, 0x16);
            this.btnTwitter.Text = "twitter";
            this.btnTwitter.Click += new EventHandler(this.btnTwitter_Click);
            this.btnNews.Image = (Image) resources.GetObject("btnNews.Image");
            this.btnNews.Name = "btnNews";
            this.btnNews.Size = new Size(0xef, 0x16);
            this.btnNews.Text = "Newsletter";
            this.btnNews.Click += new EventHandler(this.btnNews_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(0xec, 6);
            this.tbbtnHelp.Image = (Image) resources.GetObject("tbbtnHelp.Image");
            this.tbbtnHelp.Name = "tbbtnHelp";
            this.tbbtnHelp.Size = new Size(0xef, 0x16);
            this.tbbtnHelp.Text = "Help";
            this.tbbtnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.tbbtnSupport.Image = (Image) resources.GetObject("tbbtnSupport.Image");
            this.tbbtnSupport.Name = "tbbtnSupport";
            this.tbbtnSupport.Size = new Size(0xef, 0x16);
            this.tbbtnSupport.Text = "Support";
            this.tbbtnSupport.Click += new EventHandler(this.tbbtnSupport_Click);
            this.tbbtnAbout.Image = (Image) resources.GetObject("tbbtnAbout.Image");
            this.tbbtnAbout.Name = "tbbtnAbout";
            this.tbbtnAbout.Size = new Size(0xef, 0x16);
            this.tbbtnAbout.Text = "About";
            this.tbbtnAbout.Click += new EventHandler(this.btnAbout_Click);
            this.tbbtnDSGVO.Image = (Image) resources.GetObject("tbbtnDSGVO.Image");
            this.tbbtnDSGVO.Name = "tbbtnDSGVO";
            this.tbbtnDSGVO.Size = new Size(0xef, 0x16);
            this.tbbtnDSGVO.Text = "1Datenschutzverordnung";
            this.tbbtnDSGVO.Click += new EventHandler(this.tbbtnDSGVO_Click);
            this.tbsepChkUpdate.Name = "tbsepChkUpdate";
            this.tbsepChkUpdate.Size = new Size(0xec, 6);
            this.tbbtnChkUpdate.Image = (Image) resources.GetObject("tbbtnChkUpdate.Image");
            this.tbbtnChkUpdate.Name = "tbbtnChkUpdate";
            this.tbbtnChkUpdate.Size = new Size(0xef, 0x16);
            this.tbbtnChkUpdate.Text = "CheckUpdate";
            this.tbbtnChkUpdate.Click += new EventHandler(this.btnChkUpdate_Click);
            this.btnClose.Alignment = ToolStripItemAlignment.Right;
            this.btnClose.AutoToolTip = false;
            this.btnClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnClose.Font = new Font("Webdings", 9.134328f);
            this.btnClose.ForeColor = SystemColors.ControlLight;
            this.btnClose.Image = (Image) resources.GetObject("btnClose.Image");
            this.btnClose.ImageTransparentColor = Color.Transparent;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x1d, 0x25);
            this.btnClose.Text = "r";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnMaximize.Alignment = ToolStripItemAlignment.Right;
            this.btnMaximize.AutoToolTip = false;
            this.btnMaximize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnMaximize.Font = new Font("Webdings", 9.134328f);
            this.btnMaximize.ForeColor = SystemColors.ControlLight;
            this.btnMaximize.Image = (Image) resources.GetObject("btnMaximize.Image");
            this.btnMaximize.ImageTransparentColor = Color.Transparent;
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new Size(0x1d, 0x25);
            this.btnMaximize.Text = "1";
            this.btnMaximize.Click += new EventHandler(this.btnMaximize_Click);
            this.btnMinimize.Alignment = ToolStripItemAlignment.Right;
            this.btnMinimize.AutoToolTip = false;
            this.btnMinimize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnMinimize.Font = new Font("Webdings", 9.134328f);
            this.btnMinimize.ForeColor = SystemColors.ControlLight;
            this.btnMinimize.Image = (Image) resources.GetObject("btnMinimize.Image");
            this.btnMinimize.ImageTransparentColor = Color.Transparent;
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new Size(0x1d, 0x25);
            this.btnMinimize.Text = "0";
            this.btnMinimize.Click += new EventHandler(this.btnMinimize_Click);
            this.tsSepSystem.Alignment = ToolStripItemAlignment.Right;
            this.tsSepSystem.AutoSize = false;
            this.tsSepSystem.BackColor = SystemColors.ControlDarkDark;
            this.tsSepSystem.ForeColor = SystemColors.ControlText;
            this.tsSepSystem.Name = "tsSepSystem";
            this.tsSepSystem.Size = new Size(20, 40);
            this.tbbtnRunAsUser.Alignment = ToolStripItemAlignment.Right;
            this.tbbtnRunAsUser.BackColor = Color.Transparent;
            this.tbbtnRunAsUser.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbbtnRunAsUser.Image = (Image) resources.GetObject("tbbtnRunAsUser.Image");
            this.tbbtnRunAsUser.ImageTransparentColor = Color.Transparent;
            this.tbbtnRunAsUser.Margin = new Padding(4, 1, 4, 2);
            this.tbbtnRunAsUser.Name = "tbbtnRunAsUser";
            this.tbbtnRunAsUser.Overflow = ToolStripItemOverflow.Never;
            this.tbbtnRunAsUser.Size = new Size(0x24, 0x25);
            this.tbbtnRunAsUser.Click += new EventHandler(this.tbbtnRunAsUser_Click);
            this.tbbtnRunAsAdmin.Alignment = ToolStripItemAlignment.Right;
            this.tbbtnRunAsAdmin.BackColor = Color.Transparent;
            this.tbbtnRunAsAdmin.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbbtnRunAsAdmin.Image = (Image) resources.GetObject("tbbtnRunAsAdmin.Image");
            this.tbbtnRunAsAdmin.ImageTransparentColor = Color.Transparent;
            this.tbbtnRunAsAdmin.Margin = new Padding(4, 1, 4, 2);
            this.tbbtnRunAsAdmin.Name = "tbbtnRunAsAdmin";
            this.tbbtnRunAsAdmin.Overflow = ToolStripItemOverflow.Never;
            this.tbbtnRunAsAdmin.Size = new Size(0x24, 0x25);
            this.tbbtnRunAsAdmin.Click += new EventHandler(this.btnAdminCall_Click);
            this.tbbtnUpdate.Alignment = ToolStripItemAlignment.Right;
            this.tbbtnUpdate.BackColor = Color.Transparent;
            this.tbbtnUpdate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbbtnUpdate.Image = (Image) resources.GetObject("tbbtnUpdate.Image");
            this.tbbtnUpdate.ImageTransparentColor = Color.Transparent;
            this.tbbtnUpdate.Margin = new Padding(4, 1, 4, 2);
            this.tbbtnUpdate.Name = "tbbtnUpdate";
            this.tbbtnUpdate.Size = new Size(0x24, 0x25);
            this.tbbtnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnReg.Alignment = ToolStripItemAlignment.Right;
            this.btnReg.BackColor = Color.Transparent;
            this.btnReg.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnReg.Image = (Image) resources.GetObject("btnReg.Image");
            this.btnReg.ImageTransparentColor = Color.Transparent;
            this.btnReg.Margin = new Padding(4, 1, 4, 2);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new Size(0x24, 0x25);
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            this.lblTitle.ForeColor = SystemColors.ControlLight;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0x2b, 0x25);
            this.lblTitle.Text = "1Title";
            this.lblTitle.MouseMove += new MouseEventHandler(this.toolStrip_MouseMove);
            this.lblTitle.DoubleClick += new EventHandler(this.lblTitle_DoubleClick);
            this.lblTitle.MouseDown += new MouseEventHandler(this.toolStrip_MouseDown);
            this.tbSepFunc2.Alignment = ToolStripItemAlignment.Right;
            this.tbSepFunc2.AutoSize = false;
            this.tbSepFunc2.BackColor = SystemColors.ControlDarkDark;
            this.tbSepFunc2.ForeColor = SystemColors.ControlText;
            this.tbSepFunc2.Name = "tbSepFunc2";
            this.tbSepFunc2.Size = new Size(20, 40);
            this.panelCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelCheckbox.BackColor = Color.LightGreen;
            this.panelCheckbox.BorderStyle = BorderStyle.FixedSingle;
            this.panelCheckbox.Controls.Add(this.chkIPConfig);
            this.panelCheckbox.Controls.Add(this.chkOpenWLAN);
            this.panelCheckbox.Location = new Point(0x380, 0x2a);
            this.panelCheckbox.Margin = new Padding(4, 4, 4, 4);
            this.panelCheckbox.Name = "panelCheckbox";
            this.panelCheckbox.Size = new Size(0x159, 0x3d);
            this.panelCheckbox.TabIndex = 4;
            this.panelCheckbox.Paint += new PaintEventHandler(this.panelCheckbox_Paint);
            this.chkIPConfig.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkIPConfig.BackColor = Color.Transparent;
            this.chkIPConfig.BackgroundImageLayout = ImageLayout.Stretch;
            this.chkIPConfig.FlatAppearance.BorderColor = Color.White;
            this.chkIPConfig.FlatAppearance.CheckedBackColor = Color.White;
            this.chkIPConfig.FlatAppearance.MouseDownBackColor = Color.White;
            this.chkIPConfig.FlatAppearance.MouseOverBackColor = Color.White;
            this.chkIPConfig.FlatStyle = FlatStyle.Flat;
            this.chkIPConfig.Location = new Point(0x15, 0x20);
            this.chkIPConfig.Margin = new Padding(4, 4, 4, 4);
            this.chkIPConfig.Name = "chkIPConfig";
            this.chkIPConfig.Size = new Size(0x128, 0x15);
            this.chkIPConfig.TabIndex = 4;
            this.chkIPConfig.Text = "1TCP / IP - Konfiguration anpassen";
            this.chkIPConfig.UseVisualStyleBackColor = false;
            this.chkIPConfig.CheckedChanged += new EventHandler(this.chkIPConfig_CheckedChanged);
            this.chkOpenWLAN.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkOpenWLAN.BackColor = Color.Transparent;
            this.chkOpenWLAN.BackgroundImageLayout = ImageLayout.Stretch;
            this.chkOpenWLAN.FlatAppearance.BorderColor = Color.White;
            this.chkOpenWLAN.FlatAppearance.CheckedBackColor = Color.White;
            this.chkOpenWLAN.FlatAppearance.MouseDownBackColor = Color.White;
            this.chkOpenWLAN.FlatAppearance.MouseOverBackColor = Color.White;
            this.chkOpenWLAN.FlatStyle = FlatStyle.Flat;
            this.chkOpenWLAN.Location = new Point(0x15, 7);
            this.chkOpenWLAN.Margin = new Padding(4, 4, 4, 4);
            this.chkOpenWLAN.Name = "chkOpenWLAN";
            this.chkOpenWLAN.Size = new Size(0x128, 0x15);
            this.chkOpenWLAN.TabIndex = 3;
            this.chkOpenWLAN.Text = "1Nur freie WLAN-Netze scannen";
            this.chkOpenWLAN.UseVisualStyleBackColor = false;
            this.chkOpenWLAN.CheckedChanged += new EventHandler(this.chkOpenWLAN_CheckedChanged);
            this.toolStripTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toolStripTop.AutoSize = false;
            this.toolStripTop.BackColor = SystemColors.ControlDarkDark;
            this.toolStripTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolStripTop.Dock = DockStyle.None;
            this.toolStripTop.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripTop.ImageScalingSize = new Size(0x20, 0x20);
            this.toolStripTop.Items.AddRange(new ToolStripItem[] { this.toolStripButtonStartScan, this.toolStripButtonStartScanAndConnect, this.toolStripButtonConnect, this.toolStripButtonHide, this.toolStripSeparator1, this.cmbScanTime, this.toolStripSeparator3 });
            this.toolStripTop.Location = new Point(0, 40);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new Size(0x380, 0x3e);
            this.toolStripTop.TabIndex = 0;
            this.toolStripButtonStartScan.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonStartScan.Image = (Image) resources.GetObject("toolStripButtonStartScan.Image");
            this.toolStripButtonStartScan.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonStartScan.Margin = new Padding(4, 1, 4, 2);
            this.toolStripButtonStartScan.Name = "toolStripButtonStartScan";
            this.toolStripButtonStartScan.Size = new Size(0x72, 0x3b);
            this.toolStripButtonStartScan.Text = "toolStripButton1";
            this.toolStripButtonStartScan.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonStartScan.Click += new EventHandler(this.toolStripButtonStartScan_Click);
            this.toolStripButtonStartScanAndConnect.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonStartScanAndConnect.Image = (Image) resources.GetObject("toolStripButtonStartScanAndConnect.Image");
            this.toolStripButtonStartScanAndConnect.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonStartScanAndConnect.Margin = new Padding(4, 1, 4, 2);
            this.toolStripButtonStartScanAndConnect.Name = "toolStripButtonStartScanAndConnect";
            this.toolStripButtonStartScanAndConnect.Size = new Size(0x72, 0x3b);
            this.toolStripButtonStartScanAndConnect.Text = "toolStripButton2";
            this.toolStripButtonStartScanAndConnect.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonStartScanAndConnect.Click += new EventHandler(this.toolStripButtonStartScanAndConnect_Click);
            this.toolStripButtonConnect.Font = new Font("Segoe UI", 9f);
            this.toolStripButtonConnect.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonConnect.Image = (Image) resources.GetObject("toolStripButtonConnect.Image");
            this.toolStripButtonConnect.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonConnect.Margin = new Padding(4, 1, 4, 2);
            this.toolStripButtonConnect.Name = "toolStripButtonConnect";
            this.toolStripButtonConnect.Size = new Size(0x7b, 0x3b);
            this.toolStripButtonConnect.Text = "toolStripButton3";
            this.toolStripButtonConnect.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonConnect.Click += new EventHandler(this.toolStripButtonConnect_Click);
            this.toolStripButtonHide.Font = new Font("Segoe UI", 9f);
            this.toolStripButtonHide.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonHide.Image = (Image) resources.GetObject("toolStripButtonHide.Image");
            this.toolStripButtonHide.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonHide.Margin = new Padding(4, 1, 4, 2);
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new Size(0x7b, 0x3b);
            this.toolStripButtonHide.Text = "toolStripButton4";
            this.toolStripButtonHide.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonHide.Click += new EventHandler(this.toolStripButtonHide_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x3e);
            this.cmbScanTime.BackColor = Color.LightGreen;
            this.cmbScanTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbScanTime.Name = "cmbScanTime";
            this.cmbScanTime.Size = new Size(0x69, 0x3e);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x3e);
            this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(0, 0x6b);
            this.progressBar.Margin = new Padding(4, 4, 4, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(0x4ed, 12);
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 2;
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlMain.Controls.Add(this.pnlOut);
            this.pnlMain.Controls.Add(this.tvWLANScan2);
            this.pnlMain.Controls.Add(this.tvWLANScan);
            this.pnlMain.Controls.Add(this.pnlInfo);
            this.pnlMain.Location = new Point(0, 0x77);
            this.pnlMain.Margin = new Padding(4, 4, 4, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(0x4ed, 0x1c6);
            this.pnlMain.TabIndex = 3;
            this.pnlOut.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnlOut.BackColor = Color.LightGreen;
            this.pnlOut.BorderStyle = BorderStyle.FixedSingle;
            this.pnlOut.Controls.Add(this.pnlIPInfo);
            this.pnlOut.Controls.Add(this.labelConnectStatus);
            this.pnlOut.Controls.Add(this.pictureBoxDisconnect);
            this.pnlOut.Controls.Add(this.reScanInfo);
            this.pnlOut.Controls.Add(this.pictureBoxConnect);
            this.pnlOut.Controls.Add(this.pictureBoxConnectInternet);
            this.pnlOut.Location = new Point(0x287, 0);
            this.pnlOut.Name = "pnlOut";
            this.pnlOut.Size = new Size(0x252, 0x16a);
            this.pnlOut.TabIndex = 12;
            this.pnlIPInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnlIPInfo.BackColor = Color.DarkSeaGreen;
            this.pnlIPInfo.BorderStyle = BorderStyle.FixedSingle;
            this.pnlIPInfo.Controls.Add(this.reIPInfo);
            this.pnlIPInfo.Location = new Point(4, 0x9c);
            this.pnlIPInfo.Name = "pnlIPInfo";
            this.pnlIPInfo.Size = new Size(0x243, 60);
            this.pnlIPInfo.TabIndex = 0x10;
            this.reIPInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reIPInfo.BackColor = Color.DarkSeaGreen;
            this.reIPInfo.BorderStyle = BorderStyle.None;
            this.reIPInfo.Location = new Point(10, 5);
            this.reIPInfo.Name = "reIPInfo";
            this.reIPInfo.Size = new Size(560, 0x30);
            this.reIPInfo.TabIndex = 0x11;
            this.reIPInfo.Text = "";
            this.labelConnectStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelConnectStatus.BackColor = Color.Black;
            this.labelConnectStatus.FlatStyle = FlatStyle.Flat;
            this.labelConnectStatus.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelConnectStatus.ForeColor = Color.Red;
            this.labelConnectStatus.Location = new Point(0x8e, 0x147);
            this.labelConnectStatus.Margin = new Padding(4, 0, 4, 0);
            this.labelConnectStatus.Name = "labelConnectStatus";
            this.labelConnectStatus.Size = new Size(0x141, 0x16);
            this.labelConnectStatus.TabIndex = 13;
            this.labelConnectStatus.Text = "1Verbunden zu...";
            this.labelConnectStatus.TextAlign = ContentAlignment.TopCenter;
            this.pictureBoxDisconnect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxDisconnect.BackColor = Color.Black;
            this.pictureBoxDisconnect.Image = (Image) resources.GetObject("pictureBoxDisconnect.Image");
            this.pictureBoxDisconnect.Location = new Point(4, 0xde);
            this.pictureBoxDisconnect.Margin = new Padding(4, 4, 4, 4);
            this.pictureBoxDisconnect.Name = "pictureBoxDisconnect";
            this.pictureBoxDisconnect.Size = new Size(0x243, 0x84);
            this.pictureBoxDisconnect.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxDisconnect.TabIndex = 12;
            this.pictureBoxDisconnect.TabStop = false;
            this.reScanInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.reScanInfo.BackColor = Color.LightGreen;
            this.reScanInfo.BorderStyle = BorderStyle.None;
            this.reScanInfo.Location = new Point(8, 7);
            this.reScanInfo.Margin = new Padding(4, 4, 4, 4);
            this.reScanInfo.Name = "reScanInfo";
            this.reScanInfo.ReadOnly = true;
            this.reScanInfo.Size = new Size(0x23e, 140);
            this.reScanInfo.TabIndex = 11;
            this.reScanInfo.Text = "";
            this.pictureBoxConnect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxConnect.BackColor = Color.Black;
            this.pictureBoxConnect.Image = (Image) resources.GetObject("pictureBoxConnect.Image");
            this.pictureBoxConnect.Location = new Point(4, 0xde);
            this.pictureBoxConnect.Margin = new Padding(4, 4, 4, 4);
            this.pictureBoxConnect.Name = "pictureBoxConnect";
            this.pictureBoxConnect.Size = new Size(0x243, 0x84);
            this.pictureBoxConnect.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxConnect.TabIndex = 15;
            this.pictureBoxConnect.TabStop = false;
            this.pictureBoxConnect.Visible = false;
            this.pictureBoxConnectInternet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureBoxConnectInternet.BackColor = Color.Black;
            this.pictureBoxConnectInternet.Image = (Image) resources.GetObject("pictureBoxConnectInternet.Image");
            this.pictureBoxConnectInternet.Location = new Point(4, 0xde);
            this.pictureBoxConnectInternet.Margin = new Padding(4, 4, 4, 4);
            this.pictureBoxConnectInternet.Name = "pictureBoxConnectInternet";
            this.pictureBoxConnectInternet.Size = new Size(0x243, 0x84);
            this.pictureBoxConnectInternet.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxConnectInternet.TabIndex = 14;
            this.pictureBoxConnectInternet.TabStop = false;
            this.pictureBoxConnectInternet.Visible = false;
            this.tvWLANScan2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvWLANScan2.BorderStyle = BorderStyle.None;
            this.tvWLANScan2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tvWLANScan2.ImageIndex = 0;
            this.tvWLANScan2.ImageList = this.imageList;
            this.tvWLANScan2.Indent = 0x21;
            this.tvWLANScan2.ItemHeight = 40;
            this.tvWLANScan2.Location = new Point(0, 0);
            this.tvWLANScan2.Margin = new Padding(4, 4, 4, 4);
            this.tvWLANScan2.Name = "tvWLANScan2";
            this.tvWLANScan2.SelectedImageIndex = 0;
            this.tvWLANScan2.Size = new Size(640, 0x16a);
            this.tvWLANScan2.StateImageList = this.imageList;
            this.tvWLANScan2.TabIndex = 6;
            this.tvWLANScan2.AfterSelect += new TreeViewEventHandler(this.tvWLANScan2_AfterSelect);
            this.imageList.ImageStream = (ImageListStreamer) resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Magenta;
            this.imageList.Images.SetKeyName(0, "WLAN0.bmp");
            this.imageList.Images.SetKeyName(1, "WLAN1.bmp");
            this.imageList.Images.SetKeyName(2, "WLAN2.bmp");
            this.imageList.Images.SetKeyName(3, "WLAN3.bmp");
            this.imageList.Images.SetKeyName(4, "WLAN4.bmp");
            this.imageList.Images.SetKeyName(5, "WLAN5.bmp");
            this.imageList.Images.SetKeyName(6, "WLAN6.bmp");
            this.imageList.Images.SetKeyName(7, "WLAN7.bmp");
            this.imageList.Images.SetKeyName(8, "WLAN8.bmp");
            this.imageList.Images.SetKeyName(9, "WLAN9.bmp");
            this.imageList.Images.SetKeyName(10, "WLAN10.bmp");
            this.imageList.Images.SetKeyName(11, "WLAN11.bmp");
            this.imageList.Images.SetKeyName(12, "WLAN12.bmp");
            this.imageList.Images.SetKeyName(13, "WLAN13.bmp");
            this.imageList.Images.SetKeyName(14, "WLAN14.bmp");
            this.imageList.Images.SetKeyName(15, "WLAN15.bmp");
            this.imageList.Images.SetKeyName(0x10, "WLAN-Karte_ausblenden.png");
            this.imageList.Images.SetKeyName(0x11, "WLAN16.bmp");
            this.imageList.Images.SetKeyName(0x12, "WLAN17.bmp");
            this.imageList.Images.SetKeyName(0x13, "WLAN18.bmp");
            this.tvWLANScan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvWLANScan.BorderStyle = BorderStyle.None;
            this.tvWLANScan.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tvWLANScan.ImageIndex = 0;
            this.tvWLANScan.ImageList = this.imageList;
            this.tvWLANScan.Indent = 0x21;
            this.tvWLANScan.ItemHeight = 40;
            this.tvWLANScan.Location = new Point(0, 0);
            this.tvWLANScan.Margin = new Padding(4, 4, 4, 4);
            this.tvWLANScan.Name = "tvWLANScan";
            this.tvWLANScan.SelectedImageIndex = 0;
            this.tvWLANScan.Size = new Size(640, 0x16a);
            this.tvWLANScan.StateImageList = this.imageList;
            this.tvWLANScan.TabIndex = 5;
            this.tvWLANScan.AfterSelect += new TreeViewEventHandler(this.tvWLANScan_AfterSelect);
            this.pnlInfo.BackColor = SystemColors.ControlDarkDark;
            this.pnlInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlInfo.Controls.Add(this.linkAndroidShop);
            this.pnlInfo.Controls.Add(this.cgAnimation);
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Dock = DockStyle.Bottom;
            this.pnlInfo.Location = new Point(0, 0x16b);
            this.pnlInfo.Margin = new Padding(4, 4, 4, 4);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new Size(0x4ed, 0x5b);
            this.pnlInfo.TabIndex = 1;
            this.linkAndroidShop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.linkAndroidShop.AutoSize = true;
            this.linkAndroidShop.BackColor = Color.Transparent;
            this.linkAndroidShop.Font = new Font("Microsoft Sans Serif", 9.134328f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.linkAndroidShop.LinkColor = SystemColors.ControlLightLight;
            this.linkAndroidShop.Location = new Point(0x6b, 0x3e);
            this.linkAndroidShop.Margin = new Padding(4, 0, 4, 0);
            this.linkAndroidShop.Name = "linkAndroidShop";
            this.linkAndroidShop.Size = new Size(0x86, 20);
            this.linkAndroidShop.TabIndex = 0x17;
            this.linkAndroidShop.TabStop = true;
            this.linkAndroidShop.Text = "1linkAndroidShop";
            this.linkAndroidShop.Click += new EventHandler(this.linkAndroidShop_Click);
            this.cgAnimation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cgAnimation.AutoPlay = false;
            this.cgAnimation.BackgroundImageLayout = ImageLayout.Stretch;
            this.cgAnimation.FileName = null;
            this.cgAnimation.Location = new Point(0x10, 7);
            this.cgAnimation.Margin = new Padding(4, 4, 4, 4);
            this.cgAnimation.Name = "cgAnimation";
            this.cgAnimation.Size = new Size(80, 0x4a);
            this.cgAnimation.TabIndex = 8;
            this.cgAnimation.TabStop = false;
            this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.ForeColor = SystemColors.ControlLight;
            this.lblInfo.Location = new Point(0x6b, 12);
            this.lblInfo.Margin = new Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(0x463, 0x2a);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "1Info";
            this.tmrScanWlan.Interval = 0x3e8;
            this.tmrScanWlan.Tick += new EventHandler(this.tmrScanWlan_Tick);
            this.tmrLSUpdate.Tick += new EventHandler(this.tmrLSUpdate_Tick);
            this.tmrClose.Interval = 500;
            this.tmrClose.Tick += new EventHandler(this.tmrClose_Tick);
            this.tmrSlowUpdate.Interval = 0x3e8;
            this.tmrSlowUpdate.Tick += new EventHandler(this.tmrSlowUpdate_Tick);
            this.tmrIPInfo.Interval = 0x3e8;
            this.tmrIPInfo.Tick += new EventHandler(this.tmrIPInfo_Tick);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x4ed, 0x239);
            base.ControlBox = false;
            base.Controls.Add(this.pnlMain);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.pnlTop);
            base.Cursor = Cursors.Default;
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(4, 4, 4, 4);
            base.Name = "TfrmWLANScan";
            this.Deactivate += new EventHandler(this.TfrmWLANScan_Deactivate);
            base.Shown += new EventHandler(this.TfrmWLANScan_Shown);
            base.Activated += new EventHandler(this.TfrmWLANScan_Activated);
            base.FormClosed += new FormClosedEventHandler(this.TfrmWLANScan_FormClosed);
            this.pnlTop.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelCheckbox.ResumeLayout(false);
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlOut.ResumeLayout(false);
            this.pnlIPInfo.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBoxDisconnect).EndInit();
            ((ISupportInitialize) this.pictureBoxConnect).EndInit();
            ((ISupportInitialize) this.pictureBoxConnectInternet).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Performs the one-time startup once the form exists and this.Handle is valid: it swaps
        /// the handles into the owner, fills the list, arms the polling timers and starts an update
        /// check.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnStartUpTimer()
        {
            this.tmrStartUp.Stop();
            TLSUserConfig* pLSUserConfig = this.m_pLSUserConfig;
            // The owner's hWndOldAltGauge is replaced only when the config byte at 0x2d6 is non-zero.
            // The old value is kept in m_hWndOldAltGauge first, so it is not lost when this form's
            // handle overwrites it.
            if ((pLSUserConfig != null) && (*((byte*) pLSUserConfig + 0x2d6) != 0))
            {
                TLSOwner* pLSOwner = this.m_pLSOwner;
                if (pLSOwner != null)
                {
                    this.m_hWndOldAltGauge = pLSOwner->hWndOldAltGauge;
                    this.m_pLSOwner->hWndOldAltGauge = (HWND__*) this.Handle.ToPointer();
                    // The 0x20 slot is copied from hWndOldAltGauge after the write above, so both slots end
                    // up holding this form's handle.
                    *((HWND__**) ((byte*) this.m_pLSOwner + 0x20)) = this.m_pLSOwner->hWndOldAltGauge;
                }
            }
            // hWndParent is replaced whenever an owner exists, whatever the config byte
            // says. The previous value is kept in m_hWndParent.
            if (this.m_pLSOwner != null)
            {
                this.m_hWndParent = this.m_pLSOwner->hWndParent;
                this.m_pLSOwner->hWndParent = (HWND__*) this.Handle.ToPointer();
            }
            this.tvWLANScan.Enabled = false;
            this.tvWLANScan2.Enabled = this.tvWLANScan.Enabled;
            // The bar's range is 0 to 100. It shows 30 and then 90 during startup and is reset to
            // 0 once the first DoLSUpdate has run.
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Step = 10;
            this.progressBar.Value = 30;
            this.progressBar.Value = 90;
            this.linkAndroidShop.Visible = false;
            this.tvWLANScan.Enabled = true;
            this.tvWLANScan2.Enabled = this.tvWLANScan.Enabled;
            // Adding the '\n' char to the string gives "Ready!" followed by a newline.
            // ScrollToCaret keeps the newest line in view.
            this.reScanInfo.AppendText("Ready!" + '\n');
            this.reScanInfo.ScrollToCaret();
            // The list is filled once here, before tmrLSUpdate is enabled, so it does not wait for
            // the first poll.
            this.DoLSUpdate();
            this.tmrLSUpdate.Enabled = true;
            this.tmrIPInfo.Enabled = true;
            this.progressBar.Value = 0;
            // The update check passes false here, while the menu's check-update item passes true.
            Module1.CheckForUpdates(this.m_pWLANScan, false);
            return true;
        }

        /// <summary>
        /// Restores the window with ShowWindow command 1 (SW_SHOWNORMAL) and activates it through
        /// the owner. It then repeats the owner handle swap from OnStartUpTimer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoShowNormal()
        {
            Module1.ShowWindow((HWND__*) this.Handle.ToPointer(), 1);
            Module1.ActivateOwnerWindow(this.m_pLSOwner, (HWND__*) this.Handle.ToPointer(), true);
            // While the form is minimized, the owner's handles are left as they are.
            if ((this.WindowState == FormWindowState.Normal) || (this.WindowState == FormWindowState.Maximized))
            {
                TLSUserConfig* pLSUserConfig = this.m_pLSUserConfig;
                if ((pLSUserConfig != null) && (*((byte*) pLSUserConfig + 0x2d6) != 0))
                {
                    TLSOwner* pLSOwner = this.m_pLSOwner;
                    if (pLSOwner != null)
                    {
                        this.m_hWndOldAltGauge = pLSOwner->hWndOldAltGauge;
                        this.m_pLSOwner->hWndOldAltGauge = (HWND__*) this.Handle.ToPointer();
                        *((HWND__**) ((byte*) this.m_pLSOwner + 0x20)) = this.m_pLSOwner->hWndOldAltGauge;
                    }
                }
                // After OnStartUpTimer the owner's hWndParent already holds this form's handle.
                // Unless other code has changed it since, m_hWndParent here ends up holding this
                // form's own handle as well.
                if (this.m_pLSOwner != null)
                {
                    this.m_hWndParent = this.m_pLSOwner->hWndParent;
                    this.m_pLSOwner->hWndParent = (HWND__*) this.Handle.ToPointer();
                }
            }
            return true;
        }

        /// <summary>
        /// Wraps InitializeComponent so that a failure gives false instead of an exception.
        /// HandleProcessCorruptedStateExceptions lets the catch also take corrupted-state
        /// exceptions such as access violations. After a false result the form may be only partly
        /// built.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LSInitializeComponent()
        {
            bool result = true;
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Performs no test and always returns true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DoDesktopTest() => 
            true;

        /// <summary>
        /// Opens the owner-supplied link and then pauses 100 ms on the calling thread. The result
        /// is LSM_OpenURL's own.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnFacebook()
        {
            bool result = Module1.LSM_OpenURL(this.m_pLSOwner, Module1.XLS_TXT_FACEBOOKLINK(this.m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100u);
            return result;
        }

        /// <summary>
        /// Works like OnFacebook, using the owner's link text for twitter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnTwitter()
        {
            bool result = Module1.LSM_OpenURL(this.m_pLSOwner, Module1.XLS_TXT_TWITTERLINK(this.m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100u);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnHomepage()
        {
            bool result = true;
            // The home-page link opens only when bit 0 of the config's dwFlags is set; otherwise
            // this returns true without doing anything. m_pLSUserConfig is read without a null
            // check.
            if ((this.m_pLSUserConfig->dwFlags & 1) != 0)
            {
                result = Module1.LSM_OpenURL(this.m_pLSOwner, null, true);
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnReg()
        {
            // After the registration dialog, the toolbar is refreshed for the possibly changed
            // state. Exactly one of RunAsAdmin or RunAsUser is shown, chosen by
            // bIsAdmin, and only when CanRunElevated allows it. Neither is shown otherwise.
            bool result = Module1.ShowRegistration(this.m_pLSOwner, 0, true);
            this.tbbtnRunAsAdmin.Visible = !this.m_pWLANScan->bIsAdmin && Module1.CanRunElevated(this.m_pLSOwner);
            this.tbbtnRunAsUser.Visible = this.m_pWLANScan->bIsAdmin && Module1.CanRunElevated(this.m_pLSOwner);
            // The registration button stays visible until XLS_IsRegOK reports success for
            // m_pProductID.
            this.btnReg.Visible = !Module1.XLS_IsRegOK(this.m_pLSOwner, this.m_pProductID, true);
            // Without an owner, the update-check entry is hidden, because the owner's bNoAutoUpdateCheck
            // cannot be read.
            if (this.m_pLSOwner != null)
            {
                this.tbbtnChkUpdate.Visible = this.m_pLSOwner->bNoAutoUpdateCheck == 0 && this.m_pWLANScan->bShowChkUpdate;
            }
            else
            {
                this.tbbtnChkUpdate.Visible = false;
            }
            // About, help and update are shown after every registration attempt, whatever its
            // outcome.
            this.tbbtnAbout.Visible = true;
            this.tbbtnHelp.Visible = true;
            this.tbbtnUpdate.Visible = true;
            // Once registration succeeds and bScanning is clear, both scans start right
            // away instead of waiting for a timer tick.
            if (!this.m_pWLANScan->bScanning && Module1.XLS_IsRegOK(this.m_pLSOwner, this.m_pProductID, true))
            {
                // A null sender is passed, as in tmrScanWlan_Tick.
                this.OnStartScan(null);
                this.OnStartScanAndConnect(null);
            }
            return result;
        }

        /// <summary>
        /// Shows the owner's about dialog with the WLAN scan name text and returns the dialog's
        /// result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnAbout() => 
            Module1.ShowAboutDialog(this.m_pLSOwner, 0, Module1.XLS_TXT_BZN_WLANSCAN(this.m_pLSOwner), false);

        /// <summary>
        /// Opens the program info URL from the owner's text table.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnHelp() => 
            Module1.LSM_OpenURL(this.m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(this.m_pLSOwner, 0), true);

        /// <summary>
        /// Rebuilds the scan list in the tree view last selected, then returns DoLSUpdate's result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnUpdate()
        {
            Module1.RefreshScanList(this.m_pWLANScan, this.m_tvWLANScan);
            return this.DoLSUpdate();
        }

        /// <summary>
        /// Does not close at once. It starts tmrClose, whose tick calls Close 500 ms later, after
        /// the current handler has returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OnCloseApp()
        {
            this.tmrClose.Start();
            return true;
        }

        /// <summary>
        /// Saves the Enabled state of both scan buttons, disables them while ConnectSelectedWLAN
        /// runs, and restores the saved values afterwards. A button that was disabled beforehand
        /// stays disabled. chkIPConfig's state goes to the connect call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnConnect(object Sender)
        {
            bool bStartScanAndConnect = this.toolStripButtonStartScanAndConnect.Enabled;
            bool bStartScan = this.toolStripButtonStartScan.Enabled;
            this.toolStripButtonStartScan.Enabled = false;
            this.toolStripButtonStartScanAndConnect.Enabled = false;
            bool result = Module1.ConnectSelectedWLAN(this.m_pWLANScan, null, this.m_tvWLANScan, this.toolStripButtonConnect, this.reScanInfo, this.chkIPConfig.Checked);
            this.toolStripButtonStartScan.Enabled = bStartScan;
            this.toolStripButtonStartScanAndConnect.Enabled = bStartScanAndConnect;
            return result;
        }

        /// <summary>
        /// OnMsgApp sees every message first. When it returns true, base.WndProc is skipped and the
        /// form does no default handling for that message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (!this.OnMsgApp(m))
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Takes the dropped list and does nothing with it; the result is always true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnDropFiles(TLSStringList* pLSDropFiles) => 
            true;

        private void tmrStartUp_Tick(object sender, EventArgs e)
        {
            this.OnStartUpTimer();
        }

        private void TfrmWLANScan_Shown(object sender, EventArgs e)
        {
            this.OnShowApp();
        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            this.OnFacebook();
        }

        private void btnTwitter_Click(object sender, EventArgs e)
        {
            this.OnTwitter();
        }

        private void linkHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OnHomepage();
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            this.OnReg();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            this.OnAbout();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.OnHelp();
        }

        /// <summary>
        /// All close requests from the toolbar reach OnCloseApp, so closing always goes through
        /// tmrClose.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            this.OnCloseApp();
        }

        /// <summary>
        /// Runs after the form has closed, whichever path started the close.
        /// </summary>
        private void TfrmWLANScan_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.OnClosedApp();
        }

        private void linkHomepage_Click(object sender, EventArgs e)
        {
            this.OnHomepage();
        }

        /// <summary>
        /// The timer turns itself off first, so ticks cannot stack while scans start. It is
        /// re-armed only at the end.
        /// </summary>
        private unsafe void tmrScanWlan_Tick(object sender, EventArgs e)
        {
            this.tmrScanWlan.Enabled = false;
            // The counter is unsigned, so this test means it equals zero. Example with
            // m_dwScanTime = 3: at zero it refreshes and reloads 3, then the next ticks give 2, 1
            // and 0, so a refresh happens every fourth tick while the timer keeps running.
            if (this.m_dwScanCount <= 0)
            {
                this.DoLSUpdate();
                this.m_dwScanCount = this.m_dwScanTime;
            }
            else
            {
                this.m_dwScanCount = this.m_dwScanCount - 1;
            }
            // The update button is enabled only while the byte at offset 0x12e9 of the scan
            // structure is zero.
            switch (*((byte*) this.m_pWLANScan + 0x12e9))
            {
                case 0:
                    this.tbbtnUpdate.Enabled = true;
                    break;

                default:
                    this.tbbtnUpdate.Enabled = false;
                    break;
            }
            // When bScanning is clear, a new scan starts and the update button is enabled.
            // The timer is re-armed only while it is set.
            if (!this.m_pWLANScan->bScanning)
            {
                this.OnStartScan(null);
                this.OnStartScanAndConnect(null);
            }
            // Once bScanning is clear, the timer stays off until other code enables it again.
            this.tmrScanWlan.Enabled = this.m_pWLANScan->bScanning;
        }

        /// <summary>
        /// Like tmrScanWlan, this timer turns itself off during its work and turns back on at the
        /// end, so its interval is measured from the end of each pass.
        /// </summary>
        private unsafe void tmrLSUpdate_Tick(object sender, EventArgs e)
        {
            this.tmrLSUpdate.Enabled = false;
            // bUpdateList is cleared before DoLSUpdate, so each time it is set leads to
            // exactly one refresh.
            if ((this.m_pWLANScan != null) && this.m_pWLANScan->bUpdateList)
            {
                this.m_pWLANScan->bUpdateList = false;
                this.DoLSUpdate();
            }
            // bScanDone is only reset here; nothing else in this handler depends on it.
            if ((this.m_pWLANScan != null) && this.m_pWLANScan->bScanDone)
            {
                this.m_pWLANScan->bScanDone = false;
            }
            // When the animation is in use, it plays only while a scan is running.
            if (this.m_bcgAnimation)
            {
                this.cgAnimation.AutoPlay = this.m_pWLANScan->bScanning;
            }
            if (this.m_pWLANScan != null)
            {
                // The online test runs only while bOnline is clear. Once it stores true,
                // no further test or ONLINE/OFFLINE line is produced until something else clears
                // the byte. An OFFLINE result retries and appends a line on every tick.
                if (!this.m_pWLANScan->bOnline)
                {
                    this.m_pWLANScan->bOnline = Module1.IsInternetAvailable(this.m_pWLANScan);
                    if (this.m_pWLANScan->bOnline)
                    {
                        this.reScanInfo.AppendText("ONLINE (Internet available)!" + '\n');
                        this.reScanInfo.ScrollToCaret();
                    }
                    else
                    {
                        this.reScanInfo.AppendText("OFFLINE (Internet not available)!" + '\n');
                        this.reScanInfo.ScrollToCaret();
                    }
                }
                // The three images share one spot, and the conditions below make at most one of
                // them visible: bConnected clear gives Disconnect; bConnected set with bOnline clear gives
                // Connect; both set gives ConnectInternet. The status text follows from the same
                // order.
                switch (*((byte*) this.m_pWLANScan + 0x12e4))
                {
                    case 0:
                        this.pictureBoxDisconnect.Visible = true;
                        break;

                    default:
                        this.pictureBoxDisconnect.Visible = false;
                        break;
                }
                if (this.m_pWLANScan->bConnected && !this.m_pWLANScan->bOnline)
                {
                    this.pictureBoxConnect.Visible = true;
                }
                else
                {
                    this.pictureBoxConnect.Visible = false;
                }
                if (!this.m_pWLANScan->bConnected || !this.m_pWLANScan->bOnline)
                {
                    this.pictureBoxConnectInternet.Visible = false;
                }
                else
                {
                    this.pictureBoxConnectInternet.Visible = true;
                }
                // The status text is chosen in the same order as the images. If none of them is
                // visible, the label keeps its previous text.
                if (this.pictureBoxDisconnect.Visible)
                {
                    this.labelConnectStatus.Text = "Disconnected!";
                }
                else if (this.pictureBoxConnect.Visible)
                {
                    this.labelConnectStatus.Text = "Connected!";
                }
                else if (this.pictureBoxConnectInternet.Visible)
                {
                    this.labelConnectStatus.Text = "Connected and Online!";
                }
            }
            this.tmrLSUpdate.Enabled = true;
        }

        /// <summary>
        /// Selecting in either tree makes it the current view for connects and refreshes, and
        /// updates the Connect and Hide buttons for that selection.
        /// </summary>
        private unsafe void tvWLANScan2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.m_tvWLANScan = this.tvWLANScan2;
            Module1.SelectWLAN(this.m_pWLANScan, this.tvWLANScan2, this.toolStripButtonConnect, this.toolStripButtonHide);
        }

        private unsafe void tvWLANScan_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.m_tvWLANScan = this.tvWLANScan;
            Module1.SelectWLAN(this.m_pWLANScan, this.tvWLANScan, this.toolStripButtonConnect, this.toolStripButtonHide);
        }

        /// <summary>
        /// Toggling the open-networks filter redraws the list at once.
        /// </summary>
        private void chkOpenWLAN_CheckedChanged(object sender, EventArgs e)
        {
            this.DoLSUpdate();
        }

        /// <summary>
        /// The list is refreshed at once. The checkbox's value is read again by OnConnect when
        /// connecting.
        /// </summary>
        private void chkIPConfig_CheckedChanged(object sender, EventArgs e)
        {
            this.DoLSUpdate();
        }

        /// <summary>
        /// Stopped before Close so the timer cannot fire again while the form shuts down.
        /// </summary>
        private void tmrClose_Tick(object sender, EventArgs e)
        {
            this.tmrClose.Stop();
            base.Close();
        }

        private unsafe void btnChkUpdate_Click(object sender, EventArgs e)
        {
            Module1.CheckForUpdates(this.m_pWLANScan, true);
        }

        private unsafe void tbbtnSupport_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(this.m_pLSOwner, Module1.XLS_MAIL_Support(this.m_pLSOwner, 0), false);
        }

        /// <summary>
        /// Acts as a one-shot timer. It waits 1000 ms on the UI thread, during which the form does
        /// not repaint or react, and then runs the update button's handler.
        /// </summary>
        private void tmrSlowUpdate_Tick(object sender, EventArgs e)
        {
            this.tmrSlowUpdate.Enabled = false;
            Module1.LSM_SleepMilliSeconds(1000u);
            this.btnUpdate_Click(sender, e);
        }

        private unsafe void btnNews_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(this.m_pLSOwner, Module1.XLS_TXT_NEWSLETTERLINK(this.m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100u);
        }

        /// <summary>
        /// A double-click on the custom title bar acts like the maximize button.
        /// </summary>
        private void toolStrip_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnMaximize_Click(this, e);
        }

        private void toolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e != null) && (e.Button == MouseButtons.Left))
            {
                this.m_LocPoint = e.Location;
                this.m_bLocPointValid = true;
            }
        }

        /// <summary>
        /// Keeps the grab point under the cursor. Example: pressed at X = 10 with Left = 200; a
        /// move event at X = 30 gives Left = 30 + (200 - 10) = 220, so the form shifts 20 px right.
        /// The strip moves with the form, so the next event is again measured from the grab point.
        /// </summary>
        private void toolStrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_bLocPointValid && ((e != null) && (e.Button == MouseButtons.Left)))
            {
                this.Left = e.Location.X + (base.Left - this.m_LocPoint.X);
                this.Top = e.Location.Y + (base.Top - this.m_LocPoint.Y);
            }
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            this.btnMaximize_Click(this, e);
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.toolStripButtonClose_Click(sender, e);
        }

        private void TfrmWLANScan_Deactivate(object sender, EventArgs e)
        {
            this.m_bLocPointValid = false;
        }

        private void panelCheckbox_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// On explicit disposal, DestroyForm runs first, and base.Dispose(true) still runs if it
        /// throws. The finalizer path skips DestroyForm and only disposes the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyForm();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
