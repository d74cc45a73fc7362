namespace CryptBox {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using static Module1;
    
    
    public partial class TfrmCryptBox : Form {

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Timer tmrStartUp;
        private ToolTip toolTip;
        private Panel pnlButton;
        private Panel pnlInfo;
        private Label lblInfo;
        private OpenFileDialog openFileDialog;
        private Panel pnlRight;
        private Splitter splitterMain;
        private Panel pnlLeft;
        private ListView lvCryptBox;
        private TreeView tvCryptBox;
        private ImageList ilExplorerFiles;
        private ImageList iltvCryptBox;
        private ColumnHeader columnHeader1;
        private ContextMenuStrip contextMenuStripCryptBox;
        private ToolStripMenuItem toolStripMenuItemCopy;
        private ToolStripMenuItem toolStripMenuItemCut;
        private ToolStripMenuItem toolStripMenuItemPaste;
        private ToolStripMenuItem toolStripMenuItemDel;
        private ToolStripMenuItem toolStripMenuItemRename;
        private ToolStripMenuItem toolStripMenuItemNewFolder;
        private ContextMenuStrip contextMenuStripTray;
        private ToolStripMenuItem toolStripMenuItemClose;
        private NotifyIcon CryptBoxTray;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.Timer tmrClose;
        private ToolStripMenuItem toolStripMenuItemCloseAndReset;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.Timer tmrPaste;
        private ToolStrip toolStripLV;
        private ToolStripButton toolStripButtonCopyLV;
        private ToolStripButton toolStripButtonCutLV;
        private ToolStripButton toolStripButtonPasteLV;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButtonRemoveLV;
        private ToolStripButton toolStripButtonRenameLV;
        private ToolStripButton toolStripButtonNewFolderLV;
        private ToolStrip toolStripTV;
        private ToolStripButton toolStripButtonLockAllTV;
        private ToolStripButton toolStripButtonUnLockAllTV;
        private System.Windows.Forms.Timer tmrOnNotify;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.Timer tmrStatus;
        private Panel pnlTop;
        private ProgressBar pbCur;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton toolStripDropDownMenu;
        private ToolStripMenuItem btnFacebook;
        private ToolStripMenuItem btnTwitter;
        private ToolStripMenuItem btnNews;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem tbbtnHelp;
        private ToolStripMenuItem tbbtnSupport;
        private ToolStripMenuItem tbbtnAbout;
        private ToolStripSeparator tbsepChkUpdate;
        private ToolStripMenuItem tbbtnChkUpdate;
        private ToolStripSeparator tbsepFunc1;
        private ToolStripMenuItem toolStripButtonServiceStart;
        private ToolStripMenuItem toolStripButtonServiceStop;
        private ToolStripButton btnClose;
        private ToolStripButton btnMaximize;
        private ToolStripButton btnMinimize;
        private ToolStripSeparator tsSepSystem;
        private ToolStripButton tbbtnRunAsAdmin;
        private ToolStripButton tbbtnUpdate;
        private ToolStripButton btnReg;
        private ToolStripLabel lblTitle;
        private Panel pnlCryptBoxCurFolder;
        private Label lblCurPath;
        private Panel pnlCryptBoxInfo;
        private Button btnCancelProgress;
        private Label lblProgressInfo;
        private Label lblCryptBoxInfo;
        private ProgressBar progressBar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemDoOpen;
        private ToolStripMenuItem tbbtnDSGVO;
        private ToolStripButton toolStripButtonAutoCryptFolder;
        private ToolStripButton toolStripButtonChgPass;
        private Button btnBoxCurFolder;
        private ToolStripDropDownButton toolStripButtonAdd;
        private ToolStripMenuItem toolStripMenuItemAddFiles;
        private ToolStripMenuItem toolStripMenuItemAddFolder;
        private ToolStripButton toolStripButtonNewFileLV;
        private ToolStripMenuItem toolStripMenuItemNewFile;
        private ToolStripButton tbbtnRunAsUser;
        private ToolStripMenuItem toolStripMenuItemSelectAll;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemAutostart;
        private Panel pnlMain;
        public Label m_lblCryptBoxInfo;
        public Label m_lblInfo;
        public TreeView m_tvCryptBox;
        public unsafe TCryptBox* m_pCryptBox;
        public unsafe TLSStringList* m_pLSDragList;
        public unsafe sbyte* m_pProductID;
        public unsafe sbyte* m_pUsrNam;
        public unsafe HWND__* m_hWndOldAltGauge;
        public unsafe HWND__* m_hWndParent;
        public unsafe TLSUserConfig* m_pLSUserConfig;
        public unsafe TLSErrHandler* m_pLSErrHandler;
        public unsafe TLSOwner* m_pLSOwner;
        public unsafe TLSSkin* m_pLSSkin;
        public unsafe tag_TLSLngFil* m_pSelFiles;
        public uint m_dwSelFiles;
        public unsafe TZenritorTools* m_pZenritorTools;
        public bool m_bOnShowFromTray;
        public bool m_SessionKeyValid;
        public unsafe LS_DEVICE_KEY_TAG* m_pDeviceKey;
        public uint m_dwSymmMethode;
        public uint m_dwSymmKeySize;
        public bool m_bUseRestCrypt;
        public bool m_bCallAsAdminInt;
        public bool m_bGaugeInit;
        public bool m_bNotifyTrayOK;
        public unsafe TLSTools* m_pLSTools;
        public unsafe TLSFile* m_pLSFile;
        public unsafe TShellAPI* m_pShellAPI;
        public bool m_bExpanding;
        public bool m_bSort;
        public unsafe TLSList* m_pTVFIDList;
        public unsafe TLSList* m_FIDFileList;
        public unsafe _ITEMIDLIST* m_FPIDL;
        public unsafe IShellFolder* m_FIDesktopFolder;
        public unsafe IShellFolder* m_FIShellFolder;
        public unsafe sbyte* m_pBoxRoot;
        public unsafe sbyte* m_pBoxPath;
        public unsafe sbyte* m_pBoxDataPath;
        public unsafe sbyte* m_pCurPath;
        public unsafe sbyte* m_MsgStr;
        public unsafe TLSCryptAPI* m_pLSCryptAPI;
        public unsafe TCryptBoxDrag* m_pCryptBoxDrag;
        public unsafe TLSUpdateData* m_pLSUpdateData;
        public bool m_bOnMsgUpdate;
        public int m_iMouseX;
        public int m_iMouseY;
        public int m_xDown;
        public int m_yDown;
        public bool m_bMouseDown;
        public unsafe TZenritorDyn* m_pZenritorDyn;
        public unsafe TfrmDlgProgress* m_pFrmDlgProgress;
        public bool m_bGlobalAbort;
        public bool m_bOrderMode;
        public bool m_bEnable;
        public bool m_bMinimized;
        public bool m_bTrayModeActive;
        public bool m_bDefTrayModeActive;
        public bool m_bLeftPressed;
        public int m_MouseX;
        public int m_MouseY;
        public bool m_bLocPointValid;
        public Point m_LocPoint;
        public FormBorderStyle m_FormBorderStyle;
        public int m_iCurColumn;

        private void InitializeComponent() {
            components=new System.ComponentModel.Container();
            ComponentResourceManager resources=new ComponentResourceManager(typeof(TfrmCryptBox));
            tmrStartUp=new System.Windows.Forms.Timer(components);
            toolTip=new ToolTip(components);
            pnlButton=new Panel();
            pnlMain=new Panel();
            pnlRight=new Panel();
            toolStripLV=new ToolStrip();
            toolStripButtonCopyLV=new ToolStripButton();
            toolStripButtonCutLV=new ToolStripButton();
            toolStripButtonPasteLV=new ToolStripButton();
            toolStripSeparator9=new ToolStripSeparator();
            toolStripButtonRemoveLV=new ToolStripButton();
            toolStripButtonRenameLV=new ToolStripButton();
            toolStripButtonNewFileLV=new ToolStripButton();
            toolStripButtonNewFolderLV=new ToolStripButton();
            toolStripButtonAdd=new ToolStripDropDownButton();
            toolStripMenuItemAddFiles=new ToolStripMenuItem();
            toolStripMenuItemAddFolder=new ToolStripMenuItem();
            lvCryptBox=new ListView();
            columnHeader1=new ColumnHeader();
            contextMenuStripCryptBox=new ContextMenuStrip(components);
            toolStripMenuItemCopy=new ToolStripMenuItem();
            toolStripMenuItemCut=new ToolStripMenuItem();
            toolStripMenuItemPaste=new ToolStripMenuItem();
            toolStripSeparator1=new ToolStripSeparator();
            toolStripMenuItemDel=new ToolStripMenuItem();
            toolStripMenuItemRename=new ToolStripMenuItem();
            toolStripMenuItemNewFile=new ToolStripMenuItem();
            toolStripMenuItemNewFolder=new ToolStripMenuItem();
            toolStripMenuItemDoOpen=new ToolStripMenuItem();
            toolStripMenuItemSelectAll=new ToolStripMenuItem();
            ilExplorerFiles=new ImageList(components);
            splitterMain=new Splitter();
            pnlLeft=new Panel();
            toolStripTV=new ToolStrip();
            toolStripButtonUnLockAllTV=new ToolStripButton();
            toolStripButtonLockAllTV=new ToolStripButton();
            toolStripSeparator8=new ToolStripSeparator();
            toolStripButtonChgPass=new ToolStripButton();
            toolStripButtonAutoCryptFolder=new ToolStripButton();
            toolStripButtonReset=new ToolStripButton();
            tvCryptBox=new TreeView();
            iltvCryptBox=new ImageList(components);
            pnlInfo=new Panel();
            lblInfo=new Label();
            openFileDialog=new OpenFileDialog();
            contextMenuStripTray=new ContextMenuStrip(components);
            toolStripMenuItemClose=new ToolStripMenuItem();
            toolStripMenuItemCloseAndReset=new ToolStripMenuItem();
            toolStripSeparator5=new ToolStripSeparator();
            toolStripMenuItemOpen=new ToolStripMenuItem();
            CryptBoxTray=new NotifyIcon(components);
            tmrClose=new System.Windows.Forms.Timer(components);
            tmrUpdate=new System.Windows.Forms.Timer(components);
            tmrPaste=new System.Windows.Forms.Timer(components);
            tmrOnNotify=new System.Windows.Forms.Timer(components);
            tmrStatus=new System.Windows.Forms.Timer(components);
            pnlTop=new Panel();
            pbCur=new ProgressBar();
            toolStrip=new ToolStrip();
            toolStripDropDownMenu=new ToolStripDropDownButton();
            btnFacebook=new ToolStripMenuItem();
            btnTwitter=new ToolStripMenuItem();
            btnNews=new ToolStripMenuItem();
            toolStripSeparator12=new ToolStripSeparator();
            tbbtnHelp=new ToolStripMenuItem();
            tbbtnSupport=new ToolStripMenuItem();
            tbbtnAbout=new ToolStripMenuItem();
            tbbtnDSGVO=new ToolStripMenuItem();
            tbsepChkUpdate=new ToolStripSeparator();
            tbbtnChkUpdate=new ToolStripMenuItem();
            tbsepFunc1=new ToolStripSeparator();
            toolStripButtonServiceStart=new ToolStripMenuItem();
            toolStripButtonServiceStop=new ToolStripMenuItem();
            toolStripSeparator2=new ToolStripSeparator();
            toolStripMenuItemAutostart=new ToolStripMenuItem();
            btnClose=new ToolStripButton();
            btnMaximize=new ToolStripButton();
            btnMinimize=new ToolStripButton();
            tsSepSystem=new ToolStripSeparator();
            tbbtnRunAsUser=new ToolStripButton();
            tbbtnRunAsAdmin=new ToolStripButton();
            tbbtnUpdate=new ToolStripButton();
            btnReg=new ToolStripButton();
            lblTitle=new ToolStripLabel();
            pnlCryptBoxCurFolder=new Panel();
            btnBoxCurFolder=new Button();
            lblCurPath=new Label();
            pnlCryptBoxInfo=new Panel();
            btnCancelProgress=new Button();
            lblProgressInfo=new Label();
            lblCryptBoxInfo=new Label();
            progressBar=new ProgressBar();
            pnlMain.SuspendLayout();
            pnlRight.SuspendLayout();
            toolStripLV.SuspendLayout();
            contextMenuStripCryptBox.SuspendLayout();
            pnlLeft.SuspendLayout();
            toolStripTV.SuspendLayout();
            pnlInfo.SuspendLayout();
            contextMenuStripTray.SuspendLayout();
            pnlTop.SuspendLayout();
            toolStrip.SuspendLayout();
            pnlCryptBoxCurFolder.SuspendLayout();
            pnlCryptBoxInfo.SuspendLayout();
            SuspendLayout();
            // tmrStartUp
            tmrStartUp.Tick+=new EventHandler(tmrStartUp_Tick);
            // pnlButton
            resources.ApplyResources(pnlButton, "pnlButton");
            pnlButton.Name="pnlButton";
            // pnlMain
            resources.ApplyResources(pnlMain, "pnlMain");
            pnlMain.Controls.Add(pnlRight);
            pnlMain.Controls.Add(splitterMain);
            pnlMain.Controls.Add(pnlLeft);
            pnlMain.Controls.Add(pnlInfo);
            pnlMain.Name="pnlMain";
            // pnlRight
            pnlRight.BackColor=SystemColors.Control;
            pnlRight.Controls.Add(toolStripLV);
            pnlRight.Controls.Add(lvCryptBox);
            resources.ApplyResources(pnlRight, "pnlRight");
            pnlRight.Name="pnlRight";
            // toolStripLV
            resources.ApplyResources(toolStripLV, "toolStripLV");
            toolStripLV.BackColor=SystemColors.ControlLight;
            toolStripLV.GripStyle=ToolStripGripStyle.Hidden;
            toolStripLV.ImageScalingSize=new Size(24, 24);
            toolStripLV.Items.AddRange(new ToolStripItem[] {
                toolStripButtonCopyLV,
                toolStripButtonCutLV,
                toolStripButtonPasteLV,
                toolStripSeparator9,
                toolStripButtonRemoveLV,
                toolStripButtonRenameLV,
                toolStripButtonNewFileLV,
                toolStripButtonNewFolderLV,
                toolStripButtonAdd});
            toolStripLV.Name="toolStripLV";
            // toolStripButtonCopyLV
            toolStripButtonCopyLV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonCopyLV, "toolStripButtonCopyLV");
            toolStripButtonCopyLV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonCopyLV.Name="toolStripButtonCopyLV";
            toolStripButtonCopyLV.Click+=new EventHandler(toolStripButtonCopy_Click);
            // toolStripButtonCutLV
            toolStripButtonCutLV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonCutLV, "toolStripButtonCutLV");
            toolStripButtonCutLV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonCutLV.Name="toolStripButtonCutLV";
            toolStripButtonCutLV.Click+=new EventHandler(toolStripButtonCut_Click);
            // toolStripButtonPasteLV
            toolStripButtonPasteLV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonPasteLV, "toolStripButtonPasteLV");
            toolStripButtonPasteLV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonPasteLV.Name="toolStripButtonPasteLV";
            toolStripButtonPasteLV.Click+=new EventHandler(toolStripButtonPaste_Click);
            // toolStripSeparator9
            toolStripSeparator9.Name="toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            // toolStripButtonRemoveLV
            toolStripButtonRemoveLV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonRemoveLV, "toolStripButtonRemoveLV");
            toolStripButtonRemoveLV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonRemoveLV.Name="toolStripButtonRemoveLV";
            toolStripButtonRemoveLV.Click+=new EventHandler(toolStripButtonRemove_Click);
            // toolStripButtonRenameLV
            toolStripButtonRenameLV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonRenameLV, "toolStripButtonRenameLV");
            toolStripButtonRenameLV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonRenameLV.Name="toolStripButtonRenameLV";
            toolStripButtonRenameLV.Click+=new EventHandler(toolStripButtonRename_Click);
            // toolStripButtonNewFileLV
            toolStripButtonNewFileLV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonNewFileLV, "toolStripButtonNewFileLV");
            toolStripButtonNewFileLV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonNewFileLV.Name="toolStripButtonNewFileLV";
            toolStripButtonNewFileLV.Click+=new EventHandler(toolStripButtonNewFileLV_Click);
            // toolStripButtonNewFolderLV
            toolStripButtonNewFolderLV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonNewFolderLV, "toolStripButtonNewFolderLV");
            toolStripButtonNewFolderLV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonNewFolderLV.Name="toolStripButtonNewFolderLV";
            toolStripButtonNewFolderLV.Click+=new EventHandler(toolStripButtonNewFolder_Click);
            // toolStripButtonAdd
            toolStripButtonAdd.DropDownItems.AddRange(new ToolStripItem[] {
                toolStripMenuItemAddFiles,
                toolStripMenuItemAddFolder});
            resources.ApplyResources(toolStripButtonAdd, "toolStripButtonAdd");
            toolStripButtonAdd.Name="toolStripButtonAdd";
            // toolStripMenuItemAddFiles
            toolStripMenuItemAddFiles.Name="toolStripMenuItemAddFiles";
            resources.ApplyResources(toolStripMenuItemAddFiles, "toolStripMenuItemAddFiles");
            toolStripMenuItemAddFiles.Click+=new EventHandler(toolStripMenuItemAddFiles_Click);
            // toolStripMenuItemAddFolder
            toolStripMenuItemAddFolder.Name="toolStripMenuItemAddFolder";
            resources.ApplyResources(toolStripMenuItemAddFolder, "toolStripMenuItemAddFolder");
            toolStripMenuItemAddFolder.Click+=new EventHandler(toolStripMenuItemAddFolder_Click);
            // lvCryptBox
            resources.ApplyResources(lvCryptBox, "lvCryptBox");
            lvCryptBox.BorderStyle=BorderStyle.None;
            lvCryptBox.Columns.AddRange(new ColumnHeader[] {
                columnHeader1});
            lvCryptBox.ContextMenuStrip=contextMenuStripCryptBox;
            lvCryptBox.LargeImageList=ilExplorerFiles;
            lvCryptBox.Name="lvCryptBox";
            lvCryptBox.SmallImageList=ilExplorerFiles;
            lvCryptBox.Sorting=SortOrder.Ascending;
            lvCryptBox.UseCompatibleStateImageBehavior=false;
            lvCryptBox.View=View.Details;
            lvCryptBox.AfterLabelEdit+=new LabelEditEventHandler(lvCryptBox_AfterLabelEdit);
            lvCryptBox.DoubleClick+=new EventHandler(lvCryptBox_DoubleClick);
            lvCryptBox.MouseUp+=new MouseEventHandler(lvCryptBox_MouseUp);
            lvCryptBox.ColumnClick+=new ColumnClickEventHandler(lvCryptBox_ColumnClick);
            lvCryptBox.MouseMove+=new MouseEventHandler(lvCryptBox_MouseMove);
            lvCryptBox.MouseDown+=new MouseEventHandler(lvCryptBox_MouseDown);
            lvCryptBox.ItemSelectionChanged+=new ListViewItemSelectionChangedEventHandler(lvCryptBox_ItemSelectionChanged);
            lvCryptBox.KeyDown+=new KeyEventHandler(lvCryptBox_KeyDown);
            // contextMenuStripCryptBox
            contextMenuStripCryptBox.ImageScalingSize=new Size(22, 22);
            contextMenuStripCryptBox.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItemCopy,
                toolStripMenuItemCut,
                toolStripMenuItemPaste,
                toolStripSeparator1,
                toolStripMenuItemDel,
                toolStripMenuItemRename,
                toolStripMenuItemNewFile,
                toolStripMenuItemNewFolder,
                toolStripMenuItemDoOpen,
                toolStripMenuItemSelectAll});
            contextMenuStripCryptBox.Name="contextMenuStripCryptBox";
            resources.ApplyResources(contextMenuStripCryptBox, "contextMenuStripCryptBox");
            contextMenuStripCryptBox.ItemClicked+=new ToolStripItemClickedEventHandler(contextMenuStripCryptBox_ItemClicked);
            contextMenuStripCryptBox.Opening+=new CancelEventHandler(contextMenuStripCryptBox_Opening);
            contextMenuStripCryptBox.MouseLeave+=new EventHandler(contextMenuStripCryptBox_MouseLeave);
            // toolStripMenuItemCopy
            toolStripMenuItemCopy.Name="toolStripMenuItemCopy";
            resources.ApplyResources(toolStripMenuItemCopy, "toolStripMenuItemCopy");
            // toolStripMenuItemCut
            toolStripMenuItemCut.Name="toolStripMenuItemCut";
            resources.ApplyResources(toolStripMenuItemCut, "toolStripMenuItemCut");
            // toolStripMenuItemPaste
            toolStripMenuItemPaste.Name="toolStripMenuItemPaste";
            resources.ApplyResources(toolStripMenuItemPaste, "toolStripMenuItemPaste");
            // toolStripSeparator1
            toolStripSeparator1.Name="toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // toolStripMenuItemDel
            toolStripMenuItemDel.Name="toolStripMenuItemDel";
            resources.ApplyResources(toolStripMenuItemDel, "toolStripMenuItemDel");
            // toolStripMenuItemRename
            toolStripMenuItemRename.Name="toolStripMenuItemRename";
            resources.ApplyResources(toolStripMenuItemRename, "toolStripMenuItemRename");
            // toolStripMenuItemNewFile
            toolStripMenuItemNewFile.Name="toolStripMenuItemNewFile";
            resources.ApplyResources(toolStripMenuItemNewFile, "toolStripMenuItemNewFile");
            // toolStripMenuItemNewFolder
            toolStripMenuItemNewFolder.Name="toolStripMenuItemNewFolder";
            resources.ApplyResources(toolStripMenuItemNewFolder, "toolStripMenuItemNewFolder");
            // toolStripMenuItemDoOpen
            toolStripMenuItemDoOpen.Name="toolStripMenuItemDoOpen";
            resources.ApplyResources(toolStripMenuItemDoOpen, "toolStripMenuItemDoOpen");
            // toolStripMenuItemSelectAll
            toolStripMenuItemSelectAll.Name="toolStripMenuItemSelectAll";
            resources.ApplyResources(toolStripMenuItemSelectAll, "toolStripMenuItemSelectAll");
            // ilExplorerFiles
            ilExplorerFiles.ColorDepth=ColorDepth.Depth32Bit;
            resources.ApplyResources(ilExplorerFiles, "ilExplorerFiles");
            ilExplorerFiles.TransparentColor=Color.Transparent;
            // splitterMain
            resources.ApplyResources(splitterMain, "splitterMain");
            splitterMain.Name="splitterMain";
            splitterMain.TabStop=false;
            // pnlLeft
            pnlLeft.BackColor=SystemColors.Control;
            pnlLeft.Controls.Add(toolStripTV);
            pnlLeft.Controls.Add(tvCryptBox);
            resources.ApplyResources(pnlLeft, "pnlLeft");
            pnlLeft.Name="pnlLeft";
            // toolStripTV
            resources.ApplyResources(toolStripTV, "toolStripTV");
            toolStripTV.BackColor=SystemColors.ControlLight;
            toolStripTV.GripStyle=ToolStripGripStyle.Hidden;
            toolStripTV.ImageScalingSize=new Size(24, 24);
            toolStripTV.Items.AddRange(new ToolStripItem[] {
                toolStripButtonUnLockAllTV,
                toolStripButtonLockAllTV,
                toolStripSeparator8,
                toolStripButtonChgPass,
                toolStripButtonAutoCryptFolder,
                toolStripButtonReset});
            toolStripTV.Name="toolStripTV";
            // toolStripButtonUnLockAllTV
            toolStripButtonUnLockAllTV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonUnLockAllTV, "toolStripButtonUnLockAllTV");
            toolStripButtonUnLockAllTV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonUnLockAllTV.Name="toolStripButtonUnLockAllTV";
            toolStripButtonUnLockAllTV.Click+=new EventHandler(toolStripButtonUnLockAllTV_Click);
            // toolStripButtonLockAllTV
            toolStripButtonLockAllTV.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonLockAllTV, "toolStripButtonLockAllTV");
            toolStripButtonLockAllTV.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonLockAllTV.Name="toolStripButtonLockAllTV";
            toolStripButtonLockAllTV.Click+=new EventHandler(toolStripButtonLockAllTV_Click);
            // toolStripSeparator8
            toolStripSeparator8.Name="toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            // toolStripButtonChgPass
            toolStripButtonChgPass.DisplayStyle=ToolStripItemDisplayStyle.Image;
            toolStripButtonChgPass.ForeColor=SystemColors.ControlLight;
            resources.ApplyResources(toolStripButtonChgPass, "toolStripButtonChgPass");
            toolStripButtonChgPass.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonChgPass.Name="toolStripButtonChgPass";
            toolStripButtonChgPass.Click+=new EventHandler(toolStripButtonChgPass_Click);
            // toolStripButtonAutoCryptFolder
            toolStripButtonAutoCryptFolder.DisplayStyle=ToolStripItemDisplayStyle.Image;
            toolStripButtonAutoCryptFolder.ForeColor=SystemColors.ControlLight;
            resources.ApplyResources(toolStripButtonAutoCryptFolder, "toolStripButtonAutoCryptFolder");
            toolStripButtonAutoCryptFolder.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonAutoCryptFolder.Name="toolStripButtonAutoCryptFolder";
            toolStripButtonAutoCryptFolder.Click+=new EventHandler(toolStripButtonAutoCryptFolder_Click);
            // toolStripButtonReset
            toolStripButtonReset.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonReset, "toolStripButtonReset");
            toolStripButtonReset.Margin=new Padding(4, 1, 4, 2);
            toolStripButtonReset.Name="toolStripButtonReset";
            toolStripButtonReset.Click+=new EventHandler(toolStripButtonReset_Click);
            // tvCryptBox
            resources.ApplyResources(tvCryptBox, "tvCryptBox");
            tvCryptBox.BorderStyle=BorderStyle.None;
            tvCryptBox.ImageList=iltvCryptBox;
            tvCryptBox.ItemHeight=40;
            tvCryptBox.LineColor=Color.Gray;
            tvCryptBox.Name="tvCryptBox";
            tvCryptBox.AfterCollapse+=new TreeViewEventHandler(tvCryptBox_AfterCollapse);
            tvCryptBox.BeforeExpand+=new TreeViewCancelEventHandler(tvCryptBox_BeforeExpand);
            tvCryptBox.DoubleClick+=new EventHandler(tvCryptBox_DoubleClick);
            tvCryptBox.AfterSelect+=new TreeViewEventHandler(tvCryptBox_AfterSelect);
            tvCryptBox.KeyPress+=new KeyPressEventHandler(tvCryptBox_KeyPress);
            // iltvCryptBox
            iltvCryptBox.ColorDepth=ColorDepth.Depth32Bit;
            resources.ApplyResources(iltvCryptBox, "iltvCryptBox");
            iltvCryptBox.TransparentColor=Color.Transparent;
            // pnlInfo
            pnlInfo.BackColor=SystemColors.ControlDarkDark;
            resources.ApplyResources(pnlInfo, "pnlInfo");
            pnlInfo.Controls.Add(lblInfo);
            pnlInfo.Name="pnlInfo";
            // lblInfo
            resources.ApplyResources(lblInfo, "lblInfo");
            lblInfo.AutoEllipsis=true;
            lblInfo.BackColor=Color.Transparent;
            lblInfo.ForeColor=SystemColors.ControlLight;
            lblInfo.Name="lblInfo";
            lblInfo.MouseLeave+=new EventHandler(lblInfo_MouseLeave);
            lblInfo.DoubleClick+=new EventHandler(lblCryptBoxInfo_DoubleClick);
            lblInfo.MouseHover+=new EventHandler(lblInfo_MouseHover);
            // openFileDialog
            openFileDialog.Multiselect=true;
            openFileDialog.ShowReadOnly=true;
            // contextMenuStripTray
            contextMenuStripTray.ImageScalingSize=new Size(22, 22);
            contextMenuStripTray.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItemClose,
                toolStripMenuItemCloseAndReset,
                toolStripSeparator5,
                toolStripMenuItemOpen});
            contextMenuStripTray.Name="contextMenuStrip";
            resources.ApplyResources(contextMenuStripTray, "contextMenuStripTray");
            contextMenuStripTray.ItemClicked+=new ToolStripItemClickedEventHandler(contextMenuStripTray_ItemClicked);
            contextMenuStripTray.Opening+=new CancelEventHandler(contextMenuStripTray_Opening);
            contextMenuStripTray.MouseLeave+=new EventHandler(contextMenuStripTray_MouseLeave);
            // toolStripMenuItemClose
            toolStripMenuItemClose.Name="toolStripMenuItemClose";
            resources.ApplyResources(toolStripMenuItemClose, "toolStripMenuItemClose");
            // toolStripMenuItemCloseAndReset
            toolStripMenuItemCloseAndReset.Name="toolStripMenuItemCloseAndReset";
            resources.ApplyResources(toolStripMenuItemCloseAndReset, "toolStripMenuItemCloseAndReset");
            // toolStripSeparator5
            toolStripSeparator5.Name="toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // toolStripMenuItemOpen
            toolStripMenuItemOpen.Name="toolStripMenuItemOpen";
            resources.ApplyResources(toolStripMenuItemOpen, "toolStripMenuItemOpen");
            toolStripMenuItemOpen.Click+=new EventHandler(toolStripMenuItemOpen_Click);
            // CryptBoxTray
            CryptBoxTray.ContextMenuStrip=contextMenuStripTray;
            resources.ApplyResources(CryptBoxTray, "CryptBoxTray");
            CryptBoxTray.MouseClick+=new MouseEventHandler(CryptBoxTray_MouseClick);
            CryptBoxTray.MouseDown+=new MouseEventHandler(CryptBoxTray_MouseDown);
            // tmrClose
            tmrClose.Interval=500;
            tmrClose.Tick+=new EventHandler(tmrClose_Tick);
            // tmrUpdate
            tmrUpdate.Interval=1000;
            tmrUpdate.Tick+=new EventHandler(tmrUpdate_Tick);
            // tmrPaste
            tmrPaste.Interval=1000;
            tmrPaste.Tick+=new EventHandler(tmrPaste_Tick);
            // tmrOnNotify
            tmrOnNotify.Tick+=new EventHandler(tmrOnNotify_Tick);
            // tmrStatus
            tmrStatus.Interval=2000;
            tmrStatus.Tick+=new EventHandler(tmrStatus_Tick);
            // pnlTop
            pnlTop.Controls.Add(pbCur);
            pnlTop.Controls.Add(toolStrip);
            pnlTop.Controls.Add(pnlCryptBoxCurFolder);
            pnlTop.Controls.Add(pnlCryptBoxInfo);
            pnlTop.Controls.Add(progressBar);
            resources.ApplyResources(pnlTop, "pnlTop");
            pnlTop.Name="pnlTop";
            // pbCur
            resources.ApplyResources(pbCur, "pbCur");
            pbCur.BackColor=SystemColors.Control;
            pbCur.ForeColor=SystemColors.ButtonFace;
            pbCur.Name="pbCur";
            pbCur.Style=ProgressBarStyle.Continuous;
            // toolStrip
            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.BackColor=SystemColors.ControlDarkDark;
            toolStrip.GripMargin=new Padding(0);
            toolStrip.GripStyle=ToolStripGripStyle.Hidden;
            toolStrip.ImageScalingSize=new Size(32, 32);
            toolStrip.Items.AddRange(new ToolStripItem[] {
                toolStripDropDownMenu,
                btnClose,
                btnMaximize,
                btnMinimize,
                tsSepSystem,
                tbbtnRunAsUser,
                tbbtnRunAsAdmin,
                tbbtnUpdate,
                btnReg,
                lblTitle});
            toolStrip.LayoutStyle=ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip.Name="toolStrip";
            toolStrip.MouseDoubleClick+=new MouseEventHandler(toolStrip_MouseDoubleClick);
            toolStrip.MouseDown+=new MouseEventHandler(toolStrip_MouseDown);
            toolStrip.MouseMove+=new MouseEventHandler(toolStrip_MouseMove);
            // toolStripDropDownMenu
            toolStripDropDownMenu.BackColor=Color.Transparent;
            toolStripDropDownMenu.DisplayStyle=ToolStripItemDisplayStyle.Image;
            toolStripDropDownMenu.DropDownItems.AddRange(new ToolStripItem[] {
                btnFacebook,
                btnTwitter,
                btnNews,
                toolStripSeparator12,
                tbbtnHelp,
                tbbtnSupport,
                tbbtnAbout,
                tbbtnDSGVO,
                tbsepChkUpdate,
                tbbtnChkUpdate,
                tbsepFunc1,
                toolStripButtonServiceStart,
                toolStripButtonServiceStop,
                toolStripSeparator2,
                toolStripMenuItemAutostart});
            resources.ApplyResources(toolStripDropDownMenu, "toolStripDropDownMenu");
            toolStripDropDownMenu.Name="toolStripDropDownMenu";
            // btnFacebook
            resources.ApplyResources(btnFacebook, "btnFacebook");
            btnFacebook.Name="btnFacebook";
            btnFacebook.Click+=new EventHandler(btnFacebook_Click);
            // btnTwitter
            resources.ApplyResources(btnTwitter, "btnTwitter");
            btnTwitter.Name="btnTwitter";
            btnTwitter.Click+=new EventHandler(btnTwitter_Click);
            // btnNews
            resources.ApplyResources(btnNews, "btnNews");
            btnNews.Name="btnNews";
            btnNews.Click+=new EventHandler(btnNews_Click);
            // toolStripSeparator12
            toolStripSeparator12.Name="toolStripSeparator12";
            resources.ApplyResources(toolStripSeparator12, "toolStripSeparator12");
            // tbbtnHelp
            resources.ApplyResources(tbbtnHelp, "tbbtnHelp");
            tbbtnHelp.Name="tbbtnHelp";
            tbbtnHelp.Click+=new EventHandler(btnHelp_Click);
            // tbbtnSupport
            resources.ApplyResources(tbbtnSupport, "tbbtnSupport");
            tbbtnSupport.Name="tbbtnSupport";
            tbbtnSupport.Click+=new EventHandler(tbbtnSupport_Click);
            // tbbtnAbout
            resources.ApplyResources(tbbtnAbout, "tbbtnAbout");
            tbbtnAbout.Name="tbbtnAbout";
            tbbtnAbout.Click+=new EventHandler(btnAbout_Click);
            // tbbtnDSGVO
            resources.ApplyResources(tbbtnDSGVO, "tbbtnDSGVO");
            tbbtnDSGVO.Name="tbbtnDSGVO";
            tbbtnDSGVO.Click+=new EventHandler(tbbtnDSGVO_Click);
            // tbsepChkUpdate
            tbsepChkUpdate.Name="tbsepChkUpdate";
            resources.ApplyResources(tbsepChkUpdate, "tbsepChkUpdate");
            // tbbtnChkUpdate
            resources.ApplyResources(tbbtnChkUpdate, "tbbtnChkUpdate");
            tbbtnChkUpdate.Name="tbbtnChkUpdate";
            tbbtnChkUpdate.Click+=new EventHandler(btnChkUpdate_Click);
            // tbsepFunc1
            tbsepFunc1.Name="tbsepFunc1";
            resources.ApplyResources(tbsepFunc1, "tbsepFunc1");
            // toolStripButtonServiceStart
            resources.ApplyResources(toolStripButtonServiceStart, "toolStripButtonServiceStart");
            toolStripButtonServiceStart.Name="toolStripButtonServiceStart";
            toolStripButtonServiceStart.Click+=new EventHandler(toolStripButtonService_Click);
            // toolStripButtonServiceStop
            resources.ApplyResources(toolStripButtonServiceStop, "toolStripButtonServiceStop");
            toolStripButtonServiceStop.Name="toolStripButtonServiceStop";
            toolStripButtonServiceStop.Click+=new EventHandler(toolStripButtonService_Click);
            // toolStripSeparator2
            toolStripSeparator2.Name="toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // toolStripMenuItemAutostart
            resources.ApplyResources(toolStripMenuItemAutostart, "toolStripMenuItemAutostart");
            toolStripMenuItemAutostart.Name="toolStripMenuItemAutostart";
            toolStripMenuItemAutostart.Click+=new EventHandler(toolStripMenuItemAutostart_Click);
            // btnClose
            btnClose.Alignment=ToolStripItemAlignment.Right;
            btnClose.AutoToolTip=false;
            btnClose.DisplayStyle=ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.ForeColor=SystemColors.ControlLight;
            btnClose.Margin=new Padding(0, 1, 10, 2);
            btnClose.Name="btnClose";
            btnClose.Click+=new EventHandler(btnClose_Click);
            // btnMaximize
            btnMaximize.Alignment=ToolStripItemAlignment.Right;
            btnMaximize.AutoToolTip=false;
            btnMaximize.DisplayStyle=ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnMaximize, "btnMaximize");
            btnMaximize.ForeColor=SystemColors.ControlLight;
            btnMaximize.Name="btnMaximize";
            btnMaximize.Click+=new EventHandler(btnMaximize_Click);
            // btnMinimize
            btnMinimize.Alignment=ToolStripItemAlignment.Right;
            btnMinimize.AutoToolTip=false;
            btnMinimize.DisplayStyle=ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(btnMinimize, "btnMinimize");
            btnMinimize.ForeColor=SystemColors.ControlLight;
            btnMinimize.Name="btnMinimize";
            btnMinimize.Click+=new EventHandler(btnMinimize_Click);
            // tsSepSystem
            tsSepSystem.Alignment=ToolStripItemAlignment.Right;
            resources.ApplyResources(tsSepSystem, "tsSepSystem");
            tsSepSystem.BackColor=SystemColors.ControlDarkDark;
            tsSepSystem.ForeColor=SystemColors.ControlText;
            tsSepSystem.Name="tsSepSystem";
            // tbbtnRunAsUser
            tbbtnRunAsUser.Alignment=ToolStripItemAlignment.Right;
            tbbtnRunAsUser.BackColor=Color.Transparent;
            tbbtnRunAsUser.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tbbtnRunAsUser, "tbbtnRunAsUser");
            tbbtnRunAsUser.Margin=new Padding(4, 1, 4, 2);
            tbbtnRunAsUser.Name="tbbtnRunAsUser";
            tbbtnRunAsUser.Overflow=ToolStripItemOverflow.Never;
            tbbtnRunAsUser.Click+=new EventHandler(tbbtnRunAsUser_Click);
            // tbbtnRunAsAdmin
            tbbtnRunAsAdmin.Alignment=ToolStripItemAlignment.Right;
            tbbtnRunAsAdmin.BackColor=Color.Transparent;
            tbbtnRunAsAdmin.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tbbtnRunAsAdmin, "tbbtnRunAsAdmin");
            tbbtnRunAsAdmin.Margin=new Padding(4, 1, 4, 2);
            tbbtnRunAsAdmin.Name="tbbtnRunAsAdmin";
            tbbtnRunAsAdmin.Overflow=ToolStripItemOverflow.Never;
            tbbtnRunAsAdmin.Click+=new EventHandler(btnAdminCall_Click);
            // tbbtnUpdate
            tbbtnUpdate.Alignment=ToolStripItemAlignment.Right;
            tbbtnUpdate.BackColor=Color.Transparent;
            tbbtnUpdate.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tbbtnUpdate, "tbbtnUpdate");
            tbbtnUpdate.Margin=new Padding(4, 1, 4, 2);
            tbbtnUpdate.Name="tbbtnUpdate";
            tbbtnUpdate.Click+=new EventHandler(btnUpdate_Click);
            // btnReg
            btnReg.Alignment=ToolStripItemAlignment.Right;
            btnReg.BackColor=Color.Transparent;
            btnReg.DisplayStyle=ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(btnReg, "btnReg");
            btnReg.Margin=new Padding(4, 1, 4, 2);
            btnReg.Name="btnReg";
            btnReg.Click+=new EventHandler(btnReg_Click);
            // lblTitle
            lblTitle.ForeColor=SystemColors.ControlLight;
            lblTitle.Name="lblTitle";
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.MouseMove+=new MouseEventHandler(toolStrip_MouseMove);
            lblTitle.DoubleClick+=new EventHandler(lblTitle_DoubleClick);
            lblTitle.MouseDown+=new MouseEventHandler(toolStrip_MouseDown);
            // pnlCryptBoxCurFolder
            resources.ApplyResources(pnlCryptBoxCurFolder, "pnlCryptBoxCurFolder");
            pnlCryptBoxCurFolder.BackColor=SystemColors.Control;
            pnlCryptBoxCurFolder.Controls.Add(btnBoxCurFolder);
            pnlCryptBoxCurFolder.Controls.Add(lblCurPath);
            pnlCryptBoxCurFolder.Name="pnlCryptBoxCurFolder";
            // btnBoxCurFolder
            resources.ApplyResources(btnBoxCurFolder, "btnBoxCurFolder");
            btnBoxCurFolder.ForeColor=SystemColors.ControlLight;
            btnBoxCurFolder.Name="btnBoxCurFolder";
            btnBoxCurFolder.UseVisualStyleBackColor=true;
            btnBoxCurFolder.MouseLeave+=new EventHandler(pictureBoxCurFolder_MouseLeave);
            btnBoxCurFolder.Click+=new EventHandler(pictureBoxCurFolder_Click);
            btnBoxCurFolder.MouseHover+=new EventHandler(pictureBoxCurFolder_MouseHover);
            // lblCurPath
            resources.ApplyResources(lblCurPath, "lblCurPath");
            lblCurPath.BackColor=Color.OldLace;
            lblCurPath.BorderStyle=BorderStyle.Fixed3D;
            lblCurPath.ForeColor=SystemColors.WindowText;
            lblCurPath.Name="lblCurPath";
            lblCurPath.DoubleClick+=new EventHandler(lblCryptBoxInfo_DoubleClick);
            // pnlCryptBoxInfo
            resources.ApplyResources(pnlCryptBoxInfo, "pnlCryptBoxInfo");
            pnlCryptBoxInfo.BackColor=SystemColors.Control;
            pnlCryptBoxInfo.Controls.Add(btnCancelProgress);
            pnlCryptBoxInfo.Controls.Add(lblProgressInfo);
            pnlCryptBoxInfo.Controls.Add(lblCryptBoxInfo);
            pnlCryptBoxInfo.Name="pnlCryptBoxInfo";
            // btnCancelProgress
            resources.ApplyResources(btnCancelProgress, "btnCancelProgress");
            btnCancelProgress.ForeColor=SystemColors.ControlLight;
            btnCancelProgress.Name="btnCancelProgress";
            btnCancelProgress.UseVisualStyleBackColor=true;
            btnCancelProgress.MouseLeave+=new EventHandler(pictureBoxCurFolder_MouseLeave);
            btnCancelProgress.Click+=new EventHandler(btnCancelProgress_Click);
            btnCancelProgress.MouseHover+=new EventHandler(pictureBoxCurFolder_MouseHover);
            // lblProgressInfo
            resources.ApplyResources(lblProgressInfo, "lblProgressInfo");
            lblProgressInfo.FlatStyle=FlatStyle.Flat;
            lblProgressInfo.Name="lblProgressInfo";
            // lblCryptBoxInfo
            resources.ApplyResources(lblCryptBoxInfo, "lblCryptBoxInfo");
            lblCryptBoxInfo.AutoEllipsis=true;
            lblCryptBoxInfo.BackColor=Color.Transparent;
            lblCryptBoxInfo.Name="lblCryptBoxInfo";
            lblCryptBoxInfo.DoubleClick+=new EventHandler(lblCryptBoxInfo_DoubleClick);
            // progressBar
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.BackColor=SystemColors.Control;
            progressBar.ForeColor=SystemColors.ButtonFace;
            progressBar.Name="progressBar";
            progressBar.Style=ProgressBarStyle.Continuous;
            // TfrmCryptBox
            resources.ApplyResources(this, "$this");
            AutoScaleMode=AutoScaleMode.Font;
            BackColor=SystemColors.Control;
            ControlBox=false;
            Controls.Add(pnlTop);
            Controls.Add(pnlMain);
            Controls.Add(pnlButton);
            Cursor=Cursors.Default;
            DoubleBuffered=true;
            FormBorderStyle=FormBorderStyle.SizableToolWindow;
            Name="TfrmCryptBox";
            Deactivate+=new EventHandler(TfrmCryptBox_Deactivate);
            SizeChanged+=new EventHandler(TfrmCryptBox_SizeChanged);
            Shown+=new EventHandler(TfrmCryptBox_Shown);
            Activated+=new EventHandler(TfrmCryptBox_Activated);
            VisibleChanged+=new EventHandler(TfrmCryptBox_VisibleChanged);
            FormClosed+=new FormClosedEventHandler(TfrmCryptBox_FormClosed);
            FormClosing+=new FormClosingEventHandler(TfrmCryptBox_FormClosing);
            Resize+=new EventHandler(TfrmCryptBox_Resize);
            pnlMain.ResumeLayout(false);
            pnlRight.ResumeLayout(false);
            toolStripLV.ResumeLayout(false);
            toolStripLV.PerformLayout();
            contextMenuStripCryptBox.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            toolStripTV.ResumeLayout(false);
            toolStripTV.PerformLayout();
            pnlInfo.ResumeLayout(false);
            contextMenuStripTray.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            pnlCryptBoxCurFolder.ResumeLayout(false);
            pnlCryptBoxCurFolder.PerformLayout();
            pnlCryptBoxInfo.ResumeLayout(false);
            pnlCryptBoxInfo.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public unsafe string LSSetTextWithLen(sbyte* pStr, int iMaxLen) {
            string sText=null;

            sText=null;
            if (pStr==null||iMaxLen==0) {
                return sText;
            }
            var pText=(sbyte*)LSM_GetMemAndClear(strlen(pStr)+1);
            if (pText!=null) {
                strcpy(pText, pStr);
                if (strlen(pText)>iMaxLen) {
                    pText[iMaxLen]=0;
                }
                sText=new string(pText);
                if (pText!=null) {
                    LSM_DeAllocMemory((void*)pText);
                }
                pText=null;
            }
            return sText;
        }

        public unsafe string LSSetTextWithLen(string pStr, int iMaxLen) {
            string sText=null;
            
            sText=null;
            if (pStr==(string)null||iMaxLen==0) {
                return sText;
            }
            sbyte* pText=(sbyte*)(void*)Marshal.StringToHGlobalAnsi(pStr);
            
            if (pText!=null) {
                if (strlen(pText)>iMaxLen) {
                    pText[iMaxLen] = 0;
                }
                sText=new string(pText);
            }
            Marshal.FreeHGlobal((IntPtr)(void*)pText);
            pText=null;
            return sText;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool LSInitializeComponent() {
            bool bSuccess=true;
            
            try {
                InitializeComponent();
            } catch {
                bSuccess=false;
            }
            return bSuccess;
        }

        public unsafe PAPMExplorerItem* GetExplorerItem(TLSList* pList, int Index) {
					     if (pList==null||LSList_GetCount(pList)<=(uint)Index) {
							     return null;
				       }
				       return (PAPMExplorerItem*)LSList_GetItem(pList, (uint)Index);
        }

        public unsafe PCryptItem* GetCryptItem(TLSList* pTVFIDList, int Index) {
            if (pTVFIDList!=null&&(uint)Index<LSList_GetCount(pTVFIDList)) {
                return (PCryptItem*)LSList_GetItem(pTVFIDList, (uint)Index);
            }
            return null;
        }

        public unsafe _ITEMIDLIST* NextPIDL(_ITEMIDLIST* IDList) {
            var pList = IDList;
            pList = (_ITEMIDLIST*)((sbyte*)pList + (UInt32)(*(UInt16*)IDList));
            return pList;
        }

        public unsafe int GetPIDLSize(_ITEMIDLIST* IDList) {
            int iSize=0;

            if (IDList!=null) {
                iSize=2;
                while(*(UInt16*)IDList!=0) {
                    iSize=iSize+*(UInt16*)IDList;
                    IDList=NextPIDL(IDList);
                }
            }
            return iSize;
        }

        public unsafe _ITEMIDLIST* StripLastID(_ITEMIDLIST* IDList) {
            _ITEMIDLIST* Last=null;
            
            Last=IDList;
            if (IDList!=null) {
                while(*(UInt16*)IDList!=0) {
                    Last=IDList;
                    IDList=NextPIDL(IDList);
                }
                *(Int16*)Last=0;
            }
            return Last;
        }
        
        public unsafe _ITEMIDLIST* CopyPIDL(_ITEMIDLIST* IDList) {
            _ITEMIDLIST* pPIDL;
            int iSize=0;
            
            pPIDL=null;
            iSize=GetPIDLSize(IDList);
            pPIDL=(_ITEMIDLIST*)CreatePIDL(iSize);
            if (pPIDL!=null) {
                memcpy((void*)pPIDL, (void*)IDList, (UInt32)iSize);
            }
            return pPIDL;
        }
        
        public unsafe _ITEMIDLIST* ConcatPIDLs(_ITEMIDLIST* IDList1, _ITEMIDLIST* IDList2) {
            _ITEMIDLIST* pPIDL;
            int iSize1=0;
            int iSize2=0;
            
            pPIDL=null;
            if (IDList1!=null) {
                iSize1=GetPIDLSize(IDList1)-2;
            }
            else {
                iSize1=0;   
            }
            iSize2=GetPIDLSize(IDList2);
            pPIDL=(_ITEMIDLIST*)CreatePIDL(iSize1+iSize2);
            if (pPIDL!=null) {
                if (IDList1!=null) {
                    memcpy((void*)pPIDL, (void*)IDList1, (UInt32)iSize1);
                }
                memcpy((void*)((sbyte*)pPIDL+iSize1), (void*)IDList2, (UInt32)iSize2);
            }
            return pPIDL;
        }

        public ListViewItem GetFirstSelected(ListView pLV) {
            ListViewItem pItem=null;
            System.Collections.IEnumerator pIEnumerator=null;
            bool bSuccess=false;

            pItem=null;
            if (pLV!=null&&pLV.Items.Count>0&&pLV.SelectedItems!=null&&pLV.SelectedItems.Count>0) {
                pIEnumerator=pLV.SelectedItems.GetEnumerator();
                while(pIEnumerator.MoveNext()&&!bSuccess) {
			               pItem = (ListViewItem) pIEnumerator.Current;
			               if (pItem!=null) {
								           return pItem;
						           }
                }
            }
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoConvertTreeView2List(TreeView ptv, TreeNodeCollection pNodes, TLSList* pLSList, uint dwType, [MarshalAs(UnmanagedType.U1)]bool bOwnAlloc) {
            bool bSuccess=true;

            if (ptv!=null||pNodes!=null) {
                if (pLSList!=null) {
                    bSuccess=true;
                } else {
                    bSuccess=false;
                }      
            } else {
                bSuccess=false;
            }
            if (bSuccess) {
                CallRecursive(ptv, pNodes, pLSList, dwType, bOwnAlloc);
            }
            return bSuccess;
        }

        public unsafe void CallRecursive(TreeView treeView, TreeNodeCollection pNodes, TLSList* pLSList, UInt32 dwType, [MarshalAs(UnmanagedType.U1)]bool bOwnAlloc) {
            System.Collections.IEnumerator myEnumerator=null;
            TreeNodeCollection treeNodes=null;
    
            myEnumerator=null;
            TreeNode tn=null;
            treeNodes=null;
            if (pNodes!=null) {
                treeNodes=pNodes;
            } else {
                treeNodes=treeView.Nodes;
            }
            myEnumerator = treeNodes.GetEnumerator();
            while (myEnumerator!=null&&myEnumerator.MoveNext()) {
                tn = (TreeNode)myEnumerator.Current;
                SetRecursive(tn, pLSList, dwType, bOwnAlloc);
            }
        }

        public unsafe TreeNode DoFindTreeViewNode(TreeView ptv, void* pItem, uint dwType) {
            TreeNode FoundNode=null;

            FoundNode=null;
            if (ptv!=null&&pItem!=null&&dwType!=0) {
                FoundNode=CallFindRecursive(ptv, pItem, dwType);
            }
            return FoundNode;
        }

        public unsafe TreeNode SetFindRecursive(TreeNode treeNode, void* pItem, uint dwType) {
            bool bSuccess;
            TCryptBoxItem pTCryptBoxItem=null;
            TreeNode FoundNode=null;
            PCryptItem* ppCryptIt;
            System.Collections.IEnumerator myEnumerator=null;
            TreeNode tn=null;

            FoundNode=null;
            if (treeNode!=null&&pItem!=null&&dwType!=0) {
                bSuccess=true;
                switch(dwType) {
                case 1:
                    ppCryptIt=(PCryptItem*)pItem;
                    pTCryptBoxItem=(TCryptBoxItem)treeNode.Tag;
                    if (pTCryptBoxItem!=null&&pTCryptBoxItem.pCryptItem!=null&&_stricmp(pTCryptBoxItem.pCryptItem->Name, ppCryptIt->Name)==0) {
                        bSuccess=true;
                    } else {
                        bSuccess=false;
                    }
                    break;
                default:
                    bSuccess=false;
                    break;
                }
                if (bSuccess) {
                    return treeNode;
                }
                myEnumerator=treeNode.Nodes.GetEnumerator();
                while (myEnumerator.MoveNext()) {
                    tn=(TreeNode)myEnumerator.Current;
                    FoundNode=SetFindRecursive(tn, pItem, dwType);
                    if (FoundNode!=null) {
                        return FoundNode;
                    }
                }
            }
            return null;
        }

        public unsafe TreeNode CallFindRecursive(TreeView ptv, void* pItem, uint dwType) {
            TreeNode FoundNode;
            System.Collections.IEnumerator myEnumerator;
            TreeNode tn;
            TreeNodeCollection NodeColl=null;

            myEnumerator=null;
            tn=null;
            FoundNode=null;
            NodeColl=ptv.Nodes;
            myEnumerator=NodeColl.GetEnumerator();
            while (myEnumerator.MoveNext()) {
                tn=(TreeNode)myEnumerator.Current;
                FoundNode=SetFindRecursive(tn, pItem, dwType);
                if (FoundNode!=null) {
                    return FoundNode;
                }
            }
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnFacebook() {
            bool bSuccess=true;
            
            bSuccess=LSM_OpenURL(m_pLSOwner, XLS_TXT_FACEBOOKLINK(m_pLSOwner), false);
            LSM_SleepMilliSeconds(100);
            return bSuccess;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnTwitter() {
            bool bSuccess=true;

            bSuccess=LSM_OpenURL(m_pLSOwner, XLS_TXT_TWITTERLINK(m_pLSOwner), false);
            LSM_SleepMilliSeconds(100);
            return bSuccess;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnHomepage () {
            bool bSuccess=true;
            
            if ((m_pLSUserConfig->dwFlags&1)!=0) {
                bSuccess=LSM_OpenURL(m_pLSOwner, null, true);
            }
            return bSuccess;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnReg() {
            bool bSuccess=true;
            bool bOK;
            
            bSuccess=ShowRegistration(m_pLSOwner, 0, true);
            if (!m_pCryptBox->bUseRestCrypt&&CanRunElevated(m_pLSOwner)) {
                bOK=true;
            } else {
                bOK=false;
            }
            tbbtnRunAsAdmin.Visible=bOK;
            if (m_pCryptBox->bUseRestCrypt&&CanRunElevated(m_pLSOwner)) {
                bOK=true;
            } else {
                bOK=false;
            }
            tbbtnRunAsUser.Visible=bOK;
            if (!XLS_IsRegOK(m_pLSOwner, m_pProductID, true)) {
                bOK=true;
            } else {
                bOK=false;
            }
            btnReg.Visible=bOK;
            if (m_pLSOwner!=null) {
                if (m_pLSOwner->bNoAutoUpdateCheck==0&&(m_pCryptBox->LSLinkValues.pHTTPFiles+1)->bCheckProgVersion!=0) {
                    bOK=true;
                } else {
                    bOK=false;
                }
                tbbtnChkUpdate.Visible=bOK;
            } else {
                tbbtnChkUpdate.Visible=false;
            }
            tbbtnAbout.Visible=true;
            tbbtnHelp.Visible=true;
            tbbtnUpdate.Visible=true;
            return bSuccess;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnAbout() {
            bool bSuccess=true;
            
            bSuccess=ShowAboutDialog(m_pLSOwner, 0, XLS_TXT_BZN_CRYPTBOX(m_pLSOwner), false);
            return bSuccess;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnHelp() {
            bool bSuccess=true;
            
            bSuccess=LSM_OpenURL(m_pLSOwner, XLS_PROGRAM_INFO_URL(m_pLSOwner, 0), true);
            return bSuccess;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnUpdate() {
            bool bSuccess=true;
            
            DoStopService(m_pCryptBox);
            bSuccess=DoLSUpdate(false);
            return bSuccess;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnCloseApp() {
            bool bSuccess=true;

            if (WindowState==FormWindowState.Minimized) {
                m_pCryptBox->bMinimized=1;
            } else {
                m_pCryptBox->bMinimized=0;
            }
            tmrPaste.Stop();
            tmrClose.Start();
            return bSuccess;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnClosedApp() {
            bool bSuccess=true;
            
            btnClose.Enabled=false;
            btnMinimize.Enabled=btnClose.Enabled;
            progressBar.Maximum=100;
            progressBar.Minimum=0;
            progressBar.Step=10;
            progressBar.Value=30;
            DoStopService(m_pCryptBox);
            m_bGlobalAbort=true;
            m_pCryptBox->bApplicationClosed=1;
            if (m_pLSOwner!=null) {
                m_pLSOwner->bGlobalAbort=1;
            }
            DoCloseLSNotifyThread(m_pLSOwner, &m_pCryptBox->dwLSAPINotifyID);
            progressBar.Value=60;
            APMSaveWindowRect();
            progressBar.Value=progressBar.Maximum;
            if (m_pLSOwner!=null) {
                m_pLSOwner->bBuildAltGauge=(sbyte)0;
            }
            if (m_pLSOwner!=null) {
                m_pLSOwner->hWndOldAltGauge=m_hWndOldAltGauge;
            }
            if (m_pLSOwner!=null) {
                m_pLSOwner->hWndParent=m_hWndParent;
            }
            btnClose.Enabled=true;
            btnMinimize.Enabled=btnClose.Enabled;
            return bSuccess;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DoSelectAllLVItems() {
            ListViewItem pItem=null;
            System.Collections.IEnumerator pIEnumerator=null;
            bool bSuccess=true;
            
            pItem=null;
            pIEnumerator=lvCryptBox.Items.GetEnumerator();
            while(pIEnumerator.MoveNext()) {
		            pItem=(ListViewItem) pIEnumerator.Current;
		            if (pItem!=null) {
		                pItem.Selected=true;
		            }
            }
            return bSuccess;
        }

        protected override void WndProc(ref Message m) {
            if (!OnMsgApp(m)) {
                base.WndProc(ref m);
            }
        }

        private void tmrStartUp_Tick(object sender, EventArgs e) {
            OnStartUpTimer();
        }

        private void TfrmCryptBox_Shown(object sender, EventArgs e) {
            OnShowApp();
        }

        private void btnFacebook_Click(object sender, EventArgs e) {
            OnFacebook();
        }

        private void btnTwitter_Click(object sender, EventArgs e) {
            OnTwitter();
        }
        
        private void linkHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            OnHomepage();
        }
        
        private void btnReg_Click(object sender, EventArgs e) {
            OnReg();
        }
        
        private void btnAbout_Click(object sender, EventArgs e) {
            OnAbout();
        }
        
        private void btnHelp_Click(object sender, EventArgs e) {
            OnHelp();
        }
        
        private void btnUpdate_Click(object sender, EventArgs e) {
            OnUpdate();
            DoSetEnable(m_SessionKeyValid, true);
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e) {
            OnCloseApp();
        }
        
        private void TfrmCryptBox_FormClosed(object sender, FormClosedEventArgs e) {
            OnClosedApp();
        }
        
        private void linkHomepage_Click(object sender, EventArgs e) {
            OnHomepage();
        }

        private void lvCryptBox_MouseMove(object sender, MouseEventArgs e) {
            DoDragFiles(e);
        }
        
        private void lvCryptBox_MouseDown(object sender, MouseEventArgs e) {
            m_xDown=e.X;
            m_yDown=e.Y;
            m_bMouseDown=true;
        }

        private void lvCryptBox_MouseUp(object sender, MouseEventArgs e) {
            m_xDown=e.X;
            m_yDown=e.Y;
            m_bMouseDown=false;
        }

        private void lvCryptBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control&&e.KeyValue==(int)Keys.A) {
                e.Handled=true;
                DoSelectAllLVItems();
            }
            if (e.KeyValue==(int)Keys.Return) { /* Enter pressed */
                lvCryptBox_DoubleClick(sender, e);
                e.Handled = true;
            } else if (e.KeyValue==(int)Keys.Escape) { /* ESC pressed */
                btnCancelProgress_Click(sender, null);
                e.Handled=true;
            } else if (e.KeyValue==(int)Keys.Delete) { /* Del pressed */
                if (toolStripButtonRemoveLV.Enabled) {
                    toolStripButtonRemove_Click(sender, e);
                }
                e.Handled=true;
            }
            else if (e.KeyValue==(int)Keys.F5) { /* F5 pressed */
                DoLSUpdate(false);
                e.Handled=true;
            }
        }

        private void tvCryptBox_AfterCollapse(object sender, TreeViewEventArgs e) {
            m_bExpanding=false;
        }
        
        private unsafe void tvCryptBox_DoubleClick(object sender, EventArgs e) {
            TCryptBoxItem pTCryptBoxItem=null;
            PCryptItem* pCurCryptIt=null;

            if (tvCryptBox!=null&&tvCryptBox.SelectedNode!=null) {
                pCurCryptIt=null;
                if (tvCryptBox.SelectedNode!=null) {
                    pTCryptBoxItem=(TCryptBoxItem)tvCryptBox.SelectedNode.Tag;
                    if (pTCryptBoxItem!=null&&pTCryptBoxItem.bValid) {
                        pCurCryptIt=pTCryptBoxItem.pCryptItem;
                    }
                }
                if (pCurCryptIt!=null) {
                    SetFullPath(tvCryptBox, m_pTVFIDList, m_FIShellFolder, m_FIDesktopFolder, m_FPIDL, pCurCryptIt->Path, false);
                }
            }
        }

        private void lblCryptBoxInfo_DoubleClick(object sender, EventArgs e) {
            DoChangeCryptBoxFolder();
        }

        private void toolStripButtonRemove_Click(object sender, EventArgs e) {
            DoRemoveFile(lvCryptBox, true);
        }

        private void toolStripButtonRename_Click(object sender, EventArgs e) {
            ListViewItem pLVItem=null;
    
            pLVItem=GetFirstSelected(lvCryptBox);
            if (pLVItem!=null) {
                lvCryptBox.LabelEdit=true;
                pLVItem.BeginEdit();
            }
        }

        private void toolStripButtonCopy_Click(object sender, EventArgs e) {
            DoCopyFile(lvCryptBox, false);
        }

        private void toolStripButtonCut_Click(object sender, EventArgs e) {
            DoCopyFile(lvCryptBox, true);
        }

        private void toolStripButtonPaste_Click(object sender, EventArgs e) {
            DoPasteFile(lvCryptBox);
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e) {
        }
        
        private unsafe void toolStripButtonChgPass_Click(object sender, EventArgs e) {
            LSAPI_ChangeProductPassPhrase(m_pLSOwner, 4, XLS_TXT_BZN_CRYPTBOX(m_pLSOwner), false, 0, 0);
        }

        private void toolStripButtonNewFolder_Click(object sender, EventArgs e) {
            DoCreateFolder();
        }

        private void toolStripButtonNewFileLV_Click(object sender, EventArgs e) {
            DoCreateFile();
        }
        
        private unsafe void lvCryptBox_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            bool bSelected=false;
            
            if (e!=null) {
                bSelected=e.IsSelected||lvCryptBox.SelectedItems.Count>0;
            }
            toolStripButtonNewFolderLV.Enabled=!bSelected;
            toolStripButtonNewFileLV.Enabled=!bSelected;
            toolStripButtonRemoveLV.Enabled=bSelected;
            toolStripButtonRenameLV.Enabled=bSelected;
            toolStripButtonCopyLV.Enabled=bSelected;
            toolStripButtonCutLV.Enabled=bSelected;
            toolStripButtonPasteLV.Enabled=m_pZenritorTools->GetClipIsFull();
            toolStripButtonAdd.Enabled=!bSelected;
            toolStripButtonNewFolderLV.Visible=toolStripButtonNewFolderLV.Enabled;
            toolStripButtonNewFileLV.Visible=toolStripButtonNewFileLV.Enabled;
            toolStripButtonRemoveLV.Visible=toolStripButtonRemoveLV.Enabled;
            toolStripButtonRenameLV.Visible=toolStripButtonRenameLV.Enabled;
            toolStripButtonCopyLV.Visible=toolStripButtonCopyLV.Enabled;
            toolStripButtonCutLV.Visible=toolStripButtonCutLV.Enabled;
            toolStripButtonPasteLV.Visible=toolStripButtonPasteLV.Enabled;
            toolStripButtonAdd.Visible=toolStripButtonAdd.Enabled;
        }

        private void contextMenuStripCryptBox_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            contextMenuStripCryptBox.Close();
            LSM_SleepMilliSeconds(100);
            if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemCopy.Text) {
                toolStripButtonCopy_Click(sender, e);
            }
            else if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemCut.Text) {
                toolStripButtonCut_Click(sender, e);
            }
            else if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemPaste.Text) {
                toolStripButtonPaste_Click(sender, e);
            }
            if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemDel.Text) {
                toolStripButtonRemove_Click(sender, e);
            }
            if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemDoOpen.Text) {
                lvCryptBox_DoubleClick(sender, e);
            }
            else if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemRename.Text) {
                toolStripButtonRename_Click(sender, e);
            }
            else if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemNewFolder.Text) {
                toolStripButtonNewFolder_Click(sender, e);
            }
            else if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemNewFile.Text) {
                toolStripButtonNewFileLV_Click(sender, e);
            }
            else if (e!=null&&e.ClickedItem!=null&&e.ClickedItem.Text==toolStripMenuItemSelectAll.Text) {
                DoSelectAllLVItems();
            }
        }
        
        private void contextMenuStripCryptBox_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            toolStripMenuItemNewFolder.Enabled=toolStripButtonNewFolderLV.Enabled;
            toolStripMenuItemNewFile.Enabled=toolStripButtonNewFileLV.Enabled;
            toolStripMenuItemDel.Enabled=toolStripButtonRemoveLV.Enabled;
            toolStripMenuItemDoOpen.Enabled=toolStripButtonRemoveLV.Enabled;
            toolStripMenuItemSelectAll.Enabled=lvCryptBox.Items!=null&&lvCryptBox.Items.Count>0;
            toolStripMenuItemRename.Enabled=toolStripButtonRenameLV.Enabled;
            toolStripMenuItemCopy.Enabled=toolStripButtonCopyLV.Enabled;
            toolStripMenuItemCut.Enabled=toolStripButtonCutLV.Enabled;
            toolStripMenuItemPaste.Enabled=toolStripButtonPasteLV.Enabled;
        }

        private void pictureBoxCurFolder_MouseHover(object sender, EventArgs e) {
            this.Cursor = Cursors.Hand;
        }

        private void pictureBoxCurFolder_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void lblInfo_MouseHover(object sender, EventArgs e) {
            this.Cursor = Cursors.Hand;
        }

        private void lblInfo_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }


        private unsafe void contextMenuStripTray_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            contextMenuStripTray.Close();
            LSM_SleepMilliSeconds(100);
            if (e!=null && e.ClickedItem!=null && e.ClickedItem.Text==toolStripMenuItemClose.Text) {
                btnClose_Click(sender, null);
            }
            if (e!=null && e.ClickedItem!=null && e.ClickedItem.Text==toolStripMenuItemCloseAndReset.Text) {
                if (LSServiceInstalled(m_pLSOwner)) {
                    if (WindowState!=FormWindowState.Normal) {
                        WindowState=FormWindowState.Normal;
                    }
                    toolStripButtonService_Click(null, null);
                    progressBar.Maximum=100;
                    progressBar.Minimum=0;
                    progressBar.Step=10;
                    progressBar.Value=50;
                    LSM_SleepMilliSeconds(1000);
                    progressBar.Value=70;
                    DoSetRegDefaults(m_pLSOwner);
                    progressBar.Value=progressBar.Maximum;
                    LSM_SleepMilliSeconds(1000);
                    progressBar.Value=0;
                }
                btnClose_Click(sender, null);
            }
            else if (e!=null && e.ClickedItem!=null && e.ClickedItem.Text==toolStripMenuItemOpen.Text) {
                m_bOnShowFromTray=true;
                Show();
                WindowState=FormWindowState.Normal;
                m_bMinimized=false;
                m_bTrayModeActive=false;
                if (m_pLSOwner!=null) {
                    m_pLSOwner->hWndParent=(HWND__*)Handle.ToPointer();
                }
            }
        }

        private void TfrmCryptBox_Resize(object sender, EventArgs e) {
        }
        
        private void tmrClose_Tick(object sender, EventArgs e) {
            tmrClose.Stop();
            Close();
        }

        private unsafe void contextMenuStripTray_Opening(object sender, CancelEventArgs e) {
            toolStripMenuItemCloseAndReset.Enabled=m_pCryptBox->bUseRestCrypt&&LSServiceInstalled(m_pLSOwner);
        }

        private unsafe void btnChkUpdate_Click(object sender, EventArgs e) {
            CheckForUpdates(m_pCryptBox, true);
        }

        private unsafe void tbbtnSupport_Click(object sender, EventArgs e) {
            LSM_OpenURL(m_pLSOwner, XLS_MAIL_Support(m_pLSOwner, 0), false);
        }

        private void toolStripButtonClose2_Click(object sender, EventArgs e) {
            btnCancelProgress_Click(sender, e);
            toolStripButtonClose_Click(sender, e);
            if (WindowState!=FormWindowState.Minimized) {
                WindowState=FormWindowState.Minimized;
            }
        }

        private unsafe void tmrPaste_Tick(object sender, EventArgs e) {
            tmrPaste.Enabled=false;
            toolStripButtonPasteLV.Enabled=m_pZenritorTools->GetClipIsFull();
            tmrPaste.Enabled=true;
        }

        private unsafe void toolStripButtonLockAllTV_Click(object sender, EventArgs e) {
            toolStripButtonLockAllTV.Enabled=false;
            DoSetEnable(false, true);
            if (m_SessionKeyValid) {
                m_SessionKeyValid=false;
                m_dwSymmMethode=0;
                m_dwSymmKeySize=0;
                memset(m_pDeviceKey, 0, 108);
                tvCryptBox.SelectedNode=(TreeNode)null;
                DoLSUpdate(true);
            }
        }

        private void toolStripButtonUnLockAllTV_Click(object sender, EventArgs e) {
            toolStripButtonUnLockAllTV.Enabled=false;
            DoLSUpdate(false);
        }

        private void contextMenuStripCryptBox_MouseLeave(object sender, EventArgs e) {
            contextMenuStripCryptBox.Close();
            LSM_SleepMilliSeconds(100);
        }

        private void contextMenuStripTray_MouseLeave(object sender, EventArgs e) {
            contextMenuStripTray.Close();
            LSM_SleepMilliSeconds(100);
        }
        
        private void tmrOnNotify_Tick(object sender, EventArgs e) {
            tmrOnNotify.Enabled=false;
            if (g_bDoShowNormal) {
                g_bDoShowNormal=false;
                DoShowNormal();
            }
            tmrOnNotify.Enabled=true;
        }

        private unsafe void tmrStatus_Tick(object sender, EventArgs e) {
            bool bSuccess=true;
            bool bCheck=true;

            tmrStatus.Stop();
            if (Visible) {
                if (WindowState==FormWindowState.Normal||WindowState==FormWindowState.Maximized) {
                    bSuccess=LSServiceInstalled(m_pLSOwner);
                    if (bSuccess) {
                        toolStripButtonServiceStart.Visible=false;
                        if (m_pCryptBox->bUseRestCrypt&&LSServiceRunning(m_pLSOwner)) {
                            bCheck=true;
                        } else {
                            bCheck=false;
                        }
                        toolStripButtonServiceStop.Visible=bCheck;
                    } else {
                        if (m_pCryptBox->bUseRestCrypt&&!LSServiceRunning(m_pLSOwner)) {
                            bCheck=true;
                        } else {
                            bCheck=false;
                        }
                        toolStripButtonServiceStart.Visible=bCheck;
                        toolStripButtonServiceStop.Visible=false;
                    }
                }
            }
            tmrStatus.Start();
        }

        private unsafe void btnCancelProgress_Click(object sender, EventArgs e) {
            if (btnCancelProgress.Enabled) {
                btnCancelProgress.Enabled=false;
                m_bGlobalAbort=true;
                if (m_pLSOwner!=null) {
                    m_pLSOwner->bGlobalAbort=1;
                }
                Application.DoEvents();
                LSM_SleepMilliSeconds(1000);
            }
        }
        
        private void lvCryptBox_ColumnClick(object sender, ColumnClickEventArgs e) {
            uint iSortType;
            
            if (e!=null&&m_bEnable&&Visible&&lvCryptBox!=null&&lvCryptBox.Items!=null&&lvCryptBox.Items.Count>1) {
                m_iCurColumn=e.Column;
                if (m_bOrderMode) {
                    m_bOrderMode=false;
                } else {
                    m_bOrderMode=true;
                }
                switch(m_iCurColumn) {
                case 1:
                    iSortType=3;
                    break;
                case 3:
                    iSortType=2;
                    break;
                default:
                    iSortType=1;
                    break;
                }
                lvCryptBox.ListViewItemSorter=new ListViewItemComparer(e.Column, m_bOrderMode, iSortType);
            }
        }

        private unsafe void btnNews_Click(object sender, EventArgs e) {
            LSM_OpenURL(m_pLSOwner, XLS_TXT_NEWSLETTERLINK(m_pLSOwner), false);
            LSM_SleepMilliSeconds(100);
        }

        private void toolStrip_MouseDoubleClick(object sender, MouseEventArgs e) {
            btnMaximize_Click(this, e);
        }

        private void toolStrip_MouseDown(object sender, MouseEventArgs e) {
            if (e!=null&&e.Button==MouseButtons.Left) {
                m_LocPoint=e.Location;
                m_bLocPointValid=true;
            }
        }

        private void toolStrip_MouseMove(object sender, MouseEventArgs e) {
            if (m_bLocPointValid && e!=null && e.Button==MouseButtons.Left) {
                Left=Left+(e.Location.X-m_LocPoint.X);
                Top=Top+(e.Location.Y-m_LocPoint.Y);
            }
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e) {
            btnMaximize_Click(this, e);
        }

        private void btnMinimize_Click(object sender, EventArgs e) {
            WindowState=FormWindowState.Minimized;
            Hide();
        }

        private unsafe void btnClose_Click(object sender, EventArgs e) {
            DoAPMBackup(m_pCryptBox, m_bTrayModeActive);
            toolStripButtonClose2_Click(sender, e);
        }
        
        private void CryptBoxTray_MouseClick(object sender, MouseEventArgs e) {
            if (m_bLeftPressed||(e!=null&&e.Button==MouseButtons.Left)) {
                if (WindowState==FormWindowState.Minimized) {
                    Show();
                    WindowState=FormWindowState.Normal;
                } else {
                    WindowState=FormWindowState.Minimized;
                    Hide();
                }
            } else if (WindowState==FormWindowState.Minimized) {
                contextMenuStripTray.Show();   
            }
        }
        
        private void toolStripMenuItemOpen_Click(object sender, EventArgs e) {
            CryptBoxTray_MouseClick(sender, null);
        }

        private void TfrmCryptBox_Deactivate(object sender, EventArgs e) {
            m_bLocPointValid=false;
        }

        private void TfrmCryptBox_SizeChanged(object sender, EventArgs e) {
            toolStrip.Visible=true;
            btnMinimize.Text="0";
            btnMaximize.Text="1";
            btnClose.Text="r";
        }

        private void toolStripMenuItemAddFiles_Click(object sender, EventArgs e) {
            DoAddFile(lvCryptBox);
        }
        
        private void toolStripMenuItemAddFolder_Click(object sender, EventArgs e) {
            DoAddFolder(lvCryptBox);
        }

        private unsafe void TfrmCryptBox_VisibleChanged(object sender, EventArgs e) {
            string sBalloonTip2=null;
            string sBalloonTip=null;

            sBalloonTip2=null;
            if (m_bNotifyTrayOK&&!ShowInTaskbar) {
                m_bNotifyTrayOK=false;
                sBalloonTip=new string(XLS_TXT_BZN_CRYPTBOX(m_pLSOwner));
                sBalloonTip2=new string(XLS_TXT_BALLOONTIP_TEXT(m_pLSOwner));
                CryptBoxTray.Visible=true;
                CryptBoxTray.ShowBalloonTip(3000/* Time in ms*/, sBalloonTip , sBalloonTip2, ToolTipIcon.Info);
                sBalloonTip=null;
                sBalloonTip2=null;
            }
        }
    }
}
