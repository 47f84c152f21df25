/*
 * Loads plugin types from the DLLs in one directory and tracks which of them are enabled. The
 * constructor stores the directory and immediately calls FindPlugins. FindPlugins instantiates
 * each IPlugin implementation whose parameter values XML-serialize, and it reports each failure in
 * a message box. Enabled state lives in MainForm.settings as a list of disabled identifiers, and
 * every call to SetPluginEnabled saves that list to file.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RMP_PluginHost;
using System.Xml.Serialization;
using ResizeMe_;

namespace ResizeMyPhotos_
{
    public class PluginManager
    {
        private string pluginDir;
        private List<IPlugin> plugins;
        public List<IPlugin> AllPlugins{ get { return this.plugins; }}
        /// <summary>
        /// Builds a new list on every read, so the result reflects the settings at the moment of
        /// the call.
        /// </summary>
        public List<IPlugin> EnabledPlugins
        {
            get 
            {
                List<IPlugin> enabledPlugins = new List<IPlugin>();
                foreach (IPlugin plugin in this.AllPlugins)
                    if (this.GetPluginEnabled(plugin))
                        enabledPlugins.Add(plugin);
                return enabledPlugins;
            }
        }

        public PluginManager(string pluginDir)
        {
            this.pluginDir = pluginDir;
            this.plugins = new List<IPlugin>();
            FindPlugins();
        }

        public void FindPlugins()
        {
            // Exit if there is no plugin directory
            if (!Directory.Exists(this.pluginDir))
                return;

            // The list is cleared only after the directory check, so a missing directory keeps any
            // previously found plugins.
            this.plugins.Clear();

            // Search the plugin directory for plugins
            foreach (string fileName in Directory.GetFiles(this.pluginDir, "*.dll", SearchOption.TopDirectoryOnly))
            {
                try
                {
                    // A failure anywhere in this file skips the rest of its types, but the outer
                    // catches keep the loop going with the next DLL.
                    Assembly pluginAssembly = Assembly.LoadFrom(fileName);
                    foreach (Type type in pluginAssembly.GetTypes())
                    {
                        if (type.GetInterface(typeof(IPlugin).FullName) != null)
                        {
                            // If CreateInstance throws, for example on a type without a public
                            // parameterless constructor, the remaining types in this DLL are
                            // skipped.
                            IPlugin plugin = (IPlugin)Activator.CreateInstance(type);
                            // Check if plugin parameters are serializable
                            try
                            {
                                // The first parameter that fails to serialize drops only this
                                // plugin, and the loop moves on to the next type.
                                foreach(object param in plugin.PluginUserInterface.Parameters.Values)
                                    this.CheckIsSerializable(param);
                                this.plugins.Add(plugin);
                            }
                            catch(Exception ex)
                            {
                                MessageBox.Show("Cannot serialize plugin parameters in "+Path.GetFileName(fileName)+":\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // This message shows only the first loader exception.
                    MessageBox.Show("Error when loading plugin " + Path.GetFileName(fileName) + ".\nIt probably does not implement all requirements of IPlugin interface.\n\nError message: " + ex.LoaderExceptions[0].Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error when loading plugin " + Path.GetFileName(fileName) + ":\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        public bool GetPluginEnabled(IPlugin plugin)
        {
            // Plugins are enabled by default, and only identifiers listed in DisabledPlugins count
            // as off.
            return ! MainForm.settings.DisabledPlugins.Contains(plugin.PluginIdentifier);
        }

        public void SetPluginEnabled(IPlugin plugin, bool enabledState)
        {
            // The Contains checks keep identifiers unique in DisabledPlugins, and the settings are
            // saved even when nothing changed.
            if (enabledState && MainForm.settings.DisabledPlugins.Contains(plugin.PluginIdentifier))
                MainForm.settings.DisabledPlugins.Remove(plugin.PluginIdentifier);

            if (!enabledState && !MainForm.settings.DisabledPlugins.Contains(plugin.PluginIdentifier))
                MainForm.settings.DisabledPlugins.Add(plugin.PluginIdentifier);
                        
            MainForm.settings.SerializeToFile();
        }

        private void CheckIsSerializable(object obj)
        {
            try
            {
                // Serializes into a throwaway memory stream only to test the runtime type, and any
                // exception reaches FindPlugins.
                MemoryStream stream = new MemoryStream();
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(stream, obj);
            }
            catch
            {
                throw;
            }
        }

    }
}
