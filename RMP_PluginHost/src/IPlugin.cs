using System;
using System.Collections.Generic;
using System.Drawing;

namespace RMP_PluginHost
{
    /// <summary>
    /// What the program asks of a plug-in found in its Plugins folder.
    /// </summary>
    public interface IPlugin
    {
        ControlPoint PluginControlPoint { get; }
        string PluginIdentifier { get; }
        string PluginName { get; }
        string PluginDescription { get; }
        string PluginAuthor { get; }
        Version PluginVersion { get; }
        string PluginTabTitle { get; }
        PluginUserInterface PluginUserInterface { get; }

        Image ProcessImage(Dictionary<string, object> parameters, Image input);
    }
}
