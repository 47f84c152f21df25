using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RMP_Locales;
using RMP_PluginHost;
using RMP_Updater;
using RMP_Utils;
using ResizeMyPhotos_;
using ResizeMyPhotos_.DataTypes;
using ResizeMyPhotos_.Dialogs;
using ResizeMyPhotos_.ListViewCustomizations;
using ResizeMyPhotos_.ModeControlPanels;

namespace ResizeMe_
{
    /// <summary>
    /// The main window: the file list, the mode panel with its resize settings, profiles and menus.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static, so that the console mode, which makes no window, has them too.
        /// </summary>
        public static Settings settings = Settings.GetSettingsFromDefaultPath();
        public static Locales locales = new Locales(settings.Language);
        public static PluginManager pluginManager = new PluginManager(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Plugins"));

        private const string ShellKeyName = "ResizeMyPhotos";
        private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".jpe", ".jfif", ".bmp", ".png", ".gif", ".tif", ".tiff" };

        private ModeControlPanel modePanel;
        private BatchResizer batchResizer;
        private Updater updater;
        private List<string> filesToLoad = new List<string>();
        private List<ListViewExtendedItem> loadingRows = new List<ListViewExtendedItem>();
        private ListViewRowComparer sorter = new ListViewRowComparer() { Column = -1 };

        public MainForm()
        {
            this.InitializeComponent();
            this.LoadTexts();

            this.modePanel = new ExpertMode();
            this.modePanel.TopLevel = false;
            this.modePanel.Dock = DockStyle.Fill;
            this.modePanel.Parent = this.pnlMode;
            this.modePanel.Show();
            this.lblModeName.Text = this.modePanel.ModeName;

            this.SetView(settings.DefaultView != null ? settings.DefaultView.View : this.modePanel.DefaultView);
            this.miAutoCheckUpdates.Checked = settings.AutoCheckUpdates;
            this.updater = new Updater("platform=" + NativeSystemInfo.GetPlatform());

            foreach (IPlugin plugin in pluginManager.AllPlugins)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(plugin.PluginName + " " + plugin.PluginVersion + " (" + plugin.PluginAuthor + ") - " + plugin.PluginDescription);
                item.Tag = plugin;
                item.Checked = pluginManager.GetPluginEnabled(plugin);
                item.CheckOnClick = true;
                item.Click += new EventHandler(this.miPlugin_Click);
                this.miPlugins.DropDownItems.Add(item);
            }

            foreach (Locales.Localization localization in Locales.GetAvailableLocalizations())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(localization.name, localization.flag);
                item.Tag = localization.culture;
                item.Checked = localization.culture == (settings.Language ?? string.Empty);
                item.Click += new EventHandler(this.miLanguageItem_Click);
                this.miLanguage.DropDownItems.Add(item);
            }

            string executablePath;
            List<string> imagePaths;
            string profileName;
            Utils.ExtractCommandLineArgs(out executablePath, out imagePaths, out profileName);
            this.AddFiles(imagePaths);
            this.LoadProfileList(string.IsNullOrEmpty(profileName) ? settings.DefaultResizeProfile : profileName);
        }

        /// <summary>
        /// Puts the current locale's texts on the window, its list columns and its menu items.
        /// </summary>
        private void LoadTexts()
        {
            locales.SetObjectText(this, "MainForm");
            Locales.LoadControlTexts(locales, this.Controls, "MainForm");
            foreach (ColumnHeader column in this.lvFiles.Columns)
            {
                locales.SetObjectText(column, "MainForm");
            }
            this.LoadMenuTexts(this.menuStrip.Items);
        }

        private void LoadMenuTexts(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // Items built at run time from data (plug-ins, languages) have no name.
                if (string.IsNullOrEmpty(item.Name))
                {
                    continue;
                }
                locales.SetObjectText(item, "MainForm");
                if (item is ToolStripMenuItem)
                {
                    this.LoadMenuTexts(((ToolStripMenuItem)item).DropDownItems);
                }
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (settings.AutoCheckUpdates)
            {
                this.CheckForUpdates(false);
            }
        }

        #region File list

        /// <summary>
        /// Lists the image files among fileNames; their data and thumbnails are read in the background.
        /// </summary>
        public void AddFiles(IEnumerable<string> fileNames)
        {
            this.filesToLoad.AddRange(fileNames.Where(f => BatchResizer.GetImageFileType(f) != ImgFileType.Unknown));
            if (!this.bwLoadRows.IsBusy && this.filesToLoad.Count > 0)
            {
                this.loadingRows.Clear();
                List<string> batch = new List<string>(this.filesToLoad);
                this.filesToLoad.Clear();
                this.bwLoadRows.RunWorkerAsync(batch);
            }
        }

        /// <summary>
        /// Reports each file's row first, then each thumbnail with the index of its row in this batch.
        /// </summary>
        private void bwLoadRows_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> fileNames = (List<string>)e.Argument;
            foreach (string fileName in fileNames)
            {
                FileInfo info = new FileInfo(fileName);
                RowDataObject rowData;
                rowData.data = new ListViewRow(null, fileName, info.Length, info.CreationTime, info.LastWriteTime, ImageHandling.GetDateTaken(fileName));
                this.bwLoadRows.ReportProgress(0, rowData);
            }
            for (int i = 0; i < fileNames.Count; i++)
            {
                Thumbnail thumbnail;
                thumbnail.img = MakeThumbnail(fileNames[i]);
                thumbnail.idx = i;
                this.bwLoadRows.ReportProgress(0, thumbnail);
            }
        }

        private void bwLoadRows_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is RowDataObject)
            {
                ListViewExtendedItem item = new ListViewExtendedItem(this.lvFiles, ((RowDataObject)e.UserState).data);
                this.loadingRows.Add(item);
                this.lvFiles.Items.Add(item);
                return;
            }

            Thumbnail thumbnail = (Thumbnail)e.UserState;
            ListViewExtendedItem row = this.loadingRows[thumbnail.idx];
            ((ListViewRow)row.Data).Thumbnail = thumbnail.img;
            this.imlLarge.Images.Add(thumbnail.img);
            this.imlSmall.Images.Add(thumbnail.img);
            row.ImageIndex = this.imlLarge.Images.Count - 1;
        }

        private void bwLoadRows_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, locales.GetString("strErrorCpt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Files added while this batch was read
            this.AddFiles(new string[0]);
        }

        /// <summary>
        /// The photo scaled into a square of the large icon size, centred.
        /// </summary>
        private static Image MakeThumbnail(string fileName)
        {
            int size = 96;
            Bitmap thumbnail = new Bitmap(size, size);
            using (Image image = Image.FromFile(fileName))
            using (Graphics graphics = Graphics.FromImage(thumbnail))
            {
                double scale = Math.Min((double)size / image.Width, (double)size / image.Height);
                int width = Math.Max(1, (int)(image.Width * scale));
                int height = Math.Max(1, (int)(image.Height * scale));
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, (size - width) / 2, (size - height) / 2, width, height);
            }
            return thumbnail;
        }

        private void miAddFiles_Click(object sender, EventArgs e)
        {
            if (this.openFilesDlg.ShowDialog() == DialogResult.OK)
            {
                this.AddFiles(this.openFilesDlg.FileNames);
            }
        }

        private void miAddFolder_Click(object sender, EventArgs e)
        {
            if (this.folderDlg.ShowDialog() == DialogResult.OK)
            {
                this.AddFiles(Directory.GetFiles(this.folderDlg.SelectedPath));
            }
        }

        private void miRemoveSelected_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lvFiles.SelectedItems)
            {
                this.lvFiles.Items.Remove(item);
            }
        }

        private void miClearList_Click(object sender, EventArgs e)
        {
            this.lvFiles.Items.Clear();
            this.imlLarge.Images.Clear();
            this.imlSmall.Images.Clear();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetView(View view)
        {
            this.lvFiles.View = view;
            foreach (ToolStripMenuItem item in this.miView.DropDownItems)
            {
                item.Checked = (View)item.Tag == view;
            }
        }

        private void miViewItem_Click(object sender, EventArgs e)
        {
            View view = (View)((ToolStripItem)sender).Tag;
            this.SetView(view);
            settings.DefaultView = new NullableView(view);
            settings.SerializeToFile();
        }

        /// <summary>
        /// Sorts by the clicked column's values; a second click on the same column reverses the order.
        /// </summary>
        private void lvFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.sorter.Descending = this.sorter.Column == e.Column && !this.sorter.Descending;
            this.sorter.Column = e.Column;
            this.lvFiles.ListViewItemSorter = this.sorter;
            this.lvFiles.Sort();
        }

        #endregion

        #region Resizing

        private void btnResize_Click(object sender, EventArgs e)
        {
            // The panel's own Validating handlers show their message for a bad value.
            if (!this.modePanel.ValidateChildren())
            {
                return;
            }

            List<string> files = this.lvFiles.Items.Cast<ListViewExtendedItem>().Select(item => ((ListViewRow)item.Data).FileName).ToList();
            this.batchResizer = new BatchResizer(files, this.modePanel.ResizeSettings, locales);
            this.batchResizer.ProgressChanged += new ProgressChangedEventHandler(this.batchResizer_ProgressChanged);
            this.batchResizer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.batchResizer_RunWorkerCompleted);
            this.SetResizing(true);
            this.batchResizer.RunWorkerAsync();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.batchResizer.CancelAsync();
        }

        private void SetResizing(bool resizing)
        {
            this.progressBar.Value = 0;
            this.btnResize.Enabled = !resizing;
            this.btnCancel.Enabled = resizing;
        }

        private void batchResizer_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
        }

        private void batchResizer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.SetResizing(false);
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, locales.GetString("strErrorCpt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (e.Cancelled)
            {
                return;
            }

            BatchResizeResult result = (BatchResizeResult)e.Result;
            using (ResizeCompletedDlg dlg = new ResizeCompletedDlg(result.TargetDirectory, result.FileCount, result.TotalTime, result.OriginalSize, result.NewSize))
            {
                dlg.ShowDialog(this);
            }
        }

        #endregion

        #region Profiles

        /// <summary>
        /// Lists the saved profiles and chooses selectedName, which loads it into the panel.
        /// </summary>
        private void LoadProfileList(string selectedName)
        {
            this.ddlProfiles.Items.Clear();
            foreach (ResizeProfileEntry entry in settings.ProfileFiles)
            {
                this.ddlProfiles.Items.Add(entry.Name);
            }
            if (selectedName != null && this.ddlProfiles.Items.Contains(selectedName))
            {
                this.ddlProfiles.SelectedItem = selectedName;
            }
        }

        private void ddlProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResizeProfileEntry entry = settings.FindResizeProfileByName((string)this.ddlProfiles.SelectedItem);
            if (entry != null)
            {
                this.modePanel.ResizeSettings = ResizeSettings.DeSerializeFromFile(entry.FilePath);
            }
        }

        private void btnSaveProfile_Click(object sender, EventArgs e)
        {
            if (!this.modePanel.ValidateChildren())
            {
                return;
            }
            string name = Interaction.InputBox(locales.GetString("strProfileNameDlg"), locales.GetString("strProfileNameCpt"), this.ddlProfiles.Text);
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            ResizeProfileEntry entry = settings.FindResizeProfileByName(name);
            if (entry == null)
            {
                Directory.CreateDirectory(Settings.userAppDataPath);
                entry = new ResizeProfileEntry(name, Path.Combine(Settings.userAppDataPath, Guid.NewGuid().ToString() + ".xml"));
                settings.ProfileFiles.Add(entry);
            }
            this.modePanel.ResizeSettings.SerializeToFile(entry.FilePath);
            settings.SerializeToFile();
            this.LoadProfileList(name);
        }

        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {
            ResizeProfileEntry entry = settings.FindResizeProfileByName((string)this.ddlProfiles.SelectedItem);
            if (entry == null)
            {
                return;
            }
            settings.ProfileFiles.Remove(entry);
            if (settings.DefaultResizeProfile == entry.Name)
            {
                settings.DefaultResizeProfile = null;
            }
            File.Delete(entry.FilePath);
            settings.SerializeToFile();
            this.LoadProfileList(null);
        }

        private void btnSetDefaultProfile_Click(object sender, EventArgs e)
        {
            if (this.ddlProfiles.SelectedItem != null)
            {
                settings.DefaultResizeProfile = (string)this.ddlProfiles.SelectedItem;
                settings.SerializeToFile();
            }
        }

        #endregion

        #region Options

        private void ShowRestartRequired()
        {
            MessageBox.Show(locales.GetString("strRestartRequiredDlg"), locales.GetString("strRestartRequiredCpt"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void miPlugin_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            pluginManager.SetPluginEnabled((IPlugin)item.Tag, item.Checked);
            this.ShowRestartRequired();
        }

        private void miLanguageItem_Click(object sender, EventArgs e)
        {
            settings.Language = (string)((ToolStripItem)sender).Tag;
            settings.SerializeToFile();
            foreach (ToolStripMenuItem item in this.miLanguage.DropDownItems)
            {
                item.Checked = item == sender;
            }
            this.ShowRestartRequired();
        }

        private void miLoadTranslation_Click(object sender, EventArgs e)
        {
            if (this.openTranslationDlg.ShowDialog() == DialogResult.OK)
            {
                locales = new Locales(Path.GetDirectoryName(this.openTranslationDlg.FileName), Path.GetFileName(this.openTranslationDlg.FileName));
                this.LoadTexts();
            }
        }

        private void miCopyUntranslated_Click(object sender, EventArgs e)
        {
            locales.DumpMissingObjectsToClipboard();
        }

        private void miAddContextMenu_Click(object sender, EventArgs e)
        {
            foreach (string extension in imageExtensions)
            {
                FileShellExtension.Register(extension, ShellKeyName, locales.GetString("strContextMenuText"), "\"" + Application.ExecutablePath + "\" \"%1\"");
            }
        }

        private void miRemoveContextMenu_Click(object sender, EventArgs e)
        {
            foreach (string extension in imageExtensions)
            {
                FileShellExtension.Unregister(extension, ShellKeyName);
            }
        }

        #endregion

        #region Updates

        private void miCheckUpdates_Click(object sender, EventArgs e)
        {
            this.CheckForUpdates(true);
        }

        private void miAutoCheckUpdates_Click(object sender, EventArgs e)
        {
            settings.AutoCheckUpdates = this.miAutoCheckUpdates.Checked;
            settings.SerializeToFile();
        }

        /// <summary>
        /// Offers the download page when a newer version exists; otherwise speaks only when asked to.
        /// </summary>
        private void CheckForUpdates(bool reportEveryResult)
        {
            UpdateCheckResult result = this.updater.CheckUpdates();
            if (result.versionStatus == VersionStatus.IsOlder)
            {
                if (MessageBox.Show(string.Format(locales.GetString("strNewVersionDlg"), result.availableVersion), locales.GetString("strUpdatesCpt"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    this.updater.OpenUrl(result.downloadUrl);
                }
            }
            else if (reportEveryResult)
            {
                string message = locales.GetString(result.versionStatus == VersionStatus.Undefined ? "strUpdateCheckFailedDlg" : "strUpToDateDlg");
                MessageBox.Show(message, locales.GetString("strUpdatesCpt"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
