#pragma warning disable 1591, 8981

namespace ResizeMyPhotos_.ModeControlPanels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ExpertMode
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControlOptions = new TabControl();
            this.tpResizing = new TabPage();
            this.grbMethod = new GroupBox();
            this.rbFitWidth = new RadioButton();
            this.rbFitHeight = new RadioButton();
            this.rbFitLongestEdge = new RadioButton();
            this.grbSize = new GroupBox();
            this.rbRelativeSize = new RadioButton();
            this.lblSizePercentage = new Label();
            this.txtRelativeSize = new TextBox();
            this.rbAbsoluteSize = new RadioButton();
            this.lblSizePixels = new Label();
            this.txtAbsoluteSize = new TextBox();
            this.tpOutput = new TabPage();
            this.gbMiscellaneous = new GroupBox();
            this.cbPreserveDirectoryStructure = new CheckBox();
            this.gbNamingOptions = new GroupBox();
            this.btnNamingHelp = new Button();
            this.lblNaming = new Label();
            this.cbAddSequence = new CheckBox();
            this.txtSequenceStartNb = new TextBox();
            this.txtNaming = new TextBox();
            this.gbNaming = new GroupBox();
            this.rbNewName = new RadioButton();
            this.rbKeepOriginalName = new RadioButton();
            this.rbAddSuffix = new RadioButton();
            this.rbAddPrefix = new RadioButton();
            this.ddlOutputDirectory = new ComboBox();
            this.btnBrowseDir = new Button();
            this.txtOutputDirectory = new TextBox();
            this.lblOutputDirectory = new Label();
            this.tpAdvanced = new TabPage();
            this.gbAllFiles = new GroupBox();
            this.cbKeepTimeStamps = new CheckBox();
            this.gbJpegOptions = new GroupBox();
            this.ddlInterpolationMethod = new ComboBox();
            this.lblInterpolationMethod = new Label();
            this.cbKeepExif = new CheckBox();
            this.lblCustomImageQualityValue = new Label();
            this.lblCustomImageQuality = new Label();
            this.tbImageQuality = new TrackBar();
            this.ddlImageQuality = new ComboBox();
            this.lblImageQuality = new Label();
            this.outputDirectoryDlg = new FolderBrowserDialog();
            this.tabControlOptions.SuspendLayout();
            this.tpResizing.SuspendLayout();
            this.grbMethod.SuspendLayout();
            this.grbSize.SuspendLayout();
            this.tpOutput.SuspendLayout();
            this.gbMiscellaneous.SuspendLayout();
            this.gbNamingOptions.SuspendLayout();
            this.gbNaming.SuspendLayout();
            this.tpAdvanced.SuspendLayout();
            this.gbAllFiles.SuspendLayout();
            this.gbJpegOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlOptions
            // 
            this.tabControlOptions.Controls.Add(this.tpResizing);
            this.tabControlOptions.Controls.Add(this.tpOutput);
            this.tabControlOptions.Controls.Add(this.tpAdvanced);
            this.tabControlOptions.Dock = DockStyle.Fill;
            this.tabControlOptions.Location = new Point(0, 0);
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.Size = new Size(575, 184);
            this.tabControlOptions.TabIndex = 1;
            // 
            // tpResizing
            // 
            this.tpResizing.BackColor = SystemColors.Control;
            this.tpResizing.Controls.Add(this.grbMethod);
            this.tpResizing.Controls.Add(this.grbSize);
            this.tpResizing.Location = new Point(4, 22);
            this.tpResizing.Name = "tpResizing";
            this.tpResizing.Padding = new Padding(3);
            this.tpResizing.Size = new Size(567, 158);
            this.tpResizing.TabIndex = 0;
            this.tpResizing.Text = "Resizing";
            // 
            // grbMethod
            // 
            this.grbMethod.Controls.Add(this.rbFitWidth);
            this.grbMethod.Controls.Add(this.rbFitHeight);
            this.grbMethod.Controls.Add(this.rbFitLongestEdge);
            this.grbMethod.Location = new Point(283, 6);
            this.grbMethod.Name = "grbMethod";
            this.grbMethod.Size = new Size(233, 86);
            this.grbMethod.TabIndex = 36;
            this.grbMethod.TabStop = false;
            this.grbMethod.Text = "Method";
            // 
            // rbFitWidth
            // 
            this.rbFitWidth.AutoSize = true;
            this.rbFitWidth.Location = new Point(6, 63);
            this.rbFitWidth.Name = "rbFitWidth";
            this.rbFitWidth.Size = new Size(64, 17);
            this.rbFitWidth.TabIndex = 2;
            this.rbFitWidth.Text = "Fit width";
            this.rbFitWidth.UseVisualStyleBackColor = true;
            // 
            // rbFitHeight
            // 
            this.rbFitHeight.AutoSize = true;
            this.rbFitHeight.Location = new Point(6, 40);
            this.rbFitHeight.Name = "rbFitHeight";
            this.rbFitHeight.Size = new Size(68, 17);
            this.rbFitHeight.TabIndex = 1;
            this.rbFitHeight.Text = "Fit height";
            this.rbFitHeight.UseVisualStyleBackColor = true;
            // 
            // rbFitLongestEdge
            // 
            this.rbFitLongestEdge.AutoSize = true;
            this.rbFitLongestEdge.Checked = true;
            this.rbFitLongestEdge.Location = new Point(6, 17);
            this.rbFitLongestEdge.Name = "rbFitLongestEdge";
            this.rbFitLongestEdge.Size = new Size(100, 17);
            this.rbFitLongestEdge.TabIndex = 0;
            this.rbFitLongestEdge.TabStop = true;
            this.rbFitLongestEdge.Text = "Fit longest edge";
            this.rbFitLongestEdge.UseVisualStyleBackColor = true;
            // 
            // grbSize
            // 
            this.grbSize.Controls.Add(this.rbRelativeSize);
            this.grbSize.Controls.Add(this.lblSizePercentage);
            this.grbSize.Controls.Add(this.txtRelativeSize);
            this.grbSize.Controls.Add(this.rbAbsoluteSize);
            this.grbSize.Controls.Add(this.lblSizePixels);
            this.grbSize.Controls.Add(this.txtAbsoluteSize);
            this.grbSize.Location = new Point(6, 6);
            this.grbSize.Name = "grbSize";
            this.grbSize.Size = new Size(256, 86);
            this.grbSize.TabIndex = 35;
            this.grbSize.TabStop = false;
            this.grbSize.Text = "Size";
            // 
            // rbRelativeSize
            // 
            this.rbRelativeSize.AutoSize = true;
            this.rbRelativeSize.Location = new Point(6, 45);
            this.rbRelativeSize.Name = "rbRelativeSize";
            this.rbRelativeSize.Size = new Size(88, 17);
            this.rbRelativeSize.TabIndex = 35;
            this.rbRelativeSize.Text = "Relative size:";
            this.rbRelativeSize.UseVisualStyleBackColor = true;
            this.rbRelativeSize.CheckedChanged += new EventHandler(this.rbRelativeSize_CheckedChanged);
            // 
            // lblSizePercentage
            // 
            this.lblSizePercentage.AutoSize = true;
            this.lblSizePercentage.Location = new Point(162, 47);
            this.lblSizePercentage.Name = "lblSizePercentage";
            this.lblSizePercentage.Size = new Size(84, 13);
            this.lblSizePercentage.TabIndex = 37;
            this.lblSizePercentage.Text = "% of original size";
            // 
            // txtRelativeSize
            // 
            this.txtRelativeSize.Location = new Point(102, 44);
            this.txtRelativeSize.Name = "txtRelativeSize";
            this.txtRelativeSize.Size = new Size(60, 20);
            this.txtRelativeSize.TabIndex = 36;
            this.txtRelativeSize.Text = "50";
            this.txtRelativeSize.Validating += new CancelEventHandler(this.txtRelativeSize_Validating);
            // 
            // rbAbsoluteSize
            // 
            this.rbAbsoluteSize.AutoSize = true;
            this.rbAbsoluteSize.Checked = true;
            this.rbAbsoluteSize.Location = new Point(6, 19);
            this.rbAbsoluteSize.Name = "rbAbsoluteSize";
            this.rbAbsoluteSize.Size = new Size(90, 17);
            this.rbAbsoluteSize.TabIndex = 0;
            this.rbAbsoluteSize.TabStop = true;
            this.rbAbsoluteSize.Text = "Absolute size:";
            this.rbAbsoluteSize.UseVisualStyleBackColor = true;
            this.rbAbsoluteSize.CheckedChanged += new EventHandler(this.rbAbsoluteSize_CheckedChanged);
            // 
            // lblSizePixels
            // 
            this.lblSizePixels.AutoSize = true;
            this.lblSizePixels.Location = new Point(162, 21);
            this.lblSizePixels.Name = "lblSizePixels";
            this.lblSizePixels.Size = new Size(33, 13);
            this.lblSizePixels.TabIndex = 34;
            this.lblSizePixels.Text = "pixels";
            // 
            // txtAbsoluteSize
            // 
            this.txtAbsoluteSize.Location = new Point(102, 18);
            this.txtAbsoluteSize.Name = "txtAbsoluteSize";
            this.txtAbsoluteSize.Size = new Size(60, 20);
            this.txtAbsoluteSize.TabIndex = 21;
            this.txtAbsoluteSize.Text = "1024";
            this.txtAbsoluteSize.Validating += new CancelEventHandler(this.txtAbsoluteSize_Validating);
            // 
            // tpOutput
            // 
            this.tpOutput.BackColor = SystemColors.Control;
            this.tpOutput.Controls.Add(this.gbMiscellaneous);
            this.tpOutput.Controls.Add(this.gbNamingOptions);
            this.tpOutput.Controls.Add(this.gbNaming);
            this.tpOutput.Controls.Add(this.ddlOutputDirectory);
            this.tpOutput.Controls.Add(this.btnBrowseDir);
            this.tpOutput.Controls.Add(this.txtOutputDirectory);
            this.tpOutput.Controls.Add(this.lblOutputDirectory);
            this.tpOutput.Location = new Point(4, 22);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Padding = new Padding(3);
            this.tpOutput.Size = new Size(567, 158);
            this.tpOutput.TabIndex = 1;
            this.tpOutput.Text = "Output";
            // 
            // gbMiscellaneous
            // 
            this.gbMiscellaneous.Controls.Add(this.cbPreserveDirectoryStructure);
            this.gbMiscellaneous.Location = new Point(247, 81);
            this.gbMiscellaneous.Name = "gbMiscellaneous";
            this.gbMiscellaneous.Size = new Size(311, 41);
            this.gbMiscellaneous.TabIndex = 46;
            this.gbMiscellaneous.TabStop = false;
            this.gbMiscellaneous.Text = "Miscellaneous";
            // 
            // cbPreserveDirectoryStructure
            // 
            this.cbPreserveDirectoryStructure.AutoSize = true;
            this.cbPreserveDirectoryStructure.Location = new Point(9, 18);
            this.cbPreserveDirectoryStructure.Name = "cbPreserveDirectoryStructure";
            this.cbPreserveDirectoryStructure.Size = new Size(155, 17);
            this.cbPreserveDirectoryStructure.TabIndex = 0;
            this.cbPreserveDirectoryStructure.Text = "Preserve directory structure";
            this.cbPreserveDirectoryStructure.UseVisualStyleBackColor = true;
            // 
            // gbNamingOptions
            // 
            this.gbNamingOptions.Controls.Add(this.btnNamingHelp);
            this.gbNamingOptions.Controls.Add(this.lblNaming);
            this.gbNamingOptions.Controls.Add(this.cbAddSequence);
            this.gbNamingOptions.Controls.Add(this.txtSequenceStartNb);
            this.gbNamingOptions.Controls.Add(this.txtNaming);
            this.gbNamingOptions.Location = new Point(247, 3);
            this.gbNamingOptions.Name = "gbNamingOptions";
            this.gbNamingOptions.Size = new Size(311, 72);
            this.gbNamingOptions.TabIndex = 45;
            this.gbNamingOptions.TabStop = false;
            this.gbNamingOptions.Text = "File name options";
            // 
            // btnNamingHelp
            // 
            this.btnNamingHelp.FlatStyle = FlatStyle.Popup;
            this.btnNamingHelp.Image = global::ResizeMyPhotos_.Properties.Resources.help;
            this.btnNamingHelp.Location = new Point(265, 16);
            this.btnNamingHelp.Name = "btnNamingHelp";
            this.btnNamingHelp.Padding = new Padding(0, 0, 1, 2);
            this.btnNamingHelp.Size = new Size(24, 24);
            this.btnNamingHelp.TabIndex = 44;
            this.btnNamingHelp.UseVisualStyleBackColor = true;
            this.btnNamingHelp.Click += new EventHandler(this.btnNamingHelp_Click);
            // 
            // lblNaming
            // 
            this.lblNaming.AutoSize = true;
            this.lblNaming.Location = new Point(6, 21);
            this.lblNaming.Name = "lblNaming";
            this.lblNaming.Size = new Size(36, 13);
            this.lblNaming.TabIndex = 43;
            this.lblNaming.Text = "Prefix:";
            // 
            // cbAddSequence
            // 
            this.cbAddSequence.AutoSize = true;
            this.cbAddSequence.Location = new Point(9, 44);
            this.cbAddSequence.Name = "cbAddSequence";
            this.cbAddSequence.Size = new Size(185, 17);
            this.cbAddSequence.TabIndex = 42;
            this.cbAddSequence.Text = "Add sequence number, start from:";
            this.cbAddSequence.UseVisualStyleBackColor = true;
            this.cbAddSequence.CheckedChanged += new EventHandler(this.cbAddSequence_CheckedChanged);
            // 
            // txtSequenceStartNb
            // 
            this.txtSequenceStartNb.Location = new Point(200, 42);
            this.txtSequenceStartNb.Name = "txtSequenceStartNb";
            this.txtSequenceStartNb.Size = new Size(60, 20);
            this.txtSequenceStartNb.TabIndex = 41;
            this.txtSequenceStartNb.Text = "0";
            this.txtSequenceStartNb.Validating += new CancelEventHandler(this.txtNumberFix_Validating);
            // 
            // txtNaming
            // 
            this.txtNaming.Location = new Point(64, 18);
            this.txtNaming.Name = "txtNaming";
            this.txtNaming.Size = new Size(196, 20);
            this.txtNaming.TabIndex = 39;
            this.txtNaming.Text = "resized_";
            this.txtNaming.TextChanged += new EventHandler(this.txtNaming_TextChanged);
            this.txtNaming.Validating += new CancelEventHandler(this.txtNamingText_Validating);
            // 
            // gbNaming
            // 
            this.gbNaming.Controls.Add(this.rbNewName);
            this.gbNaming.Controls.Add(this.rbKeepOriginalName);
            this.gbNaming.Controls.Add(this.rbAddSuffix);
            this.gbNaming.Controls.Add(this.rbAddPrefix);
            this.gbNaming.Location = new Point(6, 3);
            this.gbNaming.Name = "gbNaming";
            this.gbNaming.Size = new Size(235, 119);
            this.gbNaming.TabIndex = 44;
            this.gbNaming.TabStop = false;
            this.gbNaming.Text = "Naming of resized images";
            // 
            // rbNewName
            // 
            this.rbNewName.AutoSize = true;
            this.rbNewName.Location = new Point(6, 65);
            this.rbNewName.Name = "rbNewName";
            this.rbNewName.Size = new Size(115, 17);
            this.rbNewName.TabIndex = 2;
            this.rbNewName.Text = "Give new file name";
            this.rbNewName.UseVisualStyleBackColor = true;
            this.rbNewName.CheckedChanged += new EventHandler(this.rbAddPrefix_CheckedChanged);
            // 
            // rbKeepOriginalName
            // 
            this.rbKeepOriginalName.AutoSize = true;
            this.rbKeepOriginalName.Location = new Point(6, 88);
            this.rbKeepOriginalName.Name = "rbKeepOriginalName";
            this.rbKeepOriginalName.Size = new Size(131, 17);
            this.rbKeepOriginalName.TabIndex = 3;
            this.rbKeepOriginalName.Text = "Keep original file name";
            this.rbKeepOriginalName.UseVisualStyleBackColor = true;
            this.rbKeepOriginalName.CheckedChanged += new EventHandler(this.rbAddPrefix_CheckedChanged);
            // 
            // rbAddSuffix
            // 
            this.rbAddSuffix.AutoSize = true;
            this.rbAddSuffix.Location = new Point(6, 42);
            this.rbAddSuffix.Name = "rbAddSuffix";
            this.rbAddSuffix.Size = new Size(71, 17);
            this.rbAddSuffix.TabIndex = 1;
            this.rbAddSuffix.Text = "Add suffix";
            this.rbAddSuffix.UseVisualStyleBackColor = true;
            this.rbAddSuffix.CheckedChanged += new EventHandler(this.rbAddPrefix_CheckedChanged);
            // 
            // rbAddPrefix
            // 
            this.rbAddPrefix.AutoSize = true;
            this.rbAddPrefix.Checked = true;
            this.rbAddPrefix.Location = new Point(6, 19);
            this.rbAddPrefix.Name = "rbAddPrefix";
            this.rbAddPrefix.Size = new Size(72, 17);
            this.rbAddPrefix.TabIndex = 0;
            this.rbAddPrefix.TabStop = true;
            this.rbAddPrefix.Text = "Add prefix";
            this.rbAddPrefix.UseVisualStyleBackColor = true;
            this.rbAddPrefix.CheckedChanged += new EventHandler(this.rbAddPrefix_CheckedChanged);
            // 
            // ddlOutputDirectory
            // 
            this.ddlOutputDirectory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlOutputDirectory.FormattingEnabled = true;
            this.ddlOutputDirectory.Items.AddRange(new object[] {
            "Same as original files",
            "Custom"});
            this.ddlOutputDirectory.Location = new Point(119, 128);
            this.ddlOutputDirectory.Name = "ddlOutputDirectory";
            this.ddlOutputDirectory.Size = new Size(161, 21);
            this.ddlOutputDirectory.TabIndex = 43;
            this.ddlOutputDirectory.SelectedIndexChanged += new EventHandler(this.ddlOutputDirectory_SelectedIndexChanged);
            // 
            // btnBrowseDir
            // 
            this.btnBrowseDir.Location = new Point(483, 126);
            this.btnBrowseDir.Name = "btnBrowseDir";
            this.btnBrowseDir.Size = new Size(75, 23);
            this.btnBrowseDir.TabIndex = 42;
            this.btnBrowseDir.Text = "&Browse";
            this.btnBrowseDir.UseVisualStyleBackColor = true;
            this.btnBrowseDir.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // txtOutputDirectory
            // 
            this.txtOutputDirectory.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtOutputDirectory.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
            this.txtOutputDirectory.Location = new Point(286, 128);
            this.txtOutputDirectory.Name = "txtOutputDirectory";
            this.txtOutputDirectory.Size = new Size(190, 20);
            this.txtOutputDirectory.TabIndex = 41;
            // 
            // lblOutputDirectory
            // 
            this.lblOutputDirectory.AutoSize = true;
            this.lblOutputDirectory.Location = new Point(3, 131);
            this.lblOutputDirectory.Name = "lblOutputDirectory";
            this.lblOutputDirectory.Size = new Size(85, 13);
            this.lblOutputDirectory.TabIndex = 40;
            this.lblOutputDirectory.Text = "Output directory:";
            // 
            // tpAdvanced
            // 
            this.tpAdvanced.BackColor = SystemColors.Control;
            this.tpAdvanced.Controls.Add(this.gbAllFiles);
            this.tpAdvanced.Controls.Add(this.gbJpegOptions);
            this.tpAdvanced.Location = new Point(4, 22);
            this.tpAdvanced.Name = "tpAdvanced";
            this.tpAdvanced.Padding = new Padding(3);
            this.tpAdvanced.Size = new Size(567, 158);
            this.tpAdvanced.TabIndex = 2;
            this.tpAdvanced.Text = "Advanced";
            // 
            // gbAllFiles
            // 
            this.gbAllFiles.Controls.Add(this.cbKeepTimeStamps);
            this.gbAllFiles.Location = new Point(6, 109);
            this.gbAllFiles.Name = "gbAllFiles";
            this.gbAllFiles.Size = new Size(555, 43);
            this.gbAllFiles.TabIndex = 47;
            this.gbAllFiles.TabStop = false;
            this.gbAllFiles.Text = "All Files";
            // 
            // cbKeepTimeStamps
            // 
            this.cbKeepTimeStamps.AutoSize = true;
            this.cbKeepTimeStamps.Location = new Point(6, 19);
            this.cbKeepTimeStamps.Name = "cbKeepTimeStamps";
            this.cbKeepTimeStamps.Size = new Size(179, 17);
            this.cbKeepTimeStamps.TabIndex = 46;
            this.cbKeepTimeStamps.Text = "Keep file timestamps unchanged";
            this.cbKeepTimeStamps.UseVisualStyleBackColor = true;
            // 
            // gbJpegOptions
            // 
            this.gbJpegOptions.Controls.Add(this.ddlInterpolationMethod);
            this.gbJpegOptions.Controls.Add(this.lblInterpolationMethod);
            this.gbJpegOptions.Controls.Add(this.cbKeepExif);
            this.gbJpegOptions.Controls.Add(this.lblCustomImageQualityValue);
            this.gbJpegOptions.Controls.Add(this.lblCustomImageQuality);
            this.gbJpegOptions.Controls.Add(this.tbImageQuality);
            this.gbJpegOptions.Controls.Add(this.ddlImageQuality);
            this.gbJpegOptions.Controls.Add(this.lblImageQuality);
            this.gbJpegOptions.Location = new Point(6, 6);
            this.gbJpegOptions.Name = "gbJpegOptions";
            this.gbJpegOptions.Size = new Size(555, 100);
            this.gbJpegOptions.TabIndex = 38;
            this.gbJpegOptions.TabStop = false;
            this.gbJpegOptions.Text = "JPEG Files";
            // 
            // ddlInterpolationMethod
            // 
            this.ddlInterpolationMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlInterpolationMethod.FormattingEnabled = true;
            this.ddlInterpolationMethod.Items.AddRange(new object[] {
            "Bicubic",
            "Hiqh quality bicubic",
            "Bilinear",
            "High quality bilinear",
            "Nearest neighbour"});
            this.ddlInterpolationMethod.Location = new Point(116, 43);
            this.ddlInterpolationMethod.Name = "ddlInterpolationMethod";
            this.ddlInterpolationMethod.Size = new Size(147, 21);
            this.ddlInterpolationMethod.TabIndex = 45;
            // 
            // lblInterpolationMethod
            // 
            this.lblInterpolationMethod.AutoSize = true;
            this.lblInterpolationMethod.Location = new Point(6, 46);
            this.lblInterpolationMethod.Name = "lblInterpolationMethod";
            this.lblInterpolationMethod.Size = new Size(68, 13);
            this.lblInterpolationMethod.TabIndex = 44;
            this.lblInterpolationMethod.Text = "Interpolation:";
            // 
            // cbKeepExif
            // 
            this.cbKeepExif.AutoSize = true;
            this.cbKeepExif.Location = new Point(6, 72);
            this.cbKeepExif.Name = "cbKeepExif";
            this.cbKeepExif.Size = new Size(101, 17);
            this.cbKeepExif.TabIndex = 43;
            this.cbKeepExif.Text = "Keep EXIF data";
            this.cbKeepExif.UseVisualStyleBackColor = true;
            // 
            // lblCustomImageQualityValue
            // 
            this.lblCustomImageQualityValue.AutoSize = true;
            this.lblCustomImageQualityValue.Location = new Point(476, 19);
            this.lblCustomImageQualityValue.Name = "lblCustomImageQualityValue";
            this.lblCustomImageQualityValue.Size = new Size(13, 13);
            this.lblCustomImageQualityValue.TabIndex = 42;
            this.lblCustomImageQualityValue.Text = "0";
            // 
            // lblCustomImageQuality
            // 
            this.lblCustomImageQuality.AutoSize = true;
            this.lblCustomImageQuality.Location = new Point(269, 19);
            this.lblCustomImageQuality.Name = "lblCustomImageQuality";
            this.lblCustomImageQuality.Size = new Size(42, 13);
            this.lblCustomImageQuality.TabIndex = 41;
            this.lblCustomImageQuality.Text = "Quality:";
            // 
            // tbImageQuality
            // 
            this.tbImageQuality.Location = new Point(313, 16);
            this.tbImageQuality.Maximum = 100;
            this.tbImageQuality.Name = "tbImageQuality";
            this.tbImageQuality.Size = new Size(157, 45);
            this.tbImageQuality.TabIndex = 40;
            this.tbImageQuality.TickFrequency = 10;
            this.tbImageQuality.ValueChanged += new EventHandler(this.tbImageQuality_ValueChanged);
            this.tbImageQuality.Scroll += new EventHandler(this.tbImageQuality_Scroll);
            // 
            // ddlImageQuality
            // 
            this.ddlImageQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlImageQuality.FormattingEnabled = true;
            this.ddlImageQuality.Items.AddRange(new object[] {
            "High",
            "Medium",
            "Low",
            "Custom"});
            this.ddlImageQuality.Location = new Point(116, 16);
            this.ddlImageQuality.Name = "ddlImageQuality";
            this.ddlImageQuality.Size = new Size(147, 21);
            this.ddlImageQuality.TabIndex = 39;
            this.ddlImageQuality.SelectedIndexChanged += new EventHandler(this.ddlImageQuality_SelectedIndexChanged);
            // 
            // lblImageQuality
            // 
            this.lblImageQuality.AutoSize = true;
            this.lblImageQuality.Location = new Point(6, 19);
            this.lblImageQuality.Name = "lblImageQuality";
            this.lblImageQuality.Size = new Size(106, 13);
            this.lblImageQuality.TabIndex = 38;
            this.lblImageQuality.Text = "Output image quality:";
            // 
            // outputDirectoryDlg
            // 
            this.outputDirectoryDlg.Description = "Select output directory for the resized images.";
            this.outputDirectoryDlg.RootFolder = Environment.SpecialFolder.MyComputer;
            // 
            // ExpertMode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(575, 184);
            this.ControlBox = false;
            this.Controls.Add(this.tabControlOptions);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpertMode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ExpertMode";
            this.Load += new EventHandler(this.ExpertMode_Load);
            this.tabControlOptions.ResumeLayout(false);
            this.tpResizing.ResumeLayout(false);
            this.grbMethod.ResumeLayout(false);
            this.grbMethod.PerformLayout();
            this.grbSize.ResumeLayout(false);
            this.grbSize.PerformLayout();
            this.tpOutput.ResumeLayout(false);
            this.tpOutput.PerformLayout();
            this.gbMiscellaneous.ResumeLayout(false);
            this.gbMiscellaneous.PerformLayout();
            this.gbNamingOptions.ResumeLayout(false);
            this.gbNamingOptions.PerformLayout();
            this.gbNaming.ResumeLayout(false);
            this.gbNaming.PerformLayout();
            this.tpAdvanced.ResumeLayout(false);
            this.gbAllFiles.ResumeLayout(false);
            this.gbAllFiles.PerformLayout();
            this.gbJpegOptions.ResumeLayout(false);
            this.gbJpegOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbImageQuality)).EndInit();
            this.ResumeLayout(false);
        }

        private TabControl tabControlOptions;
        private TabPage tpResizing;
        private GroupBox grbMethod;
        private RadioButton rbFitWidth;
        private RadioButton rbFitHeight;
        private RadioButton rbFitLongestEdge;
        private GroupBox grbSize;
        private RadioButton rbRelativeSize;
        private Label lblSizePercentage;
        private TextBox txtRelativeSize;
        private RadioButton rbAbsoluteSize;
        private Label lblSizePixels;
        private TextBox txtAbsoluteSize;
        private TabPage tpOutput;
        private GroupBox gbNamingOptions;
        private Label lblNaming;
        private CheckBox cbAddSequence;
        private TextBox txtSequenceStartNb;
        private TextBox txtNaming;
        private GroupBox gbNaming;
        private RadioButton rbNewName;
        private RadioButton rbKeepOriginalName;
        private RadioButton rbAddSuffix;
        private RadioButton rbAddPrefix;
        private ComboBox ddlOutputDirectory;
        private Button btnBrowseDir;
        private TextBox txtOutputDirectory;
        private Label lblOutputDirectory;
        private TabPage tpAdvanced;
        private GroupBox gbJpegOptions;
        private ComboBox ddlInterpolationMethod;
        private Label lblInterpolationMethod;
        private CheckBox cbKeepExif;
        private Label lblCustomImageQualityValue;
        private Label lblCustomImageQuality;
        private TrackBar tbImageQuality;
        private ComboBox ddlImageQuality;
        private Label lblImageQuality;
        private FolderBrowserDialog outputDirectoryDlg;
        private CheckBox cbKeepTimeStamps;
        private GroupBox gbAllFiles;
        private GroupBox gbMiscellaneous;
        private CheckBox cbPreserveDirectoryStructure;
        private Button btnNamingHelp;
    }
}
