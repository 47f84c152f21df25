using System;
using Microsoft.Win32;

namespace ResizeMe_
{
    public static class FileShellExtension
    {
        // Sets the values of a context menu entry for a specific file type.
        // fileType: Argument must be in format ".xxx"
        // shellKeyName: Arbitrary name of the new key under the file type
        // menuText: Text to display in the context menu (e.g. "Edit with My Application")
        // menuCommand: Action executed for this context menu item (e.g. "c:\MyApp.exe "%1")
        public static void Register(string fileType, string shellKeyName, string menuText, string menuCommand)
        {
            var keyStr = String.Format("{0}\\shell\\{1}", fileType, shellKeyName);

            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(keyStr))
            {
                // A null value name sets the key's default value, which Explorer shows as the menu
                // text.
                key.SetValue(null, menuText);
            }

            // The command key must sit under the shell key, so keyStr is reused; Explorer runs
            // this default value when the menu entry is chosen.
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(String.Format("{0}\\command", keyStr)))
            {
                key.SetValue(null, menuCommand);
            }
        }

        // Removes a previously added context menu entry.
        // Method does nothing if registry key is not found.
        // fileType: File type (e.g. ".jpeg")
        // shellKeyName: Name of the registry key previously added using Register method
        public static void Unregister(string fileType, string shellKeyName)
        {
            // Guards against an empty name turning keyStr into the whole "shell" key or a key at
            // the root, which DeleteSubKeyTree would then remove.
            if (String.IsNullOrEmpty(fileType) || String.IsNullOrEmpty(shellKeyName)) return;

            var keyStr = String.Format("{0}\\shell\\{1}", fileType, shellKeyName);

            RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyStr);
            if (key != null)
            {
                key.Close();
                // Deletes the command subkey too; removing only the shell key would fail while it
                // has children.
                Registry.ClassesRoot.DeleteSubKeyTree(keyStr);
            }
        }
    }
}
