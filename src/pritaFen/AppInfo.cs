// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public static class AppInfo
    {
        public static string GetApplicationName(){ throw new NotImplementedException(); }
    }
}
