/*
 * Reads and writes per-user settings as named values under HKCU\Software\<application name>, plus
 * the logon Run entry and the mailto handler command. Typed reads chain getValue, getString,
 * getInt and getBool. Each gives the caller's default when the key or value is missing or does not
 * parse, and booleans are stored as 1 or 0. Writes create the key on demand. The hold and ringtone
 * setters also push the new value into the SoundElements singleton.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace pritaFen
{
    /// <summary>
    /// ユーザ毎の設定（HKCU\Software\アプリ名）の読み書き
    /// </summary>
    public static class SettingsRegistry
    {
        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Opens the key read-only on each call. A missing key yields null, as does a missing value
        /// name, so callers fall back to their defaults.
        /// </summary>
        private static object getValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + AppInfo.GetApplicationName()))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        /// <summary>
        /// CreateSubKey opens the key for writing and creates it on first use. SetValue stores an
        /// int as a DWORD and a string as a string value.
        /// </summary>
        private static void setValue(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + AppInfo.GetApplicationName()))
            {
                key.SetValue(name, value);
            }
        }

        private static string getString(string name, string def)
        {
            object value = getValue(name);
            // DWORD values come back as Int32, so ToString gives decimal text that getInt can
            // parse again.
            return value == null ? def : value.ToString();
        }

        private static int getInt(string name, int def)
        {
            int result;
            // A stored 7 reads back as 7. A missing value passes null to TryParse, which fails, so
            // def is returned, as it is for text such as "abc".
            return int.TryParse(getString(name, null), out result) ? result : def;
        }

        private static bool getBool(string name, bool def)
        {
            // Any nonzero stored number counts as true, e.g. 2. A missing or unparsable value
            // falls back to def mapped to 1 or 0.
            return getInt(name, def ? 1 : 0) != 0;
        }

        private static void setBool(string name, bool value)
        {
            setValue(name, value ? 1 : 0);
        }

        public static bool getSendLog() { return getBool("SendLog", false); }
        public static void setSendLog(bool b) { setBool("SendLog", b); }
        public static string getSendLogTime() { return getString("SendLogTime", ""); }
        public static void setSendLogTime(string s) { setValue("SendLogTime", s); }
        public static void setSubIndex(int i) { setValue("SubIndex", i); }
        public static void setTabIndex(int i) { setValue("TabIndex", i); }
        public static bool getRingtone() { return getBool("Ringtone", true); }
        public static void setRingtone(bool b) { setBool("Ringtone", b); }
        public static string getFileRinging() { return getString("FileRinging", ""); }
        public static int getFileHold() { return getInt("FileHold", (int)Hold.MENUETT); }
        public static void setFileHold(int i)
        {
            setValue("FileHold", i);
            // The registry is written first, so the setting is kept even if the SoundElements
            // assignment throws.
            SoundElements.GetInstance().HoldFilePathIndex = i;
        }
        public static string getOutDevice() { return getString("OutDevice", ""); }
        public static void setOutDevice(string s) { setValue("OutDevice", s); }
        public static string getInDevice() { return getString("InDevice", ""); }
        public static void setInDevice(string s) { setValue("InDevice", s); }
        public static int getVolumeRing() { return getInt("VolumeRing", 50); }
        public static void setVolumeRing(int v) { setValue("VolumeRing", v); }
        public static int getVolumeMic() { return getInt("VolumeMic", 50); }
        public static void setVolumeMic(int v) { setValue("VolumeMic", v); }
        public static int getMobilePlan() { return getInt("MobilePlan", (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_OTHER); }
        public static void setMobilePlan(int p) { setValue("MobilePlan", p); }
        public static bool getCallerId() { return getBool("CallerId", true); }
        public static void setCallerId(bool b) { setBool("CallerId", b); }
        public static bool getKeypadDtmf() { return getBool("KeypadDtmf", true); }
        public static void setKeypadDtmf(bool b) { setBool("KeypadDtmf", b); }
        public static bool getAmount() { return getBool("Amount", false); }
        public static void setAmount(bool b) { setBool("Amount", b); }

        /// <summary>
        /// DataCommon のパスフレーズ（未保存なら null）
        /// </summary>
        public static string getDcId() { return getString("DcId", null); }
        public static void setDcId(string s) { setValue("DcId", s); }

        /// <summary>
        /// 着信音ファイルの保存（0 = 成功）。ファイルが無ければ保存せず、着信音も変えない
        /// </summary>
        public static int setFileRinging(string s)
        {
            try
            {
                // The sound setting comes first. If it throws, setValue is skipped and -1 is
                // returned, so a rejected path never reaches the registry.
                SoundElements.GetInstance().RingToneFilePath = s;
                setValue("FileRinging", s);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// インストール先（引用符付きの実行ファイルパス、Windows 形式の区切り）
        /// </summary>
        public static string getInstallPath()
        {
            // Without a stored InstallPath, the default is the running executable's full path in
            // double quotes. The quotes keep it one command token in the Run entry even when the
            // path contains spaces.
            return getString("InstallPath", "\"" + Path.GetDirectoryName(Application.ExecutablePath) + "\\" + Path.GetFileName(Application.ExecutablePath) + "\"");
        }

        /// <summary>
        /// 既定のメーラーのパス（未登録なら空文字）
        /// </summary>
        public static string GetDefaultMailerPath()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"mailto\shell\open\command"))
            {
                // An empty name reads the key's default value, which holds the mailto open command
                // line. A missing key or value gives an empty string.
                object value = key == null ? null : key.GetValue("");
                return value == null ? "" : value.ToString();
            }
        }

        /// <summary>
        /// ログオン時の自動起動
        /// </summary>
        public static bool getStartup()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_KEY))
            {
                return key != null && key.GetValue(AppInfo.GetApplicationName()) != null;
            }
        }

        public static void setStartup(bool b)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
            {
                // Turning on writes the install path as the command. Turning off deletes with
                // throwOnMissingValue false, so removing an absent entry is not an error.
                if (b)
                    key.SetValue(AppInfo.GetApplicationName(), getInstallPath());
                else
                    key.DeleteValue(AppInfo.GetApplicationName(), false);
            }
        }
    }
}
