using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ResizeMe_;
using ResizeMyPhotos_.DataTypes;
using RMP_Utils;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    /// <summary>
    /// Runs the built program in a terminal (script gives it one), with the settings in a folder of its own.
    /// </summary>
    public class ConsoleTests
    {
        private readonly string config = Helpers.NewFolder();
        private readonly string photos = Helpers.NewFolder();

        public ConsoleTests()
        {
            string folder = Path.Combine(this.config, "ResizeMyPhotos");
            Settings settings = new Settings(Path.Combine(folder, "settings.xml"));
            Directory.CreateDirectory(folder);
            ResizeSettings profile = new ResizeSettings
            {
                sizeType = ImgSizeType.Absolute, resizeMethod = ResizeMethod.FitLongestEdge, absoluteSize = 50,
                namingMethod = NamingMethod.AddPrefix, fixType = NamingType.Text, fixText = "web_", imageQuality = 70
            };
            profile.SerializeToFile(Path.Combine(folder, "web.xml"));
            settings.ProfileFiles.Add(new ResizeProfileEntry("Web", Path.Combine(folder, "web.xml")));
            settings.SerializeToFile();
        }

        private string Run(string keys, params string[] arguments)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "ResizeMyPhotos.exe");
            string command = "stty cols 100 rows 30; mono '" + exe + "' " + string.Join(" ", arguments.Select(a => "'" + a + "'"));
            ProcessStartInfo start = new ProcessStartInfo("script", "-qec \"" + command + "\" /dev/null");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = this.config;
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(keys);
                process.StandardInput.Flush();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        [Fact]
        public void AProfileResizesTheNamedFilesAndFolders()
        {
            Directory.CreateDirectory(Path.Combine(this.photos, "tree", "deeper"));
            Helpers.WriteImage(this.photos, "one.jpg", 200, 100, ImageFormat.Jpeg);
            Helpers.WriteImage(Path.Combine(this.photos, "tree", "deeper"), "two.png", 100, 200, ImageFormat.Png);

            string output = this.Run("", "-nogui", "-profile", "Web", "?" + this.photos, "one.jpg", Path.Combine(this.photos, "tree") + "*");

            Assert.Contains("Resized images: 2", output);
            Assert.Equal(new System.Drawing.Size(50, 25), Helpers.SizeOf(Path.Combine(this.photos, "web_one.jpg")));
            Assert.Equal(new System.Drawing.Size(25, 50), Helpers.SizeOf(Path.Combine(this.photos, "tree", "deeper", "web_two.png")));
        }

        [Theory]
        [InlineData("yy", true)]
        [InlineData("nn", false)]
        [InlineData("a", true)]
        [InlineData("l", false)]
        public void ExistingFilesAreAskedAbout(string keys, bool replaced)
        {
            string first = Helpers.WriteImage(this.photos, "a.jpg", 200, 100, ImageFormat.Jpeg);
            string second = Helpers.WriteImage(this.photos, "b.jpg", 200, 100, ImageFormat.Jpeg);
            File.WriteAllText(Path.Combine(this.photos, "web_a.jpg"), "old");
            File.WriteAllText(Path.Combine(this.photos, "web_b.jpg"), "old");

            string output = this.Run(keys, "-nogui", "-profile", "Web", first, second);

            Assert.Contains("already exists. Overwrite? Y = Yes, N = No, A = Yes to ALL, L = No to ALL", output);
            Assert.Equal(replaced, File.ReadAllText(Path.Combine(this.photos, "web_a.jpg")) != "old");
            Assert.Equal(replaced, File.ReadAllText(Path.Combine(this.photos, "web_b.jpg")) != "old");
        }

        [Fact]
        public void OverwriteAnswersYesToAll()
        {
            string first = Helpers.WriteImage(this.photos, "a.jpg", 200, 100, ImageFormat.Jpeg);
            File.WriteAllText(Path.Combine(this.photos, "web_a.jpg"), "old");

            string output = this.Run("", "-nogui", "-profile", "Web", "-overwrite", first);

            Assert.DoesNotContain("Overwrite?", output);
            Assert.NotEqual("old", File.ReadAllText(Path.Combine(this.photos, "web_a.jpg")));
        }

        [Fact]
        public void AMissingOrUnknownProfileIsNamed()
        {
            string photo = Helpers.WriteImage(this.photos, "a.jpg", 200, 100, ImageFormat.Jpeg);

            Assert.Contains("Profile with name Print was not found.", this.Run("x", "-nogui", "-profile", "Print", photo));
            Assert.Contains("Please specify profile name with -profile <name>", this.Run("x", "-nogui", photo));
            Assert.False(File.Exists(Path.Combine(this.photos, "web_a.jpg")));
        }
    }
}
