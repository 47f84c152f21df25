/*
 * Runs a batch photo resize from the console. Resize reads the command-line arguments, looks up
 * the named profile in the settings loaded at startup, loads that profile's ResizeSettings from
 * its file and starts a BatchResizer in the background. The calling thread then polls the shared
 * static isRunning flag, which the completion handler clears on every outcome. While the batch
 * runs, the resizer calls ConfirmOverwrite for existing target files and raises progress events,
 * and both read the overwriteAll flag filled from the command line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

using ResizeMyPhotos_.DataTypes;
using ResizeMe_;
using RMP_Locales;
using RMP_Utils;

namespace ResizeMyPhotos_
{
    public class ConsoleResizer
    {
        /// <summary>
        /// Static initializers run in textual order, so settings is loaded before locales reads its
        /// Language.
        /// </summary>
        public static RMP_Utils.Settings settings = Settings.GetSettingsFromDefaultPath();
        public static Locales locales = new Locales(settings.Language);
        public static bool isRunning = false;
        public static bool overwriteAll;

        public ConsoleResizer()
        {
        }

        public void Resize()
        {
            // try get command line arguments
            string executablePath;
            List<String> fileNamesFromCommandLine;
            string profileName;
            bool commandLineSilent;

            // The executable path is read here but not used further in this method.
            Utils.ExtractCommandLineArgs(out executablePath, out fileNamesFromCommandLine,
                out profileName, out commandLineSilent, out overwriteAll);
            
            // Without a profile there are no resize settings to load, so the method stops after
            // the user presses a key.
            if (string.IsNullOrEmpty(profileName))
            {
                Console.WriteLine("Please specify profile name with -profile <name> when using -nogui parameter.");
                Console.WriteLine();
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey();
                return;
            }

            Console.Write("Preparing to resize...");            
            ResizeProfileEntry profileEntry = settings.FindResizeProfileByName(profileName);
            if (profileEntry == null)
            {
                Console.WriteLine();
                Console.WriteLine("Profile with name " + profileName + " was not found.");
                Console.WriteLine();
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey();
                return;
            }            

            ResizeSettings resizeSettings;
            // Reads the profile's XML file; a missing or malformed file throws here, before any
            // resizing starts.
            resizeSettings = ResizeSettings.DeSerializeFromFile(profileEntry.FilePath);
            BatchResizer batchResizer = new BatchResizer(fileNamesFromCommandLine, resizeSettings, locales);
            // Removing each handler before adding it keeps at most one subscription per handler on
            // this resizer.
            batchResizer.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(batchResizer_RunWorkerCompleted);
            batchResizer.ProgressChanged -= new ProgressChangedEventHandler(batchResizer_ProgressChanged);
            batchResizer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(batchResizer_RunWorkerCompleted);
            batchResizer.ProgressChanged += new ProgressChangedEventHandler(batchResizer_ProgressChanged);
            // The resizer calls this before writing over an existing file, and the answer decides
            // whether that file is replaced.
            batchResizer.confirmOverwriteDelegate = ConfirmOverwrite;
            

            Console.WriteLine(" done.");
            Console.WriteLine("Please wait for the resize operation to complete...");

            // The flag is raised before the work starts, so a completion that finishes quickly
            // cannot have its false overwritten by a later true.
            isRunning = true;
            batchResizer.RunWorkerAsync();

            // Waits in 10 ms steps until batchResizer_RunWorkerCompleted clears isRunning, which
            // keeps Resize from returning while the batch is still running.
            while (isRunning)
            {
                Thread.Sleep(10);
            }

            Console.WriteLine("Finished.");
        }

        void batchResizer_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar is drawn only when overwriteAll is set; in that mode ConfirmOverwrite never
            // prompts, so no prompt text lands on the bar's line.
            if (overwriteAll)
            {
                DrawTextProgressBar(e.ProgressPercentage, 100);
            }
        }

        /// <summary>
        /// Key is true for a single-file answer (Y or N) and false for an all-files answer (A or
        /// L), and Value tells whether to overwrite. Traced: Y gives (true, true), N gives (true,
        /// false), A gives (false, true) and L gives (false, false). With overwriteAll set it
        /// returns (false, true) without reading a key.
        /// </summary>
        KeyValuePair<bool,bool> ConfirmOverwrite(string newFileName)
        {
            if (overwriteAll) return new KeyValuePair<bool,bool>(false, true);

            ConsoleKey input;

            Console.WriteLine();
            Console.WriteLine("File "+ newFileName + " already exists. Overwrite? Y = Yes, N = No, A = Yes to ALL, L = No to ALL");
            input = ConsoleKey.N;

            bool valid = false;
            while (!valid)
            {
                // ReadKey(true) does not echo the pressed key; any other key is ignored and the
                // loop waits for the next one.
                input = System.Console.ReadKey(true).Key;
                if (input == ConsoleKey.Y || input == ConsoleKey.N || input == ConsoleKey.A || input == ConsoleKey.L)
                {
                    valid = true;
                }
            }
            return new KeyValuePair<bool, bool>(input == ConsoleKey.Y || input == ConsoleKey.N, input == ConsoleKey.Y || input == ConsoleKey.A);
        }

        private void batchResizer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Every branch ends by clearing isRunning, which releases the wait loop in Resize. On
            // error the clear comes after the keypress, so the message stays on screen before
            // Finished is printed.
            if (e.Cancelled)
            {
                // user cancelled
                isRunning = false;
                return;
            }

            if (e.Error != null)
            {
                // error during processing
                Console.WriteLine("######################################");
                Console.WriteLine("ERROR: " + e.Error.Message);
                Console.WriteLine("######################################");
                Console.WriteLine();
                Console.WriteLine("Press any key to continue...");
                Console.ReadKey();
                isRunning = false;
                return;
            }

            // Result is cast without a check, so on success the worker must have set a
            // BatchResizeResult.
            BatchResizeResult res = (BatchResizeResult)e.Result;
            Console.WriteLine("");
            Console.WriteLine("Resized images: " + res.FileCount);
            Console.WriteLine("Time: " + res.TotalTime.ToString());
            Console.WriteLine();
            isRunning = false;
        }

        /// <summary>
        /// Draws a 30-cell bar between columns 1 and 30 of the current line, with brackets at
        /// columns 0 and 31. Example: progress 50 of 100 gives 0.3 × 50 = 15 gray cells.
        /// </summary>
        static void DrawTextProgressBar(int progress, int total)
        {
            //draw empty progress bar
            Console.CursorLeft = 0;
            Console.Write("["); //start
            Console.CursorLeft = 31;
            Console.Write("]"); //end
            Console.CursorLeft = 1;
            // This is the width of one unit of progress in cells. The filled loop rounds up:
            // progress 33 of 100 gives 9.9, so i runs from 0 through 9 and 10 cells turn gray.
            float onechunk = 30.0f / total;

            //draw filled part
            int position = 1;
            for (int i = 0; i < onechunk * progress; i++)
            {
                Console.BackgroundColor = ConsoleColor.Gray;
                Console.CursorLeft = position++;
                Console.Write(" ");
            }

            //draw unfilled part
            for (int i = position; i <= 30; i++)
            {
                Console.BackgroundColor = ConsoleColor.Black;
                Console.CursorLeft = position++;
                Console.Write(" ");
            }

            //draw totals
            Console.CursorLeft = 35;
            Console.BackgroundColor = ConsoleColor.Black;
        }
    }
}
