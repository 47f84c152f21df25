/*
 * Resizes a list of image files on a background thread and writes each result to a path built from
 * the naming settings. For every file, OnDoWork derives the target path and asks about overwriting
 * existing targets. It then calls ProcessImage, which computes the new size, runs plugins before
 * and after resizing, resizes, copies EXIF data and saves. Sequence numbers live in a field that
 * GetNamingStr advances once per GetNewFileName call, so file order decides numbering. Totals
 * gathered during the loop are returned as a BatchResizeResult through the DoWork result, on
 * success, cancellation or failure alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using RMP_PluginHost;
using ResizeMyPhotos_.Dialogs;
using ResizeMyPhotos_.DataTypes;
using RMP_Utils;

namespace ResizeMe_
{
    public class BatchResizer : BackgroundWorker
    {
        private List<string> files;
        private ResizeSettings settings;
        private int sequenceCurrentValue;
        /// <summary>
        /// When set, this is called directly on the worker thread to resolve conflicts; when null,
        /// the built-in dialog is shown through the main form instead.
        /// </summary>
        public ConfirmOverwriteDelegate confirmOverwriteDelegate { get; set; }
        private RMP_Locales.Locales locales;

        private BatchResizer()
        {
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// The counter starts one below the start number because GetNamingStr increments before
        /// formatting, so the first file receives exactly fixSequenceStartNumber.
        /// </summary>
        public BatchResizer(List<string> files, ResizeSettings settings, RMP_Locales.Locales locales) : this()
        {
            this.files = files;
            this.settings = settings;
            this.locales = locales;
            if (settings.fixType == NamingType.SequenceAndText)
            {
                this.sequenceCurrentValue = settings.fixSequenceStartNumber - 1;
            }
        }

        public static ImgFileType GetImageFileType(string fileName)
        {
            // Matching uses Contains on the whole lowercased path, directories included, and the
            // first branch that matches wins: "a.jpg.png" yields JPEG, and ".tif" also covers
            // ".tiff".
            string lowerFilename = fileName.ToLower();
            if (lowerFilename.Contains(".jpg") || lowerFilename.Contains(".jpeg") || lowerFilename.Contains(".jpe") || lowerFilename.Contains(".jfif"))
            {
                return ImgFileType.JPEG;
            }
            else if (lowerFilename.Contains(".bmp"))
            {
                return ImgFileType.BMP;
            }
            else if (lowerFilename.Contains(".png"))
            {
                return ImgFileType.PNG;
            }
            else if (lowerFilename.Contains(".gif"))
            {
                return ImgFileType.GIF;
            }
            else if (lowerFilename.Contains(".tif") || lowerFilename.Contains(".tiff"))
            {
                return ImgFileType.TIFF;
            }
            return ImgFileType.Unknown;
        }

        private string GetSequenceStr()
        {
            string seqStr = sequenceCurrentValue.ToString();
            // Pads to the digit count of the largest number the batch can reach. Start 1 with 120
            // files gives 120, so 7 becomes "007"; start 95 with 10 files gives 104, so 95 becomes
            // "095".
            seqStr = seqStr.PadLeft((settings.fixSequenceStartNumber + files.Count - 1).ToString().Length, '0');
            return seqStr;
        }

        private string GetNewFileName(string oldFileName)
        {
            string newDirectory = Path.GetDirectoryName(oldFileName); // initialize to old directory
            if (settings.outputDirectoryMethod == OutputDirectoryMethod.Custom)
            {
                newDirectory = settings.outputDirectory;
                if (settings.preserveDirectoryStructure)
                {
                    // With preserveDirectoryStructure, the source folder's position relative to
                    // the batch is rebuilt under the custom output folder.
                    newDirectory = Utils.GetPreservedDirectoryStructure(files, Path.GetDirectoryName(oldFileName), newDirectory);
                }
            }
            string oldFileNameOnly = Path.GetFileNameWithoutExtension(oldFileName);
            string oldFileNameExt = Path.GetExtension(oldFileName);
            string newFilePath = string.Empty;
            // GetNamingStr advances the sequence counter, so each call to this method consumes one
            // number. OnDoWork calls it even for files later skipped as conflicts, so skipped
            // files still use up their numbers.
            string namingStr = GetNamingStr();
            if (namingStr.Contains("<width>") || namingStr.Contains("<height>"))
            {
                // The size tokens need the resized dimensions, so the source is opened only when
                // one of them is present and is disposed before the rest of the work.
                Bitmap bmp = new Bitmap(oldFileName);
                Size newSize = this.DetermineNewImageSize(bmp);
                bmp.Dispose();
                namingStr = namingStr.Replace("<width>", newSize.Width.ToString());
                namingStr = namingStr.Replace("<height>", newSize.Height.ToString());
            }
            namingStr = namingStr.Replace("<filename>", oldFileNameOnly);
            // Any "<" still present after the size and filename tokens are replaced triggers the
            // date lookup. The picture's date taken is preferred, and the file's creation time is
            // used when no date is found (MinValue).
            if (namingStr.Contains("<"))
            {
                DateTime dateTaken = ImageHandling.GetDateTaken(oldFileName);
                if (dateTaken == DateTime.MinValue)
                {
                    dateTaken = new FileInfo(oldFileName).CreationTime;
                }
                namingStr = namingStr.Replace("<year>", dateTaken.Year.ToString());
                // Date parts are zero-padded to two digits, so March 5 at 9:04:07 gives "03",
                // "05", "09", "04", "07"; the year is not padded.
                namingStr = namingStr.Replace("<month>", dateTaken.Month.ToString().PadLeft(2, '0'));
                namingStr = namingStr.Replace("<day>", dateTaken.Day.ToString().PadLeft(2, '0'));
                namingStr = namingStr.Replace("<hour>", dateTaken.Hour.ToString().PadLeft(2, '0'));
                namingStr = namingStr.Replace("<minute>", dateTaken.Minute.ToString().PadLeft(2, '0'));
                namingStr = namingStr.Replace("<second>", dateTaken.Second.ToString().PadLeft(2, '0'));
            }
            if (settings.namingMethod == NamingMethod.AddPrefix)
            {
                newFilePath = Path.Combine(newDirectory, namingStr + oldFileNameOnly + oldFileNameExt);
            }
            else if (settings.namingMethod == NamingMethod.AddSuffix)
            {
                newFilePath = Path.Combine(newDirectory, oldFileNameOnly + namingStr + oldFileNameExt);
            }
            else if (settings.namingMethod == NamingMethod.NewFileName)
            {
                newFilePath = Path.Combine(newDirectory, namingStr + oldFileNameExt);
            }
            else
            {
                // Any other naming method keeps the original name, so the file only changes
                // directory, or replaces itself when no custom directory is used.
                newFilePath = Path.Combine(newDirectory, oldFileNameOnly + oldFileNameExt);
            }
            if (!Directory.Exists(Path.GetDirectoryName(newFilePath)))
            {
                // The target directory is created here, before the overwrite decision, so it
                // exists even if this file ends up skipped.
                Directory.CreateDirectory(Path.GetDirectoryName(newFilePath));
            }
            return newFilePath;
        }

        private string GetNamingStr()
        {
            string str;
   
            // get text or sequence
            if (settings.fixType == NamingType.Text)
            {
                str = settings.fixText;
            }
            else
            {
                // Any fixType other than Text counts as a sequence. A "*" in fixText marks where
                // the number goes; otherwise the number is appended. For example, "img_*_x"
                // becomes "img_007_x".
                sequenceCurrentValue++;
                if (settings.fixText.Contains("*"))
                {
                    str = settings.fixText.Replace("*", GetSequenceStr());
                }
                else
                {
                    str = settings.fixText + GetSequenceStr();
                }
            }
            return str;
        }

        private Size GetNewSizeRelative(Size origSize, double percentage)
        {
            Size newSize = new Size();
            // The product is truncated toward zero, and each side is clamped to at least 1 pixel.
            // A 4000x3000 image at 25% gives 1000x750; a 3-pixel side at 10% gives 0.3, which
            // becomes 1.
            newSize.Height = (int)(origSize.Height * percentage / 100);
            newSize.Width = (int)(origSize.Width * percentage / 100);
            if (newSize.Height == 0)
            {
                newSize.Height = 1;
            }
            if (newSize.Width == 0)
            {
                newSize.Width = 1;
            }
            return newSize;
        }

        private Size GetNewSize(Size origSize, ResizeMethod method, int sizeInPixels)
        {
            Size newSize = new Size();
            if (method == ResizeMethod.FitLongestEdge)
            {
                double coeff = 1.0;
                // Images are never enlarged: a ratio above 1 returns the original size. Square
                // images take the width branch. For 4000x3000 with 1024, the ratio is 0.256,
                // giving 1024x768; for 3000x4000, it gives 768x1024.
                if (origSize.Height > origSize.Width)
                {
                    coeff = (double)sizeInPixels / origSize.Height;
                    if (coeff > 1.0)
                    {
                        return origSize;
                    }
                    newSize.Height = sizeInPixels;
                    newSize.Width = (int)(origSize.Width * coeff);
                }
                else
                {
                    coeff = (double)sizeInPixels / origSize.Width;
                    if (coeff > 1.0)
                    {
                        return origSize;
                    }
                    newSize.Height = (int)(origSize.Height * coeff);
                    newSize.Width = sizeInPixels;
                }
                if (newSize.Width == 0)
                {
                    newSize.Width = 1;
                }
                if (newSize.Height == 0)
                {
                    newSize.Height = 1;
                }
                return newSize;
            }
            else if (method == ResizeMethod.FitHeight)
            {
                double coeff = 1.0;
                coeff = (double)sizeInPixels / origSize.Height;
                if (coeff > 1.0)
                {
                    return origSize;
                }
                newSize.Height = sizeInPixels;
                newSize.Width = (int)(origSize.Width * coeff);
                if (newSize.Width == 0)
                {
                    newSize.Width = 1;
                }
                if (newSize.Height == 0)
                {
                    newSize.Height = 1;
                }
                return newSize;
            }
            else if (method == ResizeMethod.FitWidth)
            {
                double coeff = 1.0;
                coeff = (double)sizeInPixels / origSize.Width;
                if (coeff > 1.0)
                {
                    return origSize;
                }
                newSize.Height = (int)(origSize.Height * coeff);
                newSize.Width = sizeInPixels;
                if (newSize.Width == 0)
                {
                    newSize.Width = 1;
                }
                if (newSize.Height == 0)
                {
                    newSize.Height = 1;
                }
                return newSize;
            }
            // Unrecognised resize methods leave the size unchanged.
            return origSize;
        }

        protected sealed override void OnDoWork(DoWorkEventArgs e)
        {
            DateTime start = DateTime.Now;
            long totalOrigSize = 0;
            long totalResizedSize = 0;
            string targetDirectory = string.Empty;
            try
            {
                // overwriteExisting means "still ask on conflicts". Once a dialog answer is
                // applied to all, it turns false and doOverwrite keeps that answer for every later
                // conflict without asking again.
                bool overwriteExisting = true;
                bool doOverwrite = false;
                int i = 0;
                foreach (string path in files)
                {
                    // Progress is reported before and after each file as the percentage of files
                    // handled. With 4 files, the values are 0 then 25 for the first, and 25 then
                    // 50 for the second.
                    ReportProgress((int)((double)i / files.Count * 100));
                    string newFilePath = this.GetNewFileName(path);
                    if (File.Exists(newFilePath))
                    {
                        if (overwriteExisting)
                        {
                            KeyValuePair<bool, bool> ret;
                            if (confirmOverwriteDelegate == null)
                            {
                                ConfirmOverwriteDelegate cnfDelegate = new ConfirmOverwriteDelegate(ConfirmOverwrite);
                                // The dialog is shown on the UI thread through the main form's
                                // Invoke, and the worker blocks until it returns the pair.
                                ret = (KeyValuePair<bool, bool>)Program.mainForm.Invoke(cnfDelegate, new object[] { newFilePath });
                            }
                            else
                            {
                                ret = confirmOverwriteDelegate(newFilePath);
                            }
                            overwriteExisting = ret.Key;
                            doOverwrite = ret.Value;
                            if (!doOverwrite)
                            {
                                i++;
                                continue;
                            }
                        }
                        else if (!doOverwrite)
                        {
                            ++i;
                            continue;
                        }
                    }
                    // stash file infos before doing the resizing
                    totalOrigSize += new FileInfo(path).Length;
                    ProcessImage(path, newFilePath);
                    targetDirectory = Path.GetDirectoryName(newFilePath);
                    totalResizedSize += new FileInfo(newFilePath).Length;
                    i++;
                    ReportProgress((int)((double)i / files.Count * 100));
                    // Cancellation is checked only after a file has been written, because skipped
                    // files continue before reaching this point.
                    if (base.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                }   // (foreach)
            }   // (try)
            catch (Exception)
            {
                // The finally block still fills in the result before the exception reaches the
                // BackgroundWorker's completion handling.
                throw; // we want to ultimately throw it to the caller!
            }
            finally
            {
                BatchResizeResult result = new BatchResizeResult();
                result.TotalTime = DateTime.Now - start;
                // FileCount is the size of the whole input list, including skipped files and files
                // never reached after a cancellation.
                result.FileCount = files.Count;
                result.OriginalSize = totalOrigSize;
                result.NewSize = totalResizedSize;
                result.TargetDirectory = targetDirectory;
                e.Result = result;
                ReportProgress(100);
            }
        }

        private void ProcessImage(string imgFileName, string newFileName)
        {
            Bitmap origImage = new Bitmap(imgFileName);
            Size newSize = DetermineNewImageSize(origImage);
            Image img = origImage; // for plugin support
            // The ref lets a BeforeResize plugin replace the image. ProcessPlugins then disposes
            // origImage itself, and img ends up holding the final plugin output.
            ProcessPlugins(ControlPoint.BeforeResize, ref img);
            Image resizedImage = ImageHandling.ResizeImage(img, newSize, settings.interpolationMode);
            // A Bitmap opened from a file keeps that file locked until it is disposed. Disposing
            // both images before SaveImage lets the output overwrite its own source.
            origImage.Dispose();
            img.Dispose();
            // copy EXIF?
            if (settings.keepExifData)
            {
                // EXIF is copied before the AfterResize plugins run, so those plugins receive an
                // image that already carries the metadata.
                CopyEXIF(imgFileName, resizedImage);
            }
            ProcessPlugins(ControlPoint.AfterResize, ref resizedImage);
            // The source's times are read before the save, which replaces the source itself when
            // both paths are the same.
            FileInfo origInfo = new FileInfo(imgFileName);
            origInfo.Refresh();
            ImageHandling.SaveImage(resizedImage, newFileName, settings.imageQuality);
            // copy timestamps?
            if (settings.keepTimeStamps)
            {
                // origInfo was refreshed before the save, so its cached times are the source's
                // original ones even when the save replaced that same file.
                CopyTimeStamps(origInfo, newFileName);
            }
            resizedImage.Dispose();
        }

        private void ProcessPlugins(ControlPoint controlPoint, ref Image resizedImage)
        {
            // plugins loop -> as an output of the tool it is good to allow for chaining of plugins, so outputs of
            // one plugin can be used as input for another
            foreach (IPlugin plugin in MainForm.pluginManager.EnabledPlugins)
            {
                // The parameter dictionary doubles as the per-run switch: an enabled plugin with
                // no parameters is skipped.
                if (settings.pluginParameters.ContainsKey(plugin.PluginIdentifier))
                {
                    if (plugin.PluginControlPoint == controlPoint)
                    {
                        // Plugins chain in EnabledPlugins order, each receiving the previous
                        // output. Only plugins that have parameters in settings and match the
                        // control point run. An image that a plugin replaces is disposed.
                        Image processedImage = plugin.ProcessImage(settings.pluginParameters[plugin.PluginIdentifier], resizedImage);
                        if (processedImage != resizedImage)
                        {
                            resizedImage.Dispose();
                        }
                        resizedImage = processedImage;
                    }
                }
            }
        }

        private Size DetermineNewImageSize(Bitmap bmp)
        {
            Size newSize;
            // what size shall the image be?
            if (settings.sizeType == ImgSizeType.Absolute)
            {
                newSize = GetNewSize(bmp.Size, settings.resizeMethod, settings.absoluteSize);
            }
            else
            {
                // Any size type other than Absolute is treated as a percentage.
                newSize = GetNewSizeRelative(bmp.Size, settings.relativeSize);
            }
            return newSize;
        }

        private KeyValuePair<bool, bool> ConfirmOverwrite(string newFileName)
        {
            bool overwriteExisting = true;
            bool doOverwrite = false;
            // Owner and TopMost keep the dialog above the main form. The call runs on the UI
            // thread because OnDoWork reaches it through Invoke.
            ConfirmOverwriteDlg dlg = new ConfirmOverwriteDlg(newFileName, locales);
            dlg.Owner = Program.mainForm;
            dlg.TopMost = true;
            if (dlg.ShowDialog() == DialogResult.Yes)
            {
                doOverwrite = true;
            }
            else
            {
                doOverwrite = false;
            }
            // The Key returned here means "keep asking for later conflicts"; choosing to apply to
            // all switches it off.
            if (dlg.ApplyToAllConflicts)
            {
                overwriteExisting = false;
            }
            return new KeyValuePair<bool, bool>(overwriteExisting, doOverwrite);
        }

        /// <summary>
        /// Copies Exif data from an image file to an Image.
        /// </summary>
        /// <param name="fileName">Image file to copy Exif data from.</param>
        /// <param name="image">Image to copy Exif data to.</param>
        private void CopyEXIF(string fileName, Image image)
        {
            // Only sources classified as JPEG by file name are copied from; other formats
            // contribute no metadata. The source is reopened and disposed within this block.
            if (BatchResizer.GetImageFileType(fileName) == ImgFileType.JPEG)
            {
                using (Image sourceImage = Image.FromFile(fileName))
                {
                    PropertyItem[] propertyItems = sourceImage.PropertyItems;
                    foreach (PropertyItem item in propertyItems)
                    {
                        // Every property item of the source is copied as is, so tags describing
                        // the old pixel dimensions may stay on the resized image.
                        image.SetPropertyItem(item);
                    }
                }
            }
        }

        private void CopyTimeStamps(FileInfo origInfo, string toFileName)
        {
            FileInfo newInfo = new FileInfo(toFileName);
            // Only creation and last-write times are copied; last-access time is left as the save
            // set it.
            newInfo.CreationTime = origInfo.CreationTime;
            newInfo.LastWriteTime = origInfo.LastWriteTime;
        }

        /// <summary>
        /// Key says whether later conflicts should still prompt; Value says whether the current
        /// file is overwritten (true) or skipped (false).
        /// </summary>
        public delegate KeyValuePair<bool, bool> ConfirmOverwriteDelegate(string newFileName);
    }
}
