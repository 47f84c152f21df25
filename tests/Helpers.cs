using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ResizeMe_;
using RMP_Utils;
using Xunit;

// The program keeps its settings, locales and plug-ins in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResizeMyPhotos.Tests
{
    public static class Helpers
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rmp-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Points the program's settings at a fresh file in a fresh folder, with the plug-ins found again.
        /// </summary>
        public static string UseFreshSettings()
        {
            string folder = NewFolder();
            Settings.userAppDataPath = folder;
            MainForm.settings = new Settings(Path.Combine(folder, "settings.xml"));
            return folder;
        }

        public static string WriteImage(string folder, string name, int width, int height, ImageFormat format)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.SteelBlue);
                bitmap.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// A JPEG whose EXIF block holds DateTimeOriginal (tag 0x9003), written by hand since GDI+
        /// here writes no EXIF.
        /// </summary>
        public static string WriteJpegWithDateTaken(string folder, string name, int width, int height, string dateTaken)
        {
            byte[] jpeg;
            using (MemoryStream stream = new MemoryStream())
            {
                using (Bitmap bitmap = new Bitmap(width, height))
                {
                    bitmap.Save(stream, ImageFormat.Jpeg);
                }
                jpeg = stream.ToArray();
            }

            // Little-endian TIFF: IFD0 at 8 points to the EXIF IFD at 26, whose one entry's text is at 44.
            List<byte> exif = new List<byte>(Encoding.ASCII.GetBytes("Exif\0\0"));
            exif.AddRange(new byte[] { 0x49, 0x49, 0x2A, 0, 8, 0, 0, 0 });
            exif.AddRange(new byte[] { 1, 0, 0x69, 0x87, 4, 0, 1, 0, 0, 0, 26, 0, 0, 0, 0, 0, 0, 0 });
            exif.AddRange(new byte[] { 1, 0, 0x03, 0x90, 2, 0, 20, 0, 0, 0, 44, 0, 0, 0, 0, 0, 0, 0 });
            exif.AddRange(Encoding.ASCII.GetBytes(dateTaken + "\0"));

            string path = Path.Combine(folder, name);
            using (FileStream file = File.Create(path))
            {
                file.Write(jpeg, 0, 2);
                file.WriteByte(0xFF);
                file.WriteByte(0xE1);
                file.WriteByte((byte)((exif.Count + 2) >> 8));
                file.WriteByte((byte)(exif.Count + 2));
                file.Write(exif.ToArray(), 0, exif.Count);
                file.Write(jpeg, 2, jpeg.Length - 2);
            }
            return path;
        }

        public static Size SizeOf(string path)
        {
            using (Image image = Image.FromFile(path))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// Runs the worker as the program does and waits for its end.
        /// </summary>
        public static RunWorkerCompletedEventArgs Run(BackgroundWorker worker)
        {
            RunWorkerCompletedEventArgs result = null;
            worker.RunWorkerCompleted += (sender, e) => result = e;
            worker.RunWorkerAsync();
            WaitFor(() => result != null);
            return result;
        }

        /// <summary>
        /// Lets the window's messages run until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls one of the form's event handlers as a click on its control would.
        /// </summary>
        public static void Call(object owner, string handler, object sender = null, EventArgs e = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { sender ?? owner, e ?? EventArgs.Empty });
        }
    }
}
