// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public partial class FavoritesItem : UserControl
    {
        public enum Mode { View, Edit }
        public delegate void SelectedContactInfoHandler(string number, int channel);
        public delegate void ViewDetailHandler(int id);
        public delegate void ItemHandler(FavoritesItem item);
        public FavoritesItem(string display, string label, string number, Image pic, bool enableSwap, int id, int index){}
        public void SetDelegate(SelectedContactInfoHandler a, ViewDetailHandler b, ItemHandler c, ItemHandler d){}
        public void SetMode(Mode m){}
        public int getIndex(){ throw new NotImplementedException(); }
        public void setIndex(int i){}
    }
}
