/*
 * Loads interface strings for a chosen culture and applies them to WinForms controls. A Locales
 * instance either wraps a file-based ResourceManager built from RMP_Locale resources beside the
 * assembly, or reads key=value lines from a text file, and GetString answers from whichever source
 * the constructor picked. SetObjectText looks up "owner.Name" keys (and "owner.Name-i" for combo
 * box items), sets Text on a hit, and records each miss in objNames for
 * DumpMissingObjectsToClipboard. LoadControlTexts walks a control tree and feeds every control to
 * SetObjectText, while GetAvailableLocalizations scans the assembly folder to list selectable
 * languages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace RMP_Locales
{
    public class Locales
    {
        /// <summary>
        /// Pairs a display name, culture name and flag image; ToString returns the name so list
        /// controls show the language.
        /// </summary>
        public struct Localization
        {
            public string name;
            public string culture;
            public Image flag;

            public override string ToString()
            {
                return name;
            }

            public Localization(string name, string culture, Image flag)
            {
                this.name = name;
                this.culture = culture;
                this.flag = flag;
            }
        }

        public bool ReadFromFile { get; set; }

        private ResourceManager rm;
        private System.Globalization.CultureInfo ci;
        private string fileName;
        private string objNames = string.Empty;

        /// <summary>
        /// Picks a culture-specific base name only if that file exists, e.g. "fr-FR" with
        /// RMP_Locale.fr-FR.resources present gives RMP_Locale.fr-FR, otherwise the neutral
        /// RMP_Locale is used. A null culture gives the invariant culture, and a name CultureInfo
        /// does not recognise throws.
        /// </summary>
        public Locales(string culture)
        {
            Assembly a = this.GetType().Assembly;
            string filename = Path.Combine(Path.GetDirectoryName(a.Location), "RMP_Locale");

            // if no culture specified, use Neutral
            if ((!string.IsNullOrEmpty(culture)) && (File.Exists(filename + "." + culture + ".resources")))
            {
                filename += "." + culture;
            }

            rm = ResourceManager.CreateFileBasedResourceManager(
                filename, 
                AppDomain.CurrentDomain.BaseDirectory, 
                null);

            // Get CultureInfo object for the language
            ci = (culture != null) ? new System.Globalization.CultureInfo(culture) : new System.Globalization.CultureInfo(string.Empty);

            this.ReadFromFile = false;
        }

        /// <summary>
        /// Text-file mode leaves rm and ci unset; the file is reopened and scanned on every
        /// GetString call.
        /// </summary>
        public Locales(string directory, string fileName)
        {
            this.ReadFromFile = true;
            this.fileName = Path.Combine(directory, fileName);
        }

        /// <summary>
        /// English always comes first with an empty culture and the "us" flag, and its resource
        /// file is never read.
        /// </summary>
        public static List<Locales.Localization> GetAvailableLocalizations()
        {
            List<Localization> localizations = new List<Localization>();

            // add English as the first language
            localizations.Add(new Localization("English", string.Empty, (Image)Properties.Resources.ResourceManager.GetObject("us")));

            // add other languages
            string libraryPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            foreach (string fn in Directory.GetFiles(libraryPath, "RMP_Locale.*.resources"))
            {
                string filename = Path.Combine(Path.GetDirectoryName(fn), Path.GetFileNameWithoutExtension(fn));
                ResourceManager rm = ResourceManager.CreateFileBasedResourceManager(filename, AppDomain.CurrentDomain.BaseDirectory, null);

                try
                {
                    // The culture is the second dot-separated part of the file name, e.g.
                    // RMP_Locale.de.resources gives "de", whose two-letter name also selects the
                    // flag.
                    string culture = Path.GetFileName(fn).Split('.')[1];
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(culture);

                    string strLanguage = rm.GetString("strLanguage", ci);
                    // Files with no strLanguage entry, or one equal to "English", add nothing, and
                    // any exception in this block just skips that file.
                    if (!string.IsNullOrEmpty(strLanguage) && (strLanguage != "English"))
                    {
                        localizations.Add(new Localization(strLanguage, ci.Name, (Image)Properties.Resources.ResourceManager.GetObject(ci.TwoLetterISOLanguageName)));
                    }
                }
                catch { }
            }

            return localizations;
        }

        /// <summary>
        /// Resource mode returns what ResourceManager gives, which is null for an unknown key,
        /// while text mode returns an empty string; callers treat both as missing.
        /// </summary>
        public string GetString(string name)
        {
            if ((!this.ReadFromFile) && (this.rm == null))
            {
                return null;
            }

            if (!this.ReadFromFile)
            {
                return this.rm.GetString(name, this.ci);
            }

            using (TextReader tr = new StreamReader(this.fileName))
            {
                string line = string.Empty;
                while ((line = tr.ReadLine()) != null)
                {
                    // Blank lines, lines starting with ';' and lines without '=' are skipped.
                    if ((!string.IsNullOrEmpty(line)) && (!line.StartsWith(";")) && (line.Contains("=")))
                    {
                        string key = line.Split('=')[0].Trim();
                        // The value is all the text after the first '=', and a line with no '='
                        // is skipped. Only the first line whose key matches is used.
                        string value = line.Substring(line.IndexOf('=') + 1).Trim();

                        if (key == name)
                        {
                            // A literal backslash-n in the file becomes a real line break, e.g.
                            // "Main.lbl = A\nB" yields "A", newline, "B".
                            return value.Replace("\\n", Environment.NewLine);
                        }
                    }
                }
            }

            return string.Empty;
        }

        public void DumpMissingObjectsToClipboard()
        {
            string list = string.Empty;
            // objNames holds "name=text" lines with the newest first, because SetObjectText
            // prepends each miss.
            foreach (string s in this.objNames.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The name before '=' is looked up in the ignore-list resource as a substring, so
                // a name that appears inside that text is left out.
                if (!Properties.Resources.ResourceManager.GetString("ObjectIgnoreList").Contains(s.Split('=')[0]))
                {
                    list += s + Environment.NewLine;
                }
            }

            // The clipboard is left untouched when every miss was ignored or none were recorded.
            if (!string.IsNullOrEmpty(list))
            {
                Clipboard.SetText(list);
            }
        }

        /// <summary>
        /// Reflection lets any object with both Text and Name properties be localised, not only
        /// controls; objects lacking either are skipped.
        /// </summary>
        public void SetObjectText(object obj, string owner)
        {
            string newText = string.Empty;

            PropertyInfo propText = obj.GetType().GetProperty("Text");
            PropertyInfo propName = obj.GetType().GetProperty("Name");

            if (propText == null || propName == null)
                return;

            newText = GetString(owner + "." + propName.GetValue(obj, null).ToString());
            if (!string.IsNullOrEmpty(newText))
            {
                propText.SetValue(obj, newText, null);
            }
            else
            {
                // The current text is stored with line breaks escaped as backslash-n, the same
                // form GetString unescapes, so the dumped lines match the text-file format.
                this.objNames = owner + "." + propName.GetValue(obj, null).ToString() + "=" + propText.GetValue(obj, null).ToString().Replace(Environment.NewLine, "\\n") + Environment.NewLine + this.objNames;
            }

            // Combo box items are keyed by index, e.g. "Main.cboMode-2"; string items are replaced
            // outright, and any other item type must implement IComboBoxTextItem or the cast
            // throws InvalidCastException.
            if (obj is ComboBox)
            {
                for (int i = 0; i < ((ComboBox)obj).Items.Count; i++)
                {
                    string subItemName = owner + "." + propName.GetValue(obj, null).ToString() + "-" + i;
                    newText = GetString(subItemName);
                    if (!string.IsNullOrEmpty(newText))
                    {
                        if (((ComboBox)obj).Items[i].GetType() == typeof(string))
                        {
                            ((ComboBox)obj).Items[i] = newText;
                        }
                        else
                        {
                            ((IComboBoxTextItem)(((ComboBox)obj).Items[i])).Text = newText;
                        }
                    }
                    else
                    {
                        this.objNames = subItemName + "=" + ((ComboBox)obj).Items[i] + Environment.NewLine + this.objNames;
                    }
                }
            }
        }

        /// <summary>
        /// Each nesting level uses the same owner, so keys contain only a control's own Name and
        /// two nested controls sharing a name get the same text. Children are handled before their
        /// parent.
        /// </summary>
        public static void LoadControlTexts(Locales locales, Control.ControlCollection controls, string owner)
        {
            // go through all controls at the current level
            foreach (Control c in controls)
            {
                // if the control has subcontrols, then recursively call this for that level before dealing with the current control
                if (c.Controls.Count > 0)
                {
                    LoadControlTexts(locales, c.Controls, owner);
                }

                // set items
                locales.SetObjectText(c, owner);
            }
        }
    }

    /// <summary>
    /// Lets combo box items that are not strings have their displayed text replaced by
    /// SetObjectText.
    /// </summary>
    public interface IComboBoxTextItem
    {
        string Text { get; set; }
    }
}
