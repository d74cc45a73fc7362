/*
 * Drives the logon dialog GUIDlgCredLogon through its own handlers and checks the flags and
 * controls those handlers change. Each test gets a new dialog from the constructor, which first
 * sets the shared Module1 globals and then requires LSInitializeComponent to succeed. Outside
 * input comes from files named in environment variables (a card, a screensaver) and from private
 * event handlers called through FormDriver. Tests that read painted controls call Show first.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using APMPGUI;
using CG.Animation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test gets its own dialog and scratch folder; Dispose closes the dialog, disposes it and
    /// deletes the folder.
    /// </summary>
    public unsafe class CredLogonTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps test instances from sharing folders; the card and
        /// screensaver files are written here.
        /// </summary>
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "logon-" + Guid.NewGuid())).FullName;
        private readonly GUIDlgCredLogon m_Dlg;

        public CredLogonTests()
        {
            // As the example, the dialog's host, does it.
            Module1.g_dwProgressStatus = 0;
            // The Module1 globals are static and shared by every test, so each constructor resets
            // them: progress 0 starts without a wait state, and the chained assignment sets both
            // visibility flags to true.
            Module1.g_bShutdownVisible = Module1.g_bSecureIDVisible = true;
            m_Dlg = new GUIDlgCredLogon
            {
                m_pLSOwner = Module1.NewLSOwner(),
                m_pLSUserConfig = (TLSUserConfig*)Module1.LSM_GetMemAndClear(736),
                m_pLSSkin = (TLSSkin*)Module1.LSM_GetMemAndClear(200),
                m_pLSScard = (TLSSCard*)Module1.LSM_GetMemAndClear((ulong)sizeof(TLSSCard)),
                m_plblInfo = (sbyte*)Marshal.StringToHGlobalAnsi("Insert your card"),
                m_plblStart = (sbyte*)Marshal.StringToHGlobalAnsi("Welcome"),
            };
            // Setup fails here if the dialog cannot build its controls from the blocks assigned
            // above.
            Assert.True(m_Dlg.LSInitializeComponent());
        }

        public void Dispose()
        {
            // Environment variables are process-wide, and the card test sets LS_SCARD_FILE without
            // resetting it, so it is cleared here before the next test's dialog could see a card.
            Environment.SetEnvironmentVariable("LS_SCARD_FILE", null);
            m_Dlg.Close();
            m_Dlg.Dispose();
            Directory.Delete(m_Dir, true);
        }

        /// <summary>
        /// Shows the dialog. Its worker reports to the window's message loop, not to the test's
        /// context (which would wait for the worker to end).
        /// </summary>
        private void Show()
        {
            // Installed before Show so the dialog's worker starts under the window's context;
            // DoEvents then runs the first queued messages before the test reads controls.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            m_Dlg.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Calls the private KeyDown handler directly with the dialog as sender, so no focus or
        /// real key press is needed.
        /// </summary>
        private void Key(Keys key) => FormDriver.Call(m_Dlg, "GUIDlgCredLogon_KeyDown", m_Dlg, new KeyEventArgs(key));

        [Fact]
        public void ShowsTheHostsTextsAndTheWaitAnimationWhileWaiting()
        {
            Show();
            Assert.Equal("Insert your card", FormDriver.Field<Label>(m_Dlg, "lblInfo").Text);
            Assert.Equal("Welcome", FormDriver.Field<Label>(m_Dlg, "lblStart").Text);
            var wait = FormDriver.Field<CGAnimation>(m_Dlg, "cgProgressWait");
            // DoLogonUpdateGUI reads the global status: 1 must show the wait animation and set it
            // playing, and 0 must hide it again.
            Module1.g_dwProgressStatus = 1;
            m_Dlg.DoLogonUpdateGUI();
            Assert.True(wait.Visible && wait.AutoPlay);
            Module1.g_dwProgressStatus = 0;
            m_Dlg.DoLogonUpdateGUI();
            Assert.False(wait.Visible);
        }

        [Fact]
        public void EscapeAbortsOnlyWhenAllowedAndF10OpensTheCertificateManager()
        {
            Show();
            // While m_bAllowESCKey is unset, Escape must leave both flags false; once it is set,
            // the same key sets both.
            Key(Keys.Escape);
            m_Dlg.DoLogonUpdateGUI();
            Assert.False(m_Dlg.m_bESCPress || m_Dlg.m_bGlobalAbort);
            m_Dlg.m_bAllowESCKey = true;
            Key(Keys.Escape);
            m_Dlg.DoLogonUpdateGUI();
            Assert.True(m_Dlg.m_bESCPress && m_Dlg.m_bGlobalAbort);
            // Record marks the launch log; Wait returns the one launch after the mark, which must
            // be the certificate manager console.
            string log = Desktop.Record();
            Key(Keys.F10);
            Assert.Equal(new[] { "certmgr.msc" }, Desktop.Wait(log, 1));
        }

        [Fact]
        public void ShutdownAndSecureIDEndTheLogon()
        {
            Show();
            FormDriver.Call(m_Dlg, "btnShutdown_Click", m_Dlg, EventArgs.Empty);
            Assert.True(m_Dlg.m_bShutdown && m_Dlg.m_bGlobalAbort);
            // Cleared between the clicks so the second assertion shows that the SecureID click
            // sets the abort flag itself.
            m_Dlg.m_bGlobalAbort = false;
            FormDriver.Call(m_Dlg, "btnSecureID_Click", m_Dlg, EventArgs.Empty);
            Assert.True(m_Dlg.m_bSecureID && m_Dlg.m_bGlobalAbort);
        }

        [Fact]
        public void TheNewDesignTakesTheScreenAsBackgroundAndRecoloursTheTexts()
        {
            m_Dlg.m_bNewLogonDesign = true;
            // A coloured desktop behind the dialog: its background is what it covers.
            var colour = System.Drawing.Color.FromArgb(200, 40, 150);
            // The borderless form fills the primary screen with a known colour; ten rounds of
            // events and 20 ms sleeps (about 200 ms) let it paint before the dialog shows. The
            // form is disposed at the end of the block, so the dialog's background must already
            // hold the colour.
            using (var desktop = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = colour, StartPosition = FormStartPosition.Manual, Bounds = Screen.PrimaryScreen.Bounds })
            {
                desktop.Show();
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Show();
            }
            Assert.True(m_Dlg.m_bWin10StyleActive);
            Assert.Equal(FormBorderStyle.None, m_Dlg.FormBorderStyle);
            var background = (System.Drawing.Bitmap)m_Dlg.BackgroundImage;
            // Samples the middle column a quarter of the way down; it must equal (200, 40, 150)
            // exactly.
            Assert.Equal(colour.ToArgb(), background.GetPixel(background.Width / 2, background.Height / 4).ToArgb());
            // Each button's text is whole in its bigger, bold font, and in the bigger one yet while the mouse is over it.
            foreach (string name in new[] { "btnCancel", "btnShutdown", "btnSecureID" })
            {
                var button = FormDriver.Field<Button>(m_Dlg, name);
                // The text must fit with at least 8 pixels to spare in the client width.
                Assert.True(TextRenderer.MeasureText(button.Text, button.Font).Width <= button.ClientSize.Width - 8, name);
                float size = button.Font.Size;
                FormDriver.Call(button, "OnMouseEnter", EventArgs.Empty);
                Assert.True(button.Font.Size > size && TextRenderer.MeasureText(button.Text, button.Font).Width <= button.ClientSize.Width - 8, name);
                // Leaving is sent so the next button is not tested while this one is still
                // hovered.
                FormDriver.Call(button, "OnMouseLeave", EventArgs.Empty);
            }
            var text = FormDriver.Field<Label>(m_Dlg, "lblInfo").ForeColor;
            Assert.True(text.ToArgb() == System.Drawing.Color.Black.ToArgb() || text.ToArgb() == System.Drawing.Color.White.ToArgb());
            // Text that reads on the sampled colour: dark on light, light on dark.
            Assert.Equal(0x000000u, Module1.GetReadableTextColor(0xC0E0F0, 186));
            Assert.Equal(0xFFFFFFu, Module1.GetReadableTextColor(0x202020, 186));
        }

        [Fact]
        public void TheScreenSaverTimerBringsTheDialogBackToTheTopAfterTheScreenSaver()
        {
            string saver = Path.Combine(m_Dir, "screensaver");
            File.WriteAllText(saver, "");
            Environment.SetEnvironmentVariable("LS_SCREENSAVER_FILE", saver);
            // With the file present the tick sets the top-most flag and m_dwScreenTO to 50; after
            // the file is deleted, the next tick clears the flag and counts 50 down to 49.
            FormDriver.Call(m_Dlg, "tmrScrSaver_Tick", m_Dlg, EventArgs.Empty);
            Assert.True(m_Dlg.m_bTopMostAfterSceenS);
            Assert.Equal(50u, m_Dlg.m_dwScreenTO);
            File.Delete(saver);
            FormDriver.Call(m_Dlg, "tmrScrSaver_Tick", m_Dlg, EventArgs.Empty);
            Assert.False(m_Dlg.m_bTopMostAfterSceenS);
            Assert.Equal(49u, m_Dlg.m_dwScreenTO);
            Environment.SetEnvironmentVariable("LS_SCREENSAVER_FILE", null);
        }

        [Fact]
        public void TheReaderSeesACardOnlyWhileOneIsInserted()
        {
            // LS_SCARD_FILE is not set yet, so no card is seen.
            Assert.False(GUIDlgCredLogon.IsCardInsert(m_Dlg));
            string card = Path.Combine(m_Dir, "card");
            // The file holds four hex bytes as text, so IsCardPresent reports an ATR of length 4
            // starting with 0x3B in the 36-byte stack buffer.
            File.WriteAllText(card, "3B 8F 80 01");
            Environment.SetEnvironmentVariable("LS_SCARD_FILE", card);
            Assert.True(GUIDlgCredLogon.IsCardInsert(m_Dlg));
            bool api, error;
            byte* atr = stackalloc byte[36];
            uint length;
            Assert.True(m_Dlg.IsCardPresent(&api, atr, &length, &error, null, -1, true));
            Assert.Equal(4u, length);
            Assert.Equal(0x3B, atr[0]);
        }
    }
}
