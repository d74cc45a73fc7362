using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Sorts a list view by one column: sort type 1 compares the texts, 2 their numbers, 3 their
/// dates (a text that is no number or date sorts as text). bOrder true sorts ascending.
/// </summary>
public class ListViewItemComparer : IComparer
{
    private readonly int m_iColumn;
    private readonly bool m_bOrder;
    private readonly uint m_dwSortType;

    public ListViewItemComparer(int column, bool order, uint sortType)
    {
        m_iColumn = column;
        m_bOrder = order;
        m_dwSortType = sortType;
    }

    public int Compare(object x, object y)
    {
        string a = Text(x), b = Text(y);
        int result;
        if (m_dwSortType == 2 && double.TryParse(Number(a), NumberStyles.Float, CultureInfo.CurrentCulture, out double na)
            && double.TryParse(Number(b), NumberStyles.Float, CultureInfo.CurrentCulture, out double nb))
            result = na.CompareTo(nb);
        else if (m_dwSortType == 3 && DateTime.TryParse(a, out DateTime da) && DateTime.TryParse(b, out DateTime db))
            result = da.CompareTo(db);
        else
            result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
        return m_bOrder ? result : -result;
    }

    private string Text(object item)
    {
        var subItems = ((ListViewItem)item).SubItems;
        return m_iColumn < subItems.Count ? subItems[m_iColumn].Text : "";
    }

    /// <summary>The number at the start of a text such as "12 KB".</summary>
    private static string Number(string text)
    {
        int end = 0;
        while (end < text.Length && (char.IsDigit(text[end]) || text[end] == '.' || text[end] == ',' || text[end] == '-'))
            end++;
        return text.Substring(0, end);
    }
}
