/*
 * Prints the notices from a local URL, then builds a scratch folder, zips and unzips it, sends a
 * file and a string through the encrypt and decrypt calls, and formats two sizes. Each step reads
 * what an earlier one wrote: the zip needs the data folder, decryption needs a.enc and the read
 * needs note.txt, so the steps must keep this order.
 */
using GarlaVan;
using System;
using System.Collections.Generic;
using System.IO;

namespace GarlaVanExample
{
    /// <summary>
    /// Runs each GarlaVan call once in \tmp\garlavan-example and prints what it returned. Paths are
    /// written Windows-style, as the library expects; under Mono run it with MONO_IOMAP=all.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // The notice server stand-in in stubs\NoticeServer answers for the app name GarlaVan.
            YSNotice.noticeurl = "http://127.0.0.1:8180/notice.ys?soft={0}";
            foreach (Notice notice in YSNotice.LoadNotice("GarlaVan"))
            {
                Console.WriteLine("notice {0}: {1} {2} color={3} type={4}", notice.id, notice.title, notice.url, notice.color, notice.type);
            }

            string work = @"\tmp\garlavan-example";
            // Clearing the folder first makes each run start empty, so files from an earlier run
            // do not show up in the unzipped listing.
            YSFile.DeleteDir(work);
            YSFile.CreateDir(work + @"\data\sub");
            File.WriteAllText(work + @"\data\a.txt", "first file");
            File.WriteAllText(work + @"\data\sub\b.txt", "file in a subfolder");
            File.WriteAllText(work + @"\extra.txt", "extra file");

            // The listing below shows whether extra.txt, which lies outside the data folder, was
            // added to the archive.
            YSFile.ZipFile(work + @"\data", work + @"\data.zip", new List<string>() { work + @"\extra.txt" });
            Console.WriteLine("ZipFile: {0} bytes", new FileInfo(work + @"\data.zip").Length);
            Console.WriteLine("unZipFile: \"{0}\"", YSFile.unZipFile(work + @"\data.zip", work + @"\unzipped"));
            foreach (string file in Directory.GetFiles(work + @"\unzipped", "*", SearchOption.AllDirectories))
            {
                Console.WriteLine("  {0}: {1}", file, File.ReadAllText(file));
            }

            YSFile.EncryptFile(work + @"\data\a.txt", work + @"\a.enc", "secret");
            // Decryption uses the same password as encryption, so a.dec should match a.txt.
            YSFile.DecryptFile(work + @"\a.enc", work + @"\a.dec", "secret");
            Console.WriteLine("EncryptFile then DecryptFile: {0}", File.ReadAllText(work + @"\a.dec"));

            Console.WriteLine("writeFileByString: {0}", YSFile.writeFileByString(work + @"\note.txt", "encrypted note", true, "key"));
            // The read passes the same true flag and key as the write above.
            Console.WriteLine("readFileToString: {0}", YSFile.readFileToString(work + @"\note.txt", true, "key").Trim());

            YSFile.CreateHiddenDir(work + @"\hidden");
            Console.WriteLine("CreateHiddenDir: {0}", Directory.Exists(work + @"\hidden"));
            // 1536 bytes is 1.5 KB (1536 / 1024), and 3145728 bytes is 3 MB (3 × 1024 × 1024), so
            // the output shows how each result is rounded and printed.
            Console.WriteLine("formatFileSize(1536): {0} KB, formatFileSize(3145728, \"MB\"): {1} MB",
                YSFile.formatFileSize(1536), YSFile.formatFileSize(3145728, "MB"));
        }
    }
}
