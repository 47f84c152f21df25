using System;
using System.Collections.Generic;
using System.IO;

namespace RMP_Utils
{
    public static class Utils
    {
        /// <summary>
        /// Extracts command line arguments
        /// </summary>
        /// <param name="noGui">Don't show any GUI</param>
        public static void ExtractCommandLineArgs(out bool noGui)
        {
            string profileName;
            List<string> imageFilesAndFolders;
            string executablePath;
            bool overwriteAll;

            ExtractCommandLineArgs(out executablePath, out imageFilesAndFolders, out profileName, out noGui, out overwriteAll);
        }

        /// <summary>
        /// Extracts command line arguments
        /// </summary>
        /// <param name="profileName">Resize profile name</param>
        /// <param name="noGui">Don't show any GUI</param>
        /// <param name="overwriteAll">Overwrite all existing files</param>
        public static void ExtractCommandLineArgs(out string profileName, out bool noGui, out bool overwriteAll)
        {
            string executablePath;
            List<string> imageFilesAndFolders;

            ExtractCommandLineArgs(out executablePath, out imageFilesAndFolders, out profileName, out noGui, out overwriteAll);
        }


        /// <summary>
        /// Extracts command line arguments
        /// </summary>
        /// <param name="executablePath">Path to running executable</param>
        /// <param name="imagePaths">List of image paths</param>
        /// <param name="profileName">ResizeProfile name</param>
        public static void ExtractCommandLineArgs(out string executablePath, out List<string> imagePaths, out string profileName)
        {
            bool noGui, overwriteAll;

            ExtractCommandLineArgs(out executablePath, out imagePaths, out profileName, out noGui, out overwriteAll);
        }

        /// <summary>
        /// Extracts command line arguments
        /// </summary>
        /// <param name="executablePath">Path to running executable</param>
        /// <param name="imagePaths">List of image paths</param>
        /// <param name="profileName">ResizeProfile name</param>
        /// <param name="noGui">Don't show any GUI</param>
        /// <param name="overwriteAll">Overwrite all existing files</param>
        public static void ExtractCommandLineArgs(out string executablePath, out List<string> imagePaths, out string profileName, out bool noGui, out bool overwriteAll)
        {
            profileName = string.Empty;
            // Element 0 is the executable path, so option parsing starts at index 1.
            var args = Environment.GetCommandLineArgs();
            executablePath = args[0];
            imagePaths = new List<string>();
            var curDir = string.Empty;
            noGui = false;
            overwriteAll = false;

            bool jump = false;

            // Later values win: a second -profile or a second ? directory replaces the first.
            for (var i = 1; i < args.Length; i++)
            {
                if (jump)
                    jump = false;
                else if (args[i].Contains("-profile") && args.Length >= i + 2)
                {
                    profileName = args[i + 1];
                    // jump next argument since it contains profile name
                    jump = true;
                }
                // Don't show any GUI
                else if (args[i].Contains("-nogui"))
                    noGui = true;
                // Overwrite all existing files
                else if (args[i].Contains("-overwrite"))
                    overwriteAll = true;
                // if the argument is a path then use it as current directory
                else if (args[i].StartsWith(@"?"))
                    curDir = args[i].Substring(1, args[i].Length - 1);
                // if it's a file add it
                else if (File.Exists(Path.Combine(curDir, args[i])))
                    imagePaths.Add(Path.Combine(curDir, args[i]));
                // if it's a directory add all files from it
                else if (Directory.Exists(Path.Combine(curDir, args[i])))
                {
                    // Only the folder's own files are taken, with no extension filter, so
                    // non-image files are added too.
                    var files = Directory.GetFiles(Path.Combine(curDir, args[i]), "*.*", SearchOption.TopDirectoryOnly);
                    foreach (var file in files)
                        imagePaths.Add(file);
                }
                // If it's a directory ending with * then we add everything withing the entire tree
                else if (args[i].EndsWith("*") && Directory.Exists(Path.Combine(curDir, args[i]).TrimEnd('*')))
                {
                    var files = Directory.GetFiles(Path.Combine(curDir, args[i]).TrimEnd('*'), "*.*", SearchOption.AllDirectories);
                    foreach (var file in files)
                        imagePaths.Add(file);
                }
            }
        }

        /// <summary>
        /// Finds the deepest leading part of inputDirectory shared by every input and mirrors the
        /// remainder under outputDirectory.
        /// </summary>
        public static string GetPreservedDirectoryStructure(List<string> allInputDirectoriesOrFiles, string inputDirectory, string outputDirectory)
        {
            var separator = Path.DirectorySeparatorChar;
            var inputDirSplitted = inputDirectory.Split(separator);
            var longestCommonDir = string.Empty;
            for (var i = 0; i < inputDirSplitted.Length; i++)
            {
                // Prefix of the first i+1 segments, e.g. i=1 on "C:\a\b" gives "C:\a".
                var testDir = string.Join(separator.ToString(), inputDirSplitted, 0, i + 1);
                var isNotCommon = false;
                foreach (var cur in allInputDirectoriesOrFiles)
                {
                    string dirName = string.Empty;
                    if (Directory.Exists(cur))
                        dirName = cur;
                    else
                        dirName = Path.GetDirectoryName(cur);

                    // Whole segments are compared, so "C:\ab" does not lie inside "C:\a".
                    if (dirName != inputDirectory && dirName != testDir && !dirName.StartsWith(testDir + separator))
                    {
                        isNotCommon = true;
                        break;
                    }
                }

                // We're at one step too far
                if (isNotCommon)
                {
                    // The prefix one segment shorter is the last one that matched every input; for
                    // i=0 this gives an empty string.
                    longestCommonDir = string.Join(separator.ToString(), inputDirSplitted, 0, i);
                    break;
                }
                // continue
                else
                {
                    longestCommonDir = testDir;
                }
            }
            var outDir = outputDirectory;

            // The Longest Common Directory is entirely Empty.
            // That mean that removing the Drive letter will cause
            // No lost of information since no common directory has been found!
            if (longestCommonDir == string.Empty)
            {
                // With nothing shared, the whole input path is kept with ':' and a leading
                // separator removed, e.g. "D:\x\y" under "out" becomes "out\D\x\y".
                var outputFormattedDirName = inputDirectory.Replace(":", string.Empty).TrimStart(separator);
                outDir = Path.Combine(outputDirectory, outputFormattedDirName);
            }
            // The Longest Common Directory is an entire path longer than
            // The Drive (at least C:\\something).
            else if (longestCommonDir != inputDirectory)
            {
                // Drops the common prefix and its separator, e.g. common "C:\a" and input
                // "C:\a\b\c" give "out\b\c".
                var outputFormattedDirName = inputDirectory.Substring(longestCommonDir.Length + 1, inputDirectory.Length - longestCommonDir.Length - 1);
                outDir = Path.Combine(outputDirectory, outputFormattedDirName);
            }

            // When the common directory equals inputDirectory, files go straight into
            // outputDirectory.
            return outDir;
        }
    }
}
