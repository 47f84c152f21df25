using System.Windows.Forms;

namespace RMP_PluginHost
{
    /// <summary>
    /// A plug-in's tab: the form is hosted in the mode panel, and its parameters go into profiles.
    /// </summary>
    public class PluginUserInterface : Form
    {
        public virtual SerializableDictionary<string, object> Parameters { get; set; }
    }
}
