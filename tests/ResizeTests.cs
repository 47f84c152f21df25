using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ResizeMe_;
using ResizeMyPhotos_.DataTypes;
using RMP_Utils;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class ResizeTests
    {
        public ResizeTests()
        {
            Helpers.UseFreshSettings();
        }

        private static ResizeSettings Absolute(int size)
        {
            return new ResizeSettings
            {
                sizeType = ImgSizeType.Absolute, resizeMethod = ResizeMethod.FitLongestEdge, absoluteSize = size,
                namingMethod = NamingMethod.AddPrefix, fixType = NamingType.Text, fixText = "small_", imageQuality = 70
            };
        }

        [Fact]
        public void AbsoluteSizeFitsTheLongestEdgeAndKeepsEachFormat()
        {
            string folder = Helpers.NewFolder();
            string jpeg = Helpers.WriteImage(folder, "wide.jpg", 400, 300, ImageFormat.Jpeg);
            string png = Helpers.WriteImage(folder, "tall.png", 200, 500, ImageFormat.Png);

            var result = Helpers.Run(new BatchResizer(new List<string> { jpeg, png }, Absolute(100), MainForm.locales));

            Assert.Null(result.Error);
            Assert.Equal(new Size(100, 75), Helpers.SizeOf(Path.Combine(folder, "small_wide.jpg")));
            Assert.Equal(new Size(40, 100), Helpers.SizeOf(Path.Combine(folder, "small_tall.png")));
            using (Image image = Image.FromFile(Path.Combine(folder, "small_tall.png")))
            {
                Assert.Equal(ImageFormat.Png, image.RawFormat);
            }
            BatchResizeResult totals = (BatchResizeResult)result.Result;
            Assert.Equal(2, totals.FileCount);
            Assert.Equal(new FileInfo(jpeg).Length + new FileInfo(png).Length, totals.OriginalSize);
        }

        [Fact]
        public void SmallerImagesAreNeverEnlarged()
        {
            string folder = Helpers.NewFolder();
            string jpeg = Helpers.WriteImage(folder, "tiny.jpg", 80, 60, ImageFormat.Jpeg);

            Helpers.Run(new BatchResizer(new List<string> { jpeg }, Absolute(1000), MainForm.locales));

            Assert.Equal(new Size(80, 60), Helpers.SizeOf(Path.Combine(folder, "small_tiny.jpg")));
        }

        [Fact]
        public void RelativeSizeWithSequenceAndSizeTagsGoesIntoThePreservedStructure()
        {
            string source = Helpers.NewFolder();
            string output = Helpers.NewFolder();
            Directory.CreateDirectory(Path.Combine(source, "a"));
            Directory.CreateDirectory(Path.Combine(source, "ab"));
            string first = Helpers.WriteImage(Path.Combine(source, "a"), "one.jpg", 400, 300, ImageFormat.Jpeg);
            string second = Helpers.WriteImage(Path.Combine(source, "ab"), "two.jpg", 300, 400, ImageFormat.Jpeg);
            ResizeSettings settings = new ResizeSettings
            {
                sizeType = ImgSizeType.Relative, relativeSize = 50, namingMethod = NamingMethod.NewFileName,
                fixType = NamingType.SequenceAndText, fixText = "img*_<width>x<height>", fixSequenceStartNumber = 1,
                outputDirectoryMethod = OutputDirectoryMethod.Custom, outputDirectory = output, preserveDirectoryStructure = true, imageQuality = 70
            };

            Helpers.Run(new BatchResizer(new List<string> { first, second }, settings, MainForm.locales));

            Assert.Equal(new Size(200, 150), Helpers.SizeOf(Path.Combine(output, "a", "img1_200x150.jpg")));
            Assert.Equal(new Size(150, 200), Helpers.SizeOf(Path.Combine(output, "ab", "img2_150x200.jpg")));
        }

        [Theory]
        [InlineData(true, false, 2, false)]   // no: each file is asked about and kept
        [InlineData(true, true, 2, true)]     // yes
        [InlineData(false, true, 1, true)]    // yes to all: asked once
        [InlineData(false, false, 1, false)]  // no to all: asked once
        public void ExistingFilesFollowTheAnswer(bool askAgain, bool overwrite, int questions, bool replaced)
        {
            string folder = Helpers.NewFolder();
            var files = new List<string>
            {
                Helpers.WriteImage(folder, "a.jpg", 400, 300, ImageFormat.Jpeg),
                Helpers.WriteImage(folder, "b.jpg", 400, 300, ImageFormat.Jpeg)
            };
            File.WriteAllText(Path.Combine(folder, "small_a.jpg"), "old");
            File.WriteAllText(Path.Combine(folder, "small_b.jpg"), "old");
            int asked = 0;
            BatchResizer resizer = new BatchResizer(files, Absolute(100), MainForm.locales);
            resizer.confirmOverwriteDelegate = name => { asked++; return new KeyValuePair<bool, bool>(askAgain, overwrite); };

            Helpers.Run(resizer);

            Assert.Equal(questions, asked);
            Assert.Equal(replaced, File.ReadAllText(Path.Combine(folder, "small_b.jpg")) != "old");
        }

        [Fact]
        public void KeptTimestampsAreTheSourcesEvenWhenTheOutputReplacesIt()
        {
            string folder = Helpers.NewFolder();
            string jpeg = Helpers.WriteImage(folder, "same.jpg", 400, 300, ImageFormat.Jpeg);
            System.DateTime written = new System.DateTime(2020, 1, 2, 3, 4, 5);
            File.SetLastWriteTime(jpeg, written);
            ResizeSettings settings = Absolute(100);
            settings.namingMethod = NamingMethod.KeepOriginal;
            settings.keepTimeStamps = true;
            BatchResizer resizer = new BatchResizer(new List<string> { jpeg }, settings, MainForm.locales);
            resizer.confirmOverwriteDelegate = name => new KeyValuePair<bool, bool>(true, true);

            Helpers.Run(resizer);

            Assert.Equal(new Size(100, 75), Helpers.SizeOf(jpeg));
            Assert.Equal(written, File.GetLastWriteTime(jpeg));
        }

        [Fact]
        public void PreservedStructureComparesWholeFolderNames()
        {
            char s = Path.DirectorySeparatorChar;
            string root = s + "photos";
            var inputs = new List<string> { root + s + "a" + s + "x.jpg", root + s + "ab" + s + "y.jpg" };

            Assert.Equal("out" + s + "a", Utils.GetPreservedDirectoryStructure(inputs, root + s + "a", "out"));
            Assert.Equal("out" + s + "ab", Utils.GetPreservedDirectoryStructure(inputs, root + s + "ab", "out"));
            Assert.Equal("out", Utils.GetPreservedDirectoryStructure(new List<string> { root + s + "x.jpg" }, root, "out"));
            Assert.Equal("out" + s + "other" + s + "b", Utils.GetPreservedDirectoryStructure(new List<string> { root + s + "a" + s + "x.jpg", s + "other" + s + "b" + s + "y.jpg" }, s + "other" + s + "b", "out"));
        }
    }
}
