/*
 * Fits text for printing and draws stretched text, both through the Graphics of a
 * PrintPageEventArgs. textBoyutAyarla measures strings to cut a single line down with a trailing
 * ellipsis, or to break words into lines that fit a box. yaziStretch scales a text outline so that
 * it fills a rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace WelroDex
{
    public class YaziSinifi
    {
        //----------------------------------------------//
        //--Public -----------------------------------//
        public string textBoyutAyarla(string text, Font font, int genislik, int yukseklik, bool satir, PrintPageEventArgs e)
        {
            string sonucYazi = "";
            int sigenHarfSayisi = 0;
            SizeF stringSize = new SizeF();
            SizeF harfGenislikOlcusu = new SizeF();
            text = text.Replace("\n", " ");

            stringSize = e.Graphics.MeasureString(text, font);
            harfGenislikOlcusu = e.Graphics.MeasureString(".", font);

            // Average width per character, used only to estimate the first cut. Example: 20
            // characters measuring 100 give 5, so a width of 42 starts from (int)(42 / 5) - 1 = 7
            // characters before the exact trimming below.
            float uzunlukSkalasi = stringSize.Width / text.Length;

            if (satir == false)
            {
                if (stringSize.Width > genislik)
                {
                    sigenHarfSayisi = Math.Max((int)(genislik / uzunlukSkalasi) - 1, 0);

                    sonucYazi = text.Substring(0, sigenHarfSayisi);
                    stringSize = e.Graphics.MeasureString(sonucYazi + "...", font);

                    if (stringSize.Width > genislik)
                    {
                        // Characters are dropped one at a time until the cut text plus "..." is
                        // narrower than the width or nothing is left.
                        while (stringSize.Width >= genislik && sonucYazi.Length > 0)
                        {
                            sonucYazi = sonucYazi.Substring(0, sonucYazi.Length - 1);
                            stringSize = e.Graphics.MeasureString(sonucYazi + "...", font);
                        }
                    }

                    sonucYazi += "...";
                    return sonucYazi;
                }
                else
                {
                    return text;
                }
            }
            else if (satir == true)
            {
                if (stringSize.Width > genislik)
                {
                    // In wrap mode, temp holds the line being built and sayac counts lines; a word
                    // that would make temp too wide closes the line with a newline and starts the
                    // next one.
                    string[] ayirici = { " " };
                    string[] kelimeler = text.Split(ayirici, StringSplitOptions.RemoveEmptyEntries);
                    string temp = "";
                    int sayac = 1;
                    foreach (var item in kelimeler)
                    {
                        stringSize = e.Graphics.MeasureString(temp + item, font);

                        // Once the lines reach the height, the last three characters of the
                        // finished text, which are the newline and two letters before it, are
                        // replaced by "...". Example: "abcdef\n" becomes "abcd", and with temp set
                        // to "..." the result is "abcd...".
                        if ((stringSize.Height * sayac) >= yukseklik)
                        {
                            if (sonucYazi != "")
                            {
                                sonucYazi = sonucYazi.Remove(Math.Max(sonucYazi.Length - 3, 0));
                                temp = "...";
                                break;
                            }

                        }

                        if (stringSize.Width > genislik)
                        {
                            sonucYazi = sonucYazi + temp + "\n";
                            temp = item;
                            sayac++;
                        }
                        else
                        {
                            if (temp == "")
                                temp = item;
                            else
                                temp = temp + " " + item;
                        }
                    }

                    // The unfinished line, or the ellipsis, is appended last.
                    sonucYazi += temp;

                    return sonucYazi;
                }
                else
                {
                    return text;
                }
            }

            return sonucYazi;
        }
        /// <summary>
        /// Draws yazi as a bold outline whose bounding box is stretched to fill target and rotated
        /// by rotate degrees.
        /// </summary>
        public void yaziStretch(Rectangle target, string yazi, Font font, int rotate, PrintPageEventArgs e)
        {
            StringFormat stringf = new StringFormat();
            GraphicsPath p = new GraphicsPath();
            p.AddString(yazi, font.FontFamily, Convert.ToInt32(FontStyle.Bold), target.Height, new PointF(0, 0), stringf);

            RectangleF rect = p.GetBounds();

            PointF[] destinationPoints =
            {
                new PointF(target.Left, target.Top),
                new PointF(target.Right,target.Top),
                new PointF(target.Left,target.Bottom),
            };

            // The page state is saved so that Restore undoes the transform and smoothing mode set
            // below.
            GraphicsState sayfaDurumu = e.Graphics.Save();
            // The matrix maps the outline's bounds onto target's upper-left, upper-right and
            // lower-left corners, so width and height scale independently. RotateTransform
            // prepends the rotation, which turns the path about its own origin before the stretch.
            Matrix donusum = new Matrix(rect, destinationPoints);
            e.Graphics.Transform = donusum;
            e.Graphics.RotateTransform(rotate);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillPath(Brushes.Black, p);

            e.Graphics.Restore(sayfaDurumu);
            donusum.Dispose();
            p.Dispose();
            stringf.Dispose();
            // The font argument is disposed here, so the caller must not use it after this call.
            font.Dispose();
        }
        //----------------------------------------------//
    }
}
