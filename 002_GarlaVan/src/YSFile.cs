/*
 * Static helpers for archiving, password-based file encryption and small text-file I/O. ZipFile
 * walks a folder recursively through zip and adds an extra list of files at the archive root.
 * unZipFile extracts entries and uses IsUnderDir to skip any path that would land outside the
 * target folder. EncryptFile and DecryptFile share CreateRijndael and the FC_TAG check, so a file
 * written by EncryptFile is read back by DecryptFile with the same password. readFileToString and
 * writeFileByString can decrypt or encrypt the file in place through a temporary "E_" copy beside
 * it.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace GarlaVan
{
     public class YSFile
    {
        /// <summary>
        /// Marker written right after the length inside the encrypted stream; DecryptFile rejects a
        /// file whose decrypted marker differs.
        /// </summary>
        private const ulong FC_TAG = 18158797384510146255UL;
        /// <summary>
        /// Chunk size for the copy loops in EncryptFile and DecryptFile, 128 KiB.
        /// </summary>
        private const int BUFFER_SIZE = 131072;
        /// <summary>
        /// Shared source for the random IV and salt made for each encryption.
        /// </summary>
        private static RandomNumberGenerator rand = new RNGCryptoServiceProvider();

        /// <summary>
        /// Writes strZip from dir, which may be a folder or a single file, then appends each path
        /// in files at the archive's top level; files may be null.
        /// </summary>
        public static void ZipFile(string dir, string strZip, List<string> files)
        {
            // Only an existing folder gets a trailing separator, so entry names in zip are cut
            // right after it; a file path is left as it is.
            if (Directory.Exists(dir) && dir[dir.Length - 1] != Path.DirectorySeparatorChar)
            { dir += Path.DirectorySeparatorChar; }
            using (ZipOutputStream s = new ZipOutputStream(File.Create(strZip)))
            {
                s.SetLevel(6);
                // The same path is passed both as the walk start and as rootDir, and files is
                // passed only at this top call.
                zip(dir, s, dir,files);
                s.Finish();
                s.Close();
            }
        }

        /// <summary>
        /// rootDir stays the top-level folder through the recursion, so every entry name is cut
        /// relative to it.
        /// </summary>
        private static void zip(string strFile, ZipOutputStream s, string rootDir, List<string> files)
        {
            Crc32 crc = new Crc32();
            if (Directory.Exists(strFile))
            {
                if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar)
                {
                    strFile += Path.DirectorySeparatorChar;
                }
                string[] filenames = Directory.GetFileSystemEntries(strFile);
                foreach (string file in filenames)
                {
                    if (Directory.Exists(file))
                    {
                        // Subfolders recurse with null for files, so the extra list is added once
                        // and not once per folder.
                        zip(file, s, rootDir,null);
                    }
                    else // 否则直接压缩文件
                    {
                        //打开压缩文件
                        FileStream fs = File.OpenRead(file);

                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);

                        // With rootDir "C:\data\" and file "C:\data\sub\a.txt" the entry name
                        // is "sub\a.txt".
                        string entryName = file.Substring(rootDir.LastIndexOf("\\") + 1);
                        ZipEntry entry = new ZipEntry(entryName);

                        entry.DateTime = DateTime.Now;
                        // Size and Crc are both taken from the full in-memory buffer before
                        // PutNextEntry, so each file is read whole into memory before it is
                        // written.
                        entry.Size = fs.Length;

                        fs.Close();

                        crc.Reset();
                        crc.Update(buffer);

                        entry.Crc = crc.Value;
                        s.PutNextEntry(entry);

                        s.Write(buffer, 0, buffer.Length);
                    }
                }
            }
            else // 未指定目录
            {
                // Reached when ZipFile was given a single file: rootDir is then the file path
                // itself, so "C:\data\a.txt" becomes the entry "a.txt".
                FileStream fs = File.OpenRead(strFile);

                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                string entryName = strFile.Substring(rootDir.LastIndexOf("\\") + 1);
                ZipEntry entry = new ZipEntry(entryName);

                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;

                fs.Close();

                crc.Reset();
                crc.Update(buffer);
                entry.Crc = crc.Value;
                s.PutNextEntry(entry);

                s.Write(buffer, 0, buffer.Length);
            }
            // Extra files are taken by full path, need not lie under rootDir, and all land at the
            // top of the archive.
            if(files!=null)
            foreach (string file in files)
            {
                //打开压缩文件
                FileStream fs = File.OpenRead(file);

                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);

                // The cut starts at the last backslash, so that separator stays in the name:
                // "D:\x\b.txt" gives "\b.txt".
                string entryName = file.Substring(file.LastIndexOf("\\"));
                ZipEntry entry = new ZipEntry(entryName);

                entry.DateTime = DateTime.Now;
                entry.Size = fs.Length;

                fs.Close();

                crc.Reset();
                crc.Update(buffer);

                entry.Crc = crc.Value;
                s.PutNextEntry(entry);

                s.Write(buffer, 0, buffer.Length);
            }
        }


        /// <summary>
        /// Returns rootFile on success: the name of a file at the archive's top level, or a single
        /// space when there is none. Any failure gives "1; " plus the exception message.
        /// </summary>
        public static string unZipFile(string TargetFile, string fileDir)
        {
            // A single space, not an empty string, means no top-level file was seen; each later
            // top-level file overwrites it, so the last one wins.
            string rootFile = " ";
            ZipInputStream s = null;
            FileStream fs = null;
            //读取压缩文件(zip文件)，准备解压缩
            try
            {
                // Trim removes stray whitespace around the archive path before it is opened.
                s = new ZipInputStream(File.OpenRead(TargetFile.Trim()));
                ZipEntry theEntry;
                string path = fileDir;
                string firstDir = " ";
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // firstDir becomes the first directory segment: "a\b\c.txt" gives "a\",
                    // while "a\c.txt" gives "a".
                    firstDir = Path.GetDirectoryName(theEntry.Name);
                    if (firstDir.IndexOf("\\") >= 0)
                    {
                        firstDir = firstDir.Substring(0, firstDir.IndexOf("\\") + 1);
                    }
                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);
                    // Every entry is first checked against fileDir, so names such as "..\x.txt"
                    // that resolve outside it are skipped.
                    if (!IsUnderDir(fileDir, fileDir + "\\" + theEntry.Name))
                    {
                        continue;
                    }
                    //生成解压目录
                    if (directoryName != " ")
                    {
                        if (!Directory.Exists(fileDir + "\\" + directoryName))
                        {
                            // path changes here only when the folder is new; otherwise it keeps
                            // the value from an earlier entry until the branches below reset it.
                            path = fileDir + "\\" + directoryName;
                            if (!IsUnderDir(fileDir, path))
                            {
                                continue;
                            }
                            Directory.CreateDirectory(path);
                        }
                    }
                    // Top-level file "c.txt" goes to fileDir and becomes rootFile; nested
                    // "a\b\c.txt" gets fileDir\a\b below; one-level "a\c.txt" matches firstDir "a"
                    // further down and gets fileDir\a.
                    if (directoryName == "" && fileName != "")
                    {
                        path = fileDir;
                        rootFile = fileName;
                    }
                    else if (directoryName != "" && fileName != "")
                    {
                        if (directoryName.IndexOf("\\") > 0)
                        {
                            path = fileDir + "\\" + directoryName;
                        }
                    }

                    if (directoryName == firstDir)
                    {
                        path = fileDir + "\\" + firstDir;
                    }
                    //解压文件到指定的目录

                    if (fileName != String.Empty)
                    {
                        // The final target is checked again, because path may carry over from a
                        // previous entry.
                        if (!IsUnderDir(fileDir, path + "\\" + fileName))
                        {
                            continue;
                        }
                        fs = File.Create(path + "\\" + fileName);
                        // Copies the current entry's data in 2048-byte reads until Read returns 0
                        // at the end of the entry.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                fs.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        fs.Close();
                    }
                }
                s.Close();
                return rootFile;
            }
            catch (Exception ex)
            {
                // Failures are returned, not thrown, as "1; " followed by the exception message.
                return "1; "+ex.Message;
            }
            finally
            {
                // Closes whatever a failing step left open; on success both streams are already
                // closed.
                if (fs != null) fs.Close();
                if (s != null) s.Close();
            }
        }
        /// <summary> 判断路径是否位于指定目录之内</summary>
        private static bool IsUnderDir(string baseDir, string target)
        {
            // Both paths are normalized and given a trailing separator before the prefix test:
            // with base "C:\out", "C:\out\a.txt" passes, "C:\outside\a.txt" fails, and
            // "C:\out\..\x.txt" resolves to "C:\x.txt" and fails.
            string root = Path.GetFullPath(baseDir + "\\");
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(target);
            if (!full.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                full += Path.DirectorySeparatorChar;
            }
            // Case is ignored, and a target equal to baseDir itself also passes.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary> 比较两个数组是否相等</summary>
        private static bool CheckByteArrays(byte[] b1, byte[] b2)
        {
            // Arrays of different lengths are unequal at once; otherwise the first differing byte
            // ends the loop.
            if (b1.Length == b2.Length)
            {
                for (int i = 0; i < b1.Length; ++i)
                {
                    if (b1[i] != b2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary> AES_256 加密</summary>
        private static SymmetricAlgorithm CreateRijndael(string password, byte[] salt)
        {
            // The key comes from password and salt through PasswordDeriveBytes with SHA256 and
            // 1000 iterations, so the same pair always gives the same 32-byte key; that is why
            // DecryptFile must read back the stored salt. The caller sets the IV.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, salt, "SHA256", 1000);
            SymmetricAlgorithm sma = Rijndael.Create();
            sma.KeySize = 256;
            sma.Key = pdb.GetBytes(32);
            // PKCS7 pads the last block, so the ciphertext is always a whole number of 16-byte
            // blocks.
            sma.Padding = PaddingMode.PKCS7;
            return sma;
        }

        /// <summary> 产生随机数</summary>
        private static byte[] GenerateRandomBytes(int count)
        {
            byte[] bytes = new byte[count];
            rand.GetBytes(bytes);
            return bytes;
        }

        /// <summary> 文件加密</summary>
        public static void EncryptFile(string inFile, string outFile, string password)
        {
            using (FileStream inFs = File.OpenRead(inFile))
            {
                using (FileStream outFs = File.Create(outFile))
                {
                    long inLen = inFs.Length;
                    var buffer = new byte[BUFFER_SIZE];
                    int inRead = -1;
                    int outWrite = 0;
                    // Layout: IV and salt (16 bytes each) in the clear, then encrypted: the
                    // original length as Int64, FC_TAG, the data, and its SHA-256. A 100-byte
                    // input gives 8+8+100+32 = 148 bytes, padded to 160, plus 32 in the clear =
                    // 192 bytes.
                    byte[] iv = GenerateRandomBytes(16);
                    byte[] salt = GenerateRandomBytes(16);
                    SymmetricAlgorithm sma = CreateRijndael(password, salt);
                    sma.IV = iv;
                    outFs.Write(iv, 0, iv.Length);
                    outFs.Write(salt, 0, salt.Length);
                    // The hash covers only the plain file data, not the length or the tag.
                    HashAlgorithm ha = SHA256.Create();
                    using (CryptoStream encStream = new CryptoStream(outFs, sma.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // A CryptoStream over Stream.Null with the hash as its transform only
                        // feeds the bytes to SHA-256 and keeps none of them.
                        using (CryptoStream hashStream = new CryptoStream(Stream.Null, ha, CryptoStreamMode.Write))
                        {
                            BinaryWriter bw = new BinaryWriter(encStream);
                            bw.Write(inLen);
                            bw.Write(FC_TAG);
                            while ((inRead = inFs.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                encStream.Write(buffer, 0, inRead);
                                hashStream.Write(buffer, 0, inRead);
                                outWrite += inRead;
                            }
                            // Closing hashStream finalizes the hash; ha.Hash can be read only
                            // after this.
                            hashStream.Flush();
                            hashStream.Close();
                            byte[] hash = ha.Hash;
                            // The hash is written through encStream, so it is stored encrypted
                            // after the data.
                            encStream.Write(hash, 0, hash.Length);
                            encStream.Flush();
                            // Closing encStream writes the final padded block to outFs.
                            encStream.Close();
                        }
                    }
                }
            }

        }
        /// <summary> 文件解密</summary>
        public static void DecryptFile(string inFile, string outFile, string password)
        {
            using (FileStream inFs = File.OpenRead(inFile))
            {
                using (FileStream outFs = File.Create(outFile))
                {
                    var buffer = new byte[BUFFER_SIZE];
                    int inRead = -1;

                    int inTotal = 0;
                    int outTotal = 0;

                    byte[] iv = new byte[16];
                    // Reads back the clear IV and salt in the order EncryptFile wrote them, so the
                    // same password rebuilds the same key.
                    inFs.Read(iv, 0, 16);
                    byte[] salt = new byte[16];
                    inFs.Read(salt, 0, 16);
                    SymmetricAlgorithm sma = CreateRijndael(password, salt);
                    sma.IV = iv;
                    inTotal = 32;
                    long outLen = -1;

                    HashAlgorithm ha = SHA256.Create();
                    using (CryptoStream decStream = new CryptoStream(inFs, sma.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (CryptoStream hashStream = new CryptoStream(Stream.Null, ha, CryptoStreamMode.Write))
                        {
                            BinaryReader br = new BinaryReader(decStream);
                            // outLen is the original size; it bounds how much is copied, so the
                            // trailing hash does not end up in the output.
                            outLen = br.ReadInt64();
                            ulong tag = br.ReadUInt64();
                            // A tag mismatch stops here, before any data is written to outFile.
                            if (FC_TAG != tag)
                            {
                                throw new Exception("文件被破坏");
                            }
                            // Example: outLen 300000 gives n = 2 full 131072-byte reads and m =
                            // 37856 remaining bytes.
                            long n = outLen / BUFFER_SIZE;
                            long m = outLen % BUFFER_SIZE;
                            for (int i = 0; i < n; i++)
                            {
                                inRead = decStream.Read(buffer, 0, buffer.Length);
                                outFs.Write(buffer, 0, inRead);
                                hashStream.Write(buffer, 0, inRead);
                                inTotal += inRead;
                                outTotal += inRead;
                            }
                            if (m > 0)
                            {
                                inRead = decStream.Read(buffer, 0, (int)m);
                                outFs.Write(buffer, 0, inRead);
                                hashStream.Write(buffer, 0, inRead);
                                inTotal += inRead;
                                outTotal += inRead;
                            }
                            hashStream.Flush();
                            hashStream.Close();
                            outFs.Flush();
                            outFs.Close();
                            // The decrypted output is already closed on disk before this check, so
                            // a mismatch still leaves it in outFile.
                            byte[] curHash = ha.Hash;
                            byte[] oldHash = new byte[ha.HashSize / 8];
                            // The 32 bytes after the data are the stored SHA-256; a short read or
                            // any differing byte counts as damage.
                            inRead = decStream.Read(oldHash, 0, oldHash.Length);
                            if ((oldHash.Length != inRead) || !CheckByteArrays(oldHash, curHash))
                            {
                                throw new Exception("文件被破坏");
                            }
                        }
                    }
                    // outTotal sums the bytes actually read and must equal the stored length.
                    if (outTotal != outLen)
                    {
                        throw new Exception("文件大小不匹配");
                    }
                }
            }
        }


        /// <summary>
        /// 创建文件夹
        /// </summary>
        public static bool CreateDir(string dir)
        {

            // Returns true whenever no exception is thrown, whether or not the folder already
            // existed.
            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            return true;
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        public static bool DeleteDir(string path)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            // Subfolders are removed first, then the folder itself with its remaining files; a
            // missing path does nothing and still returns true.
            if (dirInfo.Exists)
            {
                // 删除目录中所有的文件 
                DirectoryInfo[] directoryInfo = dirInfo.GetDirectories();
                foreach (DirectoryInfo info in directoryInfo)
                {
                    info.Delete(true);
                }
                dirInfo.Delete(true);
            }
            return true;
        }
        /// <summary>
        /// 创建隐藏的文件夹
        /// </summary>
        public static void CreateHiddenDir(string dir)
        {
            // Only a newly created folder is hidden; an existing one keeps its attributes.
            if (!Directory.Exists(dir))
            {
                // 创建新文件夹
                Directory.CreateDirectory(dir);
                //第一次先隐藏总文件夹
                File.SetAttributes(dir, FileAttributes.Hidden);
                //第二次隐藏。
                File.SetAttributes(dir, FileAttributes.Hidden);
            }
        }

        /// <summary>
        /// Returns the text with every line ended by "\n", so "a\r\nb" gives "a\nb\n". With
        /// isDecypt the file is decrypted into an "E_" copy that replaces it, read, then encrypted
        /// back in place with a fresh IV and salt, so the bytes on disk change even though the
        /// content does not.
        /// </summary>
        public static string readFileToString(string filePath, bool isDecypt = false, string key = "1")
        {
            string line,str = "";
            try
            {
                if (isDecypt)
                {
                    string dirName = Path.GetDirectoryName(filePath);
                    string tempPath = dirName + "\\E_" + Path.GetFileName(filePath);
                    DecryptFile(filePath, tempPath, key);
                    File.Delete(filePath);
                    File.Move(tempPath, filePath);
                }
                // OpenOrCreate means that, when not decrypting, a missing file is created empty
                // and "" is returned.
                FileStream f = new FileStream(filePath, FileMode.OpenOrCreate);
                StreamReader r = new StreamReader(f);
                for (line = r.ReadLine(); line != null; line = r.ReadLine())
                {
                    str = str + line + "\n";
                }
                r.Close();
                if (isDecypt)
                {
                    string dirName = Path.GetDirectoryName(filePath);
                    string tempPath = dirName + "\\E_" + Path.GetFileName(filePath);
                    EncryptFile(filePath, tempPath, key);
                    File.Delete(filePath);
                    File.Move(tempPath, filePath);
                }
            }
            catch (IOException)
            {
                // Only IOException becomes ""; a missing file when decrypting also ends here,
                // because DecryptFile cannot open it.
                return "";
            }
            return str;
        }

        /// <summary>
        /// Replaces the file's contents with str plus a line terminator and can encrypt in place
        /// through an "E_" temp file; "x" read back by readFileToString comes out as "x\n".
        /// </summary>
        public static bool writeFileByString(string filePath, string str, bool isEncypt = false, string key = "1")
        {
            try
            {
                FileStream f = new FileStream(filePath, FileMode.OpenOrCreate);
                // Truncation is needed because OpenOrCreate keeps the old bytes, which a shorter
                // text would not fully overwrite.
                f.SetLength(0); //清空原有数据
                StreamWriter r = new StreamWriter(f);
                r.WriteLine(str);
                r.Close();
                if (isEncypt)
                {
                    string dirName = Path.GetDirectoryName(filePath);
                    string tempPath = dirName + "\\E_" + Path.GetFileName(filePath);
                    EncryptFile(filePath, tempPath, key);
                    File.Delete(filePath);
                    File.Move(tempPath, filePath);
                }
            }
            catch (IOException)
            {
                // Returns false only for IOException; other exceptions propagate.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据文件大小返回KB或者MB
        /// </summary>
        /// <param name="dw">KB,MB</param>
        public static string formatFileSize(long fileSize, string dw = "KB")
        {
            // "{0:F}" gives two decimals in the current culture: 1536 bytes gives "1.50".
            string tempFileSizeKB = string.Format("{0:F}", fileSize / 1024.00);
            // 1048576 is 1024 squared, so 3145728 bytes gives "3.00".
            string tempFileSizeMB = string.Format("{0:F}", fileSize / 1048576.00);

            if (dw.ToUpper().Equals("KB"))
            {
                return tempFileSizeKB;
            }
            else
            {
                return tempFileSizeMB;
            }
        }
    }
}
