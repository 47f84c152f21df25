/*
 * Mode panel contract exposing its name, default list View and read-write resize settings.
 */
using System.Windows.Forms;

namespace ResizeMyPhotos_.ModeControlPanels
{
    public interface IModeControlPanel
    {
        string ModeName { get; }
        View DefaultView { get; }
        DataTypes.ResizeSettings ResizeSettings { get; set; }
    }
}
