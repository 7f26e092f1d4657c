// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public partial class SettingsDefaultCaution : UserControl
    {
        public void SetUserPassword(string tel, string pw, int userAppState, SettingsDefault.OnInitializeFinishedDelegate fin, SettingsDefault.OnMoveToSettingsDelegate mv){}
    }
}
