// The storage service stand-in's image-auth endpoint: a new image of a random code, with its id.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace StorageService
{
    public static class ImageAuthHandlers
    {
        private static readonly Random s_random = new Random();
        /// <summary>The code of each image handed out, by its id, until a login uses it.</summary>
        private static readonly Dictionary<string, string> s_codes = new Dictionary<string, string>();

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
                string id = Guid.NewGuid().ToString("N");
                lock (s_random) s_codes[id] = code;
                call.Response.Headers["X-VELRINIX-Image-Auth-Id"] = id;
                call.Bytes(200, ms.ToArray(), "image/png");
            }
        }

        /// <summary>
        /// Whether the typed text is the code of the image handed out with the id. The client shows
        /// the same image again after a wrong text, so an image serves until its code is typed.
        /// </summary>
        public static bool Check(string id, string text)
        {
            lock (s_random)
            {
                string code;
                if (id == null || !s_codes.TryGetValue(id, out code) || code != text) return false;
                s_codes.Remove(id);
                return true;
            }
        }
    }
}
