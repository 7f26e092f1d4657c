/*
 * A Button that starts out non-selectable, so clicking it or tabbing to it does not give it focus.
 * Setting Selectable to true restores the Selectable style, and SetStyle is called only when the
 * value actually changes.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace LogArchive
{
    class NoFocusButton : Button
    {
        public NoFocusButton()
        {
            this.SetStyle(ControlStyles.Selectable, false);
        }

        bool selectable;

        [DefaultValue(false)]
        public bool Selectable
        {
            get { return selectable; }
            set
            {
                if (selectable != value)
                {
                    selectable = value;
                    SetStyle(ControlStyles.Selectable, value);
                }
            }
        }
    }
}
