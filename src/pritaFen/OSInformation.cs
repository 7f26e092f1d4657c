// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public static class OSInformation
    {
        public static string GetDeviceType(){ throw new NotImplementedException(); }
        public static string GetOSName(){ throw new NotImplementedException(); }
        public static string GetOSEdition(){ throw new NotImplementedException(); }
    }
}
