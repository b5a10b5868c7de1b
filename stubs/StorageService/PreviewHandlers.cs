// The storage service stand-in's preview: the pages of a file it holds as base64 JPEG images. An
// image file is one page, each frame of a multi-page TIFF one page; other files have no preview.
// A file's preview_url answers its first page as a JPEG image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StorageService
{
    public static class PreviewHandlers
    {
        private const int PreviewSize = 1024;

        public static void Register(Server server)
        {
            server.Add("GET", "/preview/{id}/download", Download);
            server.Add("GET", "/preview/{id}", FirstPage);
        }

        /// <summary>Whether the file has a preview (its list entry's preview_support_file).</summary>
        public static bool Supports(Node node)
        {
            return !node.IsFolder && (node.IsImage || node.Extension == "tif" || node.Extension == "tiff");
        }

        /// <summary>A file's preview_url (its first page, as FirstPage answers it); "" for a file without a preview.</summary>
        public static string Url(Node node)
        {
            return Supports(node) ? "/service/velrinix/preview/" + node.Id : "";
        }

        /// <summary>
        /// The pages of the latest generation of the route's file, or null after the reply: a file
        /// without a preview, or whose bytes are no image, is a 415.
        /// </summary>
        private static List<byte[]> Pages(Call call)
        {
            Node node = FolderHandlers.Target(call, false);
            if (node == null) return null;
            List<byte[]> pages = Supports(node) && node.Generations.Count > 0 ? Pages(call.Store.BlobPath(node, node.Generations.Count)) : null;
            if (pages == null)
            {
                call.Error(415, 1307, "the file can't be previewed");
            }
            return pages;
        }

        /// <summary>The first page as a JPEG image: what a file's preview_url answers.</summary>
        private static void FirstPage(Call call)
        {
            List<byte[]> pages = Pages(call);
            if (pages != null) call.Bytes(200, pages[0], "image/jpeg");
        }

        /// <summary>
        /// Pages offset+1 .. offset+limit; next_page is the number of the page after them, 0 when
        /// there is none.
        /// </summary>
        private static void Download(Call call)
        {
            List<byte[]> pages = Pages(call);
            if (pages == null) return;
            int offset = Math.Max(0, call.QueryInt("offset", 0));
            int limit = Math.Max(1, call.QueryInt("limit", 2));
            List<XElement> sent = new List<XElement>();
            for (int i = offset; i < pages.Count && i < offset + limit; i++)
            {
                sent.Add(new XElement("page", new XElement("page_no", i + 1),
                    new XElement("preview", new XAttribute("base64", "true"), Convert.ToBase64String(pages[i]))));
            }
            int next = (offset + limit < pages.Count) ? offset + limit + 1 : 0;
            call.Xml(new XElement("pages", new XAttribute("count", sent.Count), sent), new XElement("next_page", next));
        }

        private static List<byte[]> Pages(string path)
        {
            try
            {
                using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
                {
                    List<byte[]> pages = new List<byte[]>();
                    int count = image.RawFormat.Equals(ImageFormat.Tiff) ? image.GetFrameCount(FrameDimension.Page) : 1;
                    for (int i = 0; i < count; i++)
                    {
                        if (count > 1) image.SelectActiveFrame(FrameDimension.Page, i);
                        double factor = Math.Min(1.0, (double)PreviewSize / Math.Max(image.Width, image.Height));
                        using (Bitmap bitmap = new Bitmap(image, Math.Max(1, (int)(image.Width * factor)), Math.Max(1, (int)(image.Height * factor))))
                        {
                            MemoryStream ms = new MemoryStream();
                            bitmap.Save(ms, ImageFormat.Jpeg);
                            pages.Add(ms.ToArray());
                        }
                    }
                    return pages;
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
