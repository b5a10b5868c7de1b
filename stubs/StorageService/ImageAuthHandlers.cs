// The storage service stand-in's image-auth endpoint: a new image of a random code, with its id.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace StorageService
{
    public static class ImageAuthHandlers
    {
        private static readonly Random s_random = new Random();

        public static void Register(Server server)
        {
            server.Add("GET", "/image_auth", ImageAuth, false);
        }

        /// <summary>
        /// A PNG of a random five-digit code; its id comes back in X-VELRINIX-Image-Auth-Id.
        /// </summary>
        private static void ImageAuth(Call call)
        {
            string code;
            lock (s_random) code = s_random.Next(10000, 100000).ToString();
            using (Bitmap bitmap = new Bitmap(180, 50))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericMonospace, 24, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code, font, Brushes.Black, 20, 8);
                bitmap.Save(ms, ImageFormat.Png);
                call.Response.Headers["X-VELRINIX-Image-Auth-Id"] = Guid.NewGuid().ToString("N");
                call.Bytes(200, ms.ToArray(), "image/png");
            }
        }
    }
}
