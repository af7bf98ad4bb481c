// Stand-in for the FreeImage .NET wrapper (FreeImageAPI), with only what Jpeg2000.Convert calls.
// The decoding is done by Debian's libfreeimage3 through P/Invoke. The file is read through
// System.IO, so that MONO_IOMAP's mapping of backslash paths applies, and handed over in memory.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    /// <summary>A native FreeImage bitmap; IsNull when nothing was loaded.</summary>
    public struct FIBITMAP
    {
        internal IntPtr Data;
        public bool IsNull => Data == IntPtr.Zero;
    }

    public static class FreeImage
    {
        private const string Lib = "libfreeimage.so.3";

        [DllImport(Lib)] private static extern IntPtr FreeImage_OpenMemory(byte[] data, uint size);
        [DllImport(Lib)] private static extern void FreeImage_CloseMemory(IntPtr stream);
        [DllImport(Lib)] private static extern int FreeImage_GetFileTypeFromMemory(IntPtr stream, int size);
        [DllImport(Lib)] private static extern IntPtr FreeImage_LoadFromMemory(int format, IntPtr stream, int flags);
        [DllImport(Lib)] private static extern IntPtr FreeImage_ConvertTo32Bits(IntPtr dib);
        [DllImport(Lib)] private static extern void FreeImage_Unload(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetWidth(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetHeight(IntPtr dib);
        [DllImport(Lib)] private static extern void FreeImage_ConvertToRawBits(IntPtr bits, IntPtr dib, int pitch, uint bpp,
            uint redMask, uint greenMask, uint blueMask, bool topdown);

        /// <summary>Loads an image file of any format that FreeImage knows; a null bitmap if it can't.</summary>
        public static FIBITMAP LoadEx(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            IntPtr stream = FreeImage_OpenMemory(data, (uint)data.Length);
            try
            {
                int format = FreeImage_GetFileTypeFromMemory(stream, 0);
                return new FIBITMAP { Data = format < 0 ? IntPtr.Zero : FreeImage_LoadFromMemory(format, stream, 0) };
            }
            finally
            {
                FreeImage_CloseMemory(stream);
            }
        }

        /// <summary>Copies the native bitmap into a new 32-bit GDI+ bitmap.</summary>
        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            if (dib.IsNull) throw new ArgumentNullException(nameof(dib));
            IntPtr dib32 = FreeImage_ConvertTo32Bits(dib.Data);
            try
            {
                var bitmap = new Bitmap((int)FreeImage_GetWidth(dib32), (int)FreeImage_GetHeight(dib32), PixelFormat.Format32bppArgb);
                BitmapData bits = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                FreeImage_ConvertToRawBits(bits.Scan0, dib32, bits.Stride, 32, 0x00FF0000, 0x0000FF00, 0x000000FF, true);
                bitmap.UnlockBits(bits);
                return bitmap;
            }
            finally
            {
                FreeImage_Unload(dib32);
            }
        }

        /// <summary>Frees the native bitmap and leaves a null one behind.</summary>
        public static void UnloadEx(ref FIBITMAP dib)
        {
            if (!dib.IsNull) FreeImage_Unload(dib.Data);
            dib = new FIBITMAP();
        }
    }
}
