/*
 * Raises ActiveClick with the button and a point in parent coordinates for left and right presses
 * on the panel or on its child controls; other buttons raise nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CoinGazua
{
    public partial class UserControl2 : UserControl
    {
        private Point _mouseLastPosition = new Point();

        public event ClickEventHandler ActiveClick;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            _mouseLastPosition = e.Location;
            // Adds the panel's top offset so that Y is measured in the parent's coordinates.
            _mouseLastPosition.Y += Location.Y;
            if (e.Button == MouseButtons.Left)
            {
                ActiveClick(_mouseLastPosition, MouseButtons.Left);
            }
            else if (e.Button == MouseButtons.Right)
            {
                ActiveClick(_mouseLastPosition, MouseButtons.Right);
            }
            base.OnMouseDown(e);
        }

        public void event_handler_click(object sender, EventArgs e)
        {
            MouseEventArgs ev = (MouseEventArgs)e;
            // Sums the click, child and panel offsets: a click at (5,5) on a label at (20,8), in a
            // panel at (0,100), gives (25,113).
            _mouseLastPosition.X = ev.Location.X + ((Control)sender).Location.X + Location.X;
            _mouseLastPosition.Y = ev.Location.Y + ((Control)sender).Location.Y + Location.Y;
            if (ev.Button == MouseButtons.Left)
            {
                ActiveClick(_mouseLastPosition, MouseButtons.Left);
            }
            else if (ev.Button == MouseButtons.Right)
            {
                ActiveClick(_mouseLastPosition, MouseButtons.Right);
            }
        }
    }
}
