/*
 * Windows Forms base panel for a resize mode, giving virtual defaults that a derived panel can
 * override.
 */
using System.Windows.Forms;
using ResizeMyPhotos_.DataTypes;

namespace ResizeMyPhotos_.ModeControlPanels
{
    public class ModeControlPanel : Form, IModeControlPanel
    {
        public virtual string ModeName
        {
            get { return "Unknown mode"; }
        }

        public virtual View DefaultView
        {
            get { return View.Details; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it stays null until set.
        /// </summary>
        public virtual ResizeSettings ResizeSettings
        {
            get;
            set;
        }
    }
}
