/*
 * Binds use of the program to one Windows machine through an encrypted code file. GetHash splits a
 * sep-separated string, splices in the system volume's label, file system name and reversed
 * serial, the user, machine and OS names, and encrypts the result. WriteIt stores an encrypted
 * code only if it decrypts and matches this machine; CheckIt later reads that file back and
 * repeats the same match through checkIt. EncryptString and DecryptString share the k and v
 * fields, so text written by one decrypts only with the same values.
 */
namespace ObvoRo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;

    public static class Ade
    {
        /// <summary>
        /// Used both to split incoming text and to join results, so a field value containing it
        /// shifts every later index.
        /// </summary>
        private static string sep = "|";
        private static string file = "x.dat";
        /// <summary>
        /// Its UTF-8 bytes are the cipher key for both directions; changing it means existing code
        /// files no longer decrypt to their original text.
        /// </summary>
        private static string k = "KEY_PLACEHOLDER_0123456789ABCDEF";
        /// <summary>
        /// Its UTF-8 bytes are the CBC initialization vector for both directions.
        /// </summary>
        private static string v = "IV_PLACEHOLDER__";

        #region /* Hash des Rechners */
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVolumeInformation(string rootPathName,
                                                        StringBuilder volumeNameBuffer,
                                                        int volumeNameSize,
                                                        out uint volumeSerialNumber,
                                                        out uint maximumComponentLength,
                                                        out uint fileSystemFlags,
                                                        StringBuilder fileSystemNameBuffer,
                                                        int nFileSystemNameSize);

        /// <summary>
        /// The input needs at least five fields, because Insert(6) runs when the list holds one
        /// more than the field count; fewer throw ArgumentOutOfRangeException. Tracing a|b|c|d|e
        /// gives a|b|label|c|serial|user|d|e|fsname, then the machine name and OS version are
        /// appended.
        /// </summary>
        public static string GetHash(string str, string path)
        {
            // The queried volume is the root of the drive holding the system folder, such as C:\
            // for C:\Windows\System32.
            StringBuilder volumeNameBuffer = new StringBuilder(261);
            StringBuilder fileSystemNameBuffer = new StringBuilder(261);
            uint serialNumber;
            uint maxComponentLength;
            uint fileSystemFlags;
            uint error;
            // read volume information from windows system 
            if (!GetVolumeInformation(
                Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar),
                                        volumeNameBuffer, volumeNameBuffer.Capacity,
                out serialNumber,
                out maxComponentLength,
                out fileSystemFlags,
                fileSystemNameBuffer,
                fileSystemNameBuffer.Capacity))
            {
                // A failed volume query is rethrown as an exception, so GetHash has no fallback
                // and the error reaches its caller.
                error = (uint)Marshal.GetHRForLastWin32Error();
                Marshal.ThrowExceptionForHR((int)error);
            }

            List<string> list = new List<string>(str.Split(new string[] { sep }, StringSplitOptions.None));
            // Each index counts positions after the previous inserts, so reordering these lines
            // moves the fields.
            list.Insert(2, volumeNameBuffer.ToString());
            list.Insert(6, fileSystemNameBuffer.ToString());
            // The decimal serial is reversed, so 12345 becomes 54321.
            list.Insert(4, new string(Convert.ToString(serialNumber).Reverse().ToArray()));
            list.Insert(5, Environment.UserName);
            list.Add(Environment.MachineName);
            list.Add(Environment.OSVersion.VersionString);

            return EncryptString(String.Join(sep, list.ToArray()));
        }

        #endregion
        // reads the code file from the disk and checks it against this machine
        public static bool CheckIt(string path)
        {
            string filename;
            filename = Path.Combine(path, file);

            if (!File.Exists(filename))
                return false;

            try
            {
                FileStream infile = new FileStream(filename, FileMode.Open);
                StreamReader reader = new StreamReader(infile);

                // Only the first line is read, matching the single line WriteIt stores.
                string code = reader.ReadLine();
                reader.Close();

                // Null from DecryptString becomes false in checkIt; exceptions from checkIt land
                // in the catch and also give false.
                if (!checkIt(path, DecryptString(code)))
                    return false;
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        // writes the code file to the disk if the code is valid for this machine
        public static bool WriteIt(string code, string path)
        {
            try
            {
                string filename;

                filename = Path.Combine(path, file);

                // Validation runs before the file is opened, so a rejected code leaves any
                // existing file untouched.
                if (!checkIt(path, DecryptString(code)))
                    return false;

                FileStream outfile = new FileStream(filename, FileMode.Create);
                StreamWriter writer = new StreamWriter(outfile);

                writer.WriteLine(code);
                writer.Flush();
                writer.Close();
            }

            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects at least three fields: field 0 must end path, field 1 is the serial in plain
        /// decimal, field 2 the volume label. For path D:\Tools\App, text App|12345|DATA, serial
        /// 12345 and label DATA, the result is true.
        /// </summary>
        private static bool checkIt(string path, string text)
        {
            if (text == null)
                return false;

            List<string> list = new List<string>(text.Split(new string[] { sep }, StringSplitOptions.None));

            if (!path.EndsWith(list[0]))
                return false;

            StringBuilder volumeNameBuffer = new StringBuilder(261);
            StringBuilder fileSystemNameBuffer = new StringBuilder(261);
            uint serialNumber;
            uint maxComponentLength;
            uint fileSystemFlags;
            uint error;
            // read volume information from windows system 
            if (!GetVolumeInformation(
                Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar),
                                        volumeNameBuffer, volumeNameBuffer.Capacity,
                out serialNumber,
                out maxComponentLength,
                out fileSystemFlags,
                fileSystemNameBuffer,
                fileSystemNameBuffer.Capacity))
            {
                error = (uint)Marshal.GetHRForLastWin32Error();
                Marshal.ThrowExceptionForHR((int)error);
            }

            if (list[1] != Convert.ToString(serialNumber))
                return false;

            if (list[2] != volumeNameBuffer.ToString())
                return false;

            return true;
        }

        /// <summary>
        /// Base64-decodes, decrypts with CBC and PKCS7, and returns the first plaintext line;
        /// undecodable input or failed decryption yields null.
        /// </summary>
        private static string DecryptString(string message)
        {
            byte[] keyArray = Encoding.UTF8.GetBytes(k);
            byte[] ivArray = Encoding.UTF8.GetBytes(v);

            string ret = null;

            RijndaelManaged rDel = new RijndaelManaged();
            // Key and IV are assigned before the try, so a length the cipher rejects throws out of
            // the method instead of returning null.
            rDel.Key = keyArray;
            rDel.IV = ivArray;
            rDel.Mode = CipherMode.CBC;

            try
            {
                byte[] Buffer = Convert.FromBase64String(message);
                rDel.Padding = PaddingMode.PKCS7;
                MemoryStream instream = new MemoryStream(Buffer);
                using (CryptoStream cStream = new CryptoStream(instream, rDel.CreateDecryptor(keyArray, ivArray), CryptoStreamMode.Read))
                {
                    using (StreamReader reader = new StreamReader(cStream))
                    {
                        ret = reader.ReadLine();
                    }
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
            catch (Exception)
            { }
            finally
            {
                // Clear disposes the cipher on every path, including the early returns.
                rDel.Clear();
            }
            return ret;
        }
        /// <summary>
        /// Closing the writer flushes the final padded block before ms.ToArray, which still works
        /// on a closed stream.
        /// </summary>
        private static string EncryptString(string message)
        {
            byte[] keyArray = Encoding.UTF8.GetBytes(k);
            byte[] ivArray = Encoding.UTF8.GetBytes(v);
            string ret = null;

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.IV = ivArray;
            rDel.Mode = CipherMode.CBC;

            try
            {
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, rDel.CreateEncryptor(keyArray, ivArray), CryptoStreamMode.Write))
                {
                    using (StreamWriter writer = new StreamWriter(cs))
                    {
                        writer.Write(message);
                        writer.Close();
                    }
                    cs.Close();
                }
                byte[] encrypted = ms.ToArray();
                ret = Convert.ToBase64String(encrypted);
                ms.Close();
            }
            catch (CryptographicException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            catch (Exception)
            { }
            finally
            {
                rDel.Clear();
            }
            return ret;
        }

    }

}
