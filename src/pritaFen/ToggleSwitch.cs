// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public partial class ToggleSwitch : UserControl
    {
        public delegate void ChangeEventHandler(object sender, EventArgs e);
        public event ChangeEventHandler Changed;
        public void initialize(string onText, string offText, bool check){}
        public bool getChecked(){ throw new NotImplementedException(); }
        public void setChecked(bool b){}
    }
}
