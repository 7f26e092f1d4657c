// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebPhonebookModule
{
    public class WebPhonebookParser
    {
        public class AuthenticationStatusResponse {}
        public class SearchInfoResponse {
        public string name; }
    }
}
