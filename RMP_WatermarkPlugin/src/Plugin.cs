/*
 * Runs after the resize stage and draws optional semi-transparent text onto a same-sized copy of
 * the image. ProcessImage reads each setting from the parameters dictionary by key and casts it to
 * an exact type (bool, decimal, int, float, string), so a missing key or a wrongly typed value
 * throws.
 */
using System;
using System.Collections.Generic;
using RMP_PluginHost;
using System.Drawing;

namespace RMP_WatermarkPlugin {
    public class Plugin : IPlugin {

        PluginUserInterface ui;

        public ControlPoint PluginControlPoint {
            get {
                return ControlPoint.AfterResize;
            }
        }

        public string PluginIdentifier {
            get {
                return "WatermarkPlugin";
            }
        }

        public string PluginName {
            get {
                return "Watermark plugin";
            }
        }

        public string PluginDescription {
            get {
                return "Adds a watermark to an image";
            }
        }

        public string PluginAuthor {
            get {
                return "Jordan Vale";
            }
        }

        public Version PluginVersion {
            get {
                return new Version(1, 0, 0, 0);
            }
        }

        public string PluginTabTitle {
            get {
                return "Watermarking";
            }
        }

        public PluginUserInterface PluginUserInterface {
            get {
                return ui;
            }
        }

        public Plugin() {
            // The settings form is created once here and exposed through PluginUserInterface.
            this.ui = new InterfaceForm();
        }

        public Image ProcessImage(Dictionary<string, object> parameters, Image input) {
            // When addWatermark is false, the input is returned as is and no copy is made.
            if ((bool)parameters["addWatermark"] == false) {
                return input;
            }
            int imageHeight = input.Height;
            int imageWidth = input.Width;

            // Drawing happens on this new bitmap, so the input image is left untouched.
            Bitmap image = new Bitmap(input, imageWidth, imageHeight);
            Graphics imagedrawer = Graphics.FromImage(image);

            // Opacity is a percentage scaled to an alpha byte, e.g. 50 gives 50/100*255 = 127.5,
            // truncated to 127.
            int alphaValue = (int)((decimal)parameters["opacity"] / 100 * 255);
            // fontColor holds a packed ARGB int, and its own alpha is replaced by the
            // opacity-derived value.
            Color semiTransparentColor = Color.FromArgb(alphaValue, Color.FromArgb((int)parameters["fontColor"]));
            SolidBrush fontBrush = new SolidBrush(semiTransparentColor);

            // Parameters saved without a style draw in the regular style.
            FontStyle fontStyle = parameters.ContainsKey("fontStyle") ? (FontStyle)(int)parameters["fontStyle"] : FontStyle.Regular;
            Font watermarkFont = new Font((string)parameters["fontFamilyName"], (float)parameters["fontSize"], fontStyle);
            string watermarkText = parameters["watermarkText"].ToString();

            SizeF textSize = imagedrawer.MeasureString(watermarkText, watermarkFont);

            // Padding is a percentage of the image height and is applied on both axes, e.g. 5 on a
            // 400-pixel-tall image gives 20 pixels.
            float paddingValue = (float)((decimal)parameters["padding"] / 100 * imageHeight);
            float position_x = paddingValue;
            float position_y = paddingValue;

            int vPosition = (int)parameters["vPosition"];
            int hPosition = (int)parameters["hPosition"];

            // A value of 1 centres the text and 2 aligns it to the far edge inset by the padding.
            // Any other value keeps the padding offset from the top or left edge.
            if (vPosition == 1) {
                position_y = (imageHeight / 2f) - (textSize.Height / 2f);
            }
            if (vPosition == 2) {
                position_y = imageHeight - textSize.Height - paddingValue;
            }

            if (hPosition == 1) {
                position_x = (imageWidth / 2f) - (textSize.Width / 2f);
            }
            if (hPosition == 2) {
                position_x = imageWidth - textSize.Width - paddingValue;
            }

            // After drawing, the font, brush and graphics are disposed. The caller gets the new
            // bitmap.
            imagedrawer.DrawString(watermarkText, watermarkFont, fontBrush, position_x, position_y);
            watermarkFont.Dispose();
            fontBrush.Dispose();
            imagedrawer.Dispose();
            return image;
        }
    }
}
