/*
 * A Panel that can hold off its automatic scrollbar recalculation, ignores scroll-into-view
 * requests when a child takes focus, and hides its native horizontal scrollbar on every layout.
 * The private SetContentCenter swaps in a single child with the lock set from keepScroll, so
 * SetSizeCenter positions that child against the current scroll offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace pritaFen
{
    public class CustomPanelList : Panel
    {
        public bool LocksAdjustScrolling;

        [DllImport("user32")]
        public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

        public CustomPanelList()
        {
            Layout += new LayoutEventHandler(HideScrollBarOnLayout);
        }

        protected override void AdjustFormScrollbars(bool displayScrollbars)
        {
            // With the lock on, the scroll range is not recomputed while children are being
            // replaced.
            if (LocksAdjustScrolling)
                return;
            base.AdjustFormScrollbars(displayScrollbars);
        }

        private void SetContentCenter(Control content, bool keepScroll)
        {
            LocksAdjustScrolling = keepScroll;
            try
            {
                Controls.Clear();
                SetSizeCenter(content);
                Controls.Add(content);
            }
            finally
            {
                // The lock is cleared in finally, so it never outlives the call, even when Clear
                // or Add throws.
                LocksAdjustScrolling = false;
                AutoScroll = true;
            }
        }

        private void SetSizeCenter(Control content)
        {
            int top = 1000;
            if (LocksAdjustScrolling)
            {
                // AutoScrollPosition.Y is zero or negative, so at a scroll offset of -250 the
                // child lands at top 750 instead of 1000.
                top -= Math.Abs(AutoScrollPosition.Y);
            }
            content.SetBounds(10, top, 100, 50);
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Keeping the current position means that focusing a child never moves the view.
            return this.AutoScrollPosition;
        }

        void HideScrollBarOnLayout(object sender, LayoutEventArgs e)
        {
            // ShowScrollBar with wBar 0 (SB_HORZ) and bShow 0 hides the horizontal bar.
            ShowScrollBar(((Control)sender).Handle, 0, 0);
        }
    }
}
