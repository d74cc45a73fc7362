/*
 * Shows a dialog where the user picks between importing an existing file and creating a new one,
 * and records the pick in m_LSEvent as the form closes. The header panel, its tool strip and the
 * title label share one pair of mouse handlers, so dragging any of them moves the window. Native
 * pointers kept in public fields are freed by ReleaseResources when the form is disposed.
 * LSInitializeComponent builds the controls and reports any failure as false rather than throwing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace APMPGUI
{
    public unsafe partial class GUIImportSave : Form
    {
        private Container components;
        private Panel pnlInfoHeader;
        private Label lblInfo;
        private RadioButton rbImport;
        private Button btnForward;
        private Button btnCancel;
        private Panel pnlInfoButton;
        private ToolStrip toolStrip;
        private ToolStripButton btnClose;
        private ToolStripLabel lblTitle;
        private RadioButton rbSave;
        public sbyte* m_pProductID;
        public sbyte* m_pUsrNam;
        public bool m_bGlobalAbort;
        public bool* m_pbAbort;
        public TLSErrorInf* m_pLSErrorInf;
        public TLSFile* m_pLSFile;
        public HWND__* m_hWndParent;
        public TLSUserConfig* m_pLSUserConfig;
        public TLSErrHandler* m_pLSErrHandler;
        public TLSOwner* m_pLSOwner;
        public TLSSkin* m_pLSSkin;
        public uint m_dwOption;
        public sbyte* m_pImportText;
        public sbyte* m_pSaveText;
        public tag_TLSEvent m_LSEvent;
        public bool m_bLocPointValid;
        public Point m_LocPoint;
        public FormBorderStyle m_FormBorderStyle;
        /// <summary>
        /// Each pointer is set to null after release, so calling this again skips the ones already
        /// freed.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (m_pProductID != null)
                Module1.LSM_DeAllocMemory(m_pProductID);
            m_pProductID = null;
            if (m_pUsrNam != null)
                Module1.LSM_DeAllocMemory(m_pUsrNam);
            m_pUsrNam = null;
            if (m_pLSOwner != null)
                Module1.ReleaseLSObjRef(m_pLSOwner);
            m_pLSOwner = null;
            if (m_pLSFile != null)
                Module1.ReleaseLSFile(m_pLSFile);
            m_pLSFile = null;
            if (m_pLSUserConfig != null)
                Module1.delete(m_pLSUserConfig, 736UL);
            m_pLSUserConfig = null;
            if (m_pLSSkin != null)
                Module1.delete(m_pLSSkin, 200UL);
            m_pLSSkin = null;
            if (components == null)
                return;
            components.Dispose();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = (ComponentResourceManager) new ComponentResourceManager(typeof (GUIImportSave));
            this.pnlInfoHeader = new Panel();
            this.toolStrip = new ToolStrip();
            this.btnClose = new ToolStripButton();
            this.lblTitle = new ToolStripLabel();
            this.lblInfo = new Label();
            this.rbImport = new RadioButton();
            this.rbSave = new RadioButton();
            this.btnForward = new Button();
            this.btnCancel = new Button();
            this.pnlInfoButton = new Panel();
            this.pnlInfoHeader.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pnlInfoButton.SuspendLayout();
            this.SuspendLayout();
            this.pnlInfoHeader.BackColor = SystemColors.ControlDarkDark;
            this.pnlInfoHeader.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlInfoHeader.Controls.Add((Control) this.toolStrip);
            this.pnlInfoHeader.Controls.Add((Control) this.lblInfo);
            this.pnlInfoHeader.Dock = DockStyle.Top;
            this.pnlInfoHeader.Location = new Point(0, 0);
            this.pnlInfoHeader.Name = "pnlInfoHeader";
            this.pnlInfoHeader.Size = new Size(490, 74);
            this.pnlInfoHeader.TabIndex = 6;
            this.pnlInfoHeader.MouseMove += new MouseEventHandler(this.pnlInfoHeader_MouseMove);
            this.pnlInfoHeader.MouseDown += new MouseEventHandler(this.pnlInfoHeader_MouseDown);
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = SystemColors.ControlDarkDark;
            this.toolStrip.BackgroundImageLayout = ImageLayout.None;
            this.toolStrip.GripMargin = new Padding(0);
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[2]
            {
        (System.Windows.Forms.ToolStripItem) this.btnClose,
        (System.Windows.Forms.ToolStripItem) this.lblTitle
            });
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(490, 32);
            this.toolStrip.TabIndex = 26;
            this.toolStrip.MouseDown += new MouseEventHandler(this.pnlInfoHeader_MouseDown);
            this.toolStrip.MouseMove += new MouseEventHandler(this.pnlInfoHeader_MouseMove);
            this.btnClose.Alignment = ToolStripItemAlignment.Right;
            this.btnClose.AutoToolTip = false;
            this.btnClose.BackColor = SystemColors.ControlDarkDark;
            this.btnClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnClose.Font = new Font("Webdings", 9.134328f);
            this.btnClose.ForeColor = SystemColors.ControlLight;
            this.btnClose.Image = (Image) componentResourceManager.GetObject("btnClose.Image");
            this.btnClose.ImageTransparentColor = Color.Transparent;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 29);
            this.btnClose.Text = "r";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.lblTitle.ForeColor = SystemColors.ControlLight;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(35, 29);
            this.lblTitle.Text = "1Title";
            this.lblTitle.MouseMove += new MouseEventHandler(this.pnlInfoHeader_MouseMove);
            this.lblTitle.MouseDown += new MouseEventHandler(this.pnlInfoHeader_MouseDown);
            this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.Font = new Font("Microsoft Sans Serif", 6.985075f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.lblInfo.ForeColor = SystemColors.ControlLight;
            this.lblInfo.ImeMode = ImeMode.NoControl;
            this.lblInfo.Location = new Point(3, 36);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(484, 36);
            this.lblInfo.TabIndex = 10;
            this.lblInfo.Text = "1Info";
            this.rbImport.AutoSize = true;
            this.rbImport.Location = new Point(60, 98);
            this.rbImport.Name = "rbImport";
            this.rbImport.Size = new Size(171, 17);
            this.rbImport.TabIndex = 7;
            this.rbImport.TabStop = true;
            this.rbImport.Text = "1Vorhandene Datei importieren";
            this.rbImport.UseVisualStyleBackColor = true;
            this.rbSave.AutoSize = true;
            this.rbSave.Location = new Point(60, 138);
            this.rbSave.Name = "rbSave";
            this.rbSave.Size = new Size(127, 17);
            this.rbSave.TabIndex = 8;
            this.rbSave.TabStop = true;
            this.rbSave.Text = "1Neue Datei erstellen";
            this.rbSave.UseVisualStyleBackColor = true;
            this.btnForward.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnForward.AutoSize = true;
            this.btnForward.BackColor = Color.Transparent;
            this.btnForward.FlatStyle = FlatStyle.Flat;
            this.btnForward.ForeColor = SystemColors.ControlLight;
            this.btnForward.ImeMode = ImeMode.NoControl;
            this.btnForward.Location = new Point(361, 10);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new Size(120, 50);
            this.btnForward.TabIndex = 1;
            this.btnForward.Text = "1Weiter";
            this.btnForward.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnForward.UseVisualStyleBackColor = false;
            this.btnForward.Click += new EventHandler(this.btnForward_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLight;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(232, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 50);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "1Abbruch";
            this.btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.pnlInfoButton.BackColor = SystemColors.ControlDarkDark;
            this.pnlInfoButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlInfoButton.Controls.Add((Control) this.btnCancel);
            this.pnlInfoButton.Controls.Add((Control) this.btnForward);
            this.pnlInfoButton.Dock = DockStyle.Bottom;
            this.pnlInfoButton.Location = new Point(0, 180);
            this.pnlInfoButton.Name = "pnlInfoButton";
            this.pnlInfoButton.Size = new Size(490, 68);
            this.pnlInfoButton.TabIndex = 5;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(490, 248);
            this.ControlBox = false;
            this.Controls.Add((Control) this.rbSave);
            this.Controls.Add((Control) this.rbImport);
            this.Controls.Add((Control) this.pnlInfoHeader);
            this.Controls.Add((Control) this.pnlInfoButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GUIImportSave";
            this.ShowInTaskbar = false;
            this.Deactivate += new EventHandler(this.GUIImportSave_Deactivate);
            this.Load += new EventHandler(this.GUIImportSave_Load);
            this.Shown += new EventHandler(this.GUIImportSave_Shown);
            this.Activated += new EventHandler(this.GUIImportSave_Activated);
            this.pnlInfoHeader.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlInfoButton.ResumeLayout(false);
            this.pnlInfoButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The attribute lets the catch also receive corrupted-state exceptions such as access
        /// violations on .NET Framework, so every failure while building the controls turns into
        /// false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LSInitializeComponent()
        {
            try
            {
                this.InitializeComponent();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_LSEvent = tag_TLSEvent.LSEVT_IMPSIMP_CANCEL;
            this.Close();
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            // If neither option is checked, m_LSEvent keeps whatever value it had before the form
            // closes.
            if (this.rbImport.Checked)
                this.m_LSEvent = tag_TLSEvent.LSEVT_IMPSIMP_OPTIMPORT;
            if (this.rbSave.Checked)
                this.m_LSEvent = tag_TLSEvent.LSEVT_IMPSIMP_OPTSAVE;
            this.Close();
        }

        /// <summary>
        /// The grab point is stored in the coordinates of the control that was pressed.
        /// </summary>
        private void pnlInfoHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            this.m_LocPoint = e.Location;
            this.m_bLocPointValid = true;
        }

        private void pnlInfoHeader_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.m_bLocPointValid || e == null || e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            // The pressed control moves with the form, so e.Location stays relative to it and its
            // distance from the grab point is the drag step. For example, a grab at (100,10) and
            // the mouse at (110,14) move the form 10 right and 4 down.
            this.Left += e.Location.X - this.m_LocPoint.X;
            this.Top += e.Location.Y - this.m_LocPoint.Y;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing from the tool strip records the same cancel event as the Cancel button.
            this.btnCancel_Click(sender, e);
        }

        private void GUIImportSave_Deactivate(object sender, EventArgs e)
        {
            // Losing focus clears the grab, so a drag only resumes after a new left-button press.
            this.m_bLocPointValid = false;
        }

        private void GUIImportSave_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finally block makes base.Dispose run even if releasing a native resource throws.
            // The finalizer path (disposing false) leaves the native pointers alone.
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
