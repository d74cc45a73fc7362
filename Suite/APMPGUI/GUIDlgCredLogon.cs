/*
 * Drives a logon dialog that shows progress while native logon and smart-card state, held in
 * unsafe pointer fields, is worked on through Module1 calls. A BackgroundWorker loops every 100 ms
 * and reports progress, so DoLogonUpdateGUI runs on the UI thread and copies texts, button
 * visibility and animation state from native buffers and Module1 globals. Cancel, ESC and Shutdown
 * act through shared flags: a disabled Cancel button is turned into m_bGlobalAbort on the next
 * refresh, and Shutdown sets it directly. SetWindows10Style can replace the chrome with a capture
 * of the screen behind the window and pick text colours from a sampled pixel. A one-second timer
 * watches the screen saver, and every window message goes to OnMsgApp before the base handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

using Microsoft.Win32;
using CG.Animation;
using System.Runtime.ExceptionServices;

namespace APMPGUI
{
    public partial class GUIDlgCredLogon : Form
    {
        /// <summary>
        /// Its DoWork loop asks for a GUI refresh every 100 ms until a stop flag is set or Cancel
        /// or ESC requests cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private IContainer components;
        private Timer tmrStartUp;
        private Timer tmrScrSaver;
        private ToolTip toolTip;
        private Label lblInfo;
        private Label lblStart;
        private CG.Animation.CGAnimation cgProgressCard;
        private CG.Animation.CGAnimation cgProgressWait;
        private Panel pnlButton;
        private Button btnSecureID;
        private Button btnShutdown;
        private Button btnCancel;
        private Label lblProgramName;
        private PictureBox pictureBoxLogon;
        private PictureBox pictureBoxLogonBusiness;
        private ProgressBar progressSep;
        private Timer tmrBackGround;
        /// <summary>
        /// Native zero-terminated texts that DoLogonUpdateGUI copies into lblInfo and lblStart on
        /// each refresh.
        /// </summary>
        public unsafe sbyte* m_plblInfo;
        public unsafe sbyte* m_plblStart;

        public bool m_bCreateNewAccount;
        /// <summary>
        /// Set by the worker loop while it runs and cleared when it ends; btnCancel_Click polls it
        /// for up to one second.
        /// </summary>
        public bool m_bUpdateThreadRun;
        /// <summary>
        /// Once true, the worker loop exits at its next pass; RunWorkerCompleted also sets it.
        /// </summary>
        public bool m_bNotifyCloseThread;
        public bool m_bUpdateVIAThread;

        /// <summary>
        /// Set by Shutdown, and by DoLogonUpdateGUI when ESC is allowed and Cancel is disabled;
        /// DoSetTopMost puts back the value it had before the call.
        /// </summary>
        public bool m_bGlobalAbort;
        /// <summary>
        /// While true, IsCardInsert reports a card even when none is present.
        /// </summary>
        public bool m_bSecureID;
        /// <summary>
        /// Wiped over 257 bytes and then freed by DoResetCacheData.
        /// </summary>
        public unsafe sbyte* m_pPrePassword;
        public bool m_bUsePrePassXML;

        public bool m_bInitGauge;
        public bool m_bWaitAVIVisible;
        public bool m_bRegAccessAdm;
        public bool m_bRegAccessHig;
        public bool m_bIsSyncClient;
        public unsafe void* m_hSemaLock;

        public uint m_dwAccessID;

        public unsafe tag_TLSLngFil *m_pLSATRs;
        public uint m_dwATRs;
        public unsafe tag_TLSLogonEvent* m_pLSLogonEvent;
        public unsafe TLSGinaAccount* m_pLSDefAccount;
        public unsafe TLSGinaAccount* m_pLSNewCred;
        /// <summary>
        /// The cached card password, file ID and ATR with its length and type; DoResetCacheData
        /// frees these and resets them.
        /// </summary>
        public unsafe sbyte* m_pCacheSCardPass;
        public unsafe sbyte* m_pCacheFileID;
        public unsafe byte* m_pCacheSCardATR;
        public uint m_dwCacheSCardATR;
        public uint m_dwCacheSCardType;
        public bool m_bUpdateNewCred;

        public unsafe TRFIDPortConfig* m_pRFIDPortConfig;
        public unsafe TLSReg *m_pLSReg;
        public unsafe void* m_CryptHandle;
        public unsafe TLSSCard* m_pLSScard;
        public unsafe tag_TLSEvent m_LSEvent;
        public unsafe TLSTools* m_pLSTools;
        public unsafe TLSLog* m_pLogonLog;
        public unsafe TLSLog *m_pCSVLog;
        public unsafe sbyte* m_psbInfoLogon;
        public unsafe TLSMemoryCard* m_pMemoryCard;

        public unsafe sbyte *m_pSecureID;
        public unsafe sbyte* m_pDefWinlogonCredKey;
        public unsafe sbyte* m_pDefPass;
        public unsafe sbyte* m_pMsgStr;

        public unsafe sbyte* m_pRespBuffer;
        public unsafe sbyte* m_pDevices;

        public uint m_dwPostLogonTimeOut;
        public uint m_dwTIMEGETCERTTIMEOUT;
        public uint m_dwWAITINITLOGON;
        public uint m_dwWAITREADCERT;
        public uint m_dwWAITSEARCHCERT;
        /// <summary>
        /// Countdown in screen-saver timer ticks; it is held at 50 while the saver runs, and at 1
        /// or below it starts a screen and power check.
        /// </summary>
        public uint m_dwScreenTO;
        /// <summary>
        /// Decremented once per screen-saver tick and never goes below zero.
        /// </summary>
        public uint m_dwChkScreen;
        public uint m_dwLogonCertOpt;
        public uint m_dwSymmMethode;
        public uint m_dwSymmKeySize;
        public uint m_dwProvType;
        public uint m_dwShutdownLeft;
        public uint m_dwSecureIDLeft;
        public unsafe sbyte* m_pDefaultProv;
        public unsafe sbyte* m_pDefReaderName;
        /// <summary>
        /// Returned unchanged by GetCurrentReaderName and used by IsCardInsert as the reader to
        /// test.
        /// </summary>
        public unsafe sbyte* m_pCurReader;
        public unsafe sbyte* m_pOffDomain;

        /// <summary>
        /// Chooses the IsCardPresent path: SCardIsPresent only, or SCardAPIIsPresent first with
        /// SCardIsPresent as the fallback.
        /// </summary>
        public bool m_bUseFastMode;
        public bool m_bUserLoggedOn;
        public bool m_bReinitAccount;
        public bool m_bGenerator;
        public bool m_bDefAccountEnc;
        public bool m_bUseDefPass;
        public bool m_bUseDirectCSP;
        public Int32 m_iDTVCertType;
        public Int32 m_iUsedAccountNo;
        public bool m_bAutoChangePass;
        public bool m_bNewLogonDesign;
        public bool m_bUnlockFromAdmin;
        public bool m_bOnCertMgr;
        public bool m_bShowCertMgr;
        public bool m_bClass2Reader;
        public bool m_bUseCertCard;
        public bool m_bUseAnyCard;
        public bool m_bUseKVCard;
        public bool m_bUseStickCard;
        public bool m_bUseCDROM;
        public bool m_bUseRFID;
        public bool m_bUseBluetooth;
        public bool m_bUseACOS;
        public bool m_bUseMifare;
        public bool m_bUseDesfire;
        public bool m_bSmartCardInit;
        public bool m_bValidAnyCard;
        public bool m_bValidKVCard;
        public bool m_bValidMEMCard;
        public bool m_bValidCDROM;
        public bool m_bValidRFID;
        public bool m_bValidBluetooth;
        public bool m_bValidACOS;
        public bool m_bValidMifare;
        public bool m_bValidDesfire;
        public bool m_bValidNTO1;
        public bool m_bValidNTO2;
        public bool m_bValidCertCard;
        public bool m_bCloseWindow;
        public bool m_bSystemUser;
        public bool m_bDebugModus;
        public bool m_bDontAllowCreate;
        public bool m_bResetMyStore;
        public bool m_bShowSelectCert;
        public bool m_bRevocationCheck;
        public bool m_bExtCheckPVK;
        public bool m_bExtCheckSymm;
        public bool m_bFirstCall;
        /// <summary>
        /// Set while the screen saver runs, so that after it ends the dialog is briefly raised
        /// topmost once.
        /// </summary>
        public bool m_bTopMostAfterSceenS;
        public bool m_bAllowESCKeyLock;
        /// <summary>
        /// Enables both Cancel and ESC; without it neither one cancels the worker.
        /// </summary>
        public bool m_bAllowESCKey;
        public bool m_bAllowCertCard;
        public bool m_bAllowCDROM;
        public bool m_bAllowRFID;
        public bool m_bAllowBluetooth;
        public bool m_bAllowAnyCard;
        public bool m_bAllowACOSCard;
        public bool m_bAllowMifareCard;
        public bool m_bAllowDesfireCard;
        public bool m_bAllowStickCard;
        public bool m_bAllowKVCard;
        public bool m_bAlladinETokenOnly;
        public bool m_bSimulate;
        public bool m_bLogonAviValid;
        public bool m_bWaitAviValid;
        public bool m_bValidKey;
        public bool m_bESCPress;
        public bool m_bShutdown;
        public bool m_bShowShutdown;
        public bool m_ClassInitReady;
        public unsafe TLSFile *m_pLSFile;
        public unsafe sbyte *m_pProductID;
        public unsafe sbyte *m_pUsrNam;
        public unsafe sbyte* m_pMsgBuf;

        public bool m_bRetVal;

        public unsafe bool* m_pbAbort;

        public bool m_bUnlockErrorUser;
        /// <summary>
        /// Once true, dragging is off, buttons grow on hover, and DoLogonUpdateGUI leaves the
        /// animations alone.
        /// </summary>
        public bool m_bWin10StyleActive;
        /// <summary>
        /// One-shot request: the first styling pass hides the border and animations and enlarges
        /// fonts, then clears it.
        /// </summary>
        public bool m_bWin10SetStyleFnt;
        public bool m_bBackGroundRepaint;
        public bool m_bOnMsgUpdate;
        public bool m_bAddNewUser;
        public bool m_bChkScreenSaferAndPowerManagment;
        public uint m_dwRmvLevel;
        public unsafe void *m_pvParam;
        public uint m_dwOption;
        public unsafe HWND__* m_hWndOldAltGauge;
        public unsafe HWND__* m_hWndParent;
        public unsafe TLSUserConfig* m_pLSUserConfig;
        public unsafe TLSErrHandler* m_pLSErrHandler;
        public unsafe TLSOwner* m_pLSOwner;
        public unsafe TLSSkin* m_pLSSkin;
        /// <summary>
        /// Drag anchor in client coordinates; it is valid only between a left press and the next
        /// deactivation.
        /// </summary>
        public bool m_bLocPointValid;
        public System.Drawing.Point m_LocPoint;
        public System.Windows.Forms.FormBorderStyle m_FormBorderStyle;

        /// <summary>
        /// OnMsgApp gets each message first, and a true result means the base form never sees it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (!OnMsgApp(m))
            {
                base.WndProc(ref m);
            }
        }
        /// <summary>
        /// Labels and the card animation forward mouse events to the form's drag handlers, so the
        /// window can be dragged by them too. All three buttons share one pair of hover handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUIDlgCredLogon));
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tmrStartUp = new System.Windows.Forms.Timer(this.components);
            this.tmrScrSaver = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.cgProgressCard = new CG.Animation.CGAnimation();
            this.cgProgressWait = new CG.Animation.CGAnimation();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.progressSep = new System.Windows.Forms.ProgressBar();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.btnSecureID = new System.Windows.Forms.Button();
            this.btnShutdown = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBoxLogon = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogonBusiness = new System.Windows.Forms.PictureBox();
            this.tmrBackGround = new System.Windows.Forms.Timer(this.components);
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogonBusiness)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // tmrStartUp
            // 
            this.tmrStartUp.Tick += new System.EventHandler(this.tmrStartUp_Tick);
            // 
            // tmrScrSaver
            // 
            this.tmrScrSaver.Interval = 1000;
            this.tmrScrSaver.Tick += new System.EventHandler(this.tmrScrSaver_Tick);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblInfo.Name = "lblInfo";
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.BackColor = System.Drawing.Color.Transparent;
            this.lblStart.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblStart.Name = "lblStart";
            this.lblStart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GUIDlgCredLogon_MouseMove);
            this.lblStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GUIDlgCredLogon_MouseDown);
            // 
            // cgProgressCard
            // 
            this.cgProgressCard.AutoPlay = false;
            this.cgProgressCard.FileName = null;
            resources.ApplyResources(this.cgProgressCard, "cgProgressCard");
            this.cgProgressCard.Name = "cgProgressCard";
            this.cgProgressCard.TabStop = false;
            this.cgProgressCard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GUIDlgCredLogon_MouseMove);
            this.cgProgressCard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GUIDlgCredLogon_MouseDown);
            // 
            // cgProgressWait
            // 
            this.cgProgressWait.AutoPlay = false;
            this.cgProgressWait.FileName = null;
            resources.ApplyResources(this.cgProgressWait, "cgProgressWait");
            this.cgProgressWait.Name = "cgProgressWait";
            this.cgProgressWait.TabStop = false;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButton.Controls.Add(this.progressSep);
            this.pnlButton.Controls.Add(this.lblProgramName);
            this.pnlButton.Controls.Add(this.btnSecureID);
            this.pnlButton.Controls.Add(this.btnShutdown);
            this.pnlButton.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            // 
            // progressSep
            // 
            this.progressSep.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.progressSep, "progressSep");
            this.progressSep.MarqueeAnimationSpeed = 25;
            this.progressSep.Name = "progressSep";
            this.progressSep.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressSep.Value = 100;
            // 
            // lblProgramName
            // 
            resources.ApplyResources(this.lblProgramName, "lblProgramName");
            this.lblProgramName.BackColor = System.Drawing.Color.Transparent;
            this.lblProgramName.Name = "lblProgramName";
            // 
            // btnSecureID
            // 
            resources.ApplyResources(this.btnSecureID, "btnSecureID");
            this.btnSecureID.Name = "btnSecureID";
            this.btnSecureID.UseVisualStyleBackColor = true;
            this.btnSecureID.MouseLeave += new System.EventHandler(this.btnWin10Style_MouseLeave);
            this.btnSecureID.Click += new System.EventHandler(this.btnSecureID_Click);
            this.btnSecureID.MouseEnter += new System.EventHandler(this.btnWin10Style_MouseEnter);
            // 
            // btnShutdown
            // 
            resources.ApplyResources(this.btnShutdown, "btnShutdown");
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.UseVisualStyleBackColor = true;
            this.btnShutdown.MouseLeave += new System.EventHandler(this.btnWin10Style_MouseLeave);
            this.btnShutdown.Click += new System.EventHandler(this.btnShutdown_Click);
            this.btnShutdown.MouseEnter += new System.EventHandler(this.btnWin10Style_MouseEnter);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnWin10Style_MouseLeave);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnWin10Style_MouseEnter);
            // 
            // pictureBoxLogon
            // 
            this.pictureBoxLogon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxLogon, "pictureBoxLogon");
            this.pictureBoxLogon.Name = "pictureBoxLogon";
            this.pictureBoxLogon.TabStop = false;
            // 
            // pictureBoxLogonBusiness
            // 
            this.pictureBoxLogonBusiness.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxLogonBusiness, "pictureBoxLogonBusiness");
            this.pictureBoxLogonBusiness.Name = "pictureBoxLogonBusiness";
            this.pictureBoxLogonBusiness.TabStop = false;
            // 
            // tmrBackGround
            // 
            this.tmrBackGround.Tick += new System.EventHandler(this.tmrBackGround_Tick);
            // 
            // GUIDlgCredLogon
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxLogonBusiness);
            this.Controls.Add(this.pictureBoxLogon);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.cgProgressCard);
            this.Controls.Add(this.cgProgressWait);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GUIDlgCredLogon";
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.GUIDlgCredLogon_Deactivate);
            this.Load += new System.EventHandler(this.GUIDlgCredLogon_Load);
            this.Shown += new System.EventHandler(this.GUIDlgCredLogon_Shown);
            this.Activated += new System.EventHandler(this.GUIDlgCredLogon_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GUIDlgCredLogon_MouseDown);
            this.Move += new System.EventHandler(this.GUIDlgCredLogon_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GUIDlgCredLogon_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GUIDlgCredLogon_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GUIDlgCredLogon_KeyDown);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogonBusiness)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Hides both logo pictures first, so they stay hidden when the method returns early.
        /// </summary>
        public unsafe void SetWindows10Style(HWND__ *hwnd)
        {
            const uint SRCCOPY = 0x00CC0020;
            HDC__* hdc, hdcScreen;
            HBITMAP__ *hBmp;
            int iWndWidthScr, iWndHeightScr;
            Double dzoomFactor;
            Color clrBack;
            HWND__ *hWndScreen;
            int iFontSize;


            pictureBoxLogon.Visible = false;
            pictureBoxLogonBusiness.Visible = false;

            iFontSize = 4;

            if (m_bNewLogonDesign == false)
            {
                return;
            }
            // The screen capture and restyling happen only when the owner has a logon style;
            // otherwise only the pictures are hidden.
            if (Module1.HasLogonStyle(m_pLSOwner, null))
            {
                // The logo is chosen only on the first pass, because that flag is cleared when the
                // fonts are enlarged.
                if (m_bWin10SetStyleFnt == true)
                {
                    if (Module1.FLS_ISLIGHT_LOGON(m_pLSOwner))
                    {
                        pictureBoxLogonBusiness.Visible = true;
                    }
                    else
                    {
                        pictureBoxLogon.Visible = true;
                    }
                }


                Int32 iWndX, iWndY;

                iWndWidthScr = Size.Width;
                iWndHeightScr = Size.Height;

                iWndX = Location.X;
                iWndY = Location.Y;

                System.Drawing.Point ptOrg = new System.Drawing.Point(iWndX, iWndY);

                hWndScreen = Module1.GetShellWindow();

                // Sizes and positions are in logical pixels and are scaled to physical pixels for
                // GDI; a factor below 1 falls back to the default factor, e.g. width 400 at 1.5
                // becomes 600.
                dzoomFactor = Module1.GetZoomFactor(hwnd);
                if (dzoomFactor < 1)
                {
                    dzoomFactor = Module1.GetZoomFactor(null);
                }
                System.Drawing.Point ptPos = ptOrg;
                // The stored point is the client-to-screen conversion of Location; the next left
                // mouse press replaces it.
                System.Drawing.Point ptPosScreen = this.PointToScreen(ptPos);
                m_LocPoint = ptPosScreen;

                iWndWidthScr = Module1.LSRound((float)(iWndWidthScr * dzoomFactor));
                iWndHeightScr = Module1.LSRound((float)(iWndHeightScr * dzoomFactor));

                Int32 iWndXS = iWndX;
                Int32 iWndYS = iWndY;

                iWndX = Module1.LSRound((float)(iWndX * dzoomFactor));
                iWndY = Module1.LSRound((float)(iWndY * dzoomFactor));

                // The screen DC comes from the shell window; if it, the memory DC or the bitmap
                // cannot be made, nothing is restyled.
                hdcScreen = Module1.GetDC(hWndScreen);
                hdc = null;
                if (hdcScreen != null)
                {
                    hdc = Module1.CreateCompatibleDC(hdcScreen);
                }
                hBmp = null;
                if (hdcScreen != null)
                {
                    hBmp = Module1.CreateCompatibleBitmap(hdcScreen, iWndWidthScr, iWndHeightScr);
                }
                if ((hdcScreen == null) || (hdc == null) || (hBmp == null))
                {
                    return;
                }
                if (m_bWin10StyleActive == false)
                {
                    m_bWin10StyleActive = true;
                }

                // Only the first pass drops the border, stops and hides both animations and makes
                // the button panel see-through to the captured background.
                if (m_bWin10SetStyleFnt == true)
                {
                    FormBorderStyle = FormBorderStyle.None;
                    cgProgressCard.AutoPlay = false;
                    cgProgressWait.AutoPlay = false;
                    ((System.Windows.Forms.Control)cgProgressCard).Visible = false;
                    ((System.Windows.Forms.Control)cgProgressWait).Visible = false;

                    clrBack = Color.Transparent;
                    pnlButton.BackColor = clrBack;
                }

                // The DC's original bitmap is kept so it can be selected back in before hBmp2 is
                // deleted.
                void* hBmpOld = Module1.SelectObject(hdc, (void *)hBmp);

                /* Kopiert den Bildschirm im Memory-Device-Context */
                Module1.BitBlt(hdc, 0, 0, iWndWidthScr, iWndHeightScr, hdcScreen, iWndX, iWndY, SRCCOPY);

                iFontSize = 4;
                // Image.FromHbitmap builds its own GDI+ bitmap from the capture, which lets hBmp
                // be deleted further down.
                this.BackgroundImage = Image.FromHbitmap((IntPtr)hBmp);

                /* Suche eine Pixel im Button */
                btnCancel.FlatAppearance.CheckedBackColor = Color.Transparent;
                btnCancel.FlatAppearance.BorderSize = 1;
                btnCancel.FlatStyle = FlatStyle.Flat;

                /* GDI-Bitmap mit dem Button-Inhalt erstellen */
                var hBmp2 = Module1.CreateCompatibleBitmap(hdcScreen, btnCancel.Size.Width, btnCancel.Size.Height);
                Module1.SelectObject(hdc, (void*)hBmp2);
                Module1.BitBlt(hdc, 0, 0, btnCancel.Size.Width, btnCancel.Size.Height, hdcScreen,
                    iWndX + Module1.LSRound((float)(btnCancel.Location.X * dzoomFactor)), iWndY + Module1.LSRound((float)((pnlButton.Location.Y + btnCancel.Location.Y) * dzoomFactor)), SRCCOPY);


                /* Suche eine Pixel im Button */
                var dwPixel = Module1.GetPixel(hdc, 10, 10);
                var dwPixelText = Module1.GetReadableTextColor(dwPixel, 186);

                // Both GDI colour values become .NET colours: the text colour for labels and
                // buttons, the background colour for the progress bar.
                var clrPixel2 = ColorTranslator.FromWin32((Int32)dwPixel);
                var clrPixelText = ColorTranslator.FromWin32((Int32)dwPixelText);
                btnCancel.BackColor = Color.Transparent;
                btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;

                /* Speicher freigeben */
                if (hBmp2 != null)
                {
                    // The DC's first bitmap goes back in, so neither hBmp2 nor hBmp is selected
                    // when it is deleted.
                    Module1.SelectObject(hdc, hBmpOld);
                    Module1.DeleteObject((void*)hBmp2);
                }
                hBmp2 = (HBITMAP__*)null;

                /* Suche eine Pixel im Button */
                btnSecureID.FlatAppearance.CheckedBackColor = Color.Transparent;
                btnSecureID.FlatAppearance.BorderSize = 1;
                btnSecureID.FlatStyle = FlatStyle.Flat;
                btnSecureID.BackColor = Color.Transparent;
                btnSecureID.FlatAppearance.MouseOverBackColor = Color.Transparent;

                /* Suche eine Pixel im Button */
                btnShutdown.FlatAppearance.CheckedBackColor = Color.Transparent;
                btnShutdown.FlatAppearance.BorderSize = 1;
                btnShutdown.FlatStyle = FlatStyle.Flat;
                btnShutdown.BackColor = Color.Transparent;
                btnShutdown.FlatAppearance.MouseOverBackColor = Color.Transparent;

                // Text colours are applied on every pass, so a repeated call follows a changed
                // background.
                lblStart.ForeColor = clrPixelText;
                lblInfo.ForeColor = clrPixelText;
                btnCancel.ForeColor = clrPixelText;
                btnSecureID.ForeColor = clrPixelText;
                btnShutdown.ForeColor = clrPixelText;
                progressSep.ForeColor = clrPixelText;
                progressSep.BackColor = clrPixel2;

                lblProgramName.BackColor = Color.Transparent;

                // Fonts grow by iFontSize points just once, e.g. a 9 pt label becomes 13 pt; the
                // three buttons then share btnCancel's new Font object.
                if ((m_bWin10SetStyleFnt == true) && (m_bWin10StyleActive == true))
                {
                    m_bWin10SetStyleFnt = false;
                    Font newFont = new Font(lblStart.Font.Name, (float)((double)lblStart.Font.Size + (double)iFontSize), System.Drawing.FontStyle.Bold);
                    lblStart.Font = newFont;
                    newFont = new Font(lblInfo.Font.Name, (float)((double)lblInfo.Font.Size + (double)iFontSize), System.Drawing.FontStyle.Regular);
                    lblInfo.Font = newFont;
                    newFont = new Font(btnCancel.Font.Name, (float)((double)btnCancel.Font.Size + (double)iFontSize), System.Drawing.FontStyle.Bold);
                    btnCancel.Font = newFont;
                    btnSecureID.Font = newFont;
                    btnShutdown.Font = newFont;
                }
                /* Speicher freigeben */
                if (hBmp != null)
                {
                    Module1.DeleteObject((void*)hBmp);
                }
                hBmp = (HBITMAP__*)null;

                /* Speicher freigeben */
                if (hdc != null)
                {
                    Module1.DeleteDC(hdc);
                }
                hdc = null;
                /* Speicher freigeben */
                if (hdcScreen != null)
                {
                    Module1.ReleaseDC(null, hdcScreen);
                }
                hdcScreen = (HDC__*)null;
            }

        }
        /// <summary>
        /// Always returns true. The 50 ms pause lets the topmost change settle, and any change to
        /// m_bGlobalAbort made during the call is undone.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DoSetTopMost([MarshalAs(UnmanagedType.U1)] bool bTopMostActive)
        {
            bool bRetVal;

            bool bOldGlobalAbort;

            bOldGlobalAbort = m_bGlobalAbort;

            this.TopMost = bTopMostActive;
            Module1.LSM_SleepMilliSeconds(50);
            m_bGlobalAbort = bOldGlobalAbort;

            bRetVal = true;

            return bRetVal;
        }
        /// <summary>
        /// Always returns true, so callers cannot learn from the result whether the visibility
        /// changed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoSetGinaMainDlgVisible([MarshalAs(UnmanagedType.U1)] bool bVisible, [MarshalAs(UnmanagedType.U1)] bool bExplizit)
        {
            bool bRetVal;

            // With bExplizit false, or when the dialog is visible and the user is not the system
            // user, the visibility stays as it is. Module1.RedrawDesktop is still called whenever the
            // requested state differs.
            if (bVisible != this.Visible)
            {
                if (bExplizit == true)
                {
                    if ((m_bSystemUser == true) || (this.Visible == false))
                    {
                        this.Visible = bVisible;
                    }
                }
                Module1.RedrawDesktop(null, 0, 0);
            }
            bRetVal = true;

            return bRetVal;
        }
        /// <summary>
        /// Always returns true; the fields are set to null, so a repeated call finds nothing to
        /// free.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoResetCacheData()
        {
            bool bRetVal;

            bRetVal = true;

            if (m_pPrePassword != null)
            {
                // Both password buffers are overwritten with zeros before they are freed, so the
                // freed memory does not keep the secret; the file ID and ATR are freed without
                // wiping.
                Module1.memset((void *)m_pPrePassword, 0, 257);
                Module1.LSM_DeAllocMemory((void *)m_pPrePassword);
                m_pPrePassword = null;
            }
            if (m_pCacheSCardPass != null)
            {
                Module1.memset((void *)m_pCacheSCardPass, 0, 257);
                Module1.LSM_DeAllocMemory((void *)m_pCacheSCardPass);
                m_pCacheSCardPass = null;
            }
            if (m_pCacheFileID != null)
            {
                Module1.LSM_DeAllocMemory((void *)m_pCacheFileID);
            }
            m_pCacheFileID = null;
            m_dwCacheSCardATR = 0;
            m_dwCacheSCardType = 4;
            if (m_pCacheSCardATR != null)
            {
                Module1.LSM_DeAllocMemory((void *)m_pCacheSCardATR);
            }
            m_pCacheSCardATR = null;

            return bRetVal;
        }
        /// <summary>
        /// True when Module1 does not report a local-account machine.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSyncClient()
        {
            bool bRetVal;

            bRetVal = !Module1.IsLocalAccountMachine(m_pLSOwner, null);

            return bRetVal;
        }
        /// <summary>
        /// Static callback that gets the dialog as an object; null gives false, and a dialog
        /// without a smart-card object counts as having a card.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool IsCardInsert(Object pUserData)
        {
            GUIDlgCredLogon pThis = null;
            bool bRetVal;

            bRetVal = true;

            pThis = (GUIDlgCredLogon)pUserData;
            if (pThis != null)
            {
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            }
            if ((bRetVal == true) && (pThis.m_pLSScard != null))
            {
                // Tests presence only, on the current reader with ctn -1, because no ATR
                // out-pointers are passed; an active SecureID logon overrides a missing card.
                if ((pThis.IsCardPresent(null,null,null,null,pThis.GetCurrentReaderName(),-1,true) == false) && (pThis.m_bSecureID == false))
                {
                    bRetVal = false;
                }
                else
                {
                    bRetVal = true;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// In fast mode only SCardIsPresent is used. In the other mode SCardAPIIsPresent runs first and SCardIsPresent is the fallback.
        /// The ATR is read only when SCardIsPresent succeeds and all three out-pointers are given. Without
        /// them only presence is tested.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsCardPresent(bool* pbSCardAPI, byte* pbATR, uint* pdwATRLen, bool* pbError, sbyte* pReaderP, Int32 ctn, [MarshalAs(UnmanagedType.U1)] bool bCheckCardOnly)
        {
            uint dwScope;
            bool bRetVal;

            bRetVal = false;
            if (m_pLSScard != null)
            {
                // Returns false at once when there is no smart-card object; in the non-fast path
                // SCardAPIIsPresent fills the ATR itself when it succeeds.
                dwScope = 1;
                if ((pbSCardAPI != null) && (pbATR != null) && (pdwATRLen != null))
                {
                    if (m_bUseFastMode == true)
                    {
                        bRetVal = Module1.SCardIsPresent(m_pLSScard, pReaderP, ctn, true, true,dwScope);
                        if (bRetVal == true)
                        {
                            Module1.SCardGetATR(m_pLSScard, pbATR, pdwATRLen);
                        }
                    }
                    else
                    {
                        bRetVal = Module1.SCardAPIIsPresent(m_pLSScard, pbSCardAPI, pbATR, pdwATRLen, pbError, pReaderP, ctn,bCheckCardOnly);
                        if (bRetVal == false)
                        {
                            bRetVal = Module1.SCardIsPresent(m_pLSScard, pReaderP, ctn, true, true,dwScope);
                            if (bRetVal == true)
                            {
                                Module1.SCardGetATR(m_pLSScard, pbATR, pdwATRLen);
                            }
                        }
                    }
                }
                else
                {
                    bRetVal = Module1.SCardIsPresent(m_pLSScard, pReaderP, ctn, true, true,dwScope);
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Runs on the UI thread through ProgressChanged and always returns true. Each animation
        /// property is written only when it differs, so the 100 ms refresh does not reassign
        /// unchanged values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoLogonUpdateGUI()
        {
            bool bRetVal;
            bRetVal = true;
            string sText;

            sText = null;
            btnSecureID.Visible = Module1.g_bSecureIDVisible;
            btnShutdown.Visible = Module1.g_bShutdownVisible;
            sText = new String(m_plblInfo);
            lblInfo.Text = sText;
            sText = null;
            sText = new String(m_plblStart);
            lblStart.Text = sText;
            sText = null;
            if (m_bWin10StyleActive == false)
            {
                // Progress status 1 or 2 shows the wait animation and stops the card one; any
                // other status stops both.
                if ((Module1.g_dwProgressStatus == 2) || (Module1.g_dwProgressStatus == 1))
                {
                    if (((System.Windows.Forms.Control)cgProgressCard).Visible == true)
                    {
                        ((System.Windows.Forms.Control)cgProgressCard).Visible = false;
                    }
                    if (this.cgProgressCard.AutoPlay == true)
                    {
                        this.cgProgressCard.AutoPlay = false;
                    }


                    if (((System.Windows.Forms.Control)cgProgressWait).Visible == false)
                    {
                        ((System.Windows.Forms.Control)cgProgressWait).Visible = true;
                    }
                    if (this.cgProgressWait.AutoPlay == false)
                    {
                        this.cgProgressWait.AutoPlay = true;
                    }
                }
                else
                {
                    if (((System.Windows.Forms.Control)cgProgressCard).Visible == true)
                    {
                        ((System.Windows.Forms.Control)cgProgressCard).Visible = false;
                    }
                    if (this.cgProgressCard.AutoPlay == true)
                    {
                        this.cgProgressCard.AutoPlay = false;
                    }
                    if (((System.Windows.Forms.Control)cgProgressWait).Visible == true)
                    {
                        ((System.Windows.Forms.Control)cgProgressWait).Visible = false;
                    }
                    if (this.cgProgressWait.AutoPlay == true)
                    {
                        this.cgProgressWait.AutoPlay = false;
                    }
                }
            }

            // btnCancel_Click disables Cancel, so the next refresh after a Cancel or ESC turns
            // that into m_bGlobalAbort.
            if (m_bAllowESCKey == true)
            {
                if (btnCancel.Enabled == false)
                {
                    m_bGlobalAbort = true;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Returns the field's pointer itself, so the text is valid only as long as that buffer is.
        /// </summary>
        public unsafe sbyte* GetCurrentReaderName()
        {
            sbyte* pRetVal;

            pRetVal = m_pCurReader;

            return pRetVal;
        }
        /// <summary>
        /// Runs on a worker thread and only asks for GUI refreshes. It stops when
        /// m_bUpdateThreadRun is cleared or a close is requested, and after one last refresh when
        /// CancelAsync (Cancel or ESC) asks it to.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_bUpdateThreadRun = true;
            while (m_bUpdateThreadRun == true)
            {
                if (m_bNotifyCloseThread == true)
                {
                    break;
                }
                // Cancellation is read before reporting, so one last refresh is still posted after
                // a cancel request.
                bool bCancel = backgroundWorker.CancellationPending;
                backgroundWorker.ReportProgress(0);
                if (bCancel == true)
                {
                    break;
                }
                // This pause sets the refresh rate at about ten GUI updates per second.
                Module1.LSM_SleepMilliSeconds(100);
            }
            m_bUpdateThreadRun = false;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            DoLogonUpdateGUI();
        }

        /// <summary>
        /// Marks the worker as ended for the polling in btnCancel_Click and for any check of
        /// m_bNotifyCloseThread.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_bUpdateThreadRun = false;
            m_bNotifyCloseThread = true;
        }
        /// <summary>
        /// Has an effect only when ESC is allowed. It disables the button, which the worker's last
        /// refresh turns into m_bGlobalAbort, and then waits at most 20 × 50 ms = 1 s for the
        /// worker loop to end.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (m_bAllowESCKey == true)
            {
                btnCancel.Enabled = false;
                m_bESCPress = true;
                backgroundWorker.CancelAsync();
                uint dwRetryCount = 20;
                while ((m_bUpdateThreadRun == true) && (dwRetryCount > 0))
                {
                    Module1.LSM_SleepMilliSeconds(50);
                    if (dwRetryCount > 0)
                    {
                        dwRetryCount--;
                    }
                }
            }
        }
        /// <summary>
        /// Hiding SecureID through the global keeps it hidden, because DoLogonUpdateGUI copies that
        /// global on every refresh.
        /// </summary>
        private void btnShutdown_Click(object sender, EventArgs e)
        {
            Module1.g_bSecureIDVisible = false;
            btnSecureID.Visible = Module1.g_bSecureIDVisible;
            btnShutdown.Enabled = false;
            m_bShutdown = true;
            m_bGlobalAbort = true;
            Module1.LSM_SleepMilliSeconds(50);
        }
        /// <summary>
        /// The timer is off while the handler works and is enabled again at the end, so the next
        /// 1000 ms interval starts after this tick's work.
        /// </summary>
        private unsafe void tmrScrSaver_Tick(object sender, EventArgs e)
        {
            tmrScrSaver.Enabled = false;
            if (m_dwChkScreen > 0)
            {
                m_dwChkScreen--;
            }

            // With the screen-saver check off, only m_dwChkScreen and m_bFirstCall change.
            if (Module1.IsScreenSaverCheckOff(m_pLSOwner) == false)
            {
                if (Module1.IsScreenSaverRunning(m_pLSOwner))
                {
                    if (m_bTopMostAfterSceenS == false)
                    {
                        m_bTopMostAfterSceenS = true;
                    }
                    m_dwScreenTO = 50;//Reset to next Delay
                }
                else //not on ScreenSaver
                {
                    // When the saver has ended, the dialog is raised topmost and the desktop
                    // redrawn, then the earlier TopMost value comes back.
                    if (m_bTopMostAfterSceenS == true)
                    {
                        /* Bei einem Fast-Fast-User-Switch-Unlock, muss die Pin-Maske wieder auf dem
                        Desktop angezeigt werden (z.B. nach dem Email-Empfang)!
                        */
                        var bOldTopMost = TopMost;
                        TopMost = true;
                        Module1.LSM_SleepMilliSeconds(50);
                        Module1.RedrawDesktop(null, 0, 0);
                        m_bTopMostAfterSceenS = false;
                        TopMost = bOldTopMost;
                    }
                    if (m_dwScreenTO > 0)
                    {
                        m_dwScreenTO--;
                    }
                }
                // Starting from 50 without a screen saver, about 49 ticks later the value reaches
                // 1, which resets it to 50 and requests the screen and power-management check.
                if (m_dwScreenTO <= 1)
                {
                    m_dwScreenTO = 50;
                    m_bChkScreenSaferAndPowerManagment = true;
                }
            }
            // Cleared after every tick, so it is true only until the first tick has run.
            m_bFirstCall = false;
            tmrScrSaver.Enabled = true;
        }

        /// <summary>
        /// Keys count only while the dialog is visible: F10 opens the certificate manager unless it
        /// is already open, and ESC goes through the Cancel handler.
        /// </summary>
        private void GUIDlgCredLogon_KeyDown(object sender, KeyEventArgs e)
        {

            if ((this.Visible) && (e != null))
            {
                if (e.KeyValue == 121)//KeyCode = F10
                {
                    if (m_bOnCertMgr == false)
                    {
                        DoCertificateMgr();
                    }
                    e.Handled = true;
                }
                if (e.KeyValue == 0xD)//KeyCode = Enter
                {
                    // Enter is not handled here
                }
                else if (e.KeyValue == 0x1B)//KeyCode = ESC
                {
                    if (m_bAllowESCKey == true)
                    {
                        btnCancel_Click(sender, e);
                    }
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// e.Location is relative to the control that raised the event, so the anchor is a client
        /// position.
        /// </summary>
        private void GUIDlgCredLogon_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e != null) && (e.Button == MouseButtons.Left))
            {
                m_LocPoint = e.Location;
                m_bLocPointValid = true;
            }
        }
        private void GUIDlgCredLogon_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving by the offset from the anchor keeps the cursor over the same client point;
            // e.g. anchor (20,30) and cursor (25,28) move the window +5 and -2.
            if ((m_bWin10StyleActive == false) && (m_bLocPointValid == true) && (e != null) && (e.Button == MouseButtons.Left))
            {
                this.Left = this.Left + (e.Location.X - m_LocPoint.X);
                this.Top = this.Top + (e.Location.Y - m_LocPoint.Y);
            }

        }

        private void GUIDlgCredLogon_Deactivate(object sender, EventArgs e)
        {
            // Dropping the anchor stops a drag from resuming after the dialog loses activation.
            m_bLocPointValid = false;
        }


        private void GUIDlgCredLogon_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In the Win10 style a hovered button grows by 2 points in bold and MouseLeave takes off 2
        /// again, e.g. 13 → 15 → 13.
        /// </summary>
        private void btnWin10Style_MouseEnter(object sender, EventArgs e)
        {
            Button button;
            System.Drawing.Font fontActFont;

            button = (Button)sender;


            if ((m_bWin10StyleActive == true) && (button != null))
            {
                fontActFont = new Font(button.Font.Name, (float)((double)button.Font.Size + (double)2), System.Drawing.FontStyle.Bold);
                button.Font = fontActFont;
            }
        }

        private void btnWin10Style_MouseLeave(object sender, EventArgs e)
        {
            Button button;
            System.Drawing.Font fontActFont;

            button = (Button)sender;


            if ((m_bWin10StyleActive == true) && (button != null))
            {
                fontActFont = new Font(button.Font.Name, (float)((double)button.Font.Size - (double)2), System.Drawing.FontStyle.Bold);
                button.Font = fontActFont;
            }
        }

        /// <summary>
        /// Stops on its first tick, so each start of this timer gives a single tick.
        /// </summary>
        private void tmrBackGround_Tick(object sender, EventArgs e)
        {
            this.tmrBackGround.Stop();
        }

        /// <summary>
        /// Switches the form to user-painted, double-buffered drawing that repaints on resize.
        /// </summary>
        private void GUIDlgCredLogon_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions reach the finally block, so base.Dispose
        /// still runs if ReleaseResources fails with one.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips ReleaseResources and only passes false to the base
                // class.
                base.Dispose(false);
            }
        }
    }
}
