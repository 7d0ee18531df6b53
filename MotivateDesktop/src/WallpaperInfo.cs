/*
 * Reads the wallpaper feed into a newest-first list, choosing for each entry the image whose ratio
 * attribute matches the primary screen. It then saves an image under its date and sets a file as
 * the desktop wallpaper through SystemParametersInfo. The screen shape is classified once per read
 * and turned into the attribute text the feed uses. The static BMP flag, turned on by
 * MotivateDesktopUtility.TestVersion, makes SetWallpaper convert the file first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace MotivateDesktop
{
    /// <summary>
    /// 壁纸站点上的一张壁纸：日期、标题和适合本屏幕的图片
    /// </summary>
    internal class WallpaperInfo
    {
        // 壁纸列表，最新的在前
        public const string FeedURL = "http://wallpaper-home.example/wallpaper.xml";

        // 兼容模式：先把图片转换为 BMP 再设为壁纸
        public static bool SetWallpaperUsingXPMode;

        public string Date;
        public string Title;
        public string ImageURL;
        /// <summary>
        /// Taken from the image URL's extension; MISSING makes Save skip the download.
        /// </summary>
        public WallpaperFormat Format;

        /// <summary>
        /// Win32 values for SystemParametersInfo; the two flags persist the change and notify
        /// running windows.
        /// </summary>
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPIF_UPDATEINIFILE = 0x01;
        private const int SPIF_SENDWININICHANGE = 0x02;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        /// <summary>
        /// 读取壁纸列表，最新的在前
        /// </summary>
        public static List<WallpaperInfo> ReadFeed()
        {
            XmlDocument feed = new XmlDocument();
            using (WebClient client = new WebClient())
            using (Stream stream = client.OpenRead(FeedURL))
            {
                feed.Load(stream);
            }
            // 1920x1080 rounds to 1.78 and is named 16:9; 1280x1024 (1.25) gets no name, matches
            // no image, and each entry falls back to its first image.
            string ratio = RatioName(GetScreenRatio(Screen.PrimaryScreen.Bounds.Size));
            List<WallpaperInfo> wallpapers = new List<WallpaperInfo>();
            foreach (XmlElement entry in feed.SelectNodes("/wallpapers/wallpaper"))
            {
                // 没有适合本屏幕比例的图片时用第一张
                XmlNodeList images = entry.SelectNodes("image");
                // An entry without any image leaves this null, and the read then throws below.
                XmlElement image = (XmlElement)images[0];
                foreach (XmlElement candidate in images)
                {
                    // The first matching image wins.
                    if (candidate.GetAttribute("ratio") == ratio)
                    {
                        image = candidate;
                        break;
                    }
                }
                string url = image.GetAttribute("url");
                wallpapers.Add(new WallpaperInfo { Date = entry.GetAttribute("date"), Title = entry.GetAttribute("title"), ImageURL = url, Format = GetFormat(url) });
            }
            return wallpapers;
        }

        public static ScreenRatio GetScreenRatio(Size size)
        {
            // Both sides are rounded to two places, so 1440x900 gives 1.6 (16:10) and 1024x768
            // gives 1.33 (4:3).
            double ratio = Math.Round((double)size.Width / size.Height, 2);
            if (ratio == Math.Round(16.0 / 10, 2)) return ScreenRatio.SixteenByTen;
            if (ratio == Math.Round(16.0 / 9, 2)) return ScreenRatio.SixteenByNine;
            if (ratio == Math.Round(4.0 / 3, 2)) return ScreenRatio.FourByThree;
            return ScreenRatio.NO_MATCH;
        }

        private static string RatioName(ScreenRatio ratio)
        {
            switch (ratio)
            {
                case ScreenRatio.SixteenByTen: return "16:10";
                case ScreenRatio.SixteenByNine: return "16:9";
                case ScreenRatio.FourByThree: return "4:3";
                default: return null;
            }
        }

        public static WallpaperFormat GetFormat(string url)
        {
            // Only the URI path counts, so a query string does not hide the extension, and case is
            // ignored; a relative URL makes new Uri throw.
            switch (Path.GetExtension(new Uri(url).AbsolutePath).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return WallpaperFormat.JPG;
                case ".png":
                    return WallpaperFormat.PNG;
                default:
                    return WallpaperFormat.MISSING;
            }
        }

        /// <summary>
        /// 把图片下载为 folder 中的 日期.jpg 或 日期.png；格式不可用时不保存，返回 null
        /// </summary>
        public string Save(string folder)
        {
            if (this.Format == WallpaperFormat.MISSING)
            {
                return null;
            }
            // The file is named by Date alone, so saving the same wallpaper again overwrites it.
            string file = Path.Combine(folder, this.Date + (this.Format == WallpaperFormat.JPG ? ".jpg" : ".png"));
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(this.ImageURL, file);
            }
            return file;
        }

        /// <summary>
        /// 设为桌面壁纸
        /// </summary>
        public static void SetWallpaper(string file)
        {
            if (SetWallpaperUsingXPMode)
            {
                // The BMP is written beside the original with the same base name, and that BMP
                // path is the one that gets set.
                string bmp = Path.ChangeExtension(file, ".bmp");
                using (Image image = Image.FromFile(file))
                {
                    image.Save(bmp, ImageFormat.Bmp);
                }
                file = bmp;
            }
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, file, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }
    }
}
