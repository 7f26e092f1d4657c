/*
 * Routes log messages by level to any mix of a per-session text file, the console and an in-memory
 * buffer, all controlled by static flags that callers set before LogOpen. LogOpen fixes the log
 * folder under the user's application-data directory, hands it to LogArchiver and builds the
 * session file name, so it must run before anything writes. The level methods filter on logLevel,
 * add a tag and time through writeAPLLog, and pass the line to WriteLog. Buffered text is written
 * to a Temp file and zipped when it passes about a million characters or when putLogFile or
 * ForceOutputMemory is called. The number of zip files in the folder is then held to MAX_ZIP_COUNT
 * by deleting the oldest.
 */
using System;
using System.Text;

using System.IO;

namespace pritaFen
{
	/// <summary>
	/// ログクラス
	/// Log.cs       ログ管理
	///
	/// </summary>
    public static class Log
    {
        //ログレベル
		public enum LogLevel
		{
			/// <summary>
			/// The filters compare with &gt;=, so each level also enables every lower-numbered one:
			/// trace lets error, warning and trace through, all lets everything through, and none
			/// blocks every tagged message.
			/// </summary>
			none		= 0,
			error		= 1,
			warning		= 2,
			trace		= 3,
			debug		= 4,
			all			= 5,
		}

        /// <summary>
        /// Fixed prefix that getLogZipPassword joins with the current date.
        /// </summary>
        private static readonly string _zipString = "ZIP-PASSWORD-PREFIX";

        //ログレベルのデフォルト
        private static LogLevel _logLevel = LogLevel.all;

        public static LogLevel logLevel
        {
            get { return Log._logLevel; }
            set { Log._logLevel = value; }
        }

        //ログファイル
        public static string logFile = "";

		/// <summary>
		/// ログフォルダ
		/// </summary>
		public static string logFolder = "";

		/// <summary>
		/// ログファイルオブジェクト
		/// </summary>
		public static StreamWriter	sw = null;

		/// <summary>
		/// ログ出力メモリ
		/// </summary>
		private const int	logMemorySize = 1024000;

		/// <summary>
		/// Buffer used while bMemoryOutput is set. Messages are added as they are; lines from
		/// writeAPLLog already end in "\n". Every flush empties it, and so does deleteTempLogFiles.
		/// </summary>
		public static string LogMemory = "";

		/// <summary>
		/// コンソールに出力するか
		/// </summary>
        public static bool bOutputConsole = false;

        public static bool bOutputFile = false;

        public static bool bMemoryOutput = false;

        /// <summary>
        /// ZIPで管理するログファイルの上限
        /// </summary>
        private const int MAX_ZIP_COUNT = 10;

        public static void setSendLog(bool flg)
        {
            // This only turns buffering on or off. Text already in LogMemory stays there until a
            // flush.
            bMemoryOutput = flg;
        }

        public static void setLogLevel(int level)
        {
            // The cast does no range check. 7 passes every >= test just as all does, and a
            // negative value passes none of them.
            _logLevel = (LogLevel)level;
            return;
        }

        public static void setLogOutput(int output)
        {
            // Mapping: 3 turns on console and file, 2 file only, 1 console only, 0 neither. Any
            // other value leaves both flags as they were.
            if (output == 3)
            {
                bOutputConsole = true;
                bOutputFile = true;
                return;
            }
            if (output == 2)
            {
                bOutputConsole = false;
                bOutputFile = true;
                return;
            }
            if (output == 1)
            {
                bOutputConsole = true;
                bOutputFile = false;
                return;
            }
            if (output == 0)
            {
                bOutputConsole = false;
                bOutputFile = false;
                return;
            }
            return;
        }



        /// <summary>
		/// ログファイルのオープン
		/// </summary>
		public static void LogOpen()
		{
            logFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Hikari Cloud PBX\\Log";
            Directory.CreateDirectory(logFolder);
            // This runs before the bOutputFile check, so the folder exists and LogArchiver knows
            // it even when file output is off.
            LogArchive.LogArchiver.setLogFolder(logFolder);

            if (!bOutputFile)
            {
                return;
            }
            DateTime now = DateTime.Now;
			// The name is stamped to the second, for example Log20240101093000.txt under
			// logFolder. WriteLog appends to it on every call.
			logFile = logFolder + "\\Log" + now.ToString("yyyyMMddHHmmss") + ".txt";

            int count = GetFolderFileCount(logFolder);

            // With 13 zips and a limit of 10, deleteCount is 3 and the loop removes the oldest
            // file three times. When the folder is missing the count is -1, so nothing is removed.
            if (count > MAX_ZIP_COUNT)
            {
                int deleteCount = count - MAX_ZIP_COUNT;

                for (int i = 0; i < deleteCount; i++)
                {
                    string path = GetMostOldFile(logFolder, "*.zip");

                    if (path.Length > 0)
                    {
                        File.Delete(path);
                    }
                }
            }
        }

        public static void LogClose()
        {
			// sw holds the last writer opened by WriteLog, putLogFile or ForceOutputMemory. Those
			// methods already close it after each write.
			if (sw != null)
			{
				sw.Close();
			}

        }

        public static void putLogFile()
        {
			// This exits without doing anything unless buffering is on. ForceOutputMemory does the
			// same work without this check.
			if (!bMemoryOutput)
			{
				return;
			}

            DateTime now = DateTime.Now;
            string logPath = logFolder + "\\Temp" + now.ToString("yyyyMMddHHmmss") + ".txt";
            // The Temp name is also stamped to the second, so two flushes in the same second
            // append to one file before it is zipped.
            sw = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("Shift-JIS"));

            if (sw != null)
            {
                sw.WriteLine(LogMemory);
                sw.Close();
            }
            LogMemory = "";

            string password = getLogZipPassword();

            int ret = LogArchive.LogArchiver.CreateZipFile(logPath, password);
            if (ret != 0)
            {
                Log.Error("WriteLog:CreateZipFile Error" + ret);
            }

            // Only one oldest zip is removed here. If the folder already held several more than
            // MAX_ZIP_COUNT, it stays above the limit until later flushes or LogOpen.
            int count = GetFolderFileCount(logFolder);
            if (count > MAX_ZIP_COUNT)
            {
                string path = GetMostOldFile(logFolder, "*.zip");//MAX_ZIP_COUNT即フォルダ内の最も古いログファイルを取得
                if (path.Length > 0)
                {
                    File.Delete(path);
                }
            }


        }

        /// <summary>
		/// ログ出力を行う
		/// </summary>
		/// <param name="msg"></param>
		public static void WriteLog(string msg)
		{
            try
            {
                if (bOutputFile)
                {
                    // A new writer is opened in append mode and closed for every message. The file
                    // is never held open between calls.
                    sw = new StreamWriter(logFile, true, System.Text.Encoding.GetEncoding("Shift-JIS"));

                    if (sw != null)
                    {
                        sw.WriteLine(msg);
                        sw.Close();
                    }
                }

                if (bOutputConsole)
                {
                    System.Console.WriteLine(msg);
                }

                if (bMemoryOutput)
                {
                    // Buffering is independent of the file and console flags, so one message can
                    // go to all three outputs.
                    LogMemory += msg;

                    //メモリサイズを超えた場合、ファイルに出力し、ZIPにする。
                    if (LogMemory.Length > logMemorySize)
                    {
                        DateTime now = DateTime.Now;
                        string logPath = logFolder + "\\Temp" + now.ToString("yyyyMMddHHmmss") + ".txt";
                        sw = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("Shift-JIS"));

                        if (sw != null)
                        {
                            sw.WriteLine(LogMemory);
                            sw.Close();
                        }
                        LogMemory = "";

                        string password = getLogZipPassword();
                        
                        int ret = LogArchive.LogArchiver.CreateZipFile(logPath, password);
                        if ( ret != 0 )
                        {
                            Log.Error("WriteLog:CreateZipFile Error" + ret);
                        }

                        int count = GetFolderFileCount(logFolder);

                        if (count > MAX_ZIP_COUNT)
                        {
                            string path = GetMostOldFile(logFolder, "*.zip");//MAX_ZIP_COUNT即フォルダ内の最も古いログファイルを取得
                            if (path.Length > 0)
                            {
                                File.Delete(path);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any failure while writing, zipping or pruning is only printed to the console and
                // does not reach the caller.
                System.Console.Write(e.Message);
            }



		}

        public static string GetMostOldFile(string path, String Extension)
        {
            // The search starts from the current time, so only files created before this call
            // count. The result is "" when the folder is missing, has no match, or an exception
            // occurs.
            DateTime date = DateTime.Now;
            DateTime temp;

            String result = "";
            try
            {
                // Only get files that end with specified extension.
                if (!System.IO.Directory.Exists(path))
                {
                    return result;
                }
                // The second parameter is a search pattern such as "*.zip", not just an extension.
                string[] files = System.IO.Directory.GetFiles(path, Extension);

                foreach (string file in files)
                {
                    temp = System.IO.File.GetCreationTime(file);

                    if (temp < date)
                    {
                        date = temp;
                        result = file;
                    }

                }

            }
            catch (System.Exception e)
            {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }

            return result;
        }

        //ログ圧縮ファイルパスワードの取得
        public static string getLogZipPassword()
        {

            DateTime date = DateTime.Now;
            // The suffix is the current yyMMdd. Zips made on different days get different values,
            // and one made on a given day needs that day's value.
            string str = _zipString + date.ToString("yyMMdd");

            return str;
        }

        public static uint getLogSendPassword()
        {
            uint ret = 0;

            DateTime date = DateTime.Now;
            string YY = date.ToString("yy");
            int YYi = int.Parse(YY);

            string MM = date.ToString("MM");
            int MMi = int.Parse(MM);

            // 3*7*11*13 is 3003. With a two-digit year of 10 and month 2: (10*12+2) is 122, times
            // 3003 is 366366, times 2 is 732732, and mod 10000 gives 2732. The result always lies
            // between 0 and 9999 and stays the same for a whole month.
            ret = (uint)(((YYi * 12 + MMi) * 3 * 7 * 11 * 13 * MMi) % 10000);
            return ret;
        }


        public static string CreateLogZipFile()
        {
            return  LogArchive.LogArchiver.CreateZipPackage();

        }

        public static string getZipPath()
        {
            return LogArchive.LogArchiver.getZipPath();
        }

        /// <summary>
        /// ログ出力先のファイルをすべて削除する。
        /// </summary>
        public static void deleteLog()
        {
            string zipDir = getZipPath();

            // An empty path from LogArchiver skips the zip deletion. Unlike deleteTempLogFiles,
            // this part has no try/catch, so a failed delete reaches the caller.
            if( zipDir.Length > 0 )
            {
                if (Directory.Exists(zipDir))
                {
                    string[] files = System.IO.Directory.GetFiles(zipDir, "*.zip");

                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
            }
            
            deleteTempLogFiles();
        }

        private static void deleteTempLogFiles()
        {
            try
            {
                if (Directory.Exists(logFolder))
                {
                    // Every file in logFolder is deleted, whatever its extension: session logs,
                    // Temp files and zips kept there.
                    string[] files = Directory.GetFiles(logFolder);

                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }
            LogMemory = "";
        }


        /// <summary>
        /// This flushes the buffer even when buffering is off or the buffer is empty, which
        /// produces a Temp file holding just a newline. No zips are pruned afterwards.
        /// </summary>
        public static void ForceOutputMemory()
        {
            DateTime now = DateTime.Now;
            string logPath = logFolder + "\\Temp" + now.ToString("yyyyMMddHHmmss") + ".txt";
            StreamWriter writer = new StreamWriter(logPath, true, System.Text.Encoding.GetEncoding("Shift-JIS"));

            if (writer != null)
            {
                writer.WriteLine(LogMemory);
                writer.Close();
            }
            LogMemory = "";

            string password = getLogZipPassword();

            int ret = LogArchive.LogArchiver.CreateZipFile(logPath, password);
            if (ret != 0)
            {
                Log.Error("ForceOutputMemory:CreateZipFile Error" + ret);
            }

        }

        private static void writeAPLLog(string str)
        {

            DateTime now = DateTime.Now;
            // Each line has the form "APL  HH:mm:ss " followed by the text and "\n". Only the time
            // is recorded; the date appears only in the file name.
            string msg = "APL  " + now.ToString("HH:mm:ss ") + str + "\n";

            Log.WriteLog(msg);
        }

        private static void writeAPLLog(string str, Object o)
        {
            DateTime now = DateTime.Now;
            // If o is null, o.ToString() throws here before anything is logged.
            str = str + o.ToString();
            string msg = "APL  " + now.ToString("HH:mm:ss ") + str + "\n";

            Log.WriteLog(msg);
        }

        private static void writeAPLLog(string str, params Object[] o)
		{
            DateTime now = DateTime.Now;
            int i;
            for (i = 0; i < o.Length; i++)
            {
                // Placeholders are replaced as plain text, so "{0}" becomes args[0].ToString() and
                // a format such as "{0:X}" is left as written. A null element throws, and
                // WriteLog's catch does not cover it.
                str = str.Replace("{" + i.ToString() + "}", o[i].ToString());
            }

            string msg = "APL  " + now.ToString("HH:mm:ss ") + str + "\n";

			Log.WriteLog(msg);
		}

        public static void AplExLog(string msg, Exception ex)
        {
            DateTime now = DateTime.Now;
            // This method writes whatever the current logLevel is, even at none. The exception
            // text starts on a new line after the message.
            string logMsg = "APL  " + now.ToString("HH:mm:ss ") + "[ART]" + msg + "\n";
            if (ex != null)
            {
                logMsg = logMsg + "\n" + ex.ToString();
            }

            Log.WriteLog(logMsg);
        }

        public static void Error(string format, params Object[] args)
		{
			if (logLevel >= LogLevel.error)
			{
                // A call with only a string picks the Error(string) overload. This overload is
                // used when there are extra arguments to put into the placeholders.
                writeAPLLog("[ERR] " + format, args);
			}
		}

		public static void Warning(string format, params Object[] args)
		{
			if (logLevel >= LogLevel.warning)
			{
                writeAPLLog("[WRN] " + format, args);
			}
		}

		public static void Debug(string format, params Object[] args)
		{
			if (logLevel >= LogLevel.debug)
			{
                writeAPLLog("[DBG] " + format, args);
			}
		}

		public static void Trace(string format, params Object[] args)
		{
			if (logLevel >= LogLevel.trace)
			{
                writeAPLLog("[TRC] " + format, args);
			}
		}

        /// <summary>
        /// Error
        /// </summary>
        /// <param name="arg"></param>
		public static void Error(Object arg)
		{
			if (logLevel >= LogLevel.error)
			{
                // String concatenation calls arg.ToString(), and a null arg adds nothing, so this
                // overload does not throw on null.
                writeAPLLog("[ERR] " + arg);
			}
		}

		public static void Warning(Object arg)
		{
			if (logLevel >= LogLevel.warning)
			{
                writeAPLLog("[WRN] " + arg);
			}
		}

		public static void Debug(Object arg)
		{
			if (logLevel >= LogLevel.debug)
			{
                writeAPLLog("[DBG] " + arg);
			}
		}

		public static void Trace(Object arg)
		{
			if (logLevel >= LogLevel.trace)
			{
                writeAPLLog("[TRC] " + arg);
			}
		}

		public static void Error(string arg)
		{
			if (logLevel >= LogLevel.error)
			{
                writeAPLLog("[ERR] " + arg);
			}
		}

		public static void Warning(string arg)
		{
			if (logLevel >= LogLevel.warning)
			{
                writeAPLLog("[WRN] " + arg);
			}
		}

		public static void Debug(string arg)
		{
			if (logLevel >= LogLevel.debug)
			{
                writeAPLLog("[DBG] " + arg);
			}
		}

        public static void Trace(string arg)
		{
			if (logLevel >= LogLevel.trace)
			{
                writeAPLLog("[TRC] " + arg);
			}
		}

        public static int GetFolderFileCount(string path)
        {
            int i = 0;
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    return -1;
                }
                // Only *.zip files are counted. The result is -1 when the folder does not exist,
                // so the "count > MAX_ZIP_COUNT" checks are false for a missing folder.
                string[] files = System.IO.Directory.GetFiles(path, "*.zip");

                foreach (string file in files)
                {
                    i++;
                }

            }
            catch (System.Exception e)
            {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }

            return i;
        }


        public static int GetFolderFileCountForTempLogFiles(string path)
        {
            int i = 0;
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    return -1;
                }
                // This counts every file in the folder, so session logs, Temp files and zips are
                // all included.
                string[] files = System.IO.Directory.GetFiles(path, "*.*");

                foreach (string file in files)
                {
                    i++;
                }

            }
            catch (System.Exception e)
            {
                Console.WriteLine("The process failed: {0}", e.ToString());
            }

            return i;
		}

        
    }
}
