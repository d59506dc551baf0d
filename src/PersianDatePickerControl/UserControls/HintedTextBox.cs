/*
 * A TextBox that paints a gray hint string over itself while it is empty, unfocused and has a hint
 * set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PersianDatePickerControl.UserControls
{
    internal class HintedTextBox : TextBox
    {       
        private string _hint;

        public string Hint
        {
            get => _hint;
            // Invalidate forces a repaint so that a new hint shows at once.
            set
            {
                _hint = value;
                Invalidate();
            }
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x000F is the Win32 WM_PAINT message. The hint is drawn after the base paint so that
            // the text box's own drawing does not cover it.
            if (m.Msg == 0x000F)
            {
                if (!Focused && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(Hint))
                {
                    using (var g = CreateGraphics())
                        TextRenderer.DrawText(g,
                                              Hint,
                                              Font,
                                              ClientRectangle,
                                              SystemColors.GrayText,
                                              BackColor,
                                              TextFormatFlags.Default);
                }
            }

        }
    }
}
