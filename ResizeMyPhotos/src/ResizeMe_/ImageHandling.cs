using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Text;
using ResizeMyPhotos_.DataTypes;

namespace ResizeMe_
{
    /// <summary>
    /// Reading, resizing and saving the image files that BatchResizer and the file list work on.
    /// </summary>
    public static class ImageHandling
    {
        private const int PropertyTagDateTimeOriginal = 0x9003;

        /// <summary>
        /// The EXIF date taken, or DateTime.MinValue when the file has none.
        /// </summary>
        public static DateTime GetDateTaken(string fileName)
        {
            using (Image image = Image.FromFile(fileName))
            {
                if (!image.PropertyIdList.Contains(PropertyTagDateTimeOriginal))
                {
                    return DateTime.MinValue;
                }

                // The tag is ASCII "yyyy:MM:dd HH:mm:ss" ended by a zero byte.
                string value = Encoding.ASCII.GetString(image.GetPropertyItem(PropertyTagDateTimeOriginal).Value).TrimEnd('\0');
                DateTime dateTaken;
                if (DateTime.TryParseExact(value, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTaken))
                {
                    return dateTaken;
                }
                return DateTime.MinValue;
            }
        }

        public static Image ResizeImage(Image image, Size size, InterpolationMode interpolationMode)
        {
            Bitmap resized = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(resized))
            {
                graphics.InterpolationMode = interpolationMode;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }
            return resized;
        }

        /// <summary>
        /// Saves in the format that the file name's extension names; JPEG at the given quality.
        /// </summary>
        public static void SaveImage(Image image, string fileName, int quality)
        {
            switch (BatchResizer.GetImageFileType(fileName))
            {
                case ImgFileType.BMP:
                    image.Save(fileName, ImageFormat.Bmp);
                    break;
                case ImgFileType.PNG:
                    image.Save(fileName, ImageFormat.Png);
                    break;
                case ImgFileType.GIF:
                    image.Save(fileName, ImageFormat.Gif);
                    break;
                case ImgFileType.TIFF:
                    image.Save(fileName, ImageFormat.Tiff);
                    break;
                default:
                    ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid);
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    {
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                        image.Save(fileName, jpegCodec, parameters);
                    }
                    break;
            }
        }
    }
}
