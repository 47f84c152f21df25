using System.Linq;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using ResizeMe_;
using ResizeMyPhotos_.DataTypes;
using ResizeMyPhotos_.ModeControlPanels;
using RMP_Utils;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class ProfileTests
    {
        private static ResizeSettings Sample(int size)
        {
            return new ResizeSettings
            {
                resizeMethod = ResizeMethod.FitHeight, sizeType = ImgSizeType.Relative, absoluteSize = size, relativeSize = 40,
                namingMethod = NamingMethod.AddSuffix, fixType = NamingType.SequenceAndText, fixText = "_x*", fixSequenceStartNumber = 5,
                imageQuality = 85, outputDirectoryMethod = OutputDirectoryMethod.Custom, outputDirectory = "/tmp/out",
                keepTimeStamps = true, preserveDirectoryStructure = true, interpolationMode = InterpolationMode.Bilinear
            };
        }

        [Fact]
        public void AProfileFileBringsBackEveryPanelField()
        {
            Helpers.UseFreshSettings();
            string folder = Helpers.NewFolder();
            using (ExpertMode panel = new ExpertMode())
            using (ExpertMode otherPanel = new ExpertMode())
            {
                panel.ResizeSettings = Sample(800);
                panel.ResizeSettings.SerializeToFile(Path.Combine(folder, "saved.xml"));
                otherPanel.ResizeSettings = ResizeSettings.DeSerializeFromFile(Path.Combine(folder, "saved.xml"));
                otherPanel.ResizeSettings.SerializeToFile(Path.Combine(folder, "loaded.xml"));
                Sample(800).SerializeToFile(Path.Combine(folder, "sample.xml"));
            }

            string sample = File.ReadAllText(Path.Combine(folder, "sample.xml"));
            Assert.Equal(sample, File.ReadAllText(Path.Combine(folder, "saved.xml")));
            Assert.Equal(sample, File.ReadAllText(Path.Combine(folder, "loaded.xml")));
        }

        [Fact]
        public void TheWindowLoadsTheDefaultProfileAndDeletesOne()
        {
            string folder = Helpers.UseFreshSettings();
            foreach (string name in new[] { "A", "B" })
            {
                string path = Path.Combine(folder, name + ".xml");
                Sample(name == "A" ? 300 : 700).SerializeToFile(path);
                MainForm.settings.ProfileFiles.Add(new ResizeProfileEntry(name, path));
            }
            MainForm.settings.DefaultResizeProfile = "B";
            MainForm.settings.SerializeToFile();
            MainForm.settings = new Settings(Path.Combine(folder, "settings.xml"));

            using (MainForm form = new MainForm())
            {
                ComboBox profiles = Helpers.Field<ComboBox>(form, "ddlProfiles");
                Assert.Equal(new object[] { "A", "B" }, profiles.Items.Cast<object>());
                Assert.Equal("B", profiles.SelectedItem);
                Assert.Equal(700, Helpers.Field<ModeControlPanel>(form, "modePanel").ResizeSettings.absoluteSize);

                Helpers.Call(form, "btnDeleteProfile_Click");
                Assert.Equal(new object[] { "A" }, profiles.Items.Cast<object>());
            }

            Settings saved = new Settings(Path.Combine(folder, "settings.xml"));
            Assert.Null(saved.FindResizeProfileByName("B"));
            Assert.Null(saved.DefaultResizeProfile);
            Assert.False(File.Exists(Path.Combine(folder, "B.xml")));
            Assert.NotNull(saved.FindResizeProfileByName("A"));
            Assert.Null(saved.FindResizeProfileByName("a"));
        }

        [Fact]
        public void TheWatermarkPluginStartsDisabledUntilTheSettingsSayOtherwise()
        {
            string folder = Helpers.NewFolder();
            string fileName = Path.Combine(folder, "settings.xml");
            Assert.Equal(new[] { "WatermarkPlugin" }, new Settings(fileName).DisabledPlugins);

            Settings settings = new Settings(fileName);
            settings.DisabledPlugins.Clear();
            settings.SerializeToFile();
            Assert.Empty(new Settings(fileName).DisabledPlugins);

            File.WriteAllText(fileName, "<Settings><Language>de</Language></Settings>");
            Assert.Equal(new[] { "WatermarkPlugin" }, new Settings(fileName).DisabledPlugins);
        }
    }
}
