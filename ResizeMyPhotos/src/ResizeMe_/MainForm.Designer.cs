namespace ResizeMe_
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearList = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miView = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewLargeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewSmallIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewList = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.miPlugins = new System.Windows.Forms.ToolStripMenuItem();
            this.miLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoadTranslation = new System.Windows.Forms.ToolStripMenuItem();
            this.miCopyUntranslated = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.miAutoCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colDateCreated = new System.Windows.Forms.ColumnHeader();
            this.colDateModified = new System.Windows.Forms.ColumnHeader();
            this.colDateTaken = new System.Windows.Forms.ColumnHeader();
            this.imlLarge = new System.Windows.Forms.ImageList(this.components);
            this.imlSmall = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblModeName = new System.Windows.Forms.Label();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.lblProfile = new System.Windows.Forms.Label();
            this.ddlProfiles = new System.Windows.Forms.ComboBox();
            this.btnSaveProfile = new System.Windows.Forms.Button();
            this.btnDeleteProfile = new System.Windows.Forms.Button();
            this.btnSetDefaultProfile = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnResize = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFilesDlg = new System.Windows.Forms.OpenFileDialog();
            this.folderDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.openTranslationDlg = new System.Windows.Forms.OpenFileDialog();
            this.bwLoadRows = new System.ComponentModel.BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miView,
            this.miOptions,
            this.miHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(812, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddFiles,
            this.miAddFolder,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miRemoveSelected,
            this.miClearList,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miExit});
            this.miFile.Name = "miFile";
            this.miFile.Text = "&File";
            // 
            // miAddFiles
            // 
            this.miAddFiles.Name = "miAddFiles";
            this.miAddFiles.Text = "Add &files...";
            this.miAddFiles.Click += new System.EventHandler(this.miAddFiles_Click);
            // 
            // miAddFolder
            // 
            this.miAddFolder.Name = "miAddFolder";
            this.miAddFolder.Text = "Add f&older...";
            this.miAddFolder.Click += new System.EventHandler(this.miAddFolder_Click);
            // 
            // miRemoveSelected
            // 
            this.miRemoveSelected.Name = "miRemoveSelected";
            this.miRemoveSelected.Text = "&Remove selected";
            this.miRemoveSelected.Click += new System.EventHandler(this.miRemoveSelected_Click);
            // 
            // miClearList
            // 
            this.miClearList.Name = "miClearList";
            this.miClearList.Text = "&Clear list";
            this.miClearList.Click += new System.EventHandler(this.miClearList_Click);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miView
            // 
            this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewDetails,
            this.miViewLargeIcons,
            this.miViewSmallIcons,
            this.miViewList});
            this.miView.Name = "miView";
            this.miView.Text = "&View";
            // 
            // miViewDetails
            // 
            this.miViewDetails.Name = "miViewDetails";
            this.miViewDetails.Text = "&Details";
            this.miViewDetails.Tag = System.Windows.Forms.View.Details;
            this.miViewDetails.Click += new System.EventHandler(this.miViewItem_Click);
            // 
            // miViewLargeIcons
            // 
            this.miViewLargeIcons.Name = "miViewLargeIcons";
            this.miViewLargeIcons.Text = "&Large icons";
            this.miViewLargeIcons.Tag = System.Windows.Forms.View.LargeIcon;
            this.miViewLargeIcons.Click += new System.EventHandler(this.miViewItem_Click);
            // 
            // miViewSmallIcons
            // 
            this.miViewSmallIcons.Name = "miViewSmallIcons";
            this.miViewSmallIcons.Text = "&Small icons";
            this.miViewSmallIcons.Tag = System.Windows.Forms.View.SmallIcon;
            this.miViewSmallIcons.Click += new System.EventHandler(this.miViewItem_Click);
            // 
            // miViewList
            // 
            this.miViewList.Name = "miViewList";
            this.miViewList.Text = "L&ist";
            this.miViewList.Tag = System.Windows.Forms.View.List;
            this.miViewList.Click += new System.EventHandler(this.miViewItem_Click);
            // 
            // miOptions
            // 
            this.miOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPlugins,
            this.miLanguage,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miLoadTranslation,
            this.miCopyUntranslated,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miAddContextMenu,
            this.miRemoveContextMenu});
            this.miOptions.Name = "miOptions";
            this.miOptions.Text = "&Options";
            // 
            // miPlugins
            // 
            this.miPlugins.Name = "miPlugins";
            this.miPlugins.Text = "&Plugins";
            // 
            // miLanguage
            // 
            this.miLanguage.Name = "miLanguage";
            this.miLanguage.Text = "&Language";
            // 
            // miLoadTranslation
            // 
            this.miLoadTranslation.Name = "miLoadTranslation";
            this.miLoadTranslation.Text = "Load &translation file...";
            this.miLoadTranslation.Click += new System.EventHandler(this.miLoadTranslation_Click);
            // 
            // miCopyUntranslated
            // 
            this.miCopyUntranslated.Name = "miCopyUntranslated";
            this.miCopyUntranslated.Text = "&Copy untranslated texts";
            this.miCopyUntranslated.Click += new System.EventHandler(this.miCopyUntranslated_Click);
            // 
            // miAddContextMenu
            // 
            this.miAddContextMenu.Name = "miAddContextMenu";
            this.miAddContextMenu.Text = "&Add to Explorer context menu";
            this.miAddContextMenu.Click += new System.EventHandler(this.miAddContextMenu_Click);
            // 
            // miRemoveContextMenu
            // 
            this.miRemoveContextMenu.Name = "miRemoveContextMenu";
            this.miRemoveContextMenu.Text = "R&emove from Explorer context menu";
            this.miRemoveContextMenu.Click += new System.EventHandler(this.miRemoveContextMenu_Click);
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCheckUpdates,
            this.miAutoCheckUpdates});
            this.miHelp.Name = "miHelp";
            this.miHelp.Text = "&Help";
            // 
            // miCheckUpdates
            // 
            this.miCheckUpdates.Name = "miCheckUpdates";
            this.miCheckUpdates.Text = "&Check for updates";
            this.miCheckUpdates.Click += new System.EventHandler(this.miCheckUpdates_Click);
            // 
            // miAutoCheckUpdates
            // 
            this.miAutoCheckUpdates.Name = "miAutoCheckUpdates";
            this.miAutoCheckUpdates.Text = "Check for updates at &start";
            this.miAutoCheckUpdates.CheckOnClick = true;
            this.miAutoCheckUpdates.Click += new System.EventHandler(this.miAutoCheckUpdates_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colSize,
            this.colDateCreated,
            this.colDateModified,
            this.colDateTaken});
            this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.LargeImageList = this.imlLarge;
            this.lvFiles.Location = new System.Drawing.Point(0, 24);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(812, 306);
            this.lvFiles.SmallImageList = this.imlSmall;
            this.lvFiles.TabIndex = 1;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFiles_ColumnClick);
            // 
            // colFileName
            // 
            this.colFileName.Name = "colFileName";
            this.colFileName.Text = "Name";
            this.colFileName.Width = 260;
            // 
            // colSize
            // 
            this.colSize.Name = "colSize";
            this.colSize.Text = "Size";
            this.colSize.Width = 80;
            // 
            // colDateCreated
            // 
            this.colDateCreated.Name = "colDateCreated";
            this.colDateCreated.Text = "Created";
            this.colDateCreated.Width = 130;
            // 
            // colDateModified
            // 
            this.colDateModified.Name = "colDateModified";
            this.colDateModified.Text = "Modified";
            this.colDateModified.Width = 130;
            // 
            // colDateTaken
            // 
            this.colDateTaken.Name = "colDateTaken";
            this.colDateTaken.Text = "Date taken";
            this.colDateTaken.Width = 130;
            // 
            // imlLarge
            // 
            this.imlLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlLarge.ImageSize = new System.Drawing.Size(96, 96);
            // 
            // imlSmall
            // 
            this.imlSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlSmall.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblModeName);
            this.pnlBottom.Controls.Add(this.pnlMode);
            this.pnlBottom.Controls.Add(this.lblProfile);
            this.pnlBottom.Controls.Add(this.ddlProfiles);
            this.pnlBottom.Controls.Add(this.btnSaveProfile);
            this.pnlBottom.Controls.Add(this.btnDeleteProfile);
            this.pnlBottom.Controls.Add(this.btnSetDefaultProfile);
            this.pnlBottom.Controls.Add(this.progressBar);
            this.pnlBottom.Controls.Add(this.btnResize);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 330);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(812, 252);
            this.pnlBottom.TabIndex = 2;
            // 
            // lblModeName
            // 
            this.lblModeName.Location = new System.Drawing.Point(12, 6);
            this.lblModeName.Name = "lblModeName";
            this.lblModeName.Size = new System.Drawing.Size(575, 17);
            this.lblModeName.TabIndex = 0;
            this.lblModeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pnlMode
            // 
            this.pnlMode.Location = new System.Drawing.Point(12, 26);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new System.Drawing.Size(575, 184);
            this.pnlMode.TabIndex = 1;
            // 
            // lblProfile
            // 
            this.lblProfile.Location = new System.Drawing.Point(600, 26);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(200, 17);
            this.lblProfile.TabIndex = 2;
            this.lblProfile.Text = "Resize profile:";
            // 
            // ddlProfiles
            // 
            this.ddlProfiles.Location = new System.Drawing.Point(600, 46);
            this.ddlProfiles.Name = "ddlProfiles";
            this.ddlProfiles.Size = new System.Drawing.Size(200, 21);
            this.ddlProfiles.TabIndex = 3;
            this.ddlProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlProfiles.SelectedIndexChanged += new System.EventHandler(this.ddlProfiles_SelectedIndexChanged);
            // 
            // btnSaveProfile
            // 
            this.btnSaveProfile.Location = new System.Drawing.Point(600, 76);
            this.btnSaveProfile.Name = "btnSaveProfile";
            this.btnSaveProfile.Size = new System.Drawing.Size(200, 23);
            this.btnSaveProfile.TabIndex = 4;
            this.btnSaveProfile.Text = "Save profile...";
            this.btnSaveProfile.UseVisualStyleBackColor = true;
            this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
            // 
            // btnDeleteProfile
            // 
            this.btnDeleteProfile.Location = new System.Drawing.Point(600, 105);
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.Size = new System.Drawing.Size(200, 23);
            this.btnDeleteProfile.TabIndex = 5;
            this.btnDeleteProfile.Text = "Delete profile";
            this.btnDeleteProfile.UseVisualStyleBackColor = true;
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // btnSetDefaultProfile
            // 
            this.btnSetDefaultProfile.Location = new System.Drawing.Point(600, 134);
            this.btnSetDefaultProfile.Name = "btnSetDefaultProfile";
            this.btnSetDefaultProfile.Size = new System.Drawing.Size(200, 23);
            this.btnSetDefaultProfile.TabIndex = 6;
            this.btnSetDefaultProfile.Text = "Set as default";
            this.btnSetDefaultProfile.UseVisualStyleBackColor = true;
            this.btnSetDefaultProfile.Click += new System.EventHandler(this.btnSetDefaultProfile_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 220);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(575, 23);
            this.progressBar.TabIndex = 7;
            // 
            // btnResize
            // 
            this.btnResize.Location = new System.Drawing.Point(600, 220);
            this.btnResize.Name = "btnResize";
            this.btnResize.Size = new System.Drawing.Size(97, 23);
            this.btnResize.TabIndex = 8;
            this.btnResize.Text = "&Resize";
            this.btnResize.UseVisualStyleBackColor = true;
            this.btnResize.Click += new System.EventHandler(this.btnResize_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(703, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Enabled = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFilesDlg
            // 
            this.openFilesDlg.Filter = "Image files|*.jpg;*.jpeg;*.jpe;*.jfif;*.bmp;*.png;*.gif;*.tif;*.tiff";
            this.openFilesDlg.Multiselect = true;
            // 
            // openTranslationDlg
            // 
            this.openTranslationDlg.Filter = "Translation files|*.txt|All files|*.*";
            // 
            // bwLoadRows
            // 
            this.bwLoadRows.WorkerReportsProgress = true;
            this.bwLoadRows.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoadRows_DoWork);
            this.bwLoadRows.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLoadRows_ProgressChanged);
            this.bwLoadRows.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoadRows_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 582);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(828, 480);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ResizeMyPhotos";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miAddFiles;
        private System.Windows.Forms.ToolStripMenuItem miAddFolder;
        private System.Windows.Forms.ToolStripMenuItem miRemoveSelected;
        private System.Windows.Forms.ToolStripMenuItem miClearList;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miView;
        private System.Windows.Forms.ToolStripMenuItem miViewDetails;
        private System.Windows.Forms.ToolStripMenuItem miViewLargeIcons;
        private System.Windows.Forms.ToolStripMenuItem miViewSmallIcons;
        private System.Windows.Forms.ToolStripMenuItem miViewList;
        private System.Windows.Forms.ToolStripMenuItem miOptions;
        private System.Windows.Forms.ToolStripMenuItem miPlugins;
        private System.Windows.Forms.ToolStripMenuItem miLanguage;
        private System.Windows.Forms.ToolStripMenuItem miLoadTranslation;
        private System.Windows.Forms.ToolStripMenuItem miCopyUntranslated;
        private System.Windows.Forms.ToolStripMenuItem miAddContextMenu;
        private System.Windows.Forms.ToolStripMenuItem miRemoveContextMenu;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miCheckUpdates;
        private System.Windows.Forms.ToolStripMenuItem miAutoCheckUpdates;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colSize;
        private System.Windows.Forms.ColumnHeader colDateCreated;
        private System.Windows.Forms.ColumnHeader colDateModified;
        private System.Windows.Forms.ColumnHeader colDateTaken;
        private System.Windows.Forms.ImageList imlLarge;
        private System.Windows.Forms.ImageList imlSmall;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblModeName;
        private System.Windows.Forms.Panel pnlMode;
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.ComboBox ddlProfiles;
        private System.Windows.Forms.Button btnSaveProfile;
        private System.Windows.Forms.Button btnDeleteProfile;
        private System.Windows.Forms.Button btnSetDefaultProfile;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnResize;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFilesDlg;
        private System.Windows.Forms.FolderBrowserDialog folderDlg;
        private System.Windows.Forms.OpenFileDialog openTranslationDlg;
        private System.ComponentModel.BackgroundWorker bwLoadRows;
    }
}
