// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public static class SettingsRegistry
    {
        public static void setSendLog(bool b){}
        public static void setSendLogTime(string s){}
        public static string GetDefaultMailerPath(){ throw new NotImplementedException(); }
        public static void setSubIndex(int i){}
        public static void setTabIndex(int i){}
        public static bool getRingtone(){ throw new NotImplementedException(); }
        public static void setRingtone(bool b){}
        public static string getFileRinging(){ throw new NotImplementedException(); }
        public static int setFileRinging(string s){ throw new NotImplementedException(); }
        public static int getFileHold(){ throw new NotImplementedException(); }
        public static void setFileHold(int i){}
        public static string getOutDevice(){ throw new NotImplementedException(); }
        public static void setOutDevice(string s){}
        public static string getInDevice(){ throw new NotImplementedException(); }
        public static void setInDevice(string s){}
        public static int getVolumeRing(){ throw new NotImplementedException(); }
        public static void setVolumeRing(int v){}
        public static int getVolumeMic(){ throw new NotImplementedException(); }
        public static void setVolumeMic(int v){}
        public static int getMobilePlan(){ throw new NotImplementedException(); }
        public static void setMobilePlan(int p){}
        public static string getInstallPath(){ throw new NotImplementedException(); }
        public static string getDcId(){ throw new NotImplementedException(); }
        public static void setDcId(string s){}
        public static bool getCallerId(){ throw new NotImplementedException(); }
        public static void setCallerId(bool b){}
        public static bool getKeypadDtmf(){ throw new NotImplementedException(); }
        public static void setKeypadDtmf(bool b){}
        public static bool getStartup(){ throw new NotImplementedException(); }
        public static void setStartup(bool b){}
        public static bool getAmount(){ throw new NotImplementedException(); }
        public static void setAmount(bool b){}
    }
}
