/*
 * Drives the image-cleaning form through its own handlers and fields, reached by reflection with
 * FormDriver. Each test works in a fresh temp folder holding three copies of a sample photo, one
 * of them in a subfolder, and a text file with a .jpg name. xUnit builds a new instance for every
 * test, so each one gets its own folder, its own cleaner block and a form set up and started the
 * way the program's start does it. Dispose closes the form before freeing the block the form
 * points at, then deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EXIFCleaner;
using EXIFCleanerx64.Common;
using Xunit;

namespace Tests
{
    public unsafe class EXIFCleanerTests : IDisposable
    {
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exifcleaner-" + Guid.NewGuid())).FullName;
        private readonly TfrmEXIFCleaner m_Form;
        /// <summary>
        /// The same block is handed to the form below, so tests can read what the form's code wrote
        /// into it, such as dwSelectedFile.
        /// </summary>
        private readonly TEXIFCleaner* m_pEXIFClean;

        public EXIFCleanerTests()
        {
            // Three photos with EXIF data (the third in a folder) and a file that is no image.
            string photo = Path.Combine(Path.GetDirectoryName(typeof(EXIFCleanerTests).Assembly.Location), "../../../data/exif.jpg");
            Directory.CreateDirectory(Path.Combine(m_Dir, "folder"));
            File.Copy(photo, Path.Combine(m_Dir, "a.jpg"));
            File.Copy(photo, Path.Combine(m_Dir, "b.jpg"));
            File.Copy(photo, Path.Combine(m_Dir, "folder", "c.jpg"));
            // Text under a .jpg name: the tests use it to see how a file that cannot be read as an
            // image is reported.
            File.WriteAllText(Path.Combine(m_Dir, "notes.jpg"), "no image");
            // As the program's start does it.
            var owner = Module1.NewLSOwner();
            // Sized by the struct itself so the block matches the layout the form dereferences.
            m_pEXIFClean = (TEXIFCleaner*)Module1.LSM_GetMemAndClear((ulong)sizeof(TEXIFCleaner));
            m_Form = new TfrmEXIFCleaner
            {
                m_pLSOwner = owner,
                m_pEXIFClean = m_pEXIFClean,
                m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
                m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
                m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("EXIFCleaner"),
            };
            Assert.True(m_Form.LSInitializeComponent());
            m_Form.Show();
            m_Form.OnStartUpTimer();
        }

        public void Dispose()
        {
            m_Form.Close();
            m_Form.Dispose();
            // Freed only after the form is closed and disposed, since the form holds this pointer
            // until then.
            Module1.LSM_DeAllocMemory(m_pEXIFClean);
            Directory.Delete(m_Dir, true);
        }

        private ListView Images => FormDriver.Field<ListView>(m_Form, "lvImages");

        private string PathOf(string name) => Path.Combine(m_Dir, name);

        /// <summary>Adds the files as a drop or the add buttons do.</summary>
        private void Add(params string[] paths) => Assert.True((bool)FormDriver.Call(m_Form, "AddFiles", new object[] { paths }));

        private void Select(string name)
        {
            Images.SelectedItems.Clear();
            Images.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        }

        [Fact]
        public void AddingFilesAndAFolderListsTheImagesAndRemoveAndResetTakeThemOut()
        {
            Add(PathOf("a.jpg"), PathOf("b.jpg"));
            // The folder adds c.jpg, and the second a.jpg is not listed again, so there are three
            // rows in the order first added.
            Add(Path.Combine(m_Dir, "folder"), PathOf("a.jpg"));
            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Images.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The fourth column of a.jpg; the clean test shows the same column at 0 once the file
            // has no EXIF entries left.
            Assert.Equal("15", Images.Items[0].SubItems[3].Text);
            Select("b.jpg");
            Assert.True(m_Form.OnRmvImage());
            Assert.Equal(new[] { "a.jpg", "c.jpg" }, Images.Items.Cast<ListViewItem>().Select(i => i.Text));
            FormDriver.Click(m_Form, "toolStripButtonReset_Click");
            Assert.Empty(Images.Items);
        }

        [Fact]
        public void SelectingAnImageListsItsEntriesAndANonImageItsProblem()
        {
            Add(PathOf("a.jpg"), PathOf("notes.jpg"));
            var exif = FormDriver.Field<ListView>(m_Form, "lvExif");
            var errors = FormDriver.Field<ListView>(m_Form, "lvError");
            Select("a.jpg");
            // Keyed by the tag as the list shows it, in hex, with the value from the second
            // column; ToDictionary throws if a tag shows twice.
            var entries = exif.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text);
            Assert.Equal("TestCam", entries["0x010F"]);
            Assert.Equal("Jane Doe", entries["0x013B"]);
            Assert.Equal("1", entries["0x0128"]);
            Assert.Equal("1/1", entries["0x011A"]);
            Assert.Empty(errors.Items);
            // A file that cannot be read as an image clears the entry list and gets a single row,
            // under its name, in the problem list.
            Select("notes.jpg");
            Assert.Empty(exif.Items);
            Assert.Equal("notes.jpg", errors.Items.Cast<ListViewItem>().Single().Text);
        }

        [Fact]
        public void CleanIsForRegisteredVersionsAndTheCleanRoutineRemovesTheExifData()
        {
            Add(PathOf("a.jpg"), PathOf("b.jpg"));
            Select("b.jpg");
            byte[] before = File.ReadAllBytes(PathOf("b.jpg"));
            // Every dialog the two clean buttons open is closed unanswered; the unchanged bytes
            // below show that neither button cleaned the file in this set-up.
            Desktop.Answering(() => { FormDriver.Click(m_Form, "toolStripButtonCleanItem_Click"); return 0; });
            Desktop.Answering(() => { FormDriver.Click(m_Form, "toolStripButtonClean_Click"); return 0; });
            Assert.Equal(before, File.ReadAllBytes(PathOf("b.jpg")));
            // Behind the trial check.
            var item = (TEXIFItem)Images.Items[1].Tag;
            Assert.True(Module1.XLS_CleanImageFromLSListView(m_pEXIFClean, item.pFileName, Images));
            Assert.Empty(Module1.ReadExifEntries(PathOf("b.jpg"), out string problem));
            Assert.Null(problem);
            // The row's count column drops to 0, and the selected index is 1, b.jpg's row.
            Assert.Equal("0", Images.Items[1].SubItems[3].Text);
            Assert.Equal(1u, m_pEXIFClean->dwSelectedFile);
            // The picture still decodes at its width of 64, so only the metadata was taken out.
            using (var image = System.Drawing.Image.FromFile(PathOf("b.jpg")))
                Assert.Equal(64, image.Width);
            // The routine takes an ANSI char pointer, so the path is copied to unmanaged memory
            // and freed after the call; a non-image gives false.
            var notes = (sbyte*)Marshal.StringToHGlobalAnsi(PathOf("notes.jpg"));
            Assert.False(Module1.XLS_CleanImageFromLSListView(m_pEXIFClean, notes, Images));
            Marshal.FreeHGlobal((IntPtr)notes);
        }

        [Fact]
        public void ExportWritesACopyAtTheChosenQuality()
        {
            Add(PathOf("a.jpg"));
            Select("a.jpg");
            var quality = FormDriver.Field<ToolStripComboBox>(m_Form, "toolStripComboBoxQuality");
            // Index 0 writes a_q90.jpg and index 3, shown as 25%, writes a_q25.jpg next to the
            // source; the lower quality must give the smaller file.
            quality.SelectedIndex = 0;
            FormDriver.Click(m_Form, "toolStripButtonExport_Click");
            quality.SelectedIndex = 3;
            FormDriver.Click(m_Form, "toolStripButtonExport_Click");
            Assert.Equal("25%", quality.Text);
            Assert.True(new FileInfo(PathOf("a_q25.jpg")).Length < new FileInfo(PathOf("a_q90.jpg")).Length);
        }

        [Fact]
        public void EmailAndOpenHandTheImagesToTheDesktop()
        {
            string log = Desktop.Record();
            Add(PathOf("a.jpg"));
            Select("a.jpg");
            FormDriver.Click(m_Form, "toolStripButtonEmail_Click");
            Assert.True(m_Form.OnOpenImage());
            // One line per hand-off; Wait polls up to 100 times at 50 ms and then returns whatever
            // the log holds.
            string[] lines = Desktop.Wait(log, 2);
            string copy = Path.Combine(Path.GetTempPath(), "EXIFCleaner", "a.jpg");
            // The mail hand-off attaches a copy placed in an EXIFCleaner folder under the temp
            // path, its path escaped as a URI data string, while opening passes the original path.
            Assert.Contains("mailto:?attach=" + Uri.EscapeDataString(copy), lines);
            Assert.Contains(PathOf("a.jpg"), lines);
            Assert.True(File.Exists(copy));
        }

        [Fact]
        public void ColumnClickSortsAndClickingAgainReverses()
        {
            // A fourth name in the folder gives the sort more rows to reorder than the three in
            // the other tests.
            File.Copy(PathOf("a.jpg"), Path.Combine(m_Dir, "folder", "z.jpg"));
            Add(PathOf("b.jpg"), Path.Combine(m_Dir, "folder"), PathOf("a.jpg"));
            // The first click on the name column sorts descending, and the second reverses it to
            // ascending.
            FormDriver.Call(m_Form, "lvImages_ColumnClick", Images, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "z.jpg", "c.jpg", "b.jpg", "a.jpg" }, Images.Items.Cast<ListViewItem>().Select(i => i.Text));
            FormDriver.Call(m_Form, "lvImages_ColumnClick", Images, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg", "z.jpg" }, Images.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void AnotherStartBringsTheWindowBack()
        {
            using (var filter = new LSMessageFilter(m_Form.m_pLSOwner, m_Form))
                Assert.True(Desktop.AnotherStart("EXIFCleanerTest", m_Form, filter));
        }
    }
}
