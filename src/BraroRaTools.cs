/*
 * Static helpers for drawing and data entry: millimetre-to-pixel conversion, Roman numerals,
 * grayscale conversion and proportional resizing of images, mapping grid alignment to text
 * alignment, and checks for a 10-digit check-digit number and for e-mail addresses. Every
 * millimetre conversion reads two shared static scale factors. The static constructor fills them
 * from the screen DPI, and CorectScale later replaces them with page factors, so the result a
 * caller gets depends on whether CorectScale has already run. The image helpers normally return a
 * new bitmap, and number-check failures are logged through Logger and reported as false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;

internal class BraroRaTools
{

    #region Class for DPI and millimetr convertion

    /// <summary>
    /// Millimetres per inch. It turns DPI into pixels per millimetre and turns PaperSize hundredths
    /// of an inch into millimetres.
    /// </summary>
    private const double MM_PER_INCH = 25.4;

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetDC")]
    private static extern IntPtr GetDC(IntPtr hwnd);
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseDC")]
    private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

    /// <summary>
    /// Units per millimetre along X, and the matching field below along Y: screen pixels after the
    /// static constructor, page units after CorectScale. Every conversion method below reads these
    /// fields.
    /// </summary>
    private static double wspułczynnik_X_DPItoMM = double.NaN;
    private static double wspułczynnik_Y_DPItoMM = double.NaN;
    /// <summary>
    /// Reads the desktop device context's DPI once, so 96 DPI gives 96 / 25.4 ≈ 3.78 pixels per
    /// millimetre. The device context is released only after the Graphics built on it is disposed.
    /// </summary>
    static BraroRaTools()
    {

        IntPtr hdc = GetDC(IntPtr.Zero);
        using (Graphics graphics = Graphics.FromHdc(hdc))
        {
            wspułczynnik_X_DPItoMM = graphics.DpiX / MM_PER_INCH;
            wspułczynnik_Y_DPItoMM = graphics.DpiY / MM_PER_INCH;
        }
        ReleaseDC(IntPtr.Zero, hdc);

    }

    internal static void CorectScale(Graphics gg, PaperSize page)
    {
        CorectScale(gg, page, false);

    }
    /// <summary>
    /// Replaces the screen factors with page units per millimetre for this paper, and this applies
    /// to all later conversions. A4 uses its exact 210×297 mm. Other sizes convert hundredths of an
    /// inch, so a width of 850 becomes 215.9 mm. For A4, a width of 827 / 210 ≈ 3.94 units per mm.
    /// </summary>
    internal static void CorectScale(Graphics gg, PaperSize page, bool landscape)
    {
        float width = 0;
        float height = 0;
        switch (page.Kind)
        {
            case PaperKind.A4:
                width = 210;
                height = 297;
                break;
            default:
                width = (float)(page.Width * MM_PER_INCH / 100);
                height = (float)(page.Height * MM_PER_INCH / 100);
                break;
        }
        // In landscape the paper's height runs along X, so X takes the height ratio and Y takes
        // the width ratio.
        if (landscape)
        {
            wspułczynnik_X_DPItoMM = page.Height / height;
            wspułczynnik_Y_DPItoMM = page.Width / width;
        }
        else
        {
            wspułczynnik_X_DPItoMM = page.Width / width;
            wspułczynnik_Y_DPItoMM = page.Height / height;
        }
    }

    /// <summary>
    /// Multiplies by the factor and rounds to the nearest integer, with Convert.ToInt32 sending
    /// midpoints to the even value. At 3.78 px/mm, 10 mm gives 37.8, which becomes 38. The
    /// overloads below do the same for other input types, and the "f" forms keep the fraction as a
    /// float.
    /// </summary>
    internal static int ConvertToPixelX(int valueIn_mm)
    {
        return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
    }
    internal static int ConvertToPixelY(int valueIn_mm)
    {
        return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
    }
    internal static int ConvertToPixelX(double valueIn_mm)
    {
        return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
    }
    internal static int ConvertToPixelY(double valueIn_mm)
    {
        return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
    }
    internal static int ConvertToPixelX(decimal valueIn_mm)
    {
        return Convert.ToInt32(Decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
    }
    internal static int ConvertToPixelY(decimal valueIn_mm)
    {
        return Convert.ToInt32(Decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
    }
    internal static float ConvertToPixelXf(int valueIn_mm)
    {
        return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
    }
    internal static float ConvertToPixelYf(int valueIn_mm)
    {
        return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
    }
    internal static float ConvertToPixelXf(double valueIn_mm)
    {
        return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
    }
    internal static float ConvertToPixelYf(double valueIn_mm)
    {
        return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
    }
    internal static float ConvertToPixelXf(decimal valueIn_mm)
    {
        return Convert.ToSingle(Decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
    }
    internal static float ConvertToPixelYf(decimal valueIn_mm)
    {
        return Convert.ToSingle(Decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
    }
    /// <summary>
    /// The reverse direction divides by the factor and rounds, so 38 px at 3.78 gives 10.05, which
    /// becomes 10 mm.
    /// </summary>
    internal static int ConvertPixelXToMM(int valueInPixel)
    {
        return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
    }
    internal static int ConvertPixelYToMM(int valueInPixel)
    {
        return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
    }
    internal static int ConvertPixelXToMM(double valueInPixel)
    {
        return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
    }
    internal static int ConvertPixelYToMM(double valueInPixel)
    {
        return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
    }

    #endregion
    #region ToRomaValueString
    /// <summary>
    /// Produces Roman numerals for 1 to 3000. Values above 3000 return an empty string, and zero or
    /// negative values also give empty because no digit comes out positive.
    /// </summary>
    internal static string ToRomaValueString(int value)
    {
        if (value > 3000)
            return "";
        // Row p-1 holds the numeral for digit p, and column i holds the place (thousands,
        // hundreds, tens, ones). The thousands column only has rows for 1 to 3, and the 3000 limit
        // keeps lookups inside them.
        string[,] romanDigits = new string[,] {  
												{"M", "C", "X", "I"},  
												{"MM", "CC", "XX", "II"},  
												{"MMM", "CCC", "XXX", "III"},  
												{null, "CD", "XL", "IV"}, 
												{null, "D", "L", "V"}, 
												{null, "DC", "LX", "VI"}, 
												{null, "DCC", "LXX", "VII"}, 
												{null, "DCCC", "LXXX", "VIII"}, 
												{null, "CM", "XC", "IX"}
												};

        System.Text.StringBuilder wynik = new System.Text.StringBuilder(15);

        // Takes one decimal digit per place, starting from the top. For 1994: 1 gives M, 9 gives
        // CM, 9 gives XC and 4 gives IV, so the result is MCMXCIV.
        for (int i = 0; i < 4; i++)
        {
            int w = (int)Math.Pow(10, 3 - i);
            int p = value / w;
            value = value - (p * w);
            if (p > 0)
            {
                wynik.Append(romanDigits[p - 1, i]);
            }
        }


        return wynik.ToString();

    }
    #endregion
    #region ImageConvertion

    /// <summary>
    /// Redraws the bitmap through a color matrix that sets R, G and B each to 0.3R + 0.59G + 0.11B
    /// and leaves alpha as it is, producing a new bitmap the caller must dispose. On any exception
    /// the error is logged and the original bitmap object itself is returned.
    /// </summary>
    public static Bitmap MakeColorImageToGrayscale(Bitmap original)
    {
        Bitmap newBitmap = null;
        Graphics g = null;
        ImageAttributes attributes = null;

        try
        {
            //create a blank bitmap the same size as original
            newBitmap = new Bitmap(original.Width, original.Height);
            //get a graphics object from the new image
            g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
               new float[][] 
              {
                 new float[] {.3f, .3f, .3f, 0, 0},
                 new float[] {.59f, .59f, .59f, 0, 0},
                 new float[] {.11f, .11f, .11f, 0, 0},
                 new float[] {0, 0, 0, 1, 0},
                 new float[] {0, 0, 0, 0, 1}
              });
            attributes = new ImageAttributes();
            attributes.SetColorMatrix(colorMatrix);




            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);


            //dispose the Graphics object
            g.Dispose();
            return newBitmap;
        }
        catch (Exception ex)
        {
            Logger.WriteError("MakeColorImageToGrayscale: " + ex.Message);
        }
        finally
        {
            if (g != null)
                g.Dispose();
            if (attributes != null)
                attributes.Dispose();
        }
        return original;
    }
    /// <summary>
    /// Draws from a copy of the caller's image. The copy is disposed only when a different bitmap
    /// came back; on failure the copy itself is the return value.
    /// </summary>
    public static Image MakeColorImageToGrayscale(Image original)
    {
        Bitmap copy = new Bitmap(original);
        Bitmap gray = MakeColorImageToGrayscale(copy);
        if (gray != copy)
            copy.Dispose();
        return gray;
    }

    /// <summary>
    /// Fits the image inside size while keeping its aspect ratio. A null image yields a white
    /// bitmap of exactly size.
    /// </summary>
    public static Image ResizeProportionalImage(Image imgToResize, Size size)
    {
        if (imgToResize == null)
        {
            imgToResize = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(imgToResize);
            g.Clear(Color.White);
            g.Flush();
            g.Dispose();
            return imgToResize;
        }
        int bitmapWidth = imgToResize.Width;
        int bitmapHeight = imgToResize.Height;
        float scale;
        float scaleWidth = (float)size.Width / bitmapWidth;
        float scaleHeight = (float)size.Height / bitmapHeight;
        // The smaller ratio wins so that neither side exceeds the box. For 1000×500 into 300×300
        // the ratios are 0.3 and 0.6, so 0.3 is used.
        if (scaleHeight < scaleWidth)
        {
            scale = scaleHeight;
        }
        else
        {
            scale = scaleWidth;
        }
        int imgWidth = (int)(bitmapWidth * scale);
        // Each side is rounded down to a multiple of 4, with a floor of 4, so 300×150 becomes
        // 300×148.
        imgWidth = Math.Max(4, imgWidth - (imgWidth % 4));
        int imgHeight = (int)(bitmapHeight * scale);
        imgHeight = Math.Max(4, imgHeight - (imgHeight % 4));
        Bitmap resultbmp = new Bitmap(imgWidth, imgHeight);
        Graphics gg = Graphics.FromImage(resultbmp);
        gg.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        gg.DrawImage(imgToResize, 0, 0, imgWidth, imgHeight);
        gg.Flush();
        gg.Dispose();
        return resultbmp;
    }
    #endregion

    /// <summary>
    /// Keeps only the horizontal part of the grid alignment: left values give Near, right values
    /// give Far, and center or any other value gives Center.
    /// </summary>
    public static StringAlignment ConvertAlignment(DataGridViewContentAlignment wyrownanie)
    {
        switch (wyrownanie)
        {
            case DataGridViewContentAlignment.TopLeft:
            case DataGridViewContentAlignment.MiddleLeft:
            case DataGridViewContentAlignment.BottomLeft:
                return StringAlignment.Near;
            case DataGridViewContentAlignment.TopRight:
            case DataGridViewContentAlignment.MiddleRight:
            case DataGridViewContentAlignment.BottomRight:
                return StringAlignment.Far;
            default:
                return StringAlignment.Center;
        }
    }

    #region Walidacja

    /// <summary>
    /// Checks a 10-digit number by its check digit, after trimming surrounding whitespace and
    /// removing dashes. Null input or any parsing exception is logged and returns false.
    /// </summary>
    public static bool ValidateNIP(string nip)
    {
        try
        {

            nip = nip.Trim().Replace("-", null);
            if (nip.Length != 10)
            {
                return false;
            }
            long liczba;
            // Rejects non-numeric text. A leading sign still passes here, but it then fails the
            // per-digit int.Parse below and ends in the catch.
            if (!long.TryParse(nip, out liczba))
            {
                return false;
            }

            // Takes a weighted sum of the first nine digits modulo 11. For 1234563218:
            // 6+10+21+8+15+24+15+12+7 = 118, and 118 % 11 = 8, which matches the tenth digit 8. A
            // remainder of 10 is treated as 0.
            liczba =
                (int.Parse(nip[0].ToString()) * 6
            + int.Parse(nip[1].ToString()) * 5
            + int.Parse(nip[2].ToString()) * 7
            + int.Parse(nip[3].ToString()) * 2
            + int.Parse(nip[4].ToString()) * 3
            + int.Parse(nip[5].ToString()) * 4
            + int.Parse(nip[6].ToString()) * 5
            + int.Parse(nip[7].ToString()) * 6
            + int.Parse(nip[8].ToString()) * 7) % 11;
            if (liczba == 10)
                liczba = 0;

            return (liczba == int.Parse(nip[9].ToString()));

        }
        catch (Exception ex)
        {
            Logger.WriteError("ValidateNIP: exception:" + ex.Message);
            return false;
        }

    }
    /// <summary>
    /// The regex is rebuilt on every call. The local part is either dot-separated runs without
    /// whitespace, brackets, commas, semicolons, colons, @ or quotes, or else a quoted string. The
    /// domain is either a bracketed four-part dotted number or dot-separated labels ending in a
    /// suffix of at least two letters. A null email throws from IsMatch.
    /// </summary>
    public static bool ValidateEMail(string email)
    {
        Regex emailRegex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
        return emailRegex.IsMatch(email);
    }
    #endregion
}
