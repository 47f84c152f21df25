using System.Windows.Forms;
using RMP_Locales;

namespace ResizeMyPhotos_.Dialogs
{
    /// <summary>
    /// Asks whether an existing output file is overwritten; Yes and No close it with that result.
    /// </summary>
    public partial class ConfirmOverwriteDlg : Form
    {
        public bool ApplyToAllConflicts
        {
            get { return this.cbApplyToAll.Checked; }
        }

        public ConfirmOverwriteDlg(string fileName, Locales locales)
        {
            this.InitializeComponent();
            locales.SetObjectText(this, "ConfirmOverwriteDlg");
            Locales.LoadControlTexts(locales, this.Controls, "ConfirmOverwriteDlg");
            this.lblFileName.Text = fileName;
        }
    }
}
