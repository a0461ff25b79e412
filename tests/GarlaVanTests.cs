/*
 * Exercises the GarlaVan library through xUnit: YSNotice.LoadNotice against the NoticeServer stub,
 * then YSFile's zipping, unzipping, file encryption, text reading and writing, folder handling and
 * size formatting. xUnit builds a new GarlaVanTests for each test, so each test gets its own
 * folder named with a fresh GUID, made through YSFile.CreateDir and removed through
 * YSFile.DeleteDir in Dispose. Every path a test uses is that folder with backslash-separated
 * parts appended.
 */
using GarlaVan;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Tests
{
    public class GarlaVanTests : IDisposable
    {
        // Written Windows-style, as the library cuts names at '\'; MONO_IOMAP=all maps them.
        private readonly string dir = @"\tmp\garlavan-tests-" + Guid.NewGuid().ToString("N");

        public GarlaVanTests()
        {
            YSFile.CreateDir(dir);
        }

        /// <summary>
        /// Runs after each test, so whatever the test left in its folder (zips, the out folder,
        /// decrypted copies) is removed with it.
        /// </summary>
        public void Dispose()
        {
            YSFile.DeleteDir(dir);
        }

        [Fact]
        public void LoadNoticeReadsTheServersListAndFallsBackToTheDefaults()
        {
            // App.json holds one notice. Empty.json holds an empty array, which the stub still
            // serves with status 200, while Unknown has no file and gets a 404.
            File.WriteAllText(dir + @"\App.json", "[{\"id\":7,\"title\":\"新版本\",\"url\":\"http://x\",\"color\":\"red\",\"type\":2}]", Encoding.UTF8);
            File.WriteAllText(dir + @"\Empty.json", "[]");
            // The port is not the stub's own 8180, so a stub left running does not clash. The
            // folder is made absolute because the stub combines it with the soft name.
            var server = new NoticeServer.NoticeServer("http://127.0.0.1:18180/", Path.GetFullPath(dir));
            server.Start();
            try
            {
                // The test relies on LoadNotice putting the soft name in place of {0}, which gives
                // the soft query the stub reads.
                YSNotice.noticeurl = "http://127.0.0.1:18180/notice.ys?soft={0}";
                Notice notice = YSNotice.LoadNotice("App").Single();
                Assert.Equal(new object[] { 7, "新版本", "http://x", "red", 2 }, new object[] { notice.id, notice.title, notice.url, notice.color, notice.type });

                // A 404 and an empty list are both expected to give the same three built-in
                // notices.
                Assert.Equal(3, YSNotice.LoadNotice("Unknown").Count);
                Assert.Equal(3, YSNotice.LoadNotice("Empty").Count);
            }
            finally
            {
                server.Stop();
            }
            // Once the listener is closed, the request fails, so even App falls back to the
            // built-in notices; the first of them has this title.
            Assert.Equal("示例技术交流社区", YSNotice.LoadNotice("App")[0].title);
        }

        [Fact]
        public void ZipThenUnzipGivesTheFolderAndTheExtraFilesBack()
        {
            YSFile.CreateDir(dir + @"\data\sub");
            File.WriteAllText(dir + @"\data\a.txt", "a");
            File.WriteAllText(dir + @"\data\sub\b.txt", "b");
            File.WriteAllText(dir + @"\extra.txt", "extra");

            // The expected layout, as the later reads show, is the folder kept as data at the
            // archive's root with extra.txt beside it. The test also expects unZipFile to return
            // the extra file's name.
            YSFile.ZipFile(dir + @"\data", dir + @"\data.zip", new List<string>() { dir + @"\extra.txt" });
            Assert.Equal("extra.txt", YSFile.unZipFile(dir + @"\data.zip", dir + @"\out"));

            Assert.Equal("a", File.ReadAllText(dir + @"\out\data\a.txt"));
            Assert.Equal("b", File.ReadAllText(dir + @"\out\data\sub\b.txt"));
            Assert.Equal("extra", File.ReadAllText(dir + @"\out\extra.txt"));
            // Exactly three files, so nothing else, such as the zip itself, was packed.
            Assert.Equal(3, Directory.GetFiles(dir + @"\out", "*", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void UnzipSkipsAnEntryThatLeavesTheTargetFolder()
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(dir + @"\evil.zip")))
            {
                // The entry name climbs one level, so unpacking into out\in would write it at
                // out\evil.txt, the path checked below.
                zip.PutNextEntry(new ZipEntry("../evil.txt"));
                zip.Write(new byte[] { 1 }, 0, 1);
            }
            YSFile.unZipFile(dir + @"\evil.zip", dir + @"\out\in");

            Assert.False(File.Exists(dir + @"\out\evil.txt"));
        }

        [Fact]
        public void DecryptFileGivesTheBytesBackAndRejectsAWrongPasswordOrDamage()
        {
            // The bytes run 0 to 255 over and over, so a shifted or lost block changes the
            // comparison.
            byte[] data = Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(dir + @"\plain", data);
            YSFile.EncryptFile(dir + @"\plain", dir + @"\enc", "pw");

            // The target is filled first with 400000 bytes, more than the plain data. Equality
            // then shows that DecryptFile leaves none of the old tail behind.
            File.WriteAllBytes(dir + @"\dec", new byte[400000]);
            YSFile.DecryptFile(dir + @"\enc", dir + @"\dec", "pw");
            Assert.Equal(data, File.ReadAllBytes(dir + @"\dec"));

            Assert.ThrowsAny<Exception>(() => YSFile.DecryptFile(dir + @"\enc", dir + @"\wrong", "other"));
            byte[] damaged = File.ReadAllBytes(dir + @"\enc");
            // Flipping one byte in the middle must also throw, so damage has to be caught as well
            // as a wrong password.
            damaged[damaged.Length / 2] ^= 0xFF;
            File.WriteAllBytes(dir + @"\damaged", damaged);
            Assert.ThrowsAny<Exception>(() => YSFile.DecryptFile(dir + @"\damaged", dir + @"\dec2", "pw"));
        }

        [Fact]
        public void WriteThenReadATextFilePlainAndEncrypted()
        {
            Assert.True(YSFile.writeFileByString(dir + @"\plain.txt", "one\r\ntwo"));
            // The test expects the text to come back with \n between lines and a \n after the last
            // one, whatever line ends were written.
            Assert.Equal("one\ntwo\n", YSFile.readFileToString(dir + @"\plain.txt"));

            Assert.True(YSFile.writeFileByString(dir + @"\secret.txt", "hidden text", true, "k"));
            Assert.DoesNotContain("hidden text", File.ReadAllText(dir + @"\secret.txt"));
            Assert.Equal("hidden text\n", YSFile.readFileToString(dir + @"\secret.txt", true, "k"));

            // A missing file is expected to read as an empty string rather than throw.
            Assert.Equal("", YSFile.readFileToString(dir + @"\missing.txt"));
        }

        [Fact]
        public void CreateHiddenAndDeleteFolders()
        {
            Assert.True(YSFile.CreateDir(dir + @"\x\y"));
            // Only the folder's existence is checked, not its hidden attribute.
            YSFile.CreateHiddenDir(dir + @"\hidden");
            Assert.True(Directory.Exists(dir + @"\x\y") && Directory.Exists(dir + @"\hidden"));

            Assert.True(YSFile.DeleteDir(dir + @"\x"));
            Assert.False(Directory.Exists(dir + @"\x"));
        }

        [Fact]
        public void FormatFileSizeInKilobytesAndMegabytes()
        {
            // 1536 bytes is 1536 / 1024 = 1.5 kilobytes by default, and 3145728 is 3 × 1024 ×
            // 1024, so 3 megabytes with "mb". The expected strings are built with ToString("F"),
            // so the decimal separator follows the current culture.
            Assert.Equal(1.5.ToString("F"), YSFile.formatFileSize(1536));
            Assert.Equal(3.0.ToString("F"), YSFile.formatFileSize(3145728, "mb"));
        }
    }
}
