/*
 * Shows a fixed-size dialog summarizing a finished resize run: image count, elapsed time, and
 * total size before and after. The constructor builds the controls, applies localized texts from
 * the main form's shared locale object, then fills the value labels. It keeps the target directory
 * so the open button can pass it to Process.Start; when that path is null or empty, the button and
 * the description label are hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ResizeMyPhotos_.Dialogs
{
  public class ResizeCompletedDlg : Form
  {
    private IContainer components = null;

    private Label lblTitle;
    private Button btnOk;
    private Button btnOpenDirectory;
    private Label lblDescription;
    private GroupBox gbStatistics;
    private Label lblNewSizeVal;
    private Label lblNewSize;
    private Label lblOriginalSizeVal;
    private Label lblOriginalSize;
    private Label lblTotalTimeVal;
    private Label lblTotalTime;
    private Label lblNumImagesVal;
    private Label lblNumImages;
    /// <summary>
    /// Set once in the constructor and read only by btnOpenDirectory_Click.
    /// </summary>
    private string targetDir;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblTitle = new System.Windows.Forms.Label();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnOpenDirectory = new System.Windows.Forms.Button();
      this.lblDescription = new System.Windows.Forms.Label();
      this.gbStatistics = new System.Windows.Forms.GroupBox();
      this.lblNewSizeVal = new System.Windows.Forms.Label();
      this.lblNewSize = new System.Windows.Forms.Label();
      this.lblOriginalSizeVal = new System.Windows.Forms.Label();
      this.lblOriginalSize = new System.Windows.Forms.Label();
      this.lblTotalTimeVal = new System.Windows.Forms.Label();
      this.lblTotalTime = new System.Windows.Forms.Label();
      this.lblNumImagesVal = new System.Windows.Forms.Label();
      this.lblNumImages = new System.Windows.Forms.Label();
      this.gbStatistics.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitle.ForeColor = System.Drawing.Color.DarkGreen;
      this.lblTitle.Location = new System.Drawing.Point(12, 9);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(266, 16);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "All images were successfully resized.";
      // 
      // btnOk
      // 
      this.btnOk.Location = new System.Drawing.Point(463, 214);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.Text = "&OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnOpenDirectory
      // 
      this.btnOpenDirectory.Location = new System.Drawing.Point(228, 214);
      this.btnOpenDirectory.Name = "btnOpenDirectory";
      this.btnOpenDirectory.Size = new System.Drawing.Size(229, 23);
      this.btnOpenDirectory.TabIndex = 2;
      this.btnOpenDirectory.Text = "&Show resized files in Explorer";
      this.btnOpenDirectory.UseVisualStyleBackColor = true;
      this.btnOpenDirectory.Click += new System.EventHandler(this.btnOpenDirectory_Click);
      // 
      // lblDescription
      // 
      this.lblDescription.AutoSize = true;
      this.lblDescription.Location = new System.Drawing.Point(12, 37);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new System.Drawing.Size(479, 13);
      this.lblDescription.TabIndex = 3;
      this.lblDescription.Text = "You can now choose OK to close this form or open the directory of resized files i" +
          "n Windows Explorer.";
      // 
      // gbStatistics
      // 
      this.gbStatistics.Controls.Add(this.lblNewSizeVal);
      this.gbStatistics.Controls.Add(this.lblNewSize);
      this.gbStatistics.Controls.Add(this.lblOriginalSizeVal);
      this.gbStatistics.Controls.Add(this.lblOriginalSize);
      this.gbStatistics.Controls.Add(this.lblTotalTimeVal);
      this.gbStatistics.Controls.Add(this.lblTotalTime);
      this.gbStatistics.Controls.Add(this.lblNumImagesVal);
      this.gbStatistics.Controls.Add(this.lblNumImages);
      this.gbStatistics.Location = new System.Drawing.Point(15, 66);
      this.gbStatistics.Name = "gbStatistics";
      this.gbStatistics.Size = new System.Drawing.Size(523, 131);
      this.gbStatistics.TabIndex = 4;
      this.gbStatistics.TabStop = false;
      this.gbStatistics.Text = "Statistics";
      // 
      // lblNewSizeVal
      // 
      this.lblNewSizeVal.AutoSize = true;
      this.lblNewSizeVal.Location = new System.Drawing.Point(126, 91);
      this.lblNewSizeVal.Name = "lblNewSizeVal";
      this.lblNewSizeVal.Size = new System.Drawing.Size(32, 13);
      this.lblNewSizeVal.TabIndex = 7;
      this.lblNewSizeVal.Text = "0 MB";
      // 
      // lblNewSize
      // 
      this.lblNewSize.AutoSize = true;
      this.lblNewSize.Location = new System.Drawing.Point(6, 91);
      this.lblNewSize.Name = "lblNewSize";
      this.lblNewSize.Size = new System.Drawing.Size(53, 13);
      this.lblNewSize.TabIndex = 6;
      this.lblNewSize.Text = "New size:";
      // 
      // lblOriginalSizeVal
      // 
      this.lblOriginalSizeVal.AutoSize = true;
      this.lblOriginalSizeVal.Location = new System.Drawing.Point(126, 69);
      this.lblOriginalSizeVal.Name = "lblOriginalSizeVal";
      this.lblOriginalSizeVal.Size = new System.Drawing.Size(32, 13);
      this.lblOriginalSizeVal.TabIndex = 5;
      this.lblOriginalSizeVal.Text = "0 MB";
      // 
      // lblOriginalSize
      // 
      this.lblOriginalSize.AutoSize = true;
      this.lblOriginalSize.Location = new System.Drawing.Point(6, 69);
      this.lblOriginalSize.Name = "lblOriginalSize";
      this.lblOriginalSize.Size = new System.Drawing.Size(66, 13);
      this.lblOriginalSize.TabIndex = 4;
      this.lblOriginalSize.Text = "Original size:";
      // 
      // lblTotalTimeVal
      // 
      this.lblTotalTimeVal.AutoSize = true;
      this.lblTotalTimeVal.Location = new System.Drawing.Point(126, 47);
      this.lblTotalTimeVal.Name = "lblTotalTimeVal";
      this.lblTotalTimeVal.Size = new System.Drawing.Size(34, 13);
      this.lblTotalTimeVal.TabIndex = 3;
      this.lblTotalTimeVal.Text = "00:00";
      // 
      // lblTotalTime
      // 
      this.lblTotalTime.AutoSize = true;
      this.lblTotalTime.Location = new System.Drawing.Point(6, 47);
      this.lblTotalTime.Name = "lblTotalTime";
      this.lblTotalTime.Size = new System.Drawing.Size(56, 13);
      this.lblTotalTime.TabIndex = 2;
      this.lblTotalTime.Text = "Total time:";
      // 
      // lblNumImagesVal
      // 
      this.lblNumImagesVal.AutoSize = true;
      this.lblNumImagesVal.Location = new System.Drawing.Point(126, 25);
      this.lblNumImagesVal.Name = "lblNumImagesVal";
      this.lblNumImagesVal.Size = new System.Drawing.Size(13, 13);
      this.lblNumImagesVal.TabIndex = 1;
      this.lblNumImagesVal.Text = "0";
      // 
      // lblNumImages
      // 
      this.lblNumImages.AutoSize = true;
      this.lblNumImages.Location = new System.Drawing.Point(6, 25);
      this.lblNumImages.Name = "lblNumImages";
      this.lblNumImages.Size = new System.Drawing.Size(95, 13);
      this.lblNumImages.TabIndex = 0;
      this.lblNumImages.Text = "Number of images:";
      // 
      // ResizeCompletedDlg
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(550, 249);
      this.Controls.Add(this.gbStatistics);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.btnOpenDirectory);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.lblTitle);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ResizeCompletedDlg";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Operation completed";
      this.gbStatistics.ResumeLayout(false);
      this.gbStatistics.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    public ResizeCompletedDlg(string targetDirectory, int numberOfImages, TimeSpan totalTime,
      long originalSize, long newSize)
    {
      InitializeComponent();
      // The localized texts replace the designer defaults, so this must run after
      // InitializeComponent.
      RMP_Locales.Locales locales = ResizeMe_.MainForm.locales;
      locales.SetObjectText(this, "ResizeCompletedDlg");
      RMP_Locales.Locales.LoadControlTexts(locales, Controls, "ResizeCompletedDlg");


      targetDir = targetDirectory;
      btnOpenDirectory.Visible = !string.IsNullOrEmpty(targetDirectory);
      lblDescription.Visible = !string.IsNullOrEmpty(targetDirectory);
      lblNumImagesVal.Text = numberOfImages.ToString();
      // Hours leaves out whole days, so a span of 1 day, 2 h, 5 min and 9 s shows as "2:05:09".
      lblTotalTimeVal.Text = string.Format("{0}:{1}:{2}", totalTime.Hours.ToString(),
        totalTime.Minutes.ToString().PadLeft(2, '0'), totalTime.Seconds.ToString().PadLeft(2, '0'));
      lblOriginalSizeVal.Text = GetSizeAsString(originalSize);
      lblNewSizeVal.Text = GetSizeAsString(newSize);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Uses the largest 1024-based unit that keeps the value under 1024, with one decimal. For
    /// example, 1,572,864 bytes divided by 1024 is 1536, which is not under 1024, and divided by
    /// 1,048,576 is 1.5, so it shows "1.5 MB". Anything from 1024 GB upward stays in GB.
    /// </summary>
    private string GetSizeAsString(double sizeInBytes)
    {
      string result;
      if (sizeInBytes < 1024)
      {
        result = string.Format("{0} bytes", sizeInBytes.ToString("0.0"));
      }
      else if (sizeInBytes / (1024) < 1024)
      {
        result = string.Format("{0} KB", (sizeInBytes / 1024).ToString("0.0"));
      }
      else if (sizeInBytes / (1024 * 1024) < 1024)
      {
        result = string.Format("{0} MB", (sizeInBytes / (1024 * 1024)).ToString("0.0"));
      }      
      else{
        result = string.Format("{0} GB", (sizeInBytes / (1024 * 1024 * 1024)).ToString("0.0"));
      }

      return result;
    }

    private void btnOpenDirectory_Click(object sender, EventArgs e)
    {
      // This handler is only reachable while the button is visible, which means targetDir is not
      // empty.
      System.Diagnostics.Process.Start(targetDir);
    }
  }
}
