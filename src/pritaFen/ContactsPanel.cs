// SKELETON: generated from the callers' signatures; to be replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pritaFen
{
    public partial class ContactsPanel : UserControl
    {
        public class ItemStatus { public int id; public bool check; }
        public event EventHandler ItemClick;
        public void setWidth(int w){}
        public void setHeight(int h){}
        public void setContacts(int groupIndex, bool all){}
        public void setContactsFavorites(int[] groups){}
        public void setContactsGroupAdd(int a, int b){}
        public void setSearchContact(string w){}
        public void setMyNumber(string n){}
        public void showIndex(){}
        public bool isShowIndex(){ throw new NotImplementedException(); }
        public void checkAll(){}
        public void checkNone(int n){}
        public void checkClear(){}
    }
}
