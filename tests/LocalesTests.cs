using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using RMP_Locales;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class LocalesTests
    {
        [Fact]
        public void ATranslationFileBesideTheLibraryIsOfferedAndRead()
        {
            string fileName = Path.Combine(Path.GetDirectoryName(typeof(Locales).Assembly.Location), "RMP_Locale.de.resources");
            using (ResourceWriter writer = new ResourceWriter(fileName))
            {
                writer.AddResource("strLanguage", "Deutsch");
                writer.AddResource("strErrorCpt", "Fehler");
            }
            try
            {
                Locales.Localization[] localizations = Locales.GetAvailableLocalizations().ToArray();

                Assert.Equal(new[] { "English", "Deutsch" }, localizations.Select(l => l.name));
                Assert.Equal(new[] { string.Empty, "de" }, localizations.Select(l => l.culture));
                Assert.NotNull(localizations[0].flag);
                Assert.Equal("Fehler", new Locales("de").GetString("strErrorCpt"));
                Assert.Equal("Error", new Locales(null).GetString("strErrorCpt"));
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        [Fact]
        public void ATextFileGivesTheTextsAndTheRestIsCopiedForTranslators()
        {
            string folder = Helpers.NewFolder();
            File.WriteAllLines(Path.Combine(folder, "de.txt"), new[]
            {
                "; MainForm.lblSize=Commented out",
                "[MainForm]",
                "MainForm.btnGo=Los",
                "MainForm.ddlQuality-1=Mittel",
                "strTwoLines=eins\\nzwei",
                "strEquals=a = b"
            });
            Locales locales = new Locales(folder, "de.txt");
            using (Form form = new Form())
            {
                Label label = new Label { Name = "lblSize", Text = "Size" };
                Button button = new Button { Name = "btnGo", Text = "Go" };
                ComboBox combo = new ComboBox { Name = "ddlQuality" };
                combo.Items.AddRange(new object[] { "High", "Medium" });
                TextBox data = new TextBox { Name = "txtNaming", Text = "resized_" };
                Panel panel = new Panel { Name = "pnlInner" };
                panel.Controls.Add(button);
                form.Controls.AddRange(new Control[] { label, panel, combo, data });

                Locales.LoadControlTexts(locales, form.Controls, "MainForm");
                locales.DumpMissingObjectsToClipboard();

                Assert.Equal("Size", label.Text);
                Assert.Equal("Los", button.Text);
                Assert.Equal(new object[] { "High", "Mittel" }, combo.Items.Cast<object>());
            }
            Assert.Equal("eins" + System.Environment.NewLine + "zwei", locales.GetString("strTwoLines"));
            Assert.Equal(string.Empty, locales.GetString("strMissing"));
            Assert.Equal("a = b", locales.GetString("strEquals"));

            string copied = Clipboard.GetText();
            Assert.Contains("MainForm.lblSize=Size", copied);
            Assert.Contains("MainForm.ddlQuality-0=High", copied);
            Assert.DoesNotContain("btnGo", copied);
            Assert.DoesNotContain("ddlQuality-1", copied);
            Assert.DoesNotContain("txtNaming", copied);
        }
    }
}
