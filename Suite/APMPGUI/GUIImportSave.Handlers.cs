using System;
using System.Windows.Forms;

namespace APMPGUI
{
    /// <summary>The handlers the designer half wires and the sources lacked.</summary>
    public unsafe partial class GUIImportSave
    {
        private void GUIImportSave_Shown(object sender, EventArgs e)
        {
            // The host's texts replace the designer's placeholders where it gave them.
            if (m_pProductID != null)
                this.lblTitle.Text = new string(m_pProductID);
            if (m_pImportText != null)
                this.rbImport.Text = new string(m_pImportText);
            if (m_pSaveText != null)
                this.rbSave.Text = new string(m_pSaveText);
        }

        private void GUIImportSave_Activated(object sender, EventArgs e)
        {
            this.btnForward.Focus();
        }
    }
}
