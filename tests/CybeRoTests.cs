using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class CybeRoTests : IDisposable
    {
        const int Port = 18431;
        readonly string root = Path.Combine(Path.GetTempPath(), "cybero-test-" + Guid.NewGuid().ToString("N"));
        readonly string target;
        readonly Process server;
        // In a test the program's folder is the test host's: unzip.exe must stand there.
        readonly string startup = Application.StartupPath;

        public CybeRoTests()
        {
            this.target = Path.Combine(this.root, "target");
            Directory.CreateDirectory(this.target);
            string site = Path.Combine(this.root, "site", "127.0.0.1");
            Directory.CreateDirectory(site);
            using (ZipArchive zip = ZipFile.Open(Path.Combine(site, "u.zip"), ZipArchiveMode.Create))
            {
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("MotivateDesktop/a.txt").Open())) w.Write("a");
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("MotivateDesktop/sub/b.txt").Open())) w.Write("b");
            }
            File.Copy(Path.Combine(Gui.Stubs, "unzip.exe"), Path.Combine(this.startup, "unzip.exe"), true);
            this.server = Gui.Serve(Path.Combine(this.root, "site"), Port);
        }

        public void Dispose()
        {
            this.server.Kill();
            File.Delete(Path.Combine(this.startup, "unzip.exe"));
            Directory.Delete(this.root, true);
        }

        string[] Args(string zip, string processNames)
        {
            return new[] { "http://127.0.0.1:" + Port + "/" + zip, this.target, "\\MotivateDesktop", "http://127.0.0.1:" + Port + "/", processNames };
        }

        [Fact]
        public void Update_DownloadsUnpacksCopiesAndCleansUp()
        {
            var said = Gui.Run(typeof(CybeRo.Form1), this.Args("u.zip", "no-such-process"), text => DialogResult.OK);

            Assert.Equal(new[] { "完成: 更新完成！" }, said);
            Assert.Equal("a", File.ReadAllText(Path.Combine(this.target, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(this.target, "sub", "b.txt")));
            Assert.False(File.Exists(Path.Combine(this.startup, "tmp.zip")));
            Assert.False(Directory.Exists(Path.Combine(this.startup, "unziped")));
        }

        [Fact]
        public void Update_WaitsWhileTheAppRuns_RetryCopiesAfterItEnds()
        {
            Process app = Process.Start("sleep", "60");
            var said = Gui.Run(typeof(CybeRo.Form1), this.Args("u.zip", "sleep"), text =>
            {
                if (!text.StartsWith("无法更新")) return DialogResult.OK;
                Assert.False(File.Exists(Path.Combine(this.target, "a.txt")));
                app.Kill();
                app.WaitForExit();
                return DialogResult.Retry;
            });

            Assert.Equal(new[] { "无法更新: 为了安装更新，请先关闭 sleep，然后点击重试...", "完成: 更新完成！" }, said);
            Assert.True(File.Exists(Path.Combine(this.target, "sub", "b.txt")));
        }

        [Fact]
        public void Update_CancelWhileTheAppRuns_CopiesNothing()
        {
            using (Process app = Process.Start("sleep", "60"))
            {
                var said = Gui.Run(typeof(CybeRo.Form1), this.Args("u.zip", "sleep"), text => DialogResult.Cancel);
                app.Kill();

                Assert.Equal(new[] { "无法更新: 为了安装更新，请先关闭 sleep，然后点击重试..." }, said);
                Assert.Empty(Directory.GetFileSystemEntries(this.target));
            }
        }

        [Fact]
        public void FewerThanFiveArguments_SaysSoAndExits()
        {
            var said = Gui.Run(typeof(CybeRo.Form1), new[] { "http://127.0.0.1:" + Port + "/u.zip", this.target }, text => DialogResult.OK);

            Assert.Equal(new[] { ": 参数传递错误！\n你不应该执行此程序，此程序应由其调用进程调用。" }, said);
            Assert.Empty(Directory.GetFileSystemEntries(this.target));
        }

        [Fact]
        public void UnservedDownload_SaysItCannotDownloadAndCloses()
        {
            var said = Gui.Run(typeof(CybeRo.Form1), this.Args("missing.zip", "no-such-process"), text => DialogResult.OK);

            Assert.Single(said);
            Assert.StartsWith("错误: 无法下载更新...", said[0]);
            Assert.Empty(Directory.GetFileSystemEntries(this.target));
        }
    }
}
