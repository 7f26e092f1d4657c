using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace pritaFen
{ 
    public static class CustomMethod
    {
        public static IEnumerable<T> GetChildControls<T>(this Control control) where T : Control
        {
            var children = control.Controls.OfType<T>();
            return children.SelectMany(c => c.GetChildControls<T>()).Concat(children);
        }
    }

}
