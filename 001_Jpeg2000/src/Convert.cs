/*
 * Converts an image file through FreeImage into a JPEG file or an in-memory Bitmap. Each method
 * loads a native handle, builds a GDI+ Bitmap from it and frees the handle in a finally block.
 */
using System;
using System.IO;
using FreeImageAPI;
using System.Drawing;
using System.Drawing.Imaging;

namespace Jpeg2000{
    /// <summary>
    /// Provides static methods to convert Jpeg2000 images.
    /// </summary>
    public class Convert
    {
        public static Boolean ToJpeg(string jp2Path,string jpegPath){
            // A missing source file is reported as false instead of throwing.
            if (!File.Exists(jp2Path)) return false;
            FIBITMAP jp2Image = FreeImage.LoadEx(jp2Path);
            try
            {
                using (Bitmap convertedImage =FreeImage.GetBitmap(jp2Image))
                using (FileStream jpegFile = new FileStream(jpegPath, FileMode.Create))
                {
                    convertedImage.Save(jpegFile,ImageFormat.Jpeg);
                }
            }
            finally
            {
                FreeImage.UnloadEx(ref jp2Image);
            }
            return true;
        }

        public static Bitmap ToBitmap(string jp2Path)
        {
            // A missing file yields null, so callers must check the result before use.
            if (!File.Exists(jp2Path)) return null;
            FIBITMAP jp2Image=FreeImage.LoadEx(jp2Path);
            try
            {
                using (Bitmap convertedImage = FreeImage.GetBitmap(jp2Image))
                {
                    // The clone is returned because the using block disposes convertedImage on
                    // return; the caller owns the clone and must dispose it.
                    return (Bitmap)convertedImage.Clone();
                }
            }
            finally
            {
                FreeImage.UnloadEx(ref jp2Image);
            }
        }
    }
}
