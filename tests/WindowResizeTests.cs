using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ResizeMe_;
using ResizeMyPhotos_.Dialogs;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class WindowResizeTests
    {
        /// <summary>
        /// Clicks Resize and answers each window that opens with answer, until the run ends.
        /// Returns the titles of those windows.
        /// </summary>
        private static List<string> ResizeAnswering(MainForm form, System.Func<Form, bool> answer)
        {
            List<string> seen = new List<string>();
            bool done = false;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.TopLevel && f.Visible && !seen.Contains(f.Text)).ToList())
                {
                    seen.Add(open.Text);
                    done |= answer(open);
                }
            };
            timer.Start();
            Helpers.Call(form, "btnResize_Click");
            Helpers.WaitFor(() => done);
            timer.Dispose();
            return seen;
        }

        [Fact]
        public void TheWindowResizesItsListAsThePanelSaysAndAsksAboutExistingFiles()
        {
            Helpers.UseFreshSettings();
            string folder = Helpers.NewFolder();
            string photo = Helpers.WriteImage(folder, "photo.jpg", 2048, 1024, ImageFormat.Jpeg);
            using (MainForm form = new MainForm())
            {
                Program.mainForm = form;
                form.Show();
                form.AddFiles(new[] { photo });
                Helpers.WaitFor(() => Helpers.Field<ListView>(form, "lvFiles").Items.Count == 1);

                string count = null;
                ResizeAnswering(form, dialog =>
                {
                    count = Helpers.Field<Label>(dialog, "lblNumImagesVal").Text;
                    dialog.Close();
                    return true;
                });
                Assert.Equal("1", count);
                Assert.Equal(new System.Drawing.Size(1024, 512), Helpers.SizeOf(Path.Combine(folder, "resized_photo.jpg")));

                File.WriteAllText(Path.Combine(folder, "resized_photo.jpg"), "old");
                List<string> asked = ResizeAnswering(form, dialog =>
                {
                    if (dialog is ConfirmOverwriteDlg)
                    {
                        Assert.Equal(Path.Combine(folder, "resized_photo.jpg"), Helpers.Field<Label>(dialog, "lblFileName").Text);
                        Helpers.Field<Button>(dialog, "btnNo").PerformClick();
                        return false;
                    }
                    dialog.Close();
                    return true;
                });
                Assert.Equal(new[] { "File already exists", "Operation completed" }, asked);
                Assert.Equal("old", File.ReadAllText(Path.Combine(folder, "resized_photo.jpg")));

                Helpers.Field<Form>(form, "modePanel").Controls.Find("txtAbsoluteSize", true)[0].Text = "12a";
                File.Delete(Path.Combine(folder, "resized_photo.jpg"));
                List<string> shown = ResizeAnswering(form, dialog =>
                {
                    dialog.Close();
                    return true;
                });
                Assert.Equal(new[] { "Invalid size" }, shown);
                Assert.False(File.Exists(Path.Combine(folder, "resized_photo.jpg")));
            }
        }
    }
}
