/*
 * Opens the import/save dialog with a new owner, initialized and shown, then presses one of its
 * buttons and checks the event it records in m_LSEvent.
 */
using System.Windows.Forms;
using APMPGUI;
using Xunit;

namespace Tests
{
    public unsafe class GUIImportSaveTests
    {
        private static GUIImportSave Open()
        {
            var dlg = new GUIImportSave();
            dlg.m_pLSOwner = Module1.NewLSOwner();
            Assert.True(dlg.LSInitializeComponent());
            dlg.Show();
            return dlg;
        }

        [Fact]
        public void ForwardWithCreateNewEndsWithTheSaveEvent()
        {
            using (var dlg = Open())
            {
                FormDriver.Field<RadioButton>(dlg, "rbSave").Checked = true;
                // With rbSave checked, Forward records the save event and hides the dialog.
                FormDriver.Field<Button>(dlg, "btnForward").PerformClick();
                Assert.Equal(tag_TLSEvent.LSEVT_IMPSIMP_OPTSAVE, dlg.m_LSEvent);
                Assert.False(dlg.Visible);
            }
        }

        [Fact]
        public void CancelAndTheCloseButtonEndWithTheCancelEvent()
        {
            using (var dlg = Open())
            {
                FormDriver.Field<RadioButton>(dlg, "rbImport").Checked = true;
                // Cancel records the cancel event even with rbImport chosen.
                FormDriver.Field<Button>(dlg, "btnCancel").PerformClick();
                Assert.Equal(tag_TLSEvent.LSEVT_IMPSIMP_CANCEL, dlg.m_LSEvent);
            }
            // A second, fresh dialog, so the close button's event cannot be left over from the
            // cancel above.
            using (var dlg = Open())
            {
                FormDriver.Field<ToolStripButton>(dlg, "btnClose").PerformClick();
                Assert.Equal(tag_TLSEvent.LSEVT_IMPSIMP_CANCEL, dlg.m_LSEvent);
            }
        }
    }
}
