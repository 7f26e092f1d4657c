// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public class Caller
    {
        public delegate void SetResultControl(int id);
        public Caller(int id, SetResultControl d){}
        public void Add(string dtmf){}
    }
}
