/*
 * Turns a bitmap into the bytes of a complete 1-bit-per-pixel BMP file. A public GetByteArray
 * overload picks the threshold and size limits, and GetBytes may rescale the image. GetBytes then
 * builds a BitmapInfoHeader and from it a BitmapFileHeader whose sizes follow the info header. It
 * writes both headers and a two-entry palette, then packs each pixel into one bit by comparing its
 * luminance with the threshold. Rows are written bottom-up and padded to 4 bytes, matching the
 * sizes the file header computed in advance.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;

namespace PrinterImageConverter
{
	/// <summary>
	/// Konvertiert Bitmaps in ein Array für den Drucker.
	/// </summary>
	public class ImageConverter
	{
		/// <summary>
		/// Konvertiert die angegebene (Schwarz-Weiss) Bitmap in ein Byte Array.
		/// </summary>
		/// <param name="bitmapImage">Bitmap zum konvertieren.</param>
		/// <param name="threshold">Threshold für schwarz und weiss.</param>
		/// <returns>Array an Bytes.</returns>
		public static byte[] GetByteArray(Bitmap bitmapImage, int threshold)
		{
			// Default limits are 305 for the scaled width and 120 for the scaled height; GetBytes
			// keeps the aspect ratio within them.
			return GetByteArray(bitmapImage, threshold, 305, 120);
		}

		public static byte[] GetByteArray(Bitmap bitmapImage)
		{
		    // No scaling: the copy keeps the source size and a fixed threshold of 100 is used;
		    // with autoScale false the size arguments have no effect.
		    return GetBytes(bitmapImage, 100, bitmapImage.Height, bitmapImage.Width, false);   
		}

		public static byte[] GetByteArray(Bitmap bitmapImage, int threshold, int Height, int Weight)
		{
		    // Both limits are clamped to 305 before use; GetBytes treats Height as the width limit
		    // and Weight as the height limit.
		    if (Height>305) Height = 305;
		    if (Weight>305) Weight = 305;
            return GetBytes(bitmapImage, threshold, Height, Weight, true);
		}

	    /// <summary>
	    /// The 14-byte BMP file header; the write order in Store defines the byte layout, so the
	    /// fields' writes must stay in this order.
	    /// </summary>
	    internal struct BitmapFileHeader
        {
            public ushort bfType;                     // 2 byte = 2 umanaged bytes           "BM" format
            public uint bfSize;                       // 4 byte = 6        2+4+2+2+4 = 14
            public short bfReserved1;                 // 2 byte = 8
            public short bfReserved2;                 // 2 byte = 10
            public uint bfOffBits;                    // 4 byte = 14

            /// <summary>
            /// Structur to store the file header information.
            /// </summary>
            public BitmapFileHeader(BitmapInfoHeader info, out uint sizeOfImageData)
            {
                // Written little-endian, this value puts 'B' then 'M' as the first two bytes of
                // the file.
                bfType = (ushort) ((byte) 'B' | ((byte) 'M' << 8));
                bfReserved1 = 0;
                bfReserved2 = 0;
                uint colorTableEntries = CalcPaletteSize(info.biBitCount);
                // For a 1-bit image the palette is 2 entries of 4 bytes, 8 bytes, so pixel data
                // starts at 14 + 40 + 8 = 62.
                bfOffBits = 14 + 40 + colorTableEntries; //Size of BitmapFileHeader + BitmapInfoHeader + Palette Size
                // Example: width 305 at 1 bpp is 305 bits, rounded up to 10 words = 40 bytes per
                // row; 100 rows give 4000 bytes and bfSize 4062.
                sizeOfImageData = (uint) (CalcRowSize(info.biWidth*info.biBitCount)*info.biHeight); //Row size is always a multiple of 4 bytes
                bfSize = sizeOfImageData + bfOffBits;
            }

            /// <summary>
            /// Rows are stored on 32 bit boundaries
            /// </summary>
            static int CalcRowSize(int bits)
            {
                // Rounds bits up to whole 32-bit words and returns bytes: 40 bits gives (40 + 31)
                // / 32 = 2 words, so 8 bytes.
                return ((bits + 31) / 32) * 4;
            }

            public static uint CalcPaletteSize(int bpp)
            {
                if (bpp <= 8)
                {
                    // One 4-byte entry per representable color, 2^bpp entries: 1 bpp gives 8
                    // bytes, 8 bpp gives 1024.
                    return (4 * (uint) (Math.Pow(2, bpp)));
                } //Palette size = 2 ^ bpp * 4 bytes (4 bytes : long RGBQUAD -> at the moment for 8bpp

                return 0; //No palette :)
            }

            public void Store(BinaryWriter binaryWriter)
            {
                binaryWriter.Write(bfType);
                binaryWriter.Write(bfSize);
                binaryWriter.Write(bfReserved1);
                binaryWriter.Write(bfReserved2);
                binaryWriter.Write(bfOffBits);
            }
        }

        /// <summary>
        /// The info header; its eleven fields total 40 bytes, which is the value Marshal.SizeOf
        /// yields for biSize.
        /// </summary>
        internal struct BitmapInfoHeader
        {
            public uint biSize;                       // 4 bytes 40+ Bytes for Version 4  we make it simple -> 40 bytes
            public int biWidth;                       // 4 bytes The width of the bitmap in pixels
            public int biHeight;                      // 4 bytes The height of the bitmap in pixels
            public ushort biPlanes;                   // 2 bytes
            public ushort biBitCount;                 // 2 bytes 1, 4, 8, 16, 24, or 32
            public uint biCompression;                // 4 bytes
            public uint biSizeImage;                  // 4 bytes
            public int biXPelsPerMeter;               // 4 bytes
            public int biYPelsPerMeter;               // 4 bytes
            public uint biClrUsed;                    // 4 bytes
            public uint biClrImportant;               // 4 bytes

            public BitmapInfoHeader(ushort bpp, int height, int width)
            {
                biBitCount = bpp;
                biWidth = width;
                biHeight = height;
                biSize = (uint) Marshal.SizeOf(typeof (BitmapInfoHeader));
                biPlanes = 1;
                biCompression = 0;
                biSizeImage = 0; //size is not important, just for a better overview:
                biXPelsPerMeter = 0;
                biYPelsPerMeter = 0;
                biClrUsed = 0;
                biClrImportant = 0;
            }

            public void Store(BinaryWriter binaryWriter)
            {
                Store(binaryWriter, null);
            }

            public void Store(BinaryWriter binaryWriter, uint[] colorPalette)
            {
                binaryWriter.Write(biSize);
                binaryWriter.Write(biWidth);
                binaryWriter.Write(biHeight);
                binaryWriter.Write(biPlanes);
                binaryWriter.Write(biBitCount);
                binaryWriter.Write(biCompression);
                binaryWriter.Write(biSizeImage);
                binaryWriter.Write(biXPelsPerMeter);
                binaryWriter.Write(biYPelsPerMeter);
                binaryWriter.Write(biClrUsed);
                binaryWriter.Write(biClrImportant);
                // For 8 bpp or less a palette must follow the header; its length is checked
                // against 2^bpp, then every given entry is written, so the array passed decides
                // the palette bytes in the stream.
                if (biBitCount <= 8)
                {
                    if (colorPalette == null)
                    {
                        throw new ArgumentNullException("bpp is 8 or less, color palette is required");
                    }
                    uint palleteSize = BitmapFileHeader.CalcPaletteSize(biBitCount) / 4;
                    if (colorPalette.Length < palleteSize)
                    {
                        throw new ArgumentException(string.Format("bpp is 8 or less, color palette must contain {0} colors", palleteSize));
                    }
                    foreach (uint color in colorPalette)
                    {
                        binaryWriter.Write(color);
                    }
                }
            }
        }

		/// <summary>
        /// Konvertiert die angegebene (Schwarz-Weiss) Bitmap in ein Byte Array.
        /// </summary>
        /// <param name="bitmapImage">Bitmap zum konvertieren.</param>
        /// <param name="threshold">Threshold für schwarz und weiss.</param>
		///<param name="autoScale">Bild skalieren</param>
		/// <returns>Array an Bytes.</returns>
		private static byte[] GetBytes(Bitmap bitmapImage, int threshold, int Height, int Weight, bool autoScale)
		{
			double Multiplikationsfaktor = 1;

		    if (autoScale)
		    {
		        double Target = Height;
		        double droptarget = Weight;

		        // The width limit sets the factor first; if that makes the height exceed the
		        // height limit, the height decides instead. With limits 305 and 120, a 610x200
		        // image gives 0.5 and 305x100; a 300x300 image first gives about 1.017, the height
		        // would be 305 > 120, so the factor becomes 0.4 and the result 120x120.
		        Multiplikationsfaktor = Target/bitmapImage.Width;
		        if (bitmapImage.Height*Multiplikationsfaktor > droptarget)
		        {
		            Multiplikationsfaktor = droptarget/bitmapImage.Height;
		        }
		        Weight = (int) (bitmapImage.Width*Multiplikationsfaktor);
		        Height = (int) (bitmapImage.Height*Multiplikationsfaktor);
		    }

            // A resized copy is made even when the factor is 1; all pixel reads use this copy,
            // which is disposed after writing.
            Bitmap bitmapNew = new Bitmap(bitmapImage, (int)(bitmapImage.Width * Multiplikationsfaktor), (int)(bitmapImage.Height * Multiplikationsfaktor));
			
            //1. Bitmap erstellen
			BitmapInfoHeader BMPInfo = new BitmapInfoHeader(1, bitmapNew.Height, bitmapNew.Width);
			uint sizeOfImageData;
			BitmapFileHeader BMPFile = new BitmapFileHeader(BMPInfo, out sizeOfImageData);
            // Capacity is preset to bfSize, and the writes that follow total that many bytes
            // (headers, 8 palette bytes, padded rows), so GetBuffer at the end returns the file
            // without spare trailing bytes.
            using (var memoryStream = new MemoryStream((int)BMPFile.bfSize))
            {
                using (BinaryWriter writer = new BinaryWriter(memoryStream))
                {
                    BMPFile.Store(writer);
                    // Palette index 0 is black and index 1 white, so a set bit stands for a white
                    // pixel.
                    BMPInfo.Store(writer, new[] { 0U, 0xFFFFFFU });
					int Counter = 0;
					// Collects 32 pixel bits for one 4-byte group; it starts all true, so unused
					// bits at the end of a row stay 1.
					BitArray BitsF = new BitArray(32);
					BitsF.SetAll(true);
                    for (int y = 0; y < bitmapNew.Height; y++)
					{
						for (int x = 0; x < bitmapNew.Width; x++)
						{
						    // A BMP with positive height stores the bottom row first, so output
						    // row y reads source row Height - y - 1.
						    Color Punkt = bitmapNew.GetPixel(x, bitmapNew.Height - y - 1);
							// Weighted luminance gives 0 to 255 for 8-bit channels; brighter than
							// the threshold becomes bit 1 (white), equal or darker bit 0.
							if (0.2126 * (Punkt.R) + 0.7152 * Punkt.G + 0.0722 * Punkt.B > threshold)
							{
								BitsF.Set(Counter, true);
							}
							else
							{
								BitsF.Set(Counter, false);
							}
							Counter++;

							if (Counter == 32)
							{
								byte[] X = new byte[4];
								// BitArray.CopyTo puts bit 0 in the lowest bit of each byte;
								// SwapByte reverses every byte so the leftmost pixel lands in the
								// highest bit, as the BMP row layout expects.
								BitsF.CopyTo(X, 0);
								X[0] = SwapByte(X[0]);
								X[1] = SwapByte(X[1]);
								X[2] = SwapByte(X[2]);
								X[3] = SwapByte(X[3]);
                                writer.Write(X);

								Counter = 0;
								BitsF.SetAll(true);
							}
						}
						// Flushes a partial group at the end of each row, with its remaining bits
						// 1, which pads the row to a 4-byte boundary; resetting Counter keeps rows
						// from sharing a group. Width 40 writes 4 bytes after 32 pixels and 4 more
						// here, the 8 bytes CalcRowSize(40) computed.
						if (Counter < 32 && Counter != 0)
						{
							byte[] X = new byte[4];
							BitsF.CopyTo(X, 0);
							X[0] = SwapByte(X[0]);
							X[1] = SwapByte(X[1]);
							X[2] = SwapByte(X[2]);
							X[3] = SwapByte(X[3]);
						    writer.Write(X);
							Counter = 0;
							BitsF.SetAll(true);
						}
					}
		            writer.Close();
		        }
                bitmapNew.Dispose();
                byte[] data = memoryStream.GetBuffer();
                memoryStream.Close();
                return data;
		    }
		}

		private static byte SwapByte(byte data)
		{
			// Mirrors the bit order: bit 0 moves to bit 7, bit 1 to bit 6, and so on; 0x01 becomes
			// 0x80 and 0x0F becomes 0xF0.
			return (Convert.ToByte(0x00 | ((data & 0x01) << 7) | ((data & 0x02) << 5) | ((data & 0x04) << 3) | ((data & 0x08) << 1) | ((data & 0x10) >> 1) | ((data & 0x20) >> 3) | ((data & 0x40) >> 5) | ((data & 0x80) >> 7)));
		}
	}
}
