/*
 * Compresses logs with DotNetZip using Shift_JIS entry names. CreateZipFile packs one file into a
 * password-protected, timestamped archive in the log folder and then deletes the source.
 * CreateZipPackage bundles the whole log folder into one archive under the documents-folder path
 * from getZipPath, then deletes the per-file archives left in the log folder. Both read the static
 * m_logfolder, so setLogFolder must run first; while it is still empty, both return their failure
 * value.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zip;
using pritaFen;

namespace LogArchive
{
    class LogArchiver
    {
        public static string m_logfolder = "";

        public static void setLogFolder(string path)
        {
            m_logfolder = path;
        }

        /// <summary>
        /// Returns 0 once the archive is saved and the source deleted, and -1 when the log folder
        /// is missing or any step throws; on a throw the exception is logged and the source file
        /// stays.
        /// </summary>
        public static int CreateZipFile(string file,string pass)
        {
            try
            {
                if (!Directory.Exists(m_logfolder))
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("The process failed: {0}", ex.ToString());
            }

            try
            {
                using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    // Set before AddFile so the entry added next is protected with this password.
                    zip.Password = pass;
                    zip.AddFile(file, "");
                    DateTime dtnow = DateTime.Now;
                    // Gives the log folder path plus \Log, 14 digits from year to second, and
                    // .zip, so two calls within the same second produce the same name.
                    String zipname = m_logfolder + "\\Log" + dtnow.ToString("yyyyMMddHHmmss") + ".zip";
                    zip.Save(zipname);
                    System.IO.File.Delete(file);
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Log.AplExLog("ZIP作成失敗", ex);
                return -1;
            }
        }


        public static String getZipPath()
        {
            String zippath = "";
            try
            {
                zippath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + pritaFen.Properties.Settings.Default.LOG_FOLDER_NAME + "\\";
            }
            catch (Exception ex)
            {
                Log.AplExLog("getPath", ex);
            }
            return zippath;
        }

        /// <summary>
        /// Returns the full path of the saved package, or "" on failure; directory-creation and
        /// save errors go to an error dialog, and anything else is logged.
        /// </summary>
        public static String CreateZipPackage()
        {
            string zipname = "";
            string zipfolder = "";
            try
            {
                using (ZipFile zip = new ZipFile(System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    try
                    {
                        if (!Directory.Exists(m_logfolder))
                        {
                            return "";
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("The process failed: {0}", ex.ToString());
                    }
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    // Queues every file in the log folder, including earlier per-file archives, at
                    // the archive root; the files are read when Save runs.
                    zip.AddDirectory(m_logfolder,"");
                    zipfolder = getZipPath();
                    if (Directory.Exists(zipfolder))
                    {
                        // The package folder is wiped recursively on each call, so only the newest
                        // package remains there.
                        Directory.Delete(zipfolder, true);
                    }
                    try
                    {
                        Directory.CreateDirectory(zipfolder);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        MainForm.ErrorDialog("CreateDirectory Fail:" + ex.Message, 0);
                        return "";
                    }
                    DateTime dtnow = DateTime.Now;
                    zipname = zipfolder + dtnow.ToString("yyyyMMddHHmmss") + pritaFen.Properties.Settings.Default.LOG_ZIP_NAME + ".zip";
                    try
                    {
                        zip.Save(zipname);
                    }
                    catch (Exception ex)
                    {
                        MainForm.ErrorDialog("Zip Save Failed:" + ex.Message, 0);
                        return "";
                    }
                    // Runs only after Save succeeded, so the per-file archives just packed are
                    // removed and are not bundled again next time.
                    String[] zipfiles = System.IO.Directory.GetFiles(m_logfolder, "*.zip");
                    foreach (String zipfile in zipfiles)
                    {
                        if (zipfile.Length != 0) System.IO.File.Delete(zipfile);
                    }
                    
                    return zipname;
                }
            }
            catch (Exception ex)
            {
                Log.AplExLog("ZIP作成失敗", ex);
                return "";
            }
        }
    }
}
