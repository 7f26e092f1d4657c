// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public partial class SettingsSignupWait : UserControl
    {
        public SettingsSignupWait(string tel, string pass, bool second){}
        public void SetDelegate(SettingsSignup.SettingsSignup_OnConfirmAuthenticationStatusSuccess a, SettingsSignup.OnMoveToSettingsDelegate b){}
    }
}
