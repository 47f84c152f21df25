using System.Windows.Forms;
using Microsoft.Win32;
using ResizeMe_;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class ShellExtensionTests
    {
        private static readonly string[] extensions = { ".jpg", ".jpeg", ".jpe", ".jfif", ".bmp", ".png", ".gif", ".tif", ".tiff" };

        [Fact]
        public void TheMenuAddsAndRemovesTheEntryForEveryImageType()
        {
            Helpers.UseFreshSettings();
            using (RegistryKey other = Registry.ClassesRoot.CreateSubKey(@".png\shell\OtherProgram"))
            {
                other.SetValue(null, "Other");
            }
            using (MainForm form = new MainForm())
            {
                Helpers.Call(form, "miAddContextMenu_Click");
                foreach (string extension in extensions)
                {
                    using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension + @"\shell\ResizeMyPhotos"))
                    using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(extension + @"\shell\ResizeMyPhotos\command"))
                    {
                        Assert.Equal("Resize with ResizeMyPhotos", key.GetValue(null));
                        Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(null));
                    }
                }

                Helpers.Call(form, "miRemoveContextMenu_Click");
            }

            foreach (string extension in extensions)
            {
                Assert.Null(Registry.ClassesRoot.OpenSubKey(extension + @"\shell\ResizeMyPhotos"));
            }
            Assert.Equal("Other", Registry.ClassesRoot.OpenSubKey(@".png\shell\OtherProgram").GetValue(null));
            Registry.ClassesRoot.DeleteSubKeyTree(@".png\shell\OtherProgram");
        }
    }
}
