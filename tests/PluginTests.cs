using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ResizeMe_;
using ResizeMyPhotos_;
using ResizeMyPhotos_.DataTypes;
using RMP_PluginHost;
using RMP_Utils;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class PluginTests
    {
        private static IPlugin Watermark()
        {
            return MainForm.pluginManager.AllPlugins.Single(plugin => plugin.PluginIdentifier == "WatermarkPlugin");
        }

        [Fact]
        public void TheBuiltPluginIsFoundAndCanBeEnabled()
        {
            string folder = Helpers.UseFreshSettings();
            PluginManager manager = new PluginManager(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Plugins"));
            IPlugin plugin = manager.AllPlugins.Single();

            Assert.Equal("Watermark plugin", plugin.PluginName);
            Assert.Equal(ControlPoint.AfterResize, plugin.PluginControlPoint);
            Assert.Empty(manager.EnabledPlugins);

            manager.SetPluginEnabled(plugin, true);

            Assert.Same(plugin, manager.EnabledPlugins.Single());
            Assert.Empty(new Settings(Path.Combine(folder, "settings.xml")).DisabledPlugins);
        }

        private static Bitmap Resize(bool enabled, bool addWatermark, int position)
        {
            Helpers.UseFreshSettings();
            string folder = Helpers.NewFolder();
            string photo = Helpers.WriteImage(folder, "photo.png", 400, 300, ImageFormat.Png);
            MainForm.pluginManager.SetPluginEnabled(Watermark(), enabled);
            SerializableDictionary<string, object> parameters = Watermark().PluginUserInterface.Parameters;
            parameters["addWatermark"] = addWatermark;
            parameters["watermarkText"] = "MARK";
            parameters["fontColor"] = Color.White.ToArgb();
            parameters["opacity"] = 100m;
            parameters["vPosition"] = position;
            parameters["hPosition"] = position;
            ResizeSettings settings = new ResizeSettings
            {
                sizeType = ImgSizeType.Relative, relativeSize = 100, namingMethod = NamingMethod.AddPrefix, fixType = NamingType.Text, fixText = "w_"
            };
            settings.pluginParameters.Add("WatermarkPlugin", parameters);
            Helpers.Run(new BatchResizer(new List<string> { photo }, settings, MainForm.locales));
            using (Image image = Image.FromFile(Path.Combine(folder, "w_photo.png")))
            {
                return new Bitmap(image);
            }
        }

        private static bool Marked(Bitmap image, int left, int top)
        {
            for (int x = left; x < left + 150; x++)
                for (int y = top; y < top + 100; y++)
                    if (image.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void TheWatermarkIsDrawnInTheChosenCorner()
        {
            Bitmap bottomRight = Resize(true, true, 2);
            Assert.True(Marked(bottomRight, 250, 200));
            Assert.False(Marked(bottomRight, 0, 0));

            Bitmap topLeft = Resize(true, true, 0);
            Assert.True(Marked(topLeft, 0, 0));
            Assert.False(Marked(topLeft, 250, 200));

            Assert.False(Marked(Resize(true, false, 2), 250, 200));
            Assert.False(Marked(Resize(false, true, 2), 250, 200));
        }

        [Fact]
        public void AProfileKeepsTheParametersWithTheirTypes()
        {
            Helpers.UseFreshSettings();
            string file = Path.Combine(Helpers.NewFolder(), "profile.xml");
            SerializableDictionary<string, object> parameters = Watermark().PluginUserInterface.Parameters;
            parameters["watermarkText"] = "Saved";
            ResizeSettings settings = new ResizeSettings();
            settings.pluginParameters.Add("WatermarkPlugin", parameters);

            settings.SerializeToFile(file);
            SerializableDictionary<string, object> loaded = ResizeSettings.DeSerializeFromFile(file).pluginParameters["WatermarkPlugin"];

            Assert.Equal(parameters.Keys, loaded.Keys);
            foreach (string key in parameters.Keys)
            {
                Assert.Equal(parameters[key].GetType(), loaded[key].GetType());
                Assert.Equal(parameters[key], loaded[key]);
            }
            Watermark().PluginUserInterface.Parameters = loaded;
            Assert.Equal("Saved", Watermark().PluginUserInterface.Parameters["watermarkText"]);
        }
    }
}
