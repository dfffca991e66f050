// Stand-in for Android.Graphics, handing the work on to SkiaSharp.
using System;
using System.IO;
using Android.Content.Res;
using SkiaSharp;
using StandIn;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        /// <summary>#RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            // Only hex is read; Android's parseColor also takes names such as "red", which make
            // Convert.ToUInt32 throw here.
            string hex = colorString.TrimStart('#');
            uint value = Convert.ToUInt32(hex, 16);
            return new Color((int)(hex.Length == 6 ? value | 0xFF000000 : value));
        }

        public int ToArgb()
        {
            return argb;
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal readonly SKBitmap Sk;

        internal Bitmap(SKBitmap bitmap)
        {
            Sk = bitmap;
        }

        public int Width
        {
            get { return Sk.Width; }
        }

        public int Height
        {
            get { return Sk.Height; }
        }

        internal static Bitmap Wrap(SKBitmap bitmap)
        {
            return bitmap == null ? null : new Bitmap(bitmap);
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (SKImage image = SKImage.FromBitmap(Sk))
            using (SKData data = image.Encode(format.Format, quality))
            {
                data.SaveTo(stream);
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            Sk.Dispose();
        }

        public sealed class Config
        {
            public static readonly Config Argb8888 = new Config();
        }

        public sealed class CompressFormat
        {
            public static readonly CompressFormat Jpeg = new CompressFormat(SKEncodedImageFormat.Jpeg);
            public static readonly CompressFormat Png = new CompressFormat(SKEncodedImageFormat.Png);

            internal readonly SKEncodedImageFormat Format;

            CompressFormat(SKEncodedImageFormat format)
            {
                Format = format;
            }
        }
    }

    /// <summary>Each decoder gives null for bytes that are no image.</summary>
    public static class BitmapFactory
    {
        public class Options
        {
            public bool InMutable { get; set; }
        }

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            // The options are ignored, so InMutable has no effect, unlike Android.
            return File.Exists(pathName) ? Bitmap.Wrap(SKBitmap.Decode(pathName)) : null;
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return Bitmap.Wrap(SKBitmap.Decode(new ReadOnlySpan<byte>(data, offset, length)));
        }

        public static Bitmap DecodeResource(Resources res, int id)
        {
            return Bitmap.Wrap(SKBitmap.Decode(Host.ResourceFile("drawable", Host.Name(id, "Drawable"), ".png")));
        }
    }

    public class Canvas : Java.Lang.Object
    {
        internal readonly SKCanvas Sk;

        public Canvas(Bitmap bitmap)
        {
            Sk = new SKCanvas(bitmap.Sk);
        }

        internal Canvas(SKCanvas canvas)
        {
            Sk = canvas;
        }
    }

    public class Picture : Java.Lang.Object
    {
        SKPictureRecorder recorder;
        SKPicture picture;

        public int Width { get; private set; }
        public int Height { get; private set; }

        public Canvas BeginRecording(int width, int height)
        {
            Width = width;
            Height = height;
            recorder = new SKPictureRecorder();
            return new Canvas(recorder.BeginRecording(SKRect.Create(width, height)));
        }

        public void EndRecording()
        {
            picture = recorder.EndRecording();
        }

        public void Draw(Canvas canvas)
        {
            canvas.Sk.DrawPicture(picture);
            canvas.Sk.Flush();
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public class BitmapDrawable : Drawable
    {
        /// <summary>
        /// The bitmap is dropped, where Android's BitmapDrawable keeps and draws it.
        /// </summary>
        public BitmapDrawable(Bitmap bitmap)
        {
        }
    }
}
