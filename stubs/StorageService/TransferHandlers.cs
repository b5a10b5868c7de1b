// The storage service stand-in's transfer endpoints: chunked upload, ranged download, thumbnails.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StorageService
{
    public static class TransferHandlers
    {
        private static readonly Dictionary<string, int> ImageSizes = new Dictionary<string, int>
        {
            { "thumb", 120 }, { "small", 240 }, { "medium", 640 }, { "preview", 1024 },
        };

        public static void Register(Server server)
        {
            server.Add("POST", "/folder/{id}/upload", Upload);
            server.Add("GET", "/file/{id}/download", Download);
            server.Add("GET", "/thumb/{id}", Download);
        }

        /// <summary>
        /// One chunk of a file: the part "file" is written at X-VELRINIX-File-Offset (0 when
        /// absent) of the upload gathered for this folder and file name; when the gathered bytes
        /// reach X-VELRINIX-File-Size the file (or its next generation) is stored with the "tag[]"
        /// parts as tags and its id answered.
        /// </summary>
        private static void Upload(Call call)
        {
            Node parent = FolderHandlers.Target(call, true);
            if (parent == null) return;
            Part file = call.Parts.FirstOrDefault(p => p.Name == "file" && !string.IsNullOrEmpty(p.FileName));
            if (file == null)
            {
                call.Error(400, 1303, "no file part");
                return;
            }
            List<string> tags = call.Parts.Where(p => p.Name == "tag[]").Select(p => p.Text).ToList();
            long offset = call.HeaderLong("X-VELRINIX-File-Offset", 0);
            long total = call.HeaderLong("X-VELRINIX-File-Size", file.Data.Length);
            string path = call.Store.UploadPath(parent, file.FileName);
            long completion;
            lock (call.Store.Lock)
            {
                long gathered = File.Exists(path) ? new FileInfo(path).Length : 0;
                if (offset > gathered)
                {
                    call.Error(409, 1304, "offset is past the bytes received");
                    return;
                }
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
                {
                    fs.SetLength(offset);
                    fs.Position = offset;
                    fs.Write(file.Data, 0, file.Data.Length);
                }
                completion = offset + file.Data.Length;
            }
            call.Response.Headers["X-VELRINIX-File-Size-Completion"] = completion.ToString();
            string fileId = "";
            if (completion >= total)
            {
                fileId = call.Store.AddFile(parent, file.FileName, tags, path).Id;
                File.Delete(path);
            }
            call.Xml(new XElement("file_id", fileId));
        }

        /// <summary>
        /// The file's bytes (generation_number, else the latest), or for image_size (and the thumb
        /// URL) the image scaled to fit that size; X-VELRINIX-File-Size gives their length, and
        /// X-VELRINIX-File-Offset with X-VELRINIX-Filepart-Size pick one part of them.
        /// </summary>
        private static void Download(Call call)
        {
            Node node = FolderHandlers.Target(call, false);
            if (node == null) return;
            int number = call.QueryInt("generation_number", node.Generations.Count);
            if (node.IsFolder || !node.Generations.Any(g => g.Number == number))
            {
                call.Error(404, 1305, "no such generation");
                return;
            }
            byte[] data = File.ReadAllBytes(call.Store.BlobPath(node, number));
            string contentType = node.IsImage ? "image/" + (node.Extension == "jpg" ? "jpeg" : node.Extension) : "application/octet-stream";
            string size = call.Request.Url.AbsolutePath.Contains("/thumb/") ? "thumb" : call.Query["image_size"];
            if (size != null)
            {
                if (!node.IsImage || !ImageSizes.ContainsKey(size))
                {
                    call.Error(404, 1306, "no image of this size");
                    return;
                }
                data = Scaled(data, ImageSizes[size]);
                contentType = "image/jpeg";
            }
            call.Response.Headers["X-VELRINIX-File-Size"] = data.Length.ToString();
            long offset = call.HeaderLong("X-VELRINIX-File-Offset", 0);
            long part = call.HeaderLong("X-VELRINIX-Filepart-Size", data.Length);
            offset = Math.Min(offset, data.Length);
            byte[] slice = new byte[Math.Min(part, data.Length - offset)];
            Array.Copy(data, offset, slice, 0, slice.Length);
            call.Bytes(200, slice, contentType);
        }

        private static byte[] Scaled(byte[] data, int max)
        {
            using (Image image = Image.FromStream(new MemoryStream(data)))
            {
                double factor = Math.Min(1.0, (double)max / Math.Max(image.Width, image.Height));
                using (Bitmap bitmap = new Bitmap(image, Math.Max(1, (int)(image.Width * factor)), Math.Max(1, (int)(image.Height * factor))))
                {
                    MemoryStream ms = new MemoryStream();
                    bitmap.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }
    }
}
