// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public static class OnsiteKasukonErrorMessage
    {
        public static bool IsCommonOnsiteResponseCode(string c){ throw new NotImplementedException(); }
        public static string Message(string code, OnsiteKasukonMessageParser.OnsiteIFNumber ifn){ throw new NotImplementedException(); }
    }
}
