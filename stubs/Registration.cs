using System.Windows.Forms;

/// <summary>
/// Stand-in for the licence server and its registration dialog: it always refuses, and no
/// product is ever registered, nor any trial valid.
/// </summary>
internal unsafe partial class Module1
{
    internal static bool ShowRegistration(TLSOwner* pLSOwner, long dwOption, bool bModal)
    {
        MessageBox.Show("The licence server refused the registration.", "Registration");
        return false;
    }

    internal static bool XLS_IsRegOK(TLSOwner* pLSOwner, sbyte* pProductID, bool bCheck)
    {
        return false;
    }

    internal static bool XLS_IsTrialOK(TLSOwner* pLSOwner, sbyte* pProductID)
    {
        return false;
    }
}
