// Stand-in for the host's JaiControls library: JThumbnailView, a ListView showing the pictures of
// a folder as thumbnails. Each item's Tag is the picture's full path and its Text the file name.
// Pictures are read into memory first, so the files are never left locked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace JaiControls
{
    public class JThumbnailView : ListView
    {
        private static readonly string[] ImageExtensions =
        {
            ".jpg", ".jpeg", ".jpe", ".png", ".bmp", ".gif", ".tif", ".tiff"
        };

        private readonly ImageList thumbnails;
        private string folderName = "";
        private int thumbNailSize = 95;
        private Color thumbBorderColor = Color.Wheat;

        public JThumbnailView()
        {
            thumbnails = new ImageList();
            thumbnails.ColorDepth = ColorDepth.Depth32Bit;
            thumbnails.ImageSize = new Size(thumbNailSize, thumbNailSize);
            this.LargeImageList = thumbnails;
            this.View = View.LargeIcon;
            BigFolderName = "";
            FolderNameTest = "";
        }

        /// <summary>
        /// Raised when FolderName has finished loading (also when the folder is missing).
        /// </summary>
        public event EventHandler OnLoadComplete;

        public string BigFolderName { get; set; }

        public string FolderNameTest { get; set; }

        /// <summary>
        /// Kept for the caller; the view itself does not read it. May be null.
        /// </summary>
        public List<string> ListExamination { get; set; }

        /// <summary>
        /// When true, setting FolderName loads that folder's pictures.
        /// </summary>
        public bool CanLoad { get; set; }

        /// <summary>
        /// The folder shown. With CanLoad true, setting it replaces the items with one per picture
        /// file in the folder, in name order. A blank or missing folder gives an empty view.
        /// </summary>
        public string FolderName
        {
            get { return folderName; }
            set
            {
                folderName = value ?? "";
                if (CanLoad)
                {
                    LoadFolder();
                }
            }
        }

        public Color ThumbBorderColor
        {
            get { return thumbBorderColor; }
            set
            {
                thumbBorderColor = value;
                RebuildThumbnails();
            }
        }

        /// <summary>
        /// Width and height of a thumbnail, in pixels (16 to 256).
        /// </summary>
        public int ThumbNailSize
        {
            get { return thumbNailSize; }
            set
            {
                int size = Math.Max(16, Math.Min(256, value));
                if (size == thumbNailSize)
                {
                    return;
                }
                thumbNailSize = size;
                RebuildThumbnails();
            }
        }

        /// <summary>
        /// Adds one picture. The item's Tag is path exactly as given and its Text the file name.
        /// </summary>
        public void SetImageToListWiew(string path)
        {
            ListViewItem item = new ListViewItem(FileNameOf(path));
            item.Tag = path;
            item.ImageIndex = AddThumbnail(path);
            this.Items.Add(item);
        }

        /// <summary>
        /// A width x height picture of the file, scaled to fit with its proportions kept and
        /// centred on the background colour. A file that cannot be read as a picture gives the
        /// background with a cross.
        /// </summary>
        public static Image GetThumbNail(string file, int width, int height, Color background)
        {
            width = Math.Max(1, width);
            height = Math.Max(1, height);
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(background);
                Image picture = null;
                try
                {
                    picture = LoadUnlocked(file);
                }
                catch (Exception)
                {
                    picture = null;
                }
                if (picture == null)
                {
                    using (Pen pen = new Pen(Color.Gray, 2))
                    {
                        g.DrawLine(pen, width / 4, height / 4, width * 3 / 4, height * 3 / 4);
                        g.DrawLine(pen, width * 3 / 4, height / 4, width / 4, height * 3 / 4);
                    }
                    return result;
                }
                using (picture)
                {
                    double scale = Math.Min((double)width / picture.Width, (double)height / picture.Height);
                    int w = Math.Max(1, (int)(picture.Width * scale));
                    int h = Math.Max(1, (int)(picture.Height * scale));
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(picture, new Rectangle((width - w) / 2, (height - h) / 2, w, h));
                }
            }
            return result;
        }

        protected virtual void RaiseLoadComplete()
        {
            if (OnLoadComplete != null)
            {
                OnLoadComplete(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                thumbnails.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoadFolder()
        {
            this.BeginUpdate();
            try
            {
                this.Items.Clear();
                thumbnails.Images.Clear();
                foreach (string file in PictureFiles(folderName))
                {
                    SetImageToListWiew(file);
                }
            }
            finally
            {
                this.EndUpdate();
            }
            RaiseLoadComplete();
        }

        private static List<string> PictureFiles(string folder)
        {
            List<string> files = new List<string>();
            if (string.IsNullOrEmpty(folder))
            {
                return files;
            }
            try
            {
                if (!Directory.Exists(folder))
                {
                    return files;
                }
                foreach (string file in Directory.GetFiles(folder))
                {
                    string name = FileNameOf(file).ToLowerInvariant();
                    foreach (string extension in ImageExtensions)
                    {
                        if (name.EndsWith(extension))
                        {
                            files.Add(file);
                            break;
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            files.Sort(delegate (string a, string b) { return string.Compare(FileNameOf(a), FileNameOf(b), StringComparison.OrdinalIgnoreCase); });
            return files;
        }

        /// <summary>
        /// The part after the last "\" or "/", so Windows-style paths work on any system.
        /// </summary>
        private static string FileNameOf(string path)
        {
            if (path == null)
            {
                return "";
            }
            int cut = path.LastIndexOfAny(new char[] { '\\', '/' });
            return cut >= 0 ? path.Substring(cut + 1) : path;
        }

        private static Image LoadUnlocked(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            using (MemoryStream stream = new MemoryStream(bytes))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        private int AddThumbnail(string path)
        {
            Image thumb = GetThumbNail(path, thumbNailSize, thumbNailSize, this.BackColor);
            using (Graphics g = Graphics.FromImage(thumb))
            using (Pen pen = new Pen(thumbBorderColor))
            {
                g.DrawRectangle(pen, 0, 0, thumb.Width - 1, thumb.Height - 1);
            }
            thumbnails.Images.Add(thumb);
            return thumbnails.Images.Count - 1;
        }

        /// <summary>
        /// Makes the thumbnails again after a size or border change.
        /// </summary>
        private void RebuildThumbnails()
        {
            thumbnails.Images.Clear();
            thumbnails.ImageSize = new Size(thumbNailSize, thumbNailSize);
            foreach (ListViewItem item in this.Items)
            {
                string path = item.Tag as string;
                item.ImageIndex = AddThumbnail(path ?? "");
            }
        }
    }
}
