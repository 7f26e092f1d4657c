// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public class CallerController
    {
        public static CallerController GetInstance(){ throw new NotImplementedException(); }
        public void Run(Caller c, int interval){}
    }
}
