/*
 * Scrolls its child controls vertically on the mouse wheel by moving each child's Top, and stores
 * the total offset in ScrollY.
 */
using System;
using System.Windows.Forms;

namespace CoinGazua
{
    public class ScrollablePanel : Panel
    {
        // 목록이 위로 밀린 만큼(0 이하)
        public int ScrollY { get; set; }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (this.Controls.Count == 0)
                return;

            int listHeight = this.Controls[this.Controls.Count - 1].Bottom - this.ScrollY;
            // For example, with Height 200, a list height of 500, ScrollY -280 and Delta -120,
            // this gives max(-300, -310) = -300.
            int scrollY = Math.Max(Math.Min(0, this.Height - listHeight), Math.Min(0, this.ScrollY + e.Delta / 4));

            foreach (Control control in this.Controls)
            {
                control.Top += scrollY - this.ScrollY;
            }
            this.ScrollY = scrollY;
        }
    }
}
