/*
 * Runs the updater form end to end against a served zip and a scratch target folder, passing it
 * the five arguments and answering each message it shows. Each test gets a zip with two text files
 * and two thousand empty ones under MotivateDesktop, plus unzip.exe copied into the program
 * folder; Dispose removes that copy and the target. The checks cover the messages shown, which
 * files reach the target, and removal of the temporary download and unpack folders.
 */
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
        public class Updater : Gui.Runner
        {
            /// <summary>
            /// Runs the updater's Form1 through the runner's Main.
            /// </summary>
            protected override void Start() { this.Main(typeof(CybeRo.Form1)); }
        }

        readonly string target = Path.Combine(Gui.Root, "target");
        // In a test the program's folder is the test host's: unzip.exe must stand there.
        readonly string startup = Application.StartupPath;

        public CybeRoTests()
        {
            Directory.CreateDirectory(this.target);
            using (var zip = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create))
                {
                    // The entries sit under MotivateDesktop, the inner path given in Args, so
                    // a.txt must land directly in the target.
                    using (StreamWriter w = new StreamWriter(archive.CreateEntry("MotivateDesktop/a.txt").Open())) w.Write("a");
                    using (StreamWriter w = new StreamWriter(archive.CreateEntry("MotivateDesktop/sub/b.txt").Open())) w.Write("b");
                    // So many that unzip's listing of them outgrows a pipe's buffer.
                    for (int i = 0; i < 2000; i++) archive.CreateEntry("MotivateDesktop/many/" + i + ".txt");
                }
                // The bytes are read after the archive is disposed, because its central directory
                // is written only then.
                Gui.Serve("update-host.example", "files/u.zip", zip.ToArray());
            }
            // Overwrites any copy left by an earlier test.
            File.Copy(Path.Combine(Gui.Stubs, "unzip.exe"), Path.Combine(this.startup, "unzip.exe"), true);
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(this.startup, "unzip.exe"));
            Directory.Delete(this.target, true);
        }

        string[] Args(string zip, string processNames)
        {
            // Order: download address, target folder, folder inside the zip, download page,
            // process names.
            return new[] { "http://update-host.example/files/" + zip, this.target, "\\MotivateDesktop", "http://update-host.example/", processNames };
        }

        [Fact]
        public void Update_DownloadsUnpacksCopiesAndCleansUp()
        {
            // No process has that name, so nothing blocks the copy.
            var said = Gui.Run<Updater>(text => DialogResult.OK, this.Args("u.zip", "no-such-process"));

            Assert.Equal(new[] { "完成: 更新完成！" }, said);
            Assert.Equal("a", File.ReadAllText(Path.Combine(this.target, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(this.target, "sub", "b.txt")));
            // All 2000 entries must arrive despite unzip's long listing.
            Assert.Equal(2000, Directory.GetFiles(Path.Combine(this.target, "many")).Length);
            Assert.False(File.Exists(Path.Combine(this.startup, "tmp.zip")));
            Assert.False(Directory.Exists(Path.Combine(this.startup, "unziped")));
        }

        [Fact]
        public void Update_WaitsWhileTheAppRuns_RetryCopiesAfterItEnds()
        {
            // A running sleep process is the app that must close before copying can start.
            Process app = Process.Start("sleep", "60");
            var said = Gui.Run<Updater>(text =>
            {
                if (!text.StartsWith("无法更新")) return DialogResult.OK;
                // At the blocking message nothing has been copied yet; the process is then ended
                // and awaited, so Retry finds it gone.
                Assert.False(File.Exists(Path.Combine(this.target, "a.txt")));
                app.Kill();
                app.WaitForExit();
                return DialogResult.Retry;
            }, this.Args("u.zip", "sleep"));

            Assert.Equal(new[] { "无法更新: 为了安装更新，请先关闭 sleep，然后点击重试...", "完成: 更新完成！" }, said);
            Assert.True(File.Exists(Path.Combine(this.target, "sub", "b.txt")));
        }

        [Fact]
        public void Update_CancelWhileTheAppRuns_CopiesNothing()
        {
            using (Process app = Process.Start("sleep", "60"))
            {
                var said = Gui.Run<Updater>(text => DialogResult.Cancel, this.Args("u.zip", "sleep"));
                // Ended here so the process does not outlive the test.
                app.Kill();

                Assert.Equal(new[] { "无法更新: 为了安装更新，请先关闭 sleep，然后点击重试..." }, said);
                Assert.Empty(Directory.GetFileSystemEntries(this.target));
            }
        }

        [Fact]
        public void UnpackOrCopyFailure_SaysSo_NotThatItIsComplete()
        {
            // Three bytes are not a zip, so the download works and unpacking fails.
            Gui.Serve("update-host.example", "files/bad.zip", new byte[] { 1, 2, 3 });
            var said = Gui.Run<Updater>(text => DialogResult.OK, this.Args("bad.zip", "no-such-process"));

            Assert.Single(said);
            Assert.StartsWith("错误: 无法解包更新...", said[0]);
            Assert.Empty(Directory.GetFileSystemEntries(this.target));

            // The target folder can't be made, as its parent is a file.
            File.WriteAllText(Path.Combine(this.target, "file"), "");
            string[] args = this.Args("u.zip", "no-such-process");
            // This path runs through a regular file, so the copy step cannot create it.
            args[1] = Path.Combine(this.target, "file", "app");
            said = Gui.Run<Updater>(text => DialogResult.OK, args);

            Assert.Single(said);
            Assert.StartsWith("错误: 无法复制新文件...", said[0]);
        }

        [Fact]
        public void FewerThanFiveArguments_SaysSoAndExits()
        {
            // With only two arguments, the error is reported and nothing is touched.
            var said = Gui.Run<Updater>(text => DialogResult.OK, "http://update-host.example/files/u.zip", this.target);

            Assert.Equal(new[] { ": 参数传递错误！\n你不应该执行此程序，此程序应由其调用进程调用。" }, said);
            Assert.Empty(Directory.GetFileSystemEntries(this.target));
        }

        [Fact]
        public void UnservedDownload_SaysItCannotDownloadAndCloses()
        {
            // Nothing is served at missing.zip, so the download step fails first.
            var said = Gui.Run<Updater>(text => DialogResult.OK, this.Args("missing.zip", "no-such-process"));

            Assert.Single(said);
            Assert.StartsWith("错误: 无法下载更新...", said[0]);
            Assert.Empty(Directory.GetFileSystemEntries(this.target));
        }
    }
}
