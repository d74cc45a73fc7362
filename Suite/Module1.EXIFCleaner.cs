using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using EXIFCleanerx64.Common;

/// <summary>
/// EXIFCleaner's own logic: the image list, reading an image's EXIF entries, removing them and
/// writing reduced copies.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>The image types a folder is searched for.</summary>
    private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".jpe", ".tif", ".tiff", ".png" };

    internal static sbyte* XLS_TXT_BZN_EXIFCLEAN(TLSOwner* pLSOwner) => XlsText("TXT_BZN_EXIFCLEAN");
    internal static sbyte* XLS_TXT_JUSTFORREGVERSIONS(TLSOwner* pLSOwner) => XlsText("TXT_JUSTFORREGVERSIONS");
    internal static sbyte* XLS_TXT_EXPORT_REDUCED(TLSOwner* pLSOwner) => XlsText("TXT_EXPORT_REDUCED");
    internal static sbyte* XLS_TXT_EMAIL_REDUCED(TLSOwner* pLSOwner) => XlsText("TXT_EMAIL_REDUCED");

    /// <summary>
    /// Adds the dropped or chosen files to the record's image list; a folder adds the images in
    /// it and its subfolders. A file already listed is not added again.
    /// </summary>
    internal static bool XLS_DropFilesToLSListView(TEXIFCleaner* pEXIFClean, TLSStringList* pLSDropFiles)
    {
        if (pEXIFClean == null || pLSDropFiles == null || !(Control.FromHandle((IntPtr)pEXIFClean->hWndImages) is ListView listView))
            return false;
        var listed = new HashSet<string>(listView.Items.Cast<ListViewItem>().Select(i => new string(((TEXIFItem)i.Tag).pFileName)));
        bool added = false;
        listView.BeginUpdate();
        for (int i = 0; i < pLSDropFiles->List.dwCount; i++)
        {
            string path = new string((sbyte*)pLSDropFiles->List.ppItems[i]);
            IEnumerable<string> files = Directory.Exists(path)
                ? Directory.GetFiles(path, "*", SearchOption.AllDirectories).Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f)
                : new[] { path };
            foreach (string file in files.Where(f => File.Exists(f) && listed.Add(f)))
            {
                AddImageItem(listView, file);
                added = true;
            }
        }
        listView.EndUpdate();
        return added;
    }

    /// <summary>Lists one file: its name, folder, size and number of EXIF entries, with a thumbnail.</summary>
    private static void AddImageItem(ListView listView, string file)
    {
        var item = new TEXIFItem
        {
            bValid = true,
            pName = (sbyte*)Marshal.StringToHGlobalAnsi(Path.GetFileName(file)),
            pFileName = (sbyte*)Marshal.StringToHGlobalAnsi(file),
            pszPara1 = (sbyte*)Marshal.StringToHGlobalAnsi((new FileInfo(file).Length + 1023) / 1024 + " KB"),
        };
        var entries = ReadExifEntries(file, out string problem);
        item.pszPara2 = (sbyte*)Marshal.StringToHGlobalAnsi(problem == null ? entries.Count.ToString() : "-");
        var listItem = new ListViewItem(new[] { Path.GetFileName(file), Path.GetDirectoryName(file), new string(item.pszPara1), new string(item.pszPara2) }) { Tag = item };
        if (problem == null && listView.SmallImageList != null)
        {
            using (var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
                listView.SmallImageList.Images.Add(file, new Bitmap(image, listView.SmallImageList.ImageSize));
            listItem.ImageKey = file;
        }
        listView.Items.Add(listItem);
    }

    /// <summary>Takes all images out of the list and frees their records.</summary>
    internal static void ClearImageList(ListView listView)
    {
        foreach (ListViewItem item in listView.Items)
            (item.Tag as TEXIFItem)?.Dispose();
        listView.Items.Clear();
        listView.SmallImageList?.Images.Clear();
    }

    /// <summary>
    /// With bRemember the first selected image's place goes to dwSelectedFile; without it the
    /// image at that place is selected again (after the list changed).
    /// </summary>
    internal static bool XLS_SelectSelectedFiles(TEXIFCleaner* pEXIFClean, ListView listView, bool bRemember)
    {
        if (pEXIFClean == null || listView.Items.Count == 0)
            return false;
        if (bRemember)
        {
            if (listView.SelectedIndices.Count == 0)
                return false;
            pEXIFClean->dwSelectedFile = (uint)listView.SelectedIndices[0];
            return true;
        }
        int index = (int)Math.Min(pEXIFClean->dwSelectedFile, (uint)listView.Items.Count - 1);
        listView.Items[index].Selected = true;
        return true;
    }

    /// <summary>
    /// The image's EXIF entries, tag and value; problem tells why the file could not be read
    /// as an image (null when it could).
    /// </summary>
    internal static List<KeyValuePair<string, string>> ReadExifEntries(string file, out string problem)
    {
        var entries = new List<KeyValuePair<string, string>>();
        problem = null;
        try
        {
            // Mono's image from a stream lacks the EXIF entries: read the file itself. Mono hands
            // the numbers in the file's byte order, which "MM" after "Exif" makes big-endian.
            byte[] head = new byte[64];
            using (var stream = File.OpenRead(file))
                stream.Read(head, 0, head.Length);
            bool swap = Type.GetType("Mono.Runtime") != null && Encoding.ASCII.GetString(head).Contains("Exif\0\0MM");
            using (var image = Image.FromFile(file))
                foreach (PropertyItem property in image.PropertyItems)
                    entries.Add(new KeyValuePair<string, string>("0x" + property.Id.ToString("X4"), PropertyText(property, swap)));
        }
        catch (Exception e)
        {
            problem = "No image: " + e.Message;
        }
        return entries;
    }

    /// <summary>An EXIF value as text: strings as they are, numbers and fractions decoded.</summary>
    private static string PropertyText(PropertyItem property, bool swap)
    {
        byte[] v = property.Value ?? new byte[0];
        Func<int, int, uint> number = (offset, size) =>
        {
            uint n = 0;
            for (int i = 0; i < size; i++)
                n |= (uint)v[offset + i] << (8 * (swap ? size - 1 - i : i));
            return n;
        };
        switch (property.Type)
        {
            case 2:
                return Encoding.ASCII.GetString(v).TrimEnd('\0');
            case 3:
                return string.Join(" ", Enumerable.Range(0, v.Length / 2).Select(i => number(i * 2, 2)));
            case 4:
                return string.Join(" ", Enumerable.Range(0, v.Length / 4).Select(i => number(i * 4, 4)));
            case 5:
                return string.Join(" ", Enumerable.Range(0, v.Length / 8).Select(i => number(i * 8, 4) + "/" + number(i * 8 + 4, 4)));
            default:
                return BitConverter.ToString(v.Take(16).ToArray());
        }
    }

    /// <summary>Lists the image's EXIF entries in lvExif and, when it can't be read, the problem in lvError.</summary>
    internal static void ShowImageInfo(string file, ListView lvExif, ListView lvError)
    {
        lvExif.BeginUpdate();
        lvExif.Items.Clear();
        lvError.Items.Clear();
        var entries = ReadExifEntries(file, out string problem);
        foreach (var entry in entries)
            lvExif.Items.Add(new ListViewItem(new[] { entry.Key, entry.Value }));
        if (problem != null)
            lvError.Items.Add(new ListViewItem(new[] { Path.GetFileName(file), problem }));
        lvExif.EndUpdate();
    }

    /// <summary>
    /// The JPEG without its EXIF segments (APP1 starting "Exif"); null when the data is no JPEG.
    /// </summary>
    internal static byte[] RemoveExif(byte[] jpeg)
    {
        if (jpeg.Length < 4 || jpeg[0] != 0xFF || jpeg[1] != 0xD8)
            return null;
        var output = new MemoryStream();
        output.Write(jpeg, 0, 2);
        int pos = 2;
        // Each segment before the image data: FF, marker, 2-byte length (counting itself).
        while (pos + 4 <= jpeg.Length && jpeg[pos] == 0xFF && jpeg[pos + 1] != 0xDA)
        {
            int length = (jpeg[pos + 2] << 8) | jpeg[pos + 3];
            bool exif = jpeg[pos + 1] == 0xE1 && length >= 8 && Encoding.ASCII.GetString(jpeg, pos + 4, 4) == "Exif";
            if (!exif)
                output.Write(jpeg, pos, Math.Min(length + 2, jpeg.Length - pos));
            pos += length + 2;
        }
        if (pos < jpeg.Length)
            output.Write(jpeg, pos, jpeg.Length - pos);
        return output.ToArray();
    }

    /// <summary>
    /// Writes the image back without its EXIF data, updates its entry in the list and makes it
    /// the selected file.
    /// </summary>
    internal static bool XLS_CleanImageFromLSListView(TEXIFCleaner* pEXIFClean, sbyte* pFileName, ListView listView)
    {
        string file = new string(pFileName);
        byte[] cleaned;
        try
        {
            cleaned = RemoveExif(File.ReadAllBytes(file));
            if (cleaned == null)
                return false;
            File.WriteAllBytes(file, cleaned);
        }
        catch (Exception)
        {
            return false;
        }
        foreach (ListViewItem item in listView.Items)
        {
            if (item.Tag is TEXIFItem exifItem && new string(exifItem.pFileName) == file)
            {
                item.SubItems[2].Text = (cleaned.Length + 1023) / 1024 + " KB";
                item.SubItems[3].Text = ReadExifEntries(file, out _).Count.ToString();
                pEXIFClean->dwSelectedFile = (uint)item.Index;
            }
        }
        return true;
    }

    /// <summary>Writes a JPEG copy of the image at the given quality (1 to 100).</summary>
    internal static bool ExportReducedImage(string file, string target, long quality)
    {
        try
        {
            ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.MimeType == "image/jpeg");
            using (var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
            using (var parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                image.Save(target, jpeg, parameters);
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>Hands the file to the desktop's viewer.</summary>
    internal static bool ExecResultInExplorer(TEXIFCleaner* pEXIFClean, sbyte* pFileName)
    {
        return pFileName != null && ShellOpen(new string(pFileName));
    }
}
