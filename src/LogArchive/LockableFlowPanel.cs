/*
 * A FlowLayoutPanel that can freeze its automatic scrollbar recalculation, keeps its scroll
 * position when a child gains focus, and hides its native horizontal scrollbar after every layout
 * pass. The private SetContentCenter sets LocksAdjustScrolling while it swaps in a single child,
 * so SetSizeCenter can place that child relative to the current scroll offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LogArchive
{
    class LockableFlowPanel : FlowLayoutPanel
    {
        public bool LocksAdjustScrolling;

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

        public LockableFlowPanel()
        {
            Layout += new LayoutEventHandler(LeagueView_Layout);
        }

        protected override void AdjustFormScrollbars(bool displayScrollbars)
        {
            // While locked, the base recalculation is skipped, so the scroll range and position
            // stay as they are.
            if (LocksAdjustScrolling)
                return;
            base.AdjustFormScrollbars(displayScrollbars);
        }

        private void SetContentCenter(Control ctrl, bool scroll)
        {
            LocksAdjustScrolling = scroll;
            try
            {
                Controls.Clear();
                SetSizeCenter(ctrl);
                Controls.Add((Control)ctrl);
            }
            finally
            {
                LocksAdjustScrolling = false;
                // This runs in finally, so the lock is released and AutoScroll is re-enabled even
                // if clearing or adding the control throws.
                AutoScroll = true;
            }
        }

        private void SetSizeCenter(Control control)
        {
            int y = 1000;
            if(LocksAdjustScrolling)
            {
                // AutoScrollPosition.Y is zero or negative when scrolled, so being 300 pixels down
                // gives y = 1000 - 300 = 700.
                y -= Math.Abs(AutoScrollPosition.Y);
            }
            control.SetBounds(10, y, 100, 50);
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current position stops the panel from scrolling to bring a newly
            // focused child into view.
            return this.AutoScrollPosition;
        }

        void LeagueView_Layout(object sender, LayoutEventArgs e)
        {
            // wBar 0 is SB_HORZ and bShow 0 hides it, so the horizontal bar is removed on each
            // layout.
            ShowScrollBar(((Control)sender).Handle, 0, 0);
        }
    }
}
