/*
 * Scales a form's controls in proportion to the form's size. controllInitializeSize takes one
 * snapshot of the client size and of every nested control's bounds. Each controlAutoSize call then
 * rescales from that snapshot, so repeated resizes never compound. The snapshot must be taken
 * first, and controls added after it are not scaled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DordaVik.Helper
{
    /// <summary>
    /// 窗体自适应：记录各控件的初始位置大小，按窗体当前大小等比缩放
    /// </summary>
    class AutoResizeForm
    {
        private Size oldFormSize;
        private Dictionary<Control, Rectangle> oldCtrl = new Dictionary<Control, Rectangle>();

        //记录窗体及其全部控件（含子控件）的初始位置大小
        public void controllInitializeSize(Form mForm)
        {
            oldFormSize = mForm.ClientSize;
            oldCtrl.Clear();
            AddControl(mForm);
        }

        private void AddControl(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                // The indexer overwrites duplicates. Recursion reaches controls inside containers,
                // whose bounds are relative to their parent and scale by the same ratios.
                oldCtrl[c] = c.Bounds;
                AddControl(c);
            }
        }

        //按窗体当前大小与初始大小之比缩放各控件
        public void controlAutoSize(Form mForm)
        {
            // With no snapshot yet the stored size is zero, so this return avoids dividing by
            // zero.
            if (oldFormSize.Width == 0 || oldFormSize.Height == 0) return;
            float wScale = (float)mForm.ClientSize.Width / oldFormSize.Width;
            float hScale = (float)mForm.ClientSize.Height / oldFormSize.Height;
            foreach (KeyValuePair<Control, Rectangle> kv in oldCtrl)
            {
                Rectangle r = kv.Value;
                // In a 400x300 form resized to 800x450, a control at (100,40) sized 200x30 moves
                // to (200,60) sized 400x45. The int casts truncate any fractions.
                kv.Key.SetBounds((int)(r.Left * wScale), (int)(r.Top * hScale), (int)(r.Width * wScale), (int)(r.Height * hScale));
            }
        }
    }
}
