using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ResizeMe_;
using ResizeMyPhotos_.ListViewCustomizations;
using RMP_Utils;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class FileListTests
    {
        private static void Pad(string path, long length)
        {
            using (FileStream file = new FileStream(path, FileMode.Append))
            {
                file.SetLength(length);
            }
        }

        private static string[] Names(ListView list)
        {
            return list.Items.Cast<ListViewExtendedItem>().Select(item => Path.GetFileName(((ListViewRow)item.Data).FileName)).ToArray();
        }

        [Fact]
        public void RowsAreReadFromTheFilesAndSortedByValue()
        {
            Helpers.UseFreshSettings();
            string folder = Helpers.NewFolder();
            string big = Helpers.WriteJpegWithDateTaken(folder, "big.jpg", 40, 30, "2021:03:04 05:06:07");
            string small = Helpers.WriteJpegWithDateTaken(folder, "small.jpg", 40, 30, "2019:01:02 03:04:05");
            string plain = Helpers.WriteImage(folder, "plain.png", 30, 40, ImageFormat.Png);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a photo");
            Pad(big, 1258291);
            Pad(small, 921600);

            using (MainForm form = new MainForm())
            {
                form.Show();
                ListView list = Helpers.Field<ListView>(form, "lvFiles");
                list.Columns[4].DisplayIndex = 0;
                form.AddFiles(Directory.GetFiles(folder));
                Helpers.WaitFor(() => Helpers.Field<ImageList>(form, "imlLarge").Images.Count == 3);

                ListViewItem bigRow = list.Items.Cast<ListViewItem>().Single(item => item.Text == big);
                Assert.Equal("1.2 MB", bigRow.SubItems[1].Text);
                Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7).ToString(), bigRow.SubItems[4].Text);
                Assert.Equal(string.Empty, list.Items.Cast<ListViewItem>().Single(item => item.Text == plain).SubItems[4].Text);
                Assert.Equal(3, list.Items.Count);
                Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.NotNull(((ListViewRow)((ListViewExtendedItem)item).Data).Thumbnail));

                Helpers.Call(form, "lvFiles_ColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "plain.png", "small.jpg", "big.jpg" }, Names(list));
                Helpers.Call(form, "lvFiles_ColumnClick", list, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "big.jpg", "small.jpg", "plain.png" }, Names(list));
                Helpers.Call(form, "lvFiles_ColumnClick", list, new ColumnClickEventArgs(4));
                Assert.Equal(new[] { "plain.png", "small.jpg", "big.jpg" }, Names(list));
            }
        }

        [Fact]
        public void TheChosenViewIsKeptForTheNextStart()
        {
            string folder = Helpers.UseFreshSettings();
            using (MainForm form = new MainForm())
            {
                Assert.Equal(View.Details, Helpers.Field<ListView>(form, "lvFiles").View);
                Helpers.Call(form, "miViewItem_Click", Helpers.Field<ToolStripMenuItem>(form, "miViewLargeIcons"));
            }

            MainForm.settings = new Settings(Path.Combine(folder, "settings.xml"));
            using (MainForm form = new MainForm())
            {
                Assert.Equal(View.LargeIcon, Helpers.Field<ListView>(form, "lvFiles").View);
            }
        }
    }
}
