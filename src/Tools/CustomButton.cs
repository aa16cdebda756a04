/*
 * A Windows Forms button with gold text on black and fixed bounds, whose click handler is wired to
 * MouseClick when it is built.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MMTribute.Tools
{
    class CustomButton : Button
    {
        public CustomButton(int x, int y, int width, int height, string text, MouseEventHandler onClick)
        {
            this.BackColor = Color.Black;
            this.ForeColor = Color.Gold;
            this.Location = new System.Drawing.Point(x, y);
            // Attached to MouseClick rather than Click, so the handler gets the mouse details and
            // fires only for mouse clicks, not for keyboard activation.
            this.MouseClick += onClick;
            this.Name = text;
            this.Size = new System.Drawing.Size(width, height);
            this.TabIndex = 0;
            // Kept out of tab order so keyboard focus does not move onto it.
            this.TabStop = false;
            this.Text = text;
            this.UseVisualStyleBackColor = false;
        }
    }
}
