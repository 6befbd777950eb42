/*
 * Collects static helpers used across the application: message boxes, zip packing and unpacking
 * with SharpZipLib, path shortening and relative/absolute path conversion, per-user working
 * folders, week-day arithmetic, mail sending, hashing and key derivation, and walks over Windows
 * Forms control trees. The methods keep no state of their own. GetCultureInfo reads the shared
 * Options instance and may write to it. Each folder property creates its directory on demand
 * beneath AppToolsPath. The dialog helpers show modal boxes captioned with the product name and
 * block until they are closed.
 */
namespace AnnotationPro.Shared
{
    using System;
    using System.Windows.Forms;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Reflection;
    using System.Diagnostics;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Net.Mail;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;

    public class Utils
    {
        #region Methods

        /// <summary>
        /// Win32 call that returns a count of GUI resources held by the given process;
        /// GetGDIObjectCount wraps it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

        /// <summary>
        /// Win32 block copy between two device contexts; CaptureControl uses it to copy a control's
        /// pixels into a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        public static void DbWarning()
        {
            DbWarning("Database error.");
        }

        public static void DbWarning(string text)
        {
            _ = MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static int GetGDIObjectCount()
        {
            uint uiFlags = 0;
            // Queries the current process and converts the unsigned count to int; Convert.ToInt32
            // throws if the count exceeds int.MaxValue.
            return Convert.ToInt32(GetGuiResources(Process.GetCurrentProcess().Handle, uiFlags));
        }

        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection with NonPublic,
        /// Instance and SetProperty; InvokeMember throws if the target's type has no such property.
        /// </summary>
        public static void EnableDoubleBuffering(object target)
        {
            object doubleBuffered =
            target.GetType().InvokeMember("DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance| BindingFlags.SetProperty,
                null, target, new object[] {true});
        }


        /// <summary>
        /// Builds a character class from every character Path.GetInvalidFileNameChars reports,
        /// escaped so regex metacharacters stay literal, and deletes each match; on Windows
        /// "a:b?.txt" becomes "ab.txt".
        /// </summary>
        public static string RemoveFileNameIllegalChars(string fileName)
        {
            // This is the regex that writen to match any invalid file name character
            Regex r = new Regex(string.Format("[{0}]", Regex.Escape(new string(Path.GetInvalidFileNameChars()))),
            RegexOptions.Singleline   // Changes the meaning of "." to match every character ((possible with comments and Regexspec RegexOptions.Compiled)
            | RegexOptions.CultureInvariant // (range comparisons are based on the invariant culture
             | RegexOptions.Compiled); // compile (can take some time with many files) http://msdn.microsoft.com/en-us/library/chastftf.aspx
            return r.Replace(fileName, "");
        }

        /// <summary>
        /// Writes each file directly inside inputFolder into a new zip at zipFilePath, without
        /// entering subfolders, naming each entry by the bare file name and stamping it with the
        /// current time. Any exception ends the work and returns false.
        /// </summary>
        public static bool Compress(string inputFolder, string zipFilePath, int level)
        {
            try
            {
                using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    // SharpZipLib accepts 0 to 9 here, the same range Options.FileCompressionLevel
                    // enforces.
                    s.SetLevel(level);         // 0 - store only to 9 - means best compression

                    DirectoryInfo directorySelected = new DirectoryInfo(inputFolder);
                    foreach (FileInfo fileInfo in directorySelected.EnumerateFiles())
                    {
                        ZipEntry entry = new ZipEntry(fileInfo.Name);
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);

                        using FileStream fs = fileInfo.OpenRead();
                        fs.CopyTo(s);
                    }
                    // Finish writes the zip's central directory; without it the archive cannot be
                    // read back.
                    s.Finish();
                    s.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reads the entries one after another and writes each into outputFolder under its stored
        /// name, copying in 2048-byte chunks until Read returns 0. On any exception it shows the
        /// message through Info and returns false.
        /// </summary>
        public static bool Decompress(string zipFilePath, string outputFolder)
        {
            try
            {
                using ZipInputStream s = new ZipInputStream(File.Open(zipFilePath, FileMode.Open));
                ZipEntry entry;
                while ((entry = s.GetNextEntry()) != null)
                {
                    string outFilePath = Path.Combine(outputFolder, entry.Name);
                    // The root gets exactly one trailing separator, so a sibling folder such as
                    // "out2" cannot pass a prefix test meant for "out".
                    string rootPath = Path.GetFullPath(outputFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    // Entries whose full path would resolve outside outputFolder, such as
                    // "..\x.txt", are skipped rather than written.
                    if (!Path.GetFullPath(outFilePath).StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    if (entry.Name != string.Empty)
                    {
                        using FileStream streamWriter = File.Create(outFilePath);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Info(exc.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns pathname unchanged when it fits in maxLength. Otherwise it keeps the root and
        /// the last element, replaces middle parts with "...", and truncates names with "..." when
        /// even that is too long.
        /// </summary>
        public static string ShortenPathname(string pathname, int maxLength)
        {
            if (pathname.Length <= maxLength)
            {
                return pathname;
            }
            string rootname = Path.GetPathRoot(pathname);
            // GetPathRoot returns "C:\" with its separator but returns longer roots, such as a UNC
            // share, without one, so a separator is added before the root is cut off the front.
            if (rootname.Length > 3)
            {
                rootname += Path.DirectorySeparatorChar;
            }
            string[] elements = pathname.Substring(rootname.Length).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            int lastIndex = elements.Length - 1;
            // When only one element follows the root, names of up to five characters are returned
            // whole and longer ones are cut. For "C:\averylongname.txt" with maxLength 10, 3 + 6 <
            // 10, so the first 7 characters plus "..." give "C:\aver...".
            if (elements.Length == 1)
            {
                if (elements[0].Length > 5)
                {
                    if (rootname.Length + 6 >= maxLength)
                    {
                        return rootname + elements[0].Substring(0, 3) + "...";
                    }
                    else
                    {
                        return pathname.Substring(0, maxLength - 3) + "...";
                    }
                }
                return pathname;
            }
            else if (rootname.Length + 4 + elements[lastIndex].Length > maxLength)
            {
                rootname += "...\\";
                int len = elements[lastIndex].Length;
                if (len < 6)
                {
                    return rootname + elements[lastIndex];
                }
                if (rootname.Length + 6 >= maxLength)
                {
                    len = 3;
                }
                else
                {
                    len = maxLength - rootname.Length - 3;
                }
                return rootname + elements[lastIndex].Substring(0, len) + "...";
            }
            else if (elements.Length == 2)
            {
                return rootname + "...\\" + elements[1];
            }
            // Starts by collapsing the longest middle element into "..."; totalLength is the
            // length estimate after that replacement.
            int longest = 0;
            int longestIndex = 0;

            for (int i = 0; i < lastIndex; i++)
            {
                if (elements[i].Length > longest)
                {
                    longestIndex = i;
                    longest = elements[i].Length;
                }
            }
            int totalLength = pathname.Length - longest + 3;
            int startIndex = longestIndex + 1;
            int endIndex = startIndex;

            //if path is still too long, first replace left parts of path with "...", then right parts
            while (totalLength > maxLength)
            {
                if (longestIndex > 0)
                {
                    totalLength -= elements[--longestIndex].Length - 1;
                }
                if (totalLength <= maxLength)
                {
                    break;
                }
                if (endIndex < lastIndex)
                {
                    totalLength -= elements[++endIndex].Length - 1;
                }
                // Exits once nothing is left to fold on either side, whatever totalLength is.
                if (longestIndex == 0 && endIndex == lastIndex)
                {
                    break;
                }
            }
            for (int i = 0; i < longestIndex; i++)
            {
                rootname += elements[i] + "\\";
            }
            rootname += "...\\";
            for (int i = endIndex; i < lastIndex; i++)
            {
                rootname += elements[i] + "\\";
            }
            return rootname + elements[lastIndex];
        }

        public static System.Globalization.CultureInfo GetCultureInfo()
        {
            // Clones the application culture so that changing its decimal separator does not alter
            // the culture the rest of the application uses.
            var culture = (System.Globalization.CultureInfo)Application.CurrentCulture.Clone();

            // An empty setting is replaced with "." in the shared Options as well, so the change
            // persists for later callers.
            if (Options.Instance.DecimalSeparator == string.Empty)
            {
                Options.Instance.DecimalSeparator = ".";
            }
            culture.NumberFormat.NumberDecimalSeparator = Options.Instance.DecimalSeparator;
            return culture;
        }

        /// <summary>
        /// Sorts chronologically as plain text and contains no colons, so it can be used inside
        /// file names.
        /// </summary>
        public static string TimestampFormat => "yyyy-MM-dd-HH-mm-ss";

        /// <summary>
        /// Resolves a folder named "Annotation Pro" under the user's Personal (Documents) folder
        /// and creates it on first access; CreateDirectory also makes any missing parents.
        /// </summary>
        public static string AppToolsPath
        {
            get
            {
                string appToolsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Annotation Pro");
                if (!Directory.Exists(appToolsPath))
                {
                    Directory.CreateDirectory(appToolsPath);
                }
                return appToolsPath;
            }
        }

        /// <summary>
        /// Like the other folder properties below, it goes through AppToolsPath so the parent
        /// exists, then creates its own subfolder if missing; every read touches the file system.
        /// </summary>
        public static string PluginsPath
        {
            get
            {
                string directory = Path.Combine(AppToolsPath, "Plugins");
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                return directory;
            }
        }

        public static string SegmentationModulesPath
        {
            get
            {
                string directory = Path.Combine(AppToolsPath, "Segmentation Modules");
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                return directory;
            }
        }

        public static string TemporaryFilesPath
        {
            get
            {
                string path = Path.Combine(AppToolsPath, "Temporary Files");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string ImagesFilesPath
        {
            get
            {
                string path = Path.Combine(AppToolsPath, "Images");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public static string RPlotsPath
        {
            get
            {
                string path = Path.Combine(AppToolsPath, "R Plots");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// Maps to a Monday-first index from 0 to 6, unlike DayOfWeek, where Sunday is 0; any value
        /// outside the seven days gives -1.
        /// </summary>
        public static int GetDayOfWeek(DayOfWeek dayOfWeek)
        {
            if (dayOfWeek == DayOfWeek.Monday)
            {
                return 0;
            }
            else if (dayOfWeek == DayOfWeek.Tuesday)
            {
                return 1;
            }
            else if (dayOfWeek == DayOfWeek.Wednesday)
            {
                return 2;
            }
            else if (dayOfWeek == DayOfWeek.Thursday)
            {
                return 3;
            }
            else if (dayOfWeek == DayOfWeek.Friday)
            {
                return 4;
            }
            else if (dayOfWeek == DayOfWeek.Saturday)
            {
                return 5;
            }
            else if (dayOfWeek == DayOfWeek.Sunday)
            {
                return 6;
            }
            return -1;
        }

        public static string GetDayName(DayOfWeek dayOfWeek)
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(dayOfWeek);
        }

        /// <summary>
        /// Subtracts the Monday-first index to step back to that week's Monday and drops the time
        /// of day; a Wednesday afternoon has index 2, so it returns the Monday two days earlier at
        /// midnight.
        /// </summary>
        public static DateTime MondayFromDate(DateTime date)
        {
            int dayOfWeek = GetDayOfWeek(date.DayOfWeek);
            DateTime dateTime = date.AddDays(-dayOfWeek);
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        /// <summary>
        /// Keeps only year, month and day, giving midnight; the input's Kind is not carried over.
        /// </summary>
        public static DateTime DateFromDateTime(DateTime dateTime) => new (dateTime.Year, dateTime.Month, dateTime.Day);

        // Functions for creating dialog boxes.
        public static void Info(string text)
        {
            _ = MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void PermissionDenied()
        {
            Info("You have no permission to do this.");
        }

        public static bool Question(string text)
        {
            if (MessageBox.Show(text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for OK; Cancel, Escape or closing the box gives false.
        /// </summary>
        public static bool QuestionWithCancel(string text)
        {
            if (MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends one plain message through the SMTP server named by serwer, using explicit
        /// credentials instead of the default ones. Any exception is caught and dropped, so the
        /// call returns normally whether or not the mail went out.
        /// </summary>
        public static void SendMail(string serwer, string user, string password, string from, string to,
                                    string subject, string body)
        {
            try
            {
                SmtpClient sc = new SmtpClient(serwer);
                sc.UseDefaultCredentials = false;
                sc.Credentials = new System.Net.NetworkCredential(user, password);
                MailMessage m = new MailMessage(from, to);
                m.Subject = subject;
                m.Body = body;
                sc.Send(m);
            }
            catch { }
        }

        /// <summary>
        /// Hashes the bytes that Encoding.Default gives for input and writes each of the 16 hash
        /// bytes as two lowercase hex digits, so the result is always 32 characters.
        /// </summary>
        public static string Md5(string input)
        {
            // Use input string to calculate MD5 hash
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(input);
            byte[] hashBytes = MD5.Create().ComputeHash(inputBytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                sb.Append(hashBytes[i].ToString("x2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies what is currently drawn in the control's area into a new bitmap the size of the
        /// control; the caller owns the returned Bitmap and must dispose it.
        /// </summary>
        public static Bitmap CaptureControl(Control control)
        {
            Bitmap bmp;

            using (Graphics g = control.CreateGraphics())
            {
                bmp = new Bitmap(control.Width, control.Height, g);

                using (Graphics g2 = Graphics.FromImage(bmp))
                {
                    IntPtr dc1 = g.GetHdc();
                    IntPtr dc2 = g2.GetHdc();

                    // Both device contexts are released right after the copy and before the using
                    // blocks dispose their Graphics objects.
                    BitBlt(dc2, 0, 0, control.Width, control.Height, dc1, 0, 0, 13369376);

                    g.ReleaseHdc(dc1);
                    g2.ReleaseHdc(dc2);
                }
            }

            return bmp;
        }

        /// <summary>
        /// Derives a 192-bit TripleDES key from the password and a fresh 7-byte salt and returns it
        /// as 24 dash-separated hex pairs from BitConverter.ToString. If derivation throws, the
        /// empty string is returned. The finally block zeroes the password bytes and salt and
        /// clears the provider in either case.
        /// </summary>
        public static string CryptoPasswordToKey(string password)
        {
            // Store the result password into a string
            var resPassword = string.Empty;

            // Create a byte array representing the string
            var passwordBytes = Encoding.Unicode.GetBytes(password);

            // Create a random salt
            var salt = CryptoCreateRandomSalt(7);

            // Init the encrypt provider
            var cryptoProvider = new TripleDESCryptoServiceProvider();

            try
            {
                // Encrypt the password based upon the salt
                PasswordDeriveBytes hasher = new PasswordDeriveBytes(passwordBytes, salt);

                // Generate the key
                cryptoProvider.Key = hasher.CryptDeriveKey("TripleDES", "SHA1", 192, cryptoProvider.IV);

                // Store the value into a string
                resPassword = BitConverter.ToString(cryptoProvider.Key);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clear the byte arrays
                CryptoClearBytes(passwordBytes);
                CryptoClearBytes(salt);

                // Clear the contents of the crypto provider
                cryptoProvider.Clear();
            }

            return resPassword;
        }

        /// <summary>
        /// A length below 1 still yields a one-byte buffer; every byte comes from the cryptographic
        /// random generator.
        /// </summary>
        public static byte[] CryptoCreateRandomSalt(int Length)
        {
            byte[] Buff;
            if (Length >= 1)
            {
                Buff = new byte[Length];
            }
            else
            {
                Buff = new byte[1];
            }

            RNGCryptoServiceProvider RNG = new RNGCryptoServiceProvider();
            RNG.GetBytes(Buff);

            return Buff;
        }
        /// <summary>
        /// Overwrites the array in place with zeros; a null array throws.
        /// </summary>
        public static void CryptoClearBytes(byte[] Buffer)
        {
            // Check for a valid array
            if (Buffer is null)
            {
                throw new ArgumentException("Buffer");
            }
            for (int X = 0; X <= Buffer.Length - 1; X++)
            {
                Buffer[X] = 0;
            }
        }

        /// <summary>
        /// Depth-first search: each child is tested by exact, case-sensitive Name match and, if it
        /// does not match, is searched into before its next sibling, so the first match in that
        /// order wins. Returns null when nothing matches.
        /// </summary>
        public static Control FindControl(Control parent, string name)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Name == name)
                {
                    return control;
                }
                else
                {
                    Control result = FindControl(control, name);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Visits every descendant of parent. Controls whose runtime type is exactly type are
        /// cleared when that type is TextBox or CheckBox; subclasses do not count, and matches of
        /// other types are left alone. Each recursive call returns null, so the walk never stops
        /// early and the method returns null.
        /// </summary>
        public static Control ClearControl(Control parent, Type type)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.GetType() == type)
                {
                    if (control.GetType() == typeof(TextBox))
                    {
                        ((TextBox)control).Text = string.Empty;
                    }
                    else if (control.GetType() == typeof(CheckBox))
                    {
                        ((CheckBox)control).Checked = false;
                    }
                }
                Control child = ClearControl(control, type);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows a fixed message; the exception passed in is not read.
        /// </summary>
        public static void DbException(Exception exc)
        {
            Info("Error occurs while performing database operation.");
        }

        /// <summary>
        /// Returns filePath unchanged when either argument is empty or filePath is not rooted.
        /// Otherwise it builds the relative path with Uri.MakeRelativeUri, turns '/' back into the
        /// platform separator and unescapes sequences such as %20.
        /// </summary>
        public static string GetRelativePath(string filePath, string folder, bool withCurrentFolderDot)
        {
            if (filePath == string.Empty || folder == string.Empty || !Path.IsPathRooted(filePath))
            {
                return filePath;
            }
            Uri pathUri = new Uri(filePath);
            // Folder must end in a slash
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                folder += Path.DirectorySeparatorChar;
            }
            Uri folderUri = new Uri(folder);
            string relative = System.Uri.UnescapeDataString(
                                folderUri.MakeRelativeUri(pathUri).ToString().Replace('/', Path.DirectorySeparatorChar));
            if (withCurrentFolderDot)
            {
                relative = "." + Path.DirectorySeparatorChar + relative;
            }
            return relative;
        }

        public static string GetAbsolutePath(string path)
        {
            return GetAbsolutePath(null, path);
        }

        /// <summary>
        /// A null path gives null. basePath defaults to the current working directory and is
        /// otherwise made absolute first; that recursive call passes a null base, so it goes only
        /// one level deep.
        /// </summary>
        public static string GetAbsolutePath(string basePath, string path)
        {
            if (path is null)
            {
                return null;
            }
            if (basePath is null)
            {
                basePath = Path.GetFullPath("."); // quick way of getting current working directory
            }
            else
            {
                basePath = GetAbsolutePath(null, basePath); // to be REALLY sure ;)
            }
            string finalPath;
            // specific for windows paths starting on \ - they need the drive added to them.
            if (!Path.IsPathRooted(path) || "\\".Equals(Path.GetPathRoot(path)))
            {
                if (path.StartsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    finalPath = Path.Combine(Path.GetPathRoot(basePath), path.TrimStart(Path.DirectorySeparatorChar));
                }
                else
                {
                    finalPath = Path.Combine(basePath, path);
                }
            }
            else
            {
                finalPath = path;
            }
            // resolves any internal "..\" to get the true full path.
            return Path.GetFullPath(finalPath);
        }

        #endregion Methods
    }
}
