using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EXIFCleanerx64.Common;

namespace EXIFCleaner
{
    public partial class TfrmEXIFCleaner : Form
    {
        private IContainer components;

        public System.Windows.Forms.Timer tmrStartUp;

        private ToolTip toolTip;

        private Panel pnlTop;

        private ToolStrip toolStripTop;

        private ToolStripSeparator toolStripSeparator2;

        private ImageList imageListTools;

        private Panel pnlInfo;

        private Label lblInfo;

        private ImageList imageListWall;

        private ToolStripButton toolStripButtonRmv;

        private OpenFileDialog openFileDialog;

        private FolderBrowserDialog folderBrowserDialog;

        private System.Windows.Forms.Timer tmrClose;

        private ToolStripButton toolStripButtonReset;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripComboBox toolStripComboBoxQuality;

        private ProgressBar progressBar;

        private Splitter splitterExif;

        private Panel pnlExifInfo;

        private ListView lvError;

        private ListView lvExif;

        private ToolStripDropDownButton toolStripButtonAdd;

        private ToolStripMenuItem toolStripButtonAddFiles;

        private ToolStripMenuItem toolStripButtonAddFolder;

        private ToolStripDropDownButton toolStripButtonCleanJPG;

        private ToolStripMenuItem toolStripButtonCleanItem;

        private ToolStripMenuItem toolStripButtonClean;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripDropDownButton toolStripButtonExtended;

        private ToolStripMenuItem toolStripButtonEmail;

        private ToolStripMenuItem toolStripButtonExport;

        private Panel pnlLeft;

        private ListView lvImages;

        private ToolStrip toolStrip;

        private ToolStripDropDownButton toolStripDropDownMenu;

        private ToolStripMenuItem btnFacebook;

        private ToolStripMenuItem btnTwitter;

        private ToolStripMenuItem btnNews;

        private ToolStripSeparator toolStripSeparator7;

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

        private ToolStripMenuItem tbbtnDSGVO;

        private ToolStripButton tbbtnRunAsUser;

        private ToolStripButton toolStripButtonStop;

        private Panel pnlMain;

        public unsafe TEXIFCleaner* m_pEXIFClean;

        public unsafe TLSDragFiles* m_pLSDragFiles;

        public unsafe TLSStringList* m_pLSDragList;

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

        public bool m_bCallAsAdminInt;

        public bool m_bOrderMode;

        public bool m_bOnMsgUpdate;

        public bool m_bLocPointValid;

        public Point m_LocPoint;

        public FormBorderStyle m_FormBorderStyle;

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TfrmEXIFCleaner));
            this.tmrStartUp = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new ToolTip(this.components);
            this.pnlTop = new Panel();
            this.toolStrip = new ToolStrip();
            this.toolStripDropDownMenu = new ToolStripDropDownButton();
            this.btnFacebook = new ToolStripMenuItem();
            this.btnTwitter = new ToolStripMenuItem();
            this.btnNews = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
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
            this.toolStripTop = new ToolStrip();
            this.toolStripButtonAdd = new ToolStripDropDownButton();
            this.toolStripButtonAddFiles = new ToolStripMenuItem();
            this.toolStripButtonAddFolder = new ToolStripMenuItem();
            this.toolStripButtonRmv = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButtonCleanJPG = new ToolStripDropDownButton();
            this.toolStripButtonCleanItem = new ToolStripMenuItem();
            this.toolStripButtonClean = new ToolStripMenuItem();
            this.toolStripButtonReset = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButtonExtended = new ToolStripDropDownButton();
            this.toolStripButtonEmail = new ToolStripMenuItem();
            this.toolStripButtonExport = new ToolStripMenuItem();
            this.toolStripComboBoxQuality = new ToolStripComboBox();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.imageListTools = new ImageList(this.components);
            this.pnlMain = new Panel();
            this.pnlLeft = new Panel();
            this.lvImages = new ListView();
            this.imageListWall = new ImageList(this.components);
            this.splitterExif = new Splitter();
            this.pnlExifInfo = new Panel();
            this.lvError = new ListView();
            this.lvExif = new ListView();
            this.pnlInfo = new Panel();
            this.lblInfo = new Label();
            this.openFileDialog = new OpenFileDialog();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.tmrClose = new System.Windows.Forms.Timer(this.components);
            this.progressBar = new ProgressBar();
            this.toolStripButtonStop = new ToolStripButton();
            this.pnlTop.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlExifInfo.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            base.SuspendLayout();
            this.tmrStartUp.Tick += new EventHandler(this.tmrStartUp_Tick);
            this.pnlTop.AutoSize = true;
            this.pnlTop.BackColor = SystemColors.ControlDarkDark;
            this.pnlTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.toolStrip);
            this.pnlTop.Controls.Add(this.toolStripTop);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1339, 102);
            this.pnlTop.TabIndex = 1;
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = SystemColors.ControlDarkDark;
            this.toolStrip.BackgroundImageLayout = ImageLayout.None;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            ToolStripItem[] items = new ToolStripItem[10]
            {
                this.toolStripDropDownMenu, this.btnClose, this.btnMaximize, this.btnMinimize, this.tsSepSystem, this.tbbtnRunAsUser, this.tbbtnRunAsAdmin, this.tbbtnUpdate, this.btnReg, this.lblTitle
            };
            this.toolStrip.Items.AddRange(items);
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(1339, 40);
            this.toolStrip.TabIndex = 25;
            this.toolStrip.MouseDoubleClick += new MouseEventHandler(this.toolStrip_MouseDoubleClick);
            this.toolStrip.MouseDown += new MouseEventHandler(this.toolStrip_MouseDown);
            this.toolStrip.MouseMove += new MouseEventHandler(this.toolStrip_MouseMove);
            this.toolStripDropDownMenu.BackColor = Color.Transparent;
            this.toolStripDropDownMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripItem[] dropDownItems = new ToolStripItem[10]
            {
                this.btnFacebook, this.btnTwitter, this.btnNews, this.toolStripSeparator7, this.tbbtnHelp, this.tbbtnSupport, this.tbbtnAbout, this.tbbtnDSGVO, this.tbsepChkUpdate, this.tbbtnChkUpdate
            };
            this.toolStripDropDownMenu.DropDownItems.AddRange(dropDownItems);
            this.toolStripDropDownMenu.Image = (Image)resources.GetObject("toolStripDropDownMenu.Image");
            this.toolStripDropDownMenu.ImageTransparentColor = Color.Transparent;
            this.toolStripDropDownMenu.Name = "toolStripDropDownMenu";
            this.toolStripDropDownMenu.Size = new Size(45, 37);
            this.btnFacebook.Image = (Image)resources.GetObject("btnFacebook.Image");
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new Size(243, 24);
            this.btnFacebook.Text = "facebook";
            this.btnFacebook.Click += new EventHandler(this.btnFacebook_Click);
            this.btnTwitter.Image = (Image)resources.GetObject("btnTwitter.Image");
            this.btnTwitter.Name = "btnTwitter";
            this.btnTwitter.Size = new Size(243, 24);
            this.btnTwitter.Text = "twitter";
            this.btnTwitter.Click += new EventHandler(this.btnTwitter_Click);
            this.btnNews.Image = (Image)resources.GetObject("btnNews.Image");
            this.btnNews.Name = "btnNews";
            this.btnNews.Size = new Size(243, 24);
            this.btnNews.Text = "Newsletter";
            this.btnNews.Click += new EventHandler(this.btnNews_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(240, 6);
            this.tbbtnHelp.Image = (Image)resources.GetObject("tbbtnHelp.Image");
            this.tbbtnHelp.Name = "tbbtnHelp";
            this.tbbtnHelp.Size = new Size(243, 24);
            this.tbbtnHelp.Text = "Help";
            this.tbbtnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.tbbtnSupport.Image = (Image)resources.GetObject("tbbtnSupport.Image");
            this.tbbtnSupport.Name = "tbbtnSupport";
            this.tbbtnSupport.Size = new Size(243, 24);
            this.tbbtnSupport.Text = "Support";
            this.tbbtnSupport.Click += new EventHandler(this.tbbtnSupport_Click);
            this.tbbtnAbout.Image = (Image)resources.GetObject("tbbtnAbout.Image");
            this.tbbtnAbout.Name = "tbbtnAbout";
            this.tbbtnAbout.Size = new Size(243, 24);
            this.tbbtnAbout.Text = "About";
            this.tbbtnAbout.Click += new EventHandler(this.btnAbout_Click);
            this.tbbtnDSGVO.Image = (Image)resources.GetObject("tbbtnDSGVO.Image");
            this.tbbtnDSGVO.Name = "tbbtnDSGVO";
            this.tbbtnDSGVO.Size = new Size(243, 24);
            this.tbbtnDSGVO.Text = "1Datenschutzverordnung";
            this.tbbtnDSGVO.Click += new EventHandler(this.tbbtnDSGVO_Click);
            this.tbsepChkUpdate.Name = "tbsepChkUpdate";
            this.tbsepChkUpdate.Size = new Size(240, 6);
            this.tbbtnChkUpdate.Image = (Image)resources.GetObject("tbbtnChkUpdate.Image");
            this.tbbtnChkUpdate.Name = "tbbtnChkUpdate";
            this.tbbtnChkUpdate.Size = new Size(243, 24);
            this.tbbtnChkUpdate.Text = "CheckUpdate";
            this.tbbtnChkUpdate.Click += new EventHandler(this.btnChkUpdate_Click);
            this.btnClose.Alignment = ToolStripItemAlignment.Right;
            this.btnClose.AutoToolTip = false;
            this.btnClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnClose.Font = new Font("Webdings", 9.134328f);
            this.btnClose.ForeColor = SystemColors.ControlLight;
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageTransparentColor = Color.Transparent;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(29, 37);
            this.btnClose.Text = "r";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnMaximize.Alignment = ToolStripItemAlignment.Right;
            this.btnMaximize.AutoToolTip = false;
            this.btnMaximize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnMaximize.Font = new Font("Webdings", 9.134328f);
            this.btnMaximize.ForeColor = SystemColors.ControlLight;
            this.btnMaximize.Image = (Image)resources.GetObject("btnMaximize.Image");
            this.btnMaximize.ImageTransparentColor = Color.Transparent;
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new Size(29, 37);
            this.btnMaximize.Text = "1";
            this.btnMaximize.Click += new EventHandler(this.btnMaximize_Click);
            this.btnMinimize.Alignment = ToolStripItemAlignment.Right;
            this.btnMinimize.AutoToolTip = false;
            this.btnMinimize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnMinimize.Font = new Font("Webdings", 9.134328f);
            this.btnMinimize.ForeColor = SystemColors.ControlLight;
            this.btnMinimize.Image = (Image)resources.GetObject("btnMinimize.Image");
            this.btnMinimize.ImageTransparentColor = Color.Transparent;
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new Size(29, 37);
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
            this.tbbtnRunAsUser.Image = (Image)resources.GetObject("tbbtnRunAsUser.Image");
            this.tbbtnRunAsUser.ImageTransparentColor = Color.Transparent;
            this.tbbtnRunAsUser.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.tbbtnRunAsUser.Name = "tbbtnRunAsUser";
            this.tbbtnRunAsUser.Overflow = ToolStripItemOverflow.Never;
            this.tbbtnRunAsUser.Size = new Size(36, 37);
            this.tbbtnRunAsUser.Click += new EventHandler(this.tbbtnRunAsUser_Click);
            this.tbbtnRunAsAdmin.Alignment = ToolStripItemAlignment.Right;
            this.tbbtnRunAsAdmin.BackColor = Color.Transparent;
            this.tbbtnRunAsAdmin.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbbtnRunAsAdmin.Image = (Image)resources.GetObject("tbbtnRunAsAdmin.Image");
            this.tbbtnRunAsAdmin.ImageTransparentColor = Color.Transparent;
            this.tbbtnRunAsAdmin.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.tbbtnRunAsAdmin.Name = "tbbtnRunAsAdmin";
            this.tbbtnRunAsAdmin.Overflow = ToolStripItemOverflow.Never;
            this.tbbtnRunAsAdmin.Size = new Size(36, 37);
            this.tbbtnRunAsAdmin.Click += new EventHandler(this.btnAdminCall_Click);
            this.tbbtnUpdate.Alignment = ToolStripItemAlignment.Right;
            this.tbbtnUpdate.BackColor = Color.Transparent;
            this.tbbtnUpdate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbbtnUpdate.Image = (Image)resources.GetObject("tbbtnUpdate.Image");
            this.tbbtnUpdate.ImageTransparentColor = Color.Transparent;
            this.tbbtnUpdate.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.tbbtnUpdate.Name = "tbbtnUpdate";
            this.tbbtnUpdate.Size = new Size(36, 37);
            this.tbbtnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnReg.Alignment = ToolStripItemAlignment.Right;
            this.btnReg.BackColor = Color.Transparent;
            this.btnReg.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnReg.Image = (Image)resources.GetObject("btnReg.Image");
            this.btnReg.ImageTransparentColor = Color.Transparent;
            this.btnReg.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new Size(36, 37);
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            this.lblTitle.ForeColor = SystemColors.ControlLight;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(46, 37);
            this.lblTitle.Text = "1Title";
            this.lblTitle.MouseMove += new MouseEventHandler(this.toolStrip_MouseMove);
            this.lblTitle.DoubleClick += new EventHandler(this.lblTitle_DoubleClick);
            this.lblTitle.MouseDown += new MouseEventHandler(this.toolStrip_MouseDown);
            this.toolStripTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toolStripTop.AutoSize = false;
            this.toolStripTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolStripTop.Dock = DockStyle.None;
            this.toolStripTop.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripTop.ImageScalingSize = new Size(32, 32);
            ToolStripItem[] items2 = new ToolStripItem[10]
            {
                this.toolStripButtonAdd, this.toolStripButtonRmv, this.toolStripSeparator2, this.toolStripButtonCleanJPG, this.toolStripButtonReset, this.toolStripSeparator3, this.toolStripButtonExtended, this.toolStripComboBoxQuality, this.toolStripSeparator4, this.toolStripButtonStop
            };
            this.toolStripTop.Items.AddRange(items2);
            this.toolStripTop.Location = new Point(0, 40);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new Size(1339, 62);
            this.toolStripTop.TabIndex = 0;
            ToolStripItem[] dropDownItems2 = new ToolStripItem[2] { this.toolStripButtonAddFiles, this.toolStripButtonAddFolder };
            this.toolStripButtonAdd.DropDownItems.AddRange(dropDownItems2);
            this.toolStripButtonAdd.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonAdd.Image = (Image)resources.GetObject("toolStripButtonAdd.Image");
            this.toolStripButtonAdd.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonAdd.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new Size(108, 59);
            this.toolStripButtonAdd.Text = "toolStripAdd";
            this.toolStripButtonAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonAddFiles.Image = (Image)resources.GetObject("toolStripButtonAddFiles.Image");
            this.toolStripButtonAddFiles.Name = "toolStripButtonAddFiles";
            this.toolStripButtonAddFiles.Size = new Size(154, 24);
            this.toolStripButtonAddFiles.Text = "AddFiles";
            this.toolStripButtonAddFiles.Click += new EventHandler(this.toolStripButtonAdd_Click);
            this.toolStripButtonAddFolder.Image = (Image)resources.GetObject("toolStripButtonAddFolder.Image");
            this.toolStripButtonAddFolder.Name = "toolStripButtonAddFolder";
            this.toolStripButtonAddFolder.Size = new Size(154, 24);
            this.toolStripButtonAddFolder.Text = "AddFolders";
            this.toolStripButtonAddFolder.Click += new EventHandler(this.toolStripButtonAddFolder_Click);
            this.toolStripButtonRmv.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonRmv.Image = (Image)resources.GetObject("toolStripButtonRmv.Image");
            this.toolStripButtonRmv.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonRmv.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonRmv.Name = "toolStripButtonRmv";
            this.toolStripButtonRmv.Size = new Size(100, 59);
            this.toolStripButtonRmv.Text = "toolStripRmv";
            this.toolStripButtonRmv.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonRmv.Click += new EventHandler(this.toolStripButtonRmv_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 62);
            ToolStripItem[] dropDownItems3 = new ToolStripItem[2] { this.toolStripButtonCleanItem, this.toolStripButtonClean };
            this.toolStripButtonCleanJPG.DropDownItems.AddRange(dropDownItems3);
            this.toolStripButtonCleanJPG.Font = new Font("Segoe UI", 9.134328f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.toolStripButtonCleanJPG.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonCleanJPG.Image = (Image)resources.GetObject("toolStripButtonCleanJPG.Image");
            this.toolStripButtonCleanJPG.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonCleanJPG.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonCleanJPG.Name = "toolStripButtonCleanJPG";
            this.toolStripButtonCleanJPG.Size = new Size(122, 59);
            this.toolStripButtonCleanJPG.Text = "toolStripClean";
            this.toolStripButtonCleanJPG.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonCleanItem.Image = (Image)resources.GetObject("toolStripButtonCleanItem.Image");
            this.toolStripButtonCleanItem.Name = "toolStripButtonCleanItem";
            this.toolStripButtonCleanItem.Size = new Size(177, 26);
            this.toolStripButtonCleanItem.Text = "CleanSelected";
            this.toolStripButtonCleanItem.Click += new EventHandler(this.toolStripButtonCleanItem_Click);
            this.toolStripButtonClean.Image = (Image)resources.GetObject("toolStripButtonClean.Image");
            this.toolStripButtonClean.Name = "toolStripButtonClean";
            this.toolStripButtonClean.Size = new Size(177, 26);
            this.toolStripButtonClean.Text = "CleanAll";
            this.toolStripButtonClean.Click += new EventHandler(this.toolStripButtonClean_Click);
            this.toolStripButtonReset.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonReset.Image = (Image)resources.GetObject("toolStripButtonReset.Image");
            this.toolStripButtonReset.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonReset.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new Size(115, 59);
            this.toolStripButtonReset.Text = "1toolStripReset";
            this.toolStripButtonReset.TextAlign = ContentAlignment.BottomCenter;
            this.toolStripButtonReset.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonReset.Click += new EventHandler(this.toolStripButtonReset_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 62);
            ToolStripItem[] dropDownItems4 = new ToolStripItem[2] { this.toolStripButtonEmail, this.toolStripButtonExport };
            this.toolStripButtonExtended.DropDownItems.AddRange(dropDownItems4);
            this.toolStripButtonExtended.ForeColor = SystemColors.ControlLight;
            this.toolStripButtonExtended.Image = (Image)resources.GetObject("toolStripButtonExtended.Image");
            this.toolStripButtonExtended.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonExtended.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.toolStripButtonExtended.Name = "toolStripButtonExtended";
            this.toolStripButtonExtended.Size = new Size(147, 59);
            this.toolStripButtonExtended.Text = "1toolStripErweitert";
            this.toolStripButtonExtended.TextAlign = ContentAlignment.BottomCenter;
            this.toolStripButtonExtended.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonExtended.ToolTipText = "1toolStripButtonEMail";
            this.toolStripButtonExtended.DropDownOpened += new EventHandler(this.toolStripButtonExtended_DropDownOpened);
            this.toolStripButtonEmail.Image = (Image)resources.GetObject("toolStripButtonEmail.Image");
            this.toolStripButtonEmail.Name = "toolStripButtonEmail";
            this.toolStripButtonEmail.Size = new Size(233, 38);
            this.toolStripButtonEmail.Text = "SendEmail";
            this.toolStripButtonEmail.Click += new EventHandler(this.toolStripButtonEmail_Click);
            this.toolStripButtonExport.Image = (Image)resources.GetObject("toolStripButtonExport.Image");
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new Size(233, 38);
            this.toolStripButtonExport.Text = "ExportReduceQuality";
            this.toolStripButtonExport.Click += new EventHandler(this.toolStripButtonExport_Click);
            ((ToolStripControlHost)this.toolStripComboBoxQuality).BackColor = SystemColors.ControlDarkDark;
            this.toolStripComboBoxQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            ((ToolStripControlHost)this.toolStripComboBoxQuality).ForeColor = SystemColors.ControlLight;
            this.toolStripComboBoxQuality.Name = "toolStripComboBoxQuality";
            ((ToolStripControlHost)this.toolStripComboBoxQuality).Size = new Size(140, 62);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 62);
            this.imageListTools.ImageStream = (ImageListStreamer)resources.GetObject("imageListTools.ImageStream");
            this.imageListTools.TransparentColor = Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "ACTIVE.bmp");
            this.imageListTools.Images.SetKeyName(1, "INACTIVE.bmp");
            this.pnlMain.BackColor = SystemColors.Control;
            this.pnlMain.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.splitterExif);
            this.pnlMain.Controls.Add(this.pnlExifInfo);
            this.pnlMain.Controls.Add(this.pnlInfo);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 114);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1339, 455);
            this.pnlMain.TabIndex = 3;
            this.pnlLeft.Controls.Add(this.lvImages);
            this.pnlLeft.Dock = DockStyle.Fill;
            this.pnlLeft.Location = new Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(765, 395);
            this.pnlLeft.TabIndex = 5;
            this.lvImages.BorderStyle = BorderStyle.None;
            this.lvImages.Dock = DockStyle.Fill;
            this.lvImages.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lvImages.FullRowSelect = true;
            this.lvImages.HideSelection = false;
            this.lvImages.LargeImageList = this.imageListWall;
            this.lvImages.Location = new Point(0, 0);
            this.lvImages.Margin = new System.Windows.Forms.Padding(4);
            this.lvImages.Name = "lvImages";
            this.lvImages.Size = new Size(765, 395);
            this.lvImages.SmallImageList = this.imageListWall;
            this.lvImages.TabIndex = 3;
            this.lvImages.TileSize = new Size(100, 100);
            this.lvImages.UseCompatibleStateImageBehavior = false;
            this.lvImages.View = View.Details;
            this.lvImages.DoubleClick += new EventHandler(this.lvImages_DoubleClick);
            this.lvImages.ColumnClick += new ColumnClickEventHandler(this.lvImages_ColumnClick);
            this.lvImages.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvImages_ItemSelectionChanged);
            this.lvImages.KeyUp += new KeyEventHandler(this.lvImages_KeyUp);
            this.imageListWall.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListWall.ImageSize = new Size(100, 100);
            this.imageListWall.TransparentColor = Color.Transparent;
            this.splitterExif.BackColor = SystemColors.ControlDark;
            this.splitterExif.Dock = DockStyle.Right;
            this.splitterExif.Location = new Point(765, 0);
            this.splitterExif.Name = "splitterExif";
            this.splitterExif.Size = new Size(6, 395);
            this.splitterExif.TabIndex = 4;
            this.splitterExif.TabStop = false;
            this.pnlExifInfo.Controls.Add(this.lvError);
            this.pnlExifInfo.Controls.Add(this.lvExif);
            this.pnlExifInfo.Dock = DockStyle.Right;
            this.pnlExifInfo.Location = new Point(771, 0);
            this.pnlExifInfo.Name = "pnlExifInfo";
            this.pnlExifInfo.Size = new Size(568, 395);
            this.pnlExifInfo.TabIndex = 3;
            this.lvError.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvError.BackColor = SystemColors.Control;
            this.lvError.BorderStyle = BorderStyle.FixedSingle;
            this.lvError.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvError.Location = new Point(0, 261);
            this.lvError.Margin = new System.Windows.Forms.Padding(4);
            this.lvError.MultiSelect = false;
            this.lvError.Name = "lvError";
            this.lvError.Size = new Size(564, 130);
            this.lvError.TabIndex = 6;
            this.lvError.UseCompatibleStateImageBehavior = false;
            this.lvError.View = View.Details;
            this.lvExif.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvExif.BackColor = SystemColors.Control;
            this.lvExif.BorderStyle = BorderStyle.FixedSingle;
            this.lvExif.FullRowSelect = true;
            this.lvExif.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvExif.Location = new Point(0, 0);
            this.lvExif.Margin = new System.Windows.Forms.Padding(4);
            this.lvExif.MultiSelect = false;
            this.lvExif.Name = "lvExif";
            this.lvExif.Size = new Size(564, 255);
            this.lvExif.TabIndex = 5;
            this.lvExif.TileSize = new Size(10, 10);
            this.lvExif.UseCompatibleStateImageBehavior = false;
            this.lvExif.View = View.Details;
            this.pnlInfo.BackColor = SystemColors.ControlDarkDark;
            this.pnlInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Dock = DockStyle.Bottom;
            this.pnlInfo.Location = new Point(0, 395);
            this.pnlInfo.Margin = new System.Windows.Forms.Padding(4);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new Size(1339, 60);
            this.pnlInfo.TabIndex = 1;
            this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.ForeColor = SystemColors.ControlLight;
            this.lblInfo.Location = new Point(16, 10);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(1306, 40);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.ShowReadOnly = true;
            this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyPictures;
            this.folderBrowserDialog.ShowNewFolderButton = false;
            this.tmrClose.Interval = 500;
            this.tmrClose.Tick += new EventHandler(this.tmrClose_Tick);
            this.progressBar.Dock = DockStyle.Top;
            this.progressBar.Location = new Point(0, 102);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(1339, 12);
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 2;
            this.toolStripButtonStop.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButtonStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStop.Image = (Image)resources.GetObject("toolStripButtonStop.Image");
            this.toolStripButtonStop.ImageTransparentColor = Color.Transparent;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new Size(36, 59);
            this.toolStripButtonStop.Click += new EventHandler(this.toolStripButtonStop_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = SystemColors.Control;
            base.ClientSize = new Size(1339, 569);
            base.ControlBox = false;
            base.Controls.Add(this.pnlMain);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.pnlTop);
            base.Cursor = Cursors.Default;
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(4);
            base.Name = "TfrmEXIFCleaner";
            base.Deactivate += new EventHandler(this.TfrmEXIFCleaner_Deactivate);
            base.Shown += new EventHandler(this.TfrmEXIFCleaner_Shown);
            base.Activated += new EventHandler(this.TfrmEXIFCleaner_Activated);
            base.FormClosed += new FormClosedEventHandler(this.TfrmEXIFCleaner_FormClosed);
            this.pnlTop.ResumeLayout(performLayout: false);
            this.toolStrip.ResumeLayout(performLayout: false);
            this.toolStrip.PerformLayout();
            this.toolStripTop.ResumeLayout(performLayout: false);
            this.toolStripTop.PerformLayout();
            this.pnlMain.ResumeLayout(performLayout: false);
            this.pnlLeft.ResumeLayout(performLayout: false);
            this.pnlExifInfo.ResumeLayout(performLayout: false);
            this.pnlInfo.ResumeLayout(performLayout: false);
            base.ResumeLayout(performLayout: false);
            base.PerformLayout();
        }

        [HandleProcessCorruptedStateExceptions]
        public bool LSInitializeComponent()
        {
            bool result = true;
            try
            {
                InitializeComponent();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public bool DoDesktopTest()
        {
            return true;
        }

        public unsafe bool OnFacebook()
        {
            bool result = Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_TXT_FACEBOOKLINK(m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100u);
            return result;
        }

        public unsafe bool OnTwitter()
        {
            bool result = Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_TXT_TWITTERLINK(m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100u);
            return result;
        }

        public unsafe bool OnHomepage()
        {
            bool result = true;
            if ((m_pLSUserConfig->dwFlags & 0x1) != 0)
            {
                result = Module1.LSM_OpenURL(m_pLSOwner, null, true);
            }
            return result;
        }

        public unsafe bool OnReg()
        {
            bool result = Module1.ShowRegistration(m_pLSOwner, 0, true);
            tbbtnRunAsAdmin.Visible = m_pEXIFClean->dwIsAdmin == 0 && Module1.CanRunElevated(m_pLSOwner);
            tbbtnRunAsUser.Visible = m_pEXIFClean->dwIsAdmin != 0 && Module1.CanRunElevated(m_pLSOwner);
            btnReg.Visible = !Module1.XLS_IsRegOK(m_pLSOwner, m_pProductID, true);
            if (m_pLSOwner != null)
            {
                tbbtnChkUpdate.Visible = m_pLSOwner->bNoAutoUpdateCheck == 0 && m_pEXIFClean->bShowChkUpdate != 0;
            }
            else
            {
                tbbtnChkUpdate.Visible = false;
            }
            tbbtnAbout.Visible = true;
            tbbtnHelp.Visible = true;
            tbbtnUpdate.Visible = true;
            return result;
        }

        public unsafe bool OnAbout()
        {
            return Module1.ShowAboutDialog(m_pLSOwner, 0, Module1.XLS_TXT_BZN_EXIFCLEAN(m_pLSOwner), false);
        }

        public unsafe bool OnHelp()
        {
            return Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(m_pLSOwner, 0), true);
        }

        public unsafe bool OnUpdate()
        {
            Module1.XLS_SelectSelectedFiles(m_pEXIFClean, lvImages, false);
            return DoLSUpdate();
        }

        public bool OnCloseApp()
        {
            tmrClose.Start();
            return true;
        }

        public unsafe bool OnRmvImage()
        {
            TEXIFItem tEXIFItem = null;
            Module1.XLS_SelectSelectedFiles(m_pEXIFClean, lvImages, true);
            bool result;
            if (lvImages.SelectedItems != null && lvImages.SelectedItems.Count > 0)
            {
                result = true;
                IEnumerator enumerator = lvImages.SelectedItems.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ListViewItem listViewItem = (ListViewItem)enumerator.Current;
                    if (listViewItem != null)
                    {
                        tEXIFItem = (TEXIFItem)listViewItem.Tag;
                    }
                    if (tEXIFItem != null && tEXIFItem.bValid)
                    {
                        result = true;
                        listViewItem.Remove();
                        tEXIFItem.Dispose();
                        tEXIFItem = null;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        public unsafe bool OnOpenImage()
        {
            bool flag = false;
            bool result;
            TEXIFItem tEXIFItem = null;
            if (lvImages.SelectedItems != null && lvImages.SelectedItems.Count > 0)
            {
                result = true;
                IEnumerator enumerator = lvImages.SelectedItems.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ListViewItem listViewItem = (ListViewItem)enumerator.Current;
                    if (listViewItem != null)
                    {
                        tEXIFItem = (TEXIFItem)listViewItem.Tag;
                    }
                    if (tEXIFItem != null && tEXIFItem.bValid)
                    {
                        flag = true;
                        result = Module1.ExecResultInExplorer(m_pEXIFClean, tEXIFItem.pFileName);
                    }
                    else
                    {
                        result = false;
                    }
                }
                if (flag && lvImages.Items.Count > 0)
                {
                    uint index = 0u;
                    IEnumerator enumerator2 = lvImages.Items.GetEnumerator();
                    while (enumerator2.MoveNext())
                    {
                        ListViewItem item = (ListViewItem)enumerator2.Current;
                        if (index == m_pEXIFClean->dwSelectedFile && item != null)
                        {
                            item.Selected = false;
                            item.EnsureVisible();
                            item.Selected = true;
                            break;
                        }
                        index++;
                    }
                }
            }
            else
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

        public unsafe bool OnDropFiles(TLSStringList* pLSDropFiles)
        {
            progressBar.Maximum = 100;
            progressBar.Minimum = 0;
            progressBar.Step = 10;
            progressBar.Value = 0;
            progressBar.Style = ProgressBarStyle.Marquee;
            bool result = Module1.XLS_DropFilesToLSListView(m_pEXIFClean, pLSDropFiles);
            if (result)
            {
                DoLSUpdate();
            }
            progressBar.Maximum = 100;
            progressBar.Minimum = 0;
            progressBar.Step = 10;
            progressBar.Value = 0;
            progressBar.Style = ProgressBarStyle.Continuous;
            return result;
        }

        private void tmrStartUp_Tick(object sender, EventArgs e)
        {
            OnStartUpTimer();
        }

        private void TfrmEXIFCleaner_Shown(object sender, EventArgs e)
        {
            OnShowApp();
        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            OnFacebook();
        }

        private void btnTwitter_Click(object sender, EventArgs e)
        {
            OnTwitter();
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
            OnUpdate();
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            OnCloseApp();
        }

        private void TfrmEXIFCleaner_FormClosed(object sender, FormClosedEventArgs e)
        {
            OnClosedApp();
        }

        private void linkHomepage_Click(object sender, EventArgs e)
        {
            OnHomepage();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            OnAddImage();
        }

        private void toolStripButtonAddFolder_Click(object sender, EventArgs e)
        {
            OnAddFolder();
        }

        private void toolStripButtonRmv_Click(object sender, EventArgs e)
        {
            OnRmvImage();
        }

        private void lvImages_DoubleClick(object sender, EventArgs e)
        {
            OnOpenImage();
        }

        private void lvImages_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private unsafe void toolStripButtonCleanItem_Click(object sender, EventArgs e)
        {
            if (!Module1.XLS_IsTrialOK(m_pLSOwner, m_pProductID))
            {
                Module1.LSM_DoMessageBox(m_pLSOwner, 0, Module1.XLS_TXT_JUSTFORREGVERSIONS(m_pLSOwner), 0, 0);
                return;
            }
            bool flag = false;
            TEXIFItem tEXIFItem = null;
            IEnumerator enumerator = lvImages.SelectedItems.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ListViewItem listViewItem = (ListViewItem)enumerator.Current;
                    if (listViewItem != null)
                    {
                        tEXIFItem = (TEXIFItem)listViewItem.Tag;
                    }
                    if (tEXIFItem != null && tEXIFItem.bValid)
                    {
                        flag = true;
                        Module1.XLS_CleanImageFromLSListView(m_pEXIFClean, tEXIFItem.pFileName, lvImages);
                    }
                }
                while (enumerator.MoveNext());
                if (flag && lvImages.Items.Count > 0)
                {
                    uint index = 0u;
                    IEnumerator enumerator2 = lvImages.Items.GetEnumerator();
                    while (enumerator2.MoveNext())
                    {
                        ListViewItem item = (ListViewItem)enumerator2.Current;
                        if (index == m_pEXIFClean->dwSelectedFile && item != null)
                        {
                            item.Selected = false;
                            item.EnsureVisible();
                            item.Selected = true;
                            break;
                        }
                        index++;
                    }
                }
            }
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            tmrClose.Stop();
            Close();
        }

        private unsafe void btnChkUpdate_Click(object sender, EventArgs e)
        {
            Module1.CheckForUpdates(m_pEXIFClean, true);
        }

        private unsafe void tbbtnSupport_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_MAIL_Support(m_pLSOwner, 0), false);
        }

        private unsafe void toolStripButtonExtended_DropDownOpened(object sender, EventArgs e)
        {
            if (toolStripComboBoxQuality.Enabled && toolStripComboBoxQuality.Visible && toolStripComboBoxQuality.Items.Count > 0)
            {
                sbyte* pQuality = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(toolStripComboBoxQuality.Items[toolStripComboBoxQuality.SelectedIndex].ToString());
                if (pQuality != null && *pQuality != 0)
                {
                    sbyte* value = (sbyte*)Module1.LSM_GetMemAndClear(257u);
                    Module1.sprintf(value, Module1.XLS_TXT_EXPORT_REDUCED(m_pLSOwner), pQuality);
                    Module1.LSM_StrLeft(value, 38);
                    string text = new string(value);
                    toolStripButtonExport.ToolTipText = text;
                    toolStripButtonExport.Text = text;
                    Module1.sprintf(value, Module1.XLS_TXT_EMAIL_REDUCED(m_pLSOwner), pQuality);
                    Module1.LSM_StrLeft(value, 38);
                    string text2 = new string(value);
                    toolStripButtonEmail.ToolTipText = text2;
                    toolStripButtonEmail.Text = text2;
                    if (value != null)
                    {
                        Module1.LSM_DeAllocMemory(value);
                    }
                }
                else
                {
                    toolStripButtonExport.Visible = false;
                }
                Marshal.FreeHGlobal((IntPtr)pQuality);
            }
        }

        private void lvImages_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            if (lvImages != null && lvImages.Items != null && lvImages.Items.Count > 1)
            {
                int column = e.Column;
                if (column < lvImages.Columns.Count && lvImages.Items.Count > 1)
                {
                    lvImages.ListViewItemSorter = new ListViewItemComparer(column, m_bOrderMode, 1u);
                }
                if (m_bOrderMode)
                {
                    m_bOrderMode = false;
                }
                else
                {
                    m_bOrderMode = true;
                }
            }
        }

        private unsafe void btnNews_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_TXT_NEWSLETTERLINK(m_pLSOwner), false);
            Module1.LSM_SleepMilliSeconds(100u);
        }

        private void toolStrip_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnMaximize_Click(this, e);
        }

        private void toolStrip_MouseDown(object sender, MouseEventArgs e)
        {
            if (e != null && e.Button == MouseButtons.Left)
            {
                m_LocPoint = e.Location;
                m_bLocPointValid = true;
            }
        }

        private void toolStrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bLocPointValid && e != null && e.Button == MouseButtons.Left)
            {
                Left = e.Location.X + Left - m_LocPoint.X;
                Top = e.Location.Y + Top - m_LocPoint.Y;
            }
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            btnMaximize_Click(this, e);
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            toolStripButtonClose_Click(sender, e);
        }

        private void TfrmEXIFCleaner_Deactivate(object sender, EventArgs e)
        {
            m_bLocPointValid = false;
        }

        private unsafe void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            toolStripButtonStop.Enabled = false;
            m_pEXIFClean->bStartStopJob = 1;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyComponents();
                }
                finally
                {
                    base.Dispose(disposing: true);
                }
            }
            else
            {
                base.Dispose(disposing: false);
            }
        }
    }
}
