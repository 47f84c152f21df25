namespace ResizeMyPhotos_.ModeControlPanels
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using RMP_Locales;

    using ResizeMe_;

    using ResizeMyPhotos_.DataTypes;

    /// <summary>
    /// This control represents the expert mode in the application.
    /// </summary>
    public partial class ExpertMode : ModeControlPanel
    {
        /// <summary>
        /// Gets or sets for the resize settings for this mode.
        /// </summary>
        public override ResizeSettings ResizeSettings
        {
            get
            {
                // Every read builds a fresh settings object from the current control state.
                return this.ConstructSettings();
            }

            set
            {
                this.DeConstructSettings(value);
            }
        }

        /// <summary>
        /// Gets the mode name.
        /// </summary>
        public override string ModeName
        {
            get
            {
                return MainForm.locales.GetString("strExpertMode");
            }
        }

        /// <summary>
        /// Gets expert mode defaults to details view.
        /// </summary>
        public override View DefaultView
        {
            get
            {
                return View.Details;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpertMode"/> class.
        /// </summary>
        public ExpertMode()
        {
            this.InitializeComponent();
            // Selecting Medium runs ddlImageQuality_SelectedIndexChanged. That sets the bar to 70
            // and disables it, and ValueChanged then replaces the designer label "0" with "70%".
            this.ddlImageQuality.SelectedIndex = 1;
            this.ddlOutputDirectory.SelectedIndex = 0;
            this.ddlInterpolationMethod.SelectedIndex = 1;
            this.SetControlsEnabledStates();
            // Plugin tabs are appended after the three built-in tabs, so they always follow
            // Resizing, Output and Advanced.
            this.LoadPlugins();
        }

        /// <summary>
        /// The load plugins.
        /// </summary>
        private void LoadPlugins()
        {
            foreach (var plugin in MainForm.pluginManager.EnabledPlugins)
            {
                this.tabControlOptions.TabPages.Add(new TabPage(plugin.PluginTabTitle));
                plugin.PluginUserInterface.FormBorderStyle = FormBorderStyle.None;
                // A form must stop being top-level before it can be parented inside another
                // control. This is why the line comes before the Parent assignment.
                plugin.PluginUserInterface.TopLevel = false;
                plugin.PluginUserInterface.Dock = DockStyle.Fill;
                // The parent is the last tab page, which is the one added just above for this
                // plugin.
                plugin.PluginUserInterface.Parent = this.tabControlOptions.TabPages[this.tabControlOptions.TabPages.Count - 1];
                plugin.PluginUserInterface.Show();
            }
        }

        private void rbAbsoluteSize_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabledStates();
        }

        private void rbRelativeSize_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabledStates();
        }

        /// <summary>
        /// All four naming radio buttons share this handler. It fires for the button being
        /// unchecked as well as the one being checked, and the last call sees the final state.
        /// </summary>
        private void rbAddPrefix_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabledStates();
            if (this.rbAddPrefix.Checked)
            {
                this.lblNaming.Text = MainForm.locales.GetString("strPrefix");
            }
            else if (this.rbAddSuffix.Checked)
            {
                this.lblNaming.Text = MainForm.locales.GetString("strSuffix");
            }
            else if (this.rbNewName.Checked)
            {
                this.lblNaming.Text = MainForm.locales.GetString("strFileName");
            }
            else
            {
                this.lblNaming.Text = MainForm.locales.GetString("strFileName");
            }
        }

        private void rbTextFix_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabledStates();
        }

        private void rbNumberFix_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabledStates();
        }

        /// <summary>
        /// Enable controls according to their flags.
        /// </summary>
        private void SetControlsEnabledStates()
        {
            // The fit method group cannot be edited while relative size is selected.
            this.grbMethod.Enabled = !this.rbRelativeSize.Checked;

            this.txtAbsoluteSize.Enabled = this.rbAbsoluteSize.Checked;
            this.txtRelativeSize.Enabled = this.rbRelativeSize.Checked;

            // Naming options are disabled only when the original name is kept.
            this.gbNamingOptions.Enabled = this.rbAddPrefix.Checked || this.rbAddSuffix.Checked || this.rbNewName.Checked;

            this.txtOutputDirectory.Enabled = this.ddlOutputDirectory.SelectedIndex == 1;
            this.btnBrowseDir.Enabled = this.ddlOutputDirectory.SelectedIndex == 1;
            this.cbPreserveDirectoryStructure.Enabled = this.ddlOutputDirectory.SelectedIndex == 1;
            // Preserve directory structure is cleared whenever the output is not Custom (index 1),
            // so it is unchecked whenever it is disabled here.
            if (this.ddlOutputDirectory.SelectedIndex != 1)
            {
                this.cbPreserveDirectoryStructure.Checked = false;
            }
        }

        /// <summary>
        /// Validates users input in textbox for number to fit.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtNumberFix_Validating(object sender, CancelEventArgs e)
        {
            // Digits only, so "0" and leading zeros such as "007" are accepted; a number too large
            // for an int is rejected.
            int startNumber;
            if (!Regex.IsMatch(this.txtSequenceStartNb.Text, "^[0-9]+$") || !int.TryParse(this.txtSequenceStartNb.Text, out startNumber))
            {
                MessageBox.Show(MainForm.locales.GetString("strInvalidSequenceDlg"), MainForm.locales.GetString("strInvalidSequenceCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Validates users input in textbox for relative size.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtRelativeSize_Validating(object sender, CancelEventArgs e)
        {
            // The pattern rejects "0", leading zeros, signs and spaces. TryParse guards against
            // overflow, and the range check then limits the value to 1..100. For example, "150"
            // passes the pattern but fails the range.
            if (!Regex.IsMatch(this.txtRelativeSize.Text, "^[1-9][0-9]*$"))
            {
                MessageBox.Show(MainForm.locales.GetString("strInvalidRelativeSizeDlg"), MainForm.locales.GetString("strInvalidRelativeSizeCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
                return;
            }

            int relativeSize;
            if (!int.TryParse(this.txtRelativeSize.Text, out relativeSize) || relativeSize < 1 || relativeSize > 100)
            {
                MessageBox.Show(MainForm.locales.GetString("strInvalidRelativeSizeDlg"), MainForm.locales.GetString("strInvalidRelativeSizeCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When add sequence is checked then change the naming text to contain '*'.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void cbAddSequence_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbAddSequence.Checked)
            {
                if (!this.txtNaming.Text.Contains("*"))
                {
                    // The '*' goes at the end of the text. This assignment fires TextChanged,
                    // which sets Checked to true again without raising another change.
                    this.txtNaming.Text += "*";
                    MessageBox.Show(MainForm.locales.GetString("strAddSequenceDlg"), MainForm.locales.GetString("strAddSequenceCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Every '*' is removed, not just the one that was added.
                this.txtNaming.Text = this.txtNaming.Text.Replace("*", string.Empty);
            }
        }

        /// <summary>
        /// Validates users input in textbox for absolute size.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtAbsoluteSize_Validating(object sender, CancelEventArgs e)
        {
            // Only a positive whole number without leading zeros that fits in an int is accepted.
            int size;
            if (!Regex.IsMatch(this.txtAbsoluteSize.Text, "^[1-9][0-9]*$") || !int.TryParse(this.txtAbsoluteSize.Text, out size))
            {
                MessageBox.Show(MainForm.locales.GetString("strInvalidAbsoluteSizeDlg"), MainForm.locales.GetString("strInvalidAbsoluteSizeCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Set the output directory according to browse dialog result.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.outputDirectoryDlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            this.txtOutputDirectory.Text = this.outputDirectoryDlg.SelectedPath;
        }

        /// <summary>
        /// Controls output directoy selection.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void ddlOutputDirectory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabledStates();
        }

        /// <summary>
        /// image quality selection is changed.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void ddlImageQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bar is disabled first and enabled again only for Custom (index 3). Presets
            // cannot be dragged away from their fixed value.
            this.tbImageQuality.Enabled = false;
            switch (this.ddlImageQuality.SelectedIndex)
            {
                case 0:
                    this.tbImageQuality.Value = 100;
                    break;
                case 1:
                    this.tbImageQuality.Value = 70;
                    break;
                case 2:
                    this.tbImageQuality.Value = 30;
                    break;
                default:
                    this.tbImageQuality.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// image quality track bar changed.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void tbImageQuality_Scroll(object sender, EventArgs e)
        {
            // Scroll fires while the user drags the bar. ValueChanged below also covers values set
            // from code.
            this.lblCustomImageQualityValue.Text = this.tbImageQuality.Value.ToString() + '%';
        }

        /// <summary>
        /// image quality track bar value changed.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void tbImageQuality_ValueChanged(object sender, EventArgs e)
        {
            this.lblCustomImageQualityValue.Text = this.tbImageQuality.Value.ToString() + '%';
        }

        /// <summary>
        /// Validates users input in textbox for naming.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtNamingText_Validating(object sender, CancelEventArgs e)
        {
            // An empty name is rejected. Cancelling keeps focus in the box until the text is
            // fixed.
            if (string.IsNullOrEmpty(this.txtNaming.Text))
            {
                MessageBox.Show(MainForm.locales.GetString("strValueRequiredDlg"), MainForm.locales.GetString("strValueRequiredCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
                return;
            }

            string text = this.txtNaming.Text;

            // remove the allowed special character and tags before checking for invalid characters.
            text = text.Replace("*", string.Empty);
            // This tag list must stay in step with the tags listed in btnNamingHelp_Click.
            text = text.Replace("<filename>", string.Empty);
            text = text.Replace("<width>", string.Empty);
            text = text.Replace("<height>", string.Empty);
            text = text.Replace("<year>", string.Empty);
            text = text.Replace("<month>", string.Empty);
            text = text.Replace("<day>", string.Empty);
            text = text.Replace("<hour>", string.Empty);
            text = text.Replace("<minute>", string.Empty);
            text = text.Replace("<second>", string.Empty);
            

            // The check runs on what remains after the tags are stripped. Any leftover \ / : * ? "
            // < > | is rejected. For example, "img_<width>x<height>*" reduces to "img_x" and
            // passes, while "<foo>" or "<Width>" keeps its angle brackets and fails, because
            // Replace is case-sensitive.
            if (Regex.IsMatch(text, @"\\|/|:|\*|\?|""|<|>|\|"))
            {
                MessageBox.Show(MainForm.locales.GetString("strInvalidFileNameDlg"), MainForm.locales.GetString("strInvalidFileNameCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Construct resize settings according to current state of user interface.
        /// </summary>
        /// <returns>The resize settings.</returns>
        private ResizeSettings ConstructSettings()
        {
            ResizeSettings settings = new ResizeSettings();

            settings.resizeMethod = this.GetResizeMethod();
            settings.sizeType = this.GetSizeType();
            // These parses rely on the Validating handlers having accepted the text. int.Parse
            // throws on anything else.
            settings.absoluteSize = int.Parse(this.txtAbsoluteSize.Text);
            settings.relativeSize = int.Parse(this.txtRelativeSize.Text);
            settings.namingMethod = this.GetNamingMethod();
            settings.fixType = this.GetNamingType();
            settings.fixText = this.txtNaming.Text;
            settings.fixSequenceStartNumber = int.Parse(this.txtSequenceStartNb.Text);
            settings.outputDirectoryMethod = this.GetOutputDirectoryMethod();
            settings.outputDirectory = this.txtOutputDirectory.Text;
            settings.imageQuality = this.tbImageQuality.Value;
            settings.keepExifData = this.cbKeepExif.Checked;
            settings.interpolationMode = this.GetInterpolationMode();
            settings.keepTimeStamps = this.cbKeepTimeStamps.Checked;
            settings.preserveDirectoryStructure = this.cbPreserveDirectoryStructure.Checked;

            foreach (var plugin in MainForm.pluginManager.EnabledPlugins)
            {
                // Parameters are keyed by plugin identifier. DeConstructSettings looks them up by
                // the same key.
                settings.pluginParameters.Add(plugin.PluginIdentifier, plugin.PluginUserInterface.Parameters);
            }

            return settings;
        }

        /// <summary>
        /// Deconstruct resize settings and set them to the user interface.
        /// </summary>
        /// <param name="settings">The resize settings.</param>
        private void DeConstructSettings(ResizeSettings settings)
        {
            // resize method
            this.SetResizeMethod(settings.resizeMethod);

            this.SetSizeType(settings.sizeType);
            this.txtAbsoluteSize.Text = settings.absoluteSize.ToString();
            this.txtRelativeSize.Text = settings.relativeSize.ToString();
            this.SetNamingMethod(settings.namingMethod);
            // The name text is restored before the sequence flag on purpose. Setting the text
            // makes txtNaming_TextChanged tick the box whenever a '*' is present. SetNamingType
            // then forces the stored flag: a true flag on text without '*' appends one and shows
            // the notice, and a false flag strips every '*'. So fixType wins over the stored text.
            this.txtNaming.Text = settings.fixText;
            this.SetNamingType(settings.fixType);
            this.txtSequenceStartNb.Text = settings.fixSequenceStartNumber.ToString();
            this.SetOutputDirectoryMethod(settings.outputDirectoryMethod);
            this.txtOutputDirectory.Text = settings.outputDirectory;
            // The track bar value is set before the preset list so the preset chosen below matches
            // it exactly. Picking index 0, 1 or 2 rewrites the same value, and index 3 leaves it
            // as is. TrackBar throws ArgumentOutOfRangeException for values outside 0..100.
            this.tbImageQuality.Value = settings.imageQuality;
            this.cbKeepExif.Checked = settings.keepExifData;
            this.SetInterpolationMode(settings.interpolationMode);
            this.cbKeepTimeStamps.Checked = settings.keepTimeStamps;
            this.cbPreserveDirectoryStructure.Checked = settings.preserveDirectoryStructure;

            // The 100/70/30 mapping must match ddlImageQuality_SelectedIndexChanged. Any other
            // value, for example 85, selects Custom and enables the bar.
            if (this.tbImageQuality.Value == 100)
            {
                this.ddlImageQuality.SelectedIndex = 0;
            }
            else if (this.tbImageQuality.Value == 70)
            {
                this.ddlImageQuality.SelectedIndex = 1;
            }
            else if (this.tbImageQuality.Value == 30)
            {
                this.ddlImageQuality.SelectedIndex = 2;
            }
            else
            {
                this.ddlImageQuality.SelectedIndex = 3;
            }

            foreach (var plugin in ResizeMe_.MainForm.pluginManager.EnabledPlugins)
            {
                // Plugins with no stored parameters keep whatever their UI currently holds.
                if (settings.pluginParameters.ContainsKey(plugin.PluginIdentifier))
                {
                    plugin.PluginUserInterface.Parameters = settings.pluginParameters[plugin.PluginIdentifier];
                }
            }
        }

        /// <summary>
        /// Gets naming type according to current state of user interface.
        /// </summary>
        /// <returns>The naming type.</returns>
        private NamingType GetNamingType()
        {
            if (this.cbAddSequence.Checked)
            {
                return NamingType.SequenceAndText;
            }

            return NamingType.Text;
        }

        /// <summary>
        /// Set the naming type to the user interface.
        /// </summary>
        /// <param name="type">The naming type.</param>
        private void SetNamingType(NamingType type)
        {
            this.cbAddSequence.Checked = type == NamingType.SequenceAndText;
        }

        /// <summary>
        /// Gets size type according to current state of user interface.
        /// </summary>
        /// <returns>The size type.</returns>
        private ImgSizeType GetSizeType()
        {
            if (this.rbAbsoluteSize.Checked)
            {
                return ImgSizeType.Absolute;
            }

            if (this.rbRelativeSize.Checked)
            {
                return ImgSizeType.Relative;
            }

            return ImgSizeType.Absolute;
        }

        /// <summary>
        /// Set the size type to the user interface.
        /// </summary>
        /// <param name="type">The size type.</param>
        private void SetSizeType(ImgSizeType type)
        {
            // When the type matches neither value, both buttons end up unchecked, and GetSizeType
            // then reports Absolute.
            this.rbAbsoluteSize.Checked = type == ImgSizeType.Absolute;
            this.rbRelativeSize.Checked = type == ImgSizeType.Relative;
        }

        /// <summary>
        /// Gets resize method according to current state of user interface.
        /// </summary>
        /// <returns>The type.</returns>
        private ResizeMethod GetResizeMethod()
        {
            if (this.rbFitLongestEdge.Checked)
            {
                return ResizeMethod.FitLongestEdge;
            }

            if (this.rbFitWidth.Checked)
            {
                return ResizeMethod.FitWidth;
            }

            if (this.rbFitHeight.Checked)
            {
                return ResizeMethod.FitHeight;
            }

            return ResizeMethod.FitLongestEdge;
        }

        /// <summary>
        /// Set the resize method to the user interface.
        /// </summary>
        /// <param name="method">The resize method.</param>
        private void SetResizeMethod(ResizeMethod method)
        {
            // When the method matches none of the three, no button is checked, and GetResizeMethod
            // falls back to FitLongestEdge.
            this.rbFitLongestEdge.Checked = method == ResizeMethod.FitLongestEdge;
            this.rbFitHeight.Checked = method == ResizeMethod.FitHeight;
            this.rbFitWidth.Checked = method == ResizeMethod.FitWidth;
        }

        /// <summary>
        /// Gets naming method according to current state of user interface.
        /// </summary>
        /// <returns>The naming method.</returns>
        private NamingMethod GetNamingMethod()
        {
            if (this.rbAddPrefix.Checked)
            {
                return NamingMethod.AddPrefix;
            }

            if (this.rbAddSuffix.Checked)
            {
                return NamingMethod.AddSuffix;
            }

            if (this.rbNewName.Checked)
            {
                return NamingMethod.NewFileName;
            }

            if (this.rbKeepOriginalName.Checked)
            {
                return NamingMethod.KeepOriginal;
            }

            return NamingMethod.KeepOriginal;
        }

        /// <summary>
        /// Set the naming method to the user interface.
        /// </summary>
        /// <param name="method">The naming method.</param>
        private void SetNamingMethod(NamingMethod method)
        {
            // When the method matches none of the four, no button is checked, and GetNamingMethod
            // falls back to KeepOriginal.
            this.rbAddPrefix.Checked = method == NamingMethod.AddPrefix;
            this.rbAddSuffix.Checked = method == NamingMethod.AddSuffix;
            this.rbNewName.Checked = method == NamingMethod.NewFileName;
            this.rbKeepOriginalName.Checked = method == NamingMethod.KeepOriginal;
        }

        /// <summary>
        /// Gets interpolation mode according to current state of user interface.
        /// </summary>
        /// <returns>The interpolation mode.</returns>
        private InterpolationMode GetInterpolationMode()
        {
            switch (this.ddlInterpolationMethod.SelectedIndex)
            {
                case 0:
                    return InterpolationMode.Bicubic;
                case 1:
                    return InterpolationMode.HighQualityBicubic;
                case 2:
                    return InterpolationMode.Bilinear;
                case 3:
                    return InterpolationMode.HighQualityBilinear;
                case 4:
                    return InterpolationMode.NearestNeighbor;
                default:
                    // This fallback matches the constructor's default selection, index 1.
                    return InterpolationMode.HighQualityBicubic;
            }
        }

        /// <summary>
        /// Set the interpolation mode to the user interface.
        /// </summary>
        /// <param name="interpolationMode">The interpolation mode.</param>
        private void SetInterpolationMode(InterpolationMode interpolationMode)
        {
            switch (interpolationMode)
            {
                case InterpolationMode.Bicubic:
                    this.ddlInterpolationMethod.SelectedIndex = 0;
                    break;
                case InterpolationMode.HighQualityBicubic:
                    this.ddlInterpolationMethod.SelectedIndex = 1;
                    break;
                case InterpolationMode.Bilinear:
                    this.ddlInterpolationMethod.SelectedIndex = 2;
                    break;
                case InterpolationMode.HighQualityBilinear:
                    this.ddlInterpolationMethod.SelectedIndex = 3;
                    break;
                case InterpolationMode.NearestNeighbor:
                    this.ddlInterpolationMethod.SelectedIndex = 4;
                    break;
                default:
                    // Unlisted modes show as high quality bicubic, the same default as the
                    // constructor.
                    this.ddlInterpolationMethod.SelectedIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// Gets output directory method according to current state of user interface.
        /// </summary>
        /// <returns>The output directory method.</returns>
        private OutputDirectoryMethod GetOutputDirectoryMethod()
        {
            switch (this.ddlOutputDirectory.SelectedIndex)
            {
                case 0:
                    return OutputDirectoryMethod.KeepOriginal;
                case 1:
                    return OutputDirectoryMethod.Custom;
                default:
                    // The fallback is the same directory as the original files.
                    return OutputDirectoryMethod.KeepOriginal;
            }
        }

        /// <summary>
        /// Set the output directory method to the user interface.
        /// </summary>
        /// <param name="method">The output directory method.</param>
        private void SetOutputDirectoryMethod(OutputDirectoryMethod method)
        {
            // Any other method leaves the current selection unchanged.
            if (method == OutputDirectoryMethod.KeepOriginal)
            {
                this.ddlOutputDirectory.SelectedIndex = 0;
            }
            else if (method == OutputDirectoryMethod.Custom)
            {
                this.ddlOutputDirectory.SelectedIndex = 1;
            }
        }

        private void btnNamingHelp_Click(object sender, EventArgs e)
        {
            // The help text lists the same tags that txtNamingText_Validating strips before
            // checking characters.
            MessageBox.Show("* - " + MainForm.locales.GetString("strAsteriskMeaning") + Environment.NewLine +
                "<filename> - " + MainForm.locales.GetString("strFileNameTagMeaning") + Environment.NewLine +
                "<width> - " + MainForm.locales.GetString("strWidthTagMeaning") + Environment.NewLine +
                "<height> - " + MainForm.locales.GetString("strHeightTagMeaning") + Environment.NewLine +
                "<year> - " + MainForm.locales.GetString("strYearTagMeaning") + Environment.NewLine +
                "<month> - " + MainForm.locales.GetString("strMonthTagMeaning") + Environment.NewLine +
                "<day> - " + MainForm.locales.GetString("strDayTagMeaning") + Environment.NewLine +
                "<hour> - " + MainForm.locales.GetString("strHourTagMeaning") + Environment.NewLine +
                "<minute> - " + MainForm.locales.GetString("strMinuteTagMeaning") + Environment.NewLine +
                "<second> - " + MainForm.locales.GetString("strSecondTagMeaning")
                , MainForm.locales.GetString("strSpecialCharactersAndTagsCpt"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void txtNaming_TextChanged(object sender, EventArgs e)
        {
            // This keeps the checkbox tied to the presence of '*'. It works with
            // cbAddSequence_CheckedChanged without looping, because each handler leaves the
            // other's condition already true. Typing a '*' ticks the box, and since a '*' is then
            // present, nothing is appended and no notice is shown.
            this.cbAddSequence.Checked = this.txtNaming.Text.Contains("*");
        }

        private void ExpertMode_Load(object sender, EventArgs e)
        {
            // Load Locales
            Locales.LoadControlTexts(MainForm.locales, this.Controls, "MainForm");
        }
    }
}
