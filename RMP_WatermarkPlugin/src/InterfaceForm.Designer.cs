namespace RMP_WatermarkPlugin {
    public class InterfaceForm : RMP_PluginHost.PluginUserInterface {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cbAddWatermark = new System.Windows.Forms.CheckBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.nudPadding = new System.Windows.Forms.NumericUpDown();
            this.lblPadding = new System.Windows.Forms.Label();
            this.nudOpacity = new System.Windows.Forms.NumericUpDown();
            this.lblOpacity = new System.Windows.Forms.Label();
            this.btnSelectColor = new System.Windows.Forms.Button();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.lblColor = new System.Windows.Forms.Label();
            this.ddlHPosition = new System.Windows.Forms.ComboBox();
            this.ddlVPosition = new System.Windows.Forms.ComboBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.btnSelectFont = new System.Windows.Forms.Button();
            this.txtWatermarkText = new System.Windows.Forms.TextBox();
            this.lblWatermarkText = new System.Windows.Forms.Label();
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // cbAddWatermark
            // 
            this.cbAddWatermark.AutoSize = true;
            this.cbAddWatermark.Location = new System.Drawing.Point(3, 3);
            this.cbAddWatermark.Name = "cbAddWatermark";
            this.cbAddWatermark.Size = new System.Drawing.Size(145, 17);
            this.cbAddWatermark.TabIndex = 0;
            this.cbAddWatermark.Text = "Add watermark to images";
            this.cbAddWatermark.UseVisualStyleBackColor = true;
            this.cbAddWatermark.CheckedChanged += new System.EventHandler(this.cbAddWatermark_CheckedChanged);
            // 
            // fontDialog1
            // 
            this.fontDialog1.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.nudPadding);
            this.gbSettings.Controls.Add(this.lblPadding);
            this.gbSettings.Controls.Add(this.nudOpacity);
            this.gbSettings.Controls.Add(this.lblOpacity);
            this.gbSettings.Controls.Add(this.btnSelectColor);
            this.gbSettings.Controls.Add(this.pnlColor);
            this.gbSettings.Controls.Add(this.lblColor);
            this.gbSettings.Controls.Add(this.ddlHPosition);
            this.gbSettings.Controls.Add(this.ddlVPosition);
            this.gbSettings.Controls.Add(this.lblPosition);
            this.gbSettings.Controls.Add(this.txtFont);
            this.gbSettings.Controls.Add(this.lblFont);
            this.gbSettings.Controls.Add(this.btnSelectFont);
            this.gbSettings.Controls.Add(this.txtWatermarkText);
            this.gbSettings.Controls.Add(this.lblWatermarkText);
            this.gbSettings.Enabled = false;
            this.gbSettings.Location = new System.Drawing.Point(3, 22);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(477, 130);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // nudPadding
            // 
            this.nudPadding.Location = new System.Drawing.Point(363, 71);
            this.nudPadding.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudPadding.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPadding.Name = "nudPadding";
            this.nudPadding.Size = new System.Drawing.Size(45, 20);
            this.nudPadding.TabIndex = 28;
            this.nudPadding.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblPadding
            // 
            this.lblPadding.AutoSize = true;
            this.lblPadding.Location = new System.Drawing.Point(294, 74);
            this.lblPadding.Name = "lblPadding";
            this.lblPadding.Size = new System.Drawing.Size(66, 13);
            this.lblPadding.TabIndex = 27;
            this.lblPadding.Text = "Padding (%):";
            // 
            // nudOpacity
            // 
            this.nudOpacity.Location = new System.Drawing.Point(363, 97);
            this.nudOpacity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOpacity.Name = "nudOpacity";
            this.nudOpacity.Size = new System.Drawing.Size(45, 20);
            this.nudOpacity.TabIndex = 26;
            this.nudOpacity.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            // 
            // lblOpacity
            // 
            this.lblOpacity.AutoSize = true;
            this.lblOpacity.Location = new System.Drawing.Point(297, 99);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new System.Drawing.Size(63, 13);
            this.lblOpacity.TabIndex = 25;
            this.lblOpacity.Text = "Opacity (%):";
            // 
            // btnSelectColor
            // 
            this.btnSelectColor.Location = new System.Drawing.Point(94, 97);
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.Size = new System.Drawing.Size(75, 23);
            this.btnSelectColor.TabIndex = 24;
            this.btnSelectColor.Text = "Select";
            this.btnSelectColor.UseVisualStyleBackColor = true;
            this.btnSelectColor.Click += new System.EventHandler(this.btnSelectColor_Click);
            // 
            // pnlColor
            // 
            this.pnlColor.Location = new System.Drawing.Point(68, 100);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(20, 20);
            this.pnlColor.TabIndex = 23;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(7, 103);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(34, 13);
            this.lblColor.TabIndex = 22;
            this.lblColor.Text = "Color:";
            // 
            // ddlHPosition
            // 
            this.ddlHPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlHPosition.FormattingEnabled = true;
            this.ddlHPosition.Items.AddRange(new object[] {
            "Left",
            "Middle",
            "Right"});
            this.ddlHPosition.Location = new System.Drawing.Point(175, 71);
            this.ddlHPosition.Name = "ddlHPosition";
            this.ddlHPosition.Size = new System.Drawing.Size(101, 21);
            this.ddlHPosition.TabIndex = 21;
            // 
            // ddlVPosition
            // 
            this.ddlVPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlVPosition.FormattingEnabled = true;
            this.ddlVPosition.Items.AddRange(new object[] {
            "Top",
            "Middle",
            "Bottom"});
            this.ddlVPosition.Location = new System.Drawing.Point(68, 71);
            this.ddlVPosition.Name = "ddlVPosition";
            this.ddlVPosition.Size = new System.Drawing.Size(101, 21);
            this.ddlVPosition.TabIndex = 20;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(7, 74);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(47, 13);
            this.lblPosition.TabIndex = 19;
            this.lblPosition.Text = "Position:";
            // 
            // txtFont
            // 
            this.txtFont.Location = new System.Drawing.Point(68, 45);
            this.txtFont.Name = "txtFont";
            this.txtFont.ReadOnly = true;
            this.txtFont.Size = new System.Drawing.Size(289, 20);
            this.txtFont.TabIndex = 18;
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(7, 49);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(31, 13);
            this.lblFont.TabIndex = 17;
            this.lblFont.Text = "Font:";
            // 
            // btnSelectFont
            // 
            this.btnSelectFont.Location = new System.Drawing.Point(363, 43);
            this.btnSelectFont.Name = "btnSelectFont";
            this.btnSelectFont.Size = new System.Drawing.Size(75, 23);
            this.btnSelectFont.TabIndex = 16;
            this.btnSelectFont.Text = "Select";
            this.btnSelectFont.UseVisualStyleBackColor = true;
            this.btnSelectFont.Click += new System.EventHandler(this.btnSelectFont_Click);
            // 
            // txtWatermarkText
            // 
            this.txtWatermarkText.Location = new System.Drawing.Point(68, 19);
            this.txtWatermarkText.Name = "txtWatermarkText";
            this.txtWatermarkText.Size = new System.Drawing.Size(371, 20);
            this.txtWatermarkText.TabIndex = 15;
            // 
            // lblWatermarkText
            // 
            this.lblWatermarkText.AutoSize = true;
            this.lblWatermarkText.Location = new System.Drawing.Point(7, 22);
            this.lblWatermarkText.Name = "lblWatermarkText";
            this.lblWatermarkText.Size = new System.Drawing.Size(31, 13);
            this.lblWatermarkText.TabIndex = 14;
            this.lblWatermarkText.Text = "Text:";
            // 
            // InterfaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 155);
            this.Controls.Add(this.gbSettings);
            this.Controls.Add(this.cbAddWatermark);
            this.Name = "InterfaceForm";
            this.Text = "InterfaceForm";
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override RMP_PluginHost.SerializableDictionary<string, object> Parameters {
            get { return this.GetParameters(); }
            set { this.SetParameters(value); }
        }

        public InterfaceForm() {
            this.InitializeComponent();

            this.DisplayFontAsString();
            this.DisplayColor();

            this.ddlVPosition.SelectedIndex = 0;
            this.ddlHPosition.SelectedIndex = 0;
        }

        private void DisplayFontAsString() {
            this.txtFont.Text = "Name: " + this.fontDialog1.Font.FontFamily.Name + ", Size: " + this.fontDialog1.Font.SizeInPoints.ToString();
        }

        private void DisplayColor() {
            this.pnlColor.BackColor = this.gbSettings.Enabled ? this.colorDialog1.Color : System.Drawing.Color.LightGray;
        }

        private RMP_PluginHost.SerializableDictionary<string, object> GetParameters() {
            RMP_PluginHost.SerializableDictionary<string, object> parameters = new RMP_PluginHost.SerializableDictionary<string, object>();
            parameters.Add("addWatermark", this.cbAddWatermark.Checked);
            parameters.Add("watermarkText", this.txtWatermarkText.Text);
            parameters.Add("fontFamilyName", this.fontDialog1.Font.FontFamily.Name);
            parameters.Add("fontSize", this.fontDialog1.Font.Size);
            parameters.Add("fontStyle", (int)this.fontDialog1.Font.Style);
            parameters.Add("fontColor", this.colorDialog1.Color.ToArgb());
            parameters.Add("vPosition", this.ddlVPosition.SelectedIndex);
            parameters.Add("hPosition", this.ddlHPosition.SelectedIndex);
            parameters.Add("opacity", this.nudOpacity.Value);
            parameters.Add("padding", this.nudPadding.Value);
            return parameters;
        }

        private void SetParameters(RMP_PluginHost.SerializableDictionary<string, object> parameters) {
            if (parameters.ContainsKey("addWatermark")) {
                this.cbAddWatermark.Checked = (bool)parameters["addWatermark"];
            }
            if (parameters.ContainsKey("watermarkText")) {
                this.txtWatermarkText.Text = (string)parameters["watermarkText"];
            }
            if (parameters.ContainsKey("fontFamilyName") && parameters.ContainsKey("fontSize")) {
                this.fontDialog1.Font = new System.Drawing.Font((string)parameters["fontFamilyName"], (float)parameters["fontSize"], parameters.ContainsKey("fontStyle") ? (System.Drawing.FontStyle)(int)parameters["fontStyle"] : System.Drawing.FontStyle.Regular);
                this.DisplayFontAsString();
            }
            if (parameters.ContainsKey("fontColor")) {
                this.colorDialog1.Color = System.Drawing.Color.FromArgb((int)parameters["fontColor"]);
                this.DisplayColor();
            }
            if (parameters.ContainsKey("vPosition")) {
                this.ddlVPosition.SelectedIndex = (int)parameters["vPosition"];
            }
            if (parameters.ContainsKey("hPosition")) {
                this.ddlHPosition.SelectedIndex = (int)parameters["hPosition"];
            }
            if (parameters.ContainsKey("opacity")) {
                this.nudOpacity.Value = (decimal)parameters["opacity"];
            }
            if (parameters.ContainsKey("padding")) {
                this.nudPadding.Value = (decimal)parameters["padding"];
            }
        }

        private void btnSelectFont_Click(object sender, System.EventArgs e) {
            if (this.fontDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
                this.DisplayFontAsString();
            }
        }

        private void btnSelectColor_Click(object sender, System.EventArgs e) {
            if (this.colorDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
                this.DisplayColor();
            }
        }

        private void cbAddWatermark_CheckedChanged(object sender, System.EventArgs e) {
            this.gbSettings.Enabled = cbAddWatermark.Checked;
            this.DisplayColor();
        }

        private System.Windows.Forms.CheckBox cbAddWatermark;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.NumericUpDown nudOpacity;
        private System.Windows.Forms.Label lblOpacity;
        private System.Windows.Forms.Button btnSelectColor;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.ComboBox ddlHPosition;
        private System.Windows.Forms.ComboBox ddlVPosition;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TextBox txtFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Button btnSelectFont;
        private System.Windows.Forms.TextBox txtWatermarkText;
        private System.Windows.Forms.Label lblWatermarkText;
        private System.Windows.Forms.NumericUpDown nudPadding;
        private System.Windows.Forms.Label lblPadding;
    }
}
