/*
 * Drives the MotivateDesktop app end to end and checks its wallpaper, preview, update, tray and
 * autostart behaviour, plus a few helpers called directly. The constructor resets the folders and
 * serves a four-entry feed, small JPEG images and no update manifest. Each runner subclass seeds
 * stored settings in Setup, starts the app, then watches and pokes its forms in Step until it
 * returns true, after which Stop exits through the tray menu. Tests compare what the runner
 * recorded in Said, and what Gui.Printed returns, against expected lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MotivateDesktop;
using Xunit;

namespace Tests
{
    public class MotivateDesktopTests
    {
        /// <summary>
        /// The constructor deletes and recreates this folder, so each test starts with no wallpaper
        /// files in it, and DownloadLocation points here in every Desktop run.
        /// </summary>
        static readonly string Wallpapers = Path.Combine(Gui.Root, "wallpapers");

        /// <summary>
        /// MotivateDesktop as its Program starts it, from the stored settings with Args
        /// ("Name=Value") on top; ends through its 退出 menu.
        /// </summary>
        public class Desktop : Gui.Runner
        {
            protected int Ticks;
            /// <summary>
            /// This stays null until the app has created its SettingsWindow, which is why every
            /// Step checks it before touching controls.
            /// </summary>
            protected SettingsWindow Window { get { return this.Form<SettingsWindow>(); } }

            /// <summary>
            /// The defaults written here mark updates as already checked and 20261215 as the last
            /// wallpaper seen, which is also the newest date in the feed, so a run with no Args
            /// finds nothing new.
            /// </summary>
            protected override void Setup()
            {
                var settings = MotivateDesktop.Properties.Settings.Default;
                settings.NeedUpdate = false;
                settings.LastCheckUpdate = DateTime.Now;
                settings.DownloadLocation = Wallpapers;
                settings.LastWallpaperDate = "20261215";
                // Splitting with a count of 2 keeps any later '=' inside the value, so "A=b=c"
                // sets A to "b=c"; an argument without '=' has no second element and fails the
                // run.
                foreach (string[] setting in this.Args.Select(a => a.Split(new[] { '=' }, 2)))
                {
                    // The setting's own type converter turns the invariant text into a typed
                    // value, so "False" becomes a bool and "20261212" stays a string; a name that
                    // is not a defined setting fails here.
                    settings[setting[0]] = TypeDescriptor.GetConverter(settings.Properties[setting[0]].PropertyType).ConvertFromInvariantString(setting[1]);
                }
                settings.Save();
            }

            protected override void Start() { this.Main(typeof(SettingsWindow)); }

            /// <summary>
            /// Simply waits about 30 steps after the window exists, so the app finishes its startup
            /// work before Stop exits it.
            /// </summary>
            protected override bool Step() { return this.Window != null && ++this.Ticks > 30; }

            protected override void Stop() { this.Click(this.Window, "退出ToolStripMenuItem"); }

            protected void Click(Form form, string item)
            {
                // BeginInvoke queues the click on the form's UI thread and returns at once, so a
                // handler that opens a modal dialog does not stall the runner's own loop.
                form.BeginInvoke(new MethodInvoker(() => Field<ToolStripItem>(form, item).PerformClick()));
            }
        }

        public MotivateDesktopTests()
        {
            // Every test starts from the default settings and an empty wallpaper folder.
            if (Directory.Exists(Path.Combine(Gui.Root, "data"))) Directory.Delete(Path.Combine(Gui.Root, "data"), true);
            if (Directory.Exists(Wallpapers)) Directory.Delete(Wallpapers, true);
            Directory.CreateDirectory(Wallpapers);
            // A null version deletes the manifest, so only tests that serve one later see an
            // update.
            Serve("MotivateDesktopUpdate.xml", null);
            // Entries run newest first, and each lists its aspect ratios in a different order, so
            // the chosen image shows whether the screen's ratio or the entry's first image was
            // taken.
            Feed(
                "<wallpaper date=\"20261215\" title=\"新的一天\">" + Image("15", "16:9", 32, 18) + Image("15", "16:10", 32, 20) + Image("15", "4:3", 32, 24) + "</wallpaper>",
                "<wallpaper date=\"20261214\" title=\"昨天\">" + Image("14", "4:3", 32, 24) + Image("14", "16:9", 32, 18) + "</wallpaper>",
                "<wallpaper date=\"20261213\" title=\"前天\">" + Image("13", "16:10", 32, 20) + "</wallpaper>",
                "<wallpaper date=\"20261212\" title=\"上次\">" + Image("12", "16:10", 32, 20) + "</wallpaper>");
        }

        static void Feed(params string[] entries)
        {
            Gui.Serve("wallpaper-home.example", "wallpaper.xml", Encoding.UTF8.GetBytes("<wallpapers>" + string.Concat(entries) + "</wallpapers>"));
        }

        static string Image(string day, string ratio, int width, int height)
        {
            // Builds the served path from the day and the ratio, replacing ':' with 'x': day "15"
            // and "16:10" give img/15-16x10.jpg.
            string path = "img/" + day + "-" + ratio.Replace(':', 'x') + ".jpg";
            using (var bitmap = new Bitmap(width, height))
            using (var jpg = new MemoryStream())
            {
                // The blank bitmap's width and height follow the ratio, so a saved wallpaper's
                // pixel size shows which image was fetched: 32x20 is the 16:10 one.
                bitmap.Save(jpg, ImageFormat.Jpeg);
                Gui.Serve("wallpaper-home.example", path, jpg.ToArray());
            }
            return "<image ratio=\"" + ratio + "\" url=\"http://wallpaper-home.example/" + path + "\" />";
        }

        static void Serve(string manifest, string version)
        {
            string file = Path.Combine(Gui.Site, "ftp.update-host.example", "files", manifest);
            // A null version deletes any manifest file already served, so the update check finds
            // nothing; any other value is written into the manifest's Version element.
            if (version == null)
            {
                if (File.Exists(file)) File.Delete(file);
                return;
            }
            Gui.Serve("ftp.update-host.example", "files/" + manifest, Encoding.UTF8.GetBytes("<UpdateInformation><Version>" + version
                + "</Version><WhatsNew>修复了一些问题</WhatsNew><GetURL>http://update-host.example/</GetURL><DownloadURL>http://update-host.example/files/u.zip</DownloadURL><ZipInnerPath>\\MotivateDesktop</ZipInnerPath></UpdateInformation>"));
        }

        public class FirstStart : Desktop
        {
            TextBox folder;

            /// <summary>
            /// Waits ten steps after the window becomes visible, then runs two phases: first it
            /// closes with a missing folder, then with the real one.
            /// </summary>
            protected override bool Step()
            {
                SettingsWindow window = this.Window;
                if (window == null || !window.Visible || ++this.Ticks < 10) return false;
                if (this.folder == null)
                {
                    this.folder = Field<TextBox>(window, "textBox_saveLoc");
                    // On runs the change on the window's thread; the text box may only be changed
                    // there.
                    On(window, () => this.folder.Text = Path.Combine(Wallpapers, "missing"));
                    // The close is queued without waiting, because refusing it opens a message
                    // box, which Gui.Run answers with OK.
                    window.BeginInvoke(new MethodInvoker(window.Close));
                    return false;
                }
                // The window is expected still to be visible here, because the missing folder was
                // refused on the previous close.
                this.Said.Add("after closing with a missing folder: visible " + window.Visible);
                On(window, () => this.folder.Text = Wallpapers);
                On(window, window.Close);
                // With a valid folder, the close is expected to hide the window while the app
                // keeps running, so Stop can still use its tray menu.
                this.Said.Add("after closing: visible " + window.Visible);
                return true;
            }
        }

        public class LaterStart : Desktop
        {
            protected override bool Step()
            {
                // No IsFirstRun argument is given, so this run sees whatever the FirstStart run
                // before it stored, and the window is expected to stay hidden.
                if (!base.Step()) return false;
                this.Said.Add("visible " + this.Window.Visible);
                return true;
            }
        }

        [Fact]
        public void SettingsWindow_ShowsOnFirstStartOnly_RefusesAMissingFolder_HidesOnClose_ExitEnds()
        {
            // The first line is the refusal message the close brings up, recorded as caption and
            // text.
            Assert.Equal(new[] { ": 指定的壁纸保存文件夹不存在！", "after closing with a missing folder: visible True", "after closing: visible False" },
                Gui.Run<FirstStart>(text => DialogResult.OK));
            Assert.Equal(new[] { "visible False" }, Gui.Run<LaterStart>(text => DialogResult.OK));
        }

        public class AutoSet : Desktop
        {
            protected override bool Step()
            {
                if (this.Window == null) return false;
                string balloon = Field<NotifyIcon>(this.Window, "notifyIcon").BalloonTipText;
                // Waits until the balloon reports a set wallpaper, or for 30 steps when none
                // comes, in which case the balloon text is recorded as it stands.
                if (++this.Ticks < 30 && !balloon.StartsWith("已设置")) return false;
                this.Said.Add(balloon);
                this.Said.Add("last " + MotivateDesktop.Properties.Settings.Default.LastWallpaperDate);
                return true;
            }
        }

        [Fact]
        public void NewWallpapers_AutoSet_SetsTheNewestForThisScreen_TellsHowManyWereMissed_ThenNothingMore()
        {
            // With the last seen date at 20261212, the feed offers 20261215, 20261214 and
            // 20261213: the newest is set and the two between are reported as missed.
            string[] settings = { "IsFirstRun=False", "AutoSetWallpaper=True", "AlertMissedWallpaper=True", "LastWallpaperDate=20261212" };

            Assert.Equal(new[] { "已设置新壁纸：新的一天\n你错过了 2 张壁纸", "last 20261215" }, Gui.Run<AutoSet>(text => DialogResult.OK, settings));
            string file = Path.Combine(Wallpapers, "20261215.jpg");
            Assert.Equal(new[] { "wallpaper: " + file }, Gui.Printed());
            // A 32x20 image is the 16:10 one, so this passes on a screen that compares as 16:10.
            using (var image = System.Drawing.Image.FromFile(file)) Assert.Equal(new Size(32, 20), image.Size);

            // Dropping the LastWallpaperDate argument leaves it at 20261215, the value the first
            // run stored and the Setup default, so the second run finds no newer entry and the
            // balloon stays empty.
            Assert.Equal(new[] { "", "last 20261215" }, Gui.Run<AutoSet>(text => DialogResult.OK, settings.Take(3).ToArray()));
            Assert.Empty(Gui.Printed());
        }

        [Fact]
        public void UnreadableFeed_ChangesNothing()
        {
            // The feed is cut off inside an element, so it cannot be parsed as XML.
            Gui.Serve("wallpaper-home.example", "wallpaper.xml", Encoding.UTF8.GetBytes("<wallpapers><wallpaper"));

            Assert.Equal(new[] { "", "last 20261212" }, Gui.Run<AutoSet>(text => DialogResult.OK, "IsFirstRun=False", "AutoSetWallpaper=True", "LastWallpaperDate=20261212"));
            Assert.Empty(Gui.Printed());
            Assert.Empty(Directory.GetFiles(Wallpapers));
        }

        public class PreviewInXPMode : Desktop
        {
            protected override bool Step()
            {
                PreviewWindow preview = this.Form<PreviewWindow>();
                // Once both windows exist, Ticks counts every step: steps at 0 to 9 and at 10 do
                // nothing, and the step at 11 makes it 12 and acts once. Whenever the preview is
                // gone, the run ends as soon as anything has been printed.
                if (preview == null || this.Window == null || this.Ticks++ < 10) return Gui.Printed().Length > 0;
                if (this.Ticks == 12)
                {
                    this.Said.Add(Field<Label>(preview, "label_title").Text);
                    // The XP-mode box is ticked on the settings window before the preview's button
                    // is pressed, so the button's handler sees it.
                    On(this.Window, () => Field<CheckBox>(this.Window, "checkBox_setWallpaperXPMode").Checked = true);
                    preview.BeginInvoke(new MethodInvoker(() => Field<Button>(preview, "button_setWallpaper").PerformClick()));
                }
                return false;
            }
        }

        [Fact]
        public void NewWallpaper_Preview_SetWallpaperInXPMode_GivesTheDesktopABmp()
        {
            // LastWallpaperDate 20261214 leaves exactly one newer entry, and AutoSetWallpaper is
            // not given, so the new wallpaper appears in the preview window.
            Assert.Equal(new[] { "新的一天" }, Gui.Run<PreviewInXPMode>(text => DialogResult.OK, "IsFirstRun=False", "LastWallpaperDate=20261214"));

            string bmp = Path.Combine(Wallpapers, "20261215.bmp");
            Assert.Equal(new[] { "wallpaper: " + bmp }, Gui.Printed());
            using (var image = System.Drawing.Image.FromFile(bmp)) Assert.Equal(ImageFormat.Bmp, image.RawFormat);
        }

        public class UnreadablePreview : Gui.Runner
        {
            /// <summary>
            /// ShowDialog blocks until the preview closes, which is expected to happen after its
            /// error message has been answered.
            /// </summary>
            protected override void Start() { new PreviewWindow().ShowDialog(); }
        }

        [Fact]
        public void Preview_UnreadableFeed_SaysSoAndCloses()
        {
            Gui.Serve("wallpaper-home.example", "wallpaper.xml", Encoding.UTF8.GetBytes("not a feed"));

            var said = Gui.Run<UnreadablePreview>(text => DialogResult.OK);

            Assert.Single(said);
            Assert.StartsWith("出错了...: 无法获取最新壁纸...", said[0]);
        }

        public class CheckUpdate : Desktop
        {
            protected override bool Step()
            {
                if (this.Window == null) return false;
                // The check runs once, at the sixth step with the window present, and on the
                // window's thread; the run ends with the first message the check brings up.
                if (this.Ticks++ == 5) On(this.Window, () => this.Window.doCheckUpdate(true));
                return this.Said.Count > 0;
            }
        }

        [Fact]
        public void CheckUpdate_AsksForAHigherVersion_SaysAnEqualOneIsCurrent_ReportsAMissingManifest()
        {
            Serve("MotivateDesktopUpdate.xml", "1.1.0.0");
            // Answering No turns down the offered update, so the run goes on to exit normally.
            Assert.Equal(new[] { "软件更新: 发现新版本 1.1.0.0，是否现在更新？\n\n修复了一些问题" }, Gui.Run<CheckUpdate>(text => DialogResult.No, "IsFirstRun=False"));

            Serve("MotivateDesktopUpdate.xml", "1.0.0.0");
            Assert.Equal(new[] { "软件更新: 当前已是最新版本。" }, Gui.Run<CheckUpdate>(text => DialogResult.OK, "IsFirstRun=False"));

            Serve("MotivateDesktopUpdate.xml", null);
            var said = Gui.Run<CheckUpdate>(text => DialogResult.OK, "IsFirstRun=False");
            Assert.Single(said);
            Assert.StartsWith("出错了...: 获取更新信息失败...", said[0]);
        }

        public class TrayAndLinks : Desktop
        {
            protected override bool Step()
            {
                SettingsWindow window = this.Window;
                if (window == null || this.Ticks++ < 5) return false;
                // Ticks reaches 6 only on the first step past the wait, so the three menu clicks
                // and the folder link fire once.
                if (this.Ticks == 6)
                {
                    this.Click(window, "主页ToolStripMenuItem");
                    this.Click(window, "帮助ToolStripMenuItem");
                    // The folder link's private handler is called through reflection with a null
                    // sender and null event args, the same as a link click.
                    On(window, () => window.GetType().GetMethod("linkLabel_openSaveFolder_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(window, new object[] { null, null }));
                    this.Click(window, "关于ToolStripMenuItem");
                }
                AboutWindow about = this.Form<AboutWindow>();
                if (about == null || !about.Visible) return false;
                // Label texts are sorted before joining, so the result does not depend on control
                // order.
                this.Said.Add(string.Join(" ", about.Controls.OfType<Label>().Select(l => l.Text).OrderBy(t => t)));
                On(about, () => about.AcceptButton.PerformClick());
                // Gives the About window time to close after its accept button is pressed, before
                // its visibility is read.
                System.Threading.Thread.Sleep(500);
                this.Said.Add("about open " + about.Visible);
                return true;
            }
        }

        [Fact]
        public void HomeHelpOpenFolderAndAbout_OpenWhatTheirHandlersName()
        {
            Assert.Equal(new[] { "MotivateDesktop 版本 1.0.0.0", "about open False" }, Gui.Run<TrayAndLinks>(text => DialogResult.OK, "IsFirstRun=False"));
            // Printed lines are sorted before comparing, because the queued clicks may finish in
            // any order.
            Assert.Equal(new[] { "open: " + Wallpapers, "open: http://author-blog.example/entries/blog/motivate-desktop", "open: http://wallpaper-home.example" },
                Gui.Printed().OrderBy(l => l));
        }

        public class AutoStart : Desktop
        {
            protected override bool Step()
            {
                SettingsWindow window = this.Window;
                if (window == null || this.Ticks++ < 5) return false;
                CheckBox autoStart = Field<CheckBox>(window, "checkBox_autoStart");
                foreach (bool on in new[] { true, false })
                {
                    // Each toggle runs on the UI thread and finishes before the Run key is read,
                    // so the read sees that toggle's effect.
                    On(window, () => autoStart.Checked = on);
                    using (var run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Run\\"))
                    {
                        // The entry counts as present only when its value is the executable path
                        // wrapped in double quotes.
                        this.Said.Add(on + ": " + (run.GetValue(Application.ProductName) as string == "\"" + Application.ExecutablePath + "\""));
                    }
                }
                return true;
            }
        }

        [Fact]
        public void AutoStart_AddsAndRemovesTheRunEntry()
        {
            Assert.Equal(new[] { "True: True", "False: False" }, Gui.Run<AutoStart>(text => DialogResult.OK, "IsFirstRun=False"));
        }

        [Fact]
        public void Feed_TakesEachEntrysImageForThisScreen_OrElseItsFirst()
        {
            var feed = WallpaperInfo.ReadFeed();

            // Entries keep the feed's newest-first order.
            Assert.Equal(new[] { "20261215", "20261214", "20261213", "20261212" }, feed.Select(w => w.Date));
            Assert.Equal("新的一天", feed[0].Title);
            Assert.Equal("http://wallpaper-home.example/img/15-16x10.jpg", feed[0].ImageURL);
            // Entry 14 offers 4:3 and 16:9 but no 16:10, so on a 16:10 screen its first image, the
            // 4:3 one, is taken.
            Assert.Equal("http://wallpaper-home.example/img/14-4x3.jpg", feed[1].ImageURL);
        }

        [Fact]
        public void ScreenRatio_ComesFromTheScreenSize()
        {
            // 1280/800 is 1.6 (16:10), 1366/768 is about 1.78 (16:9), 1024/768 is about 1.33
            // (4:3), and 1280/1024 is 1.25, which matches none of them.
            Assert.Equal(ScreenRatio.SixteenByTen, WallpaperInfo.GetScreenRatio(new Size(1280, 800)));
            Assert.Equal(ScreenRatio.SixteenByNine, WallpaperInfo.GetScreenRatio(new Size(1366, 768)));
            Assert.Equal(ScreenRatio.FourByThree, WallpaperInfo.GetScreenRatio(new Size(1024, 768)));
            Assert.Equal(ScreenRatio.NO_MATCH, WallpaperInfo.GetScreenRatio(new Size(1280, 1024)));
        }

        [Fact]
        public void WallpaperFormat_ComesFromTheExtension_AndAMissingOneIsNotSaved()
        {
            // The extension is matched without regard to case and apart from any query string; an
            // extension with no matching format yields MISSING.
            Assert.Equal(WallpaperFormat.JPG, WallpaperInfo.GetFormat("http://a.example/x.JPEG"));
            Assert.Equal(WallpaperFormat.PNG, WallpaperInfo.GetFormat("http://a.example/x.png?size=big"));
            Assert.Equal(WallpaperFormat.MISSING, WallpaperInfo.GetFormat("http://a.example/x.gif"));

            var gif = new WallpaperInfo { Date = "20261215", ImageURL = "http://wallpaper-home.example/x.gif", Format = WallpaperFormat.MISSING };
            // With a MISSING format, Save returns null and writes no file.
            Assert.Null(gif.Save(Wallpapers));
            Assert.Empty(Directory.GetFiles(Wallpapers));
        }

        [Fact]
        public void CheckNetWork_IsTrueWhenTheSiteAnswersAtAll()
        {
            Assert.True(MotivateDesktopUtility.CheckNetWork());
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // All web requests now go through a proxy at local port 1, so the site cannot be
            // reached; the finally block restores the earlier proxy for the tests that follow.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                Assert.False(MotivateDesktopUtility.CheckNetWork());
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
