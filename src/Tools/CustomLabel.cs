/*
 * A Label subclass whose constructors forward to Create, filling in gold text, a transparent
 * background and empty text unless these are given. Overloads taking only x and y pass a width and
 * height of 0, which Create turns into an auto-sized label. The parameterless constructor skips
 * Create and keeps plain Label settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MMTribute.Tools
{
    class CustomLabel : Label
    {
        /// <summary>
        /// Leaves every property at its Label default; nothing is positioned or coloured.
        /// </summary>
        public CustomLabel()
        {
        }

        public CustomLabel(int x, int y, int width, int height)
        {
            this.Create(x, y, width, height, Color.Gold, Color.Transparent, "");
        }

        public CustomLabel(int x, int y, int width, int height, String text)
        {
            this.Create(x, y, width, height, Color.Gold, Color.Transparent, text);
        }

        public CustomLabel(int x, int y, int width, int height, Color foreColor)
        {
            this.Create(x, y, width, height, foreColor, Color.Transparent, "");
        }
        public CustomLabel(int x, int y, int width, int height, Color foreColor, Color backColor)
        {
            this.Create(x, y, width, height, foreColor, backColor, "");
        }
        public CustomLabel(int x, int y, int width, int height, Color foreColor, String text)
        {
            this.Create(x, y, width, height, foreColor, Color.Transparent, text);
        }
        public CustomLabel(int x, int y, int width, int height, Color foreColor, Color backColor, String text)
        {
            this.Create(x, y, width, height, foreColor, backColor, text);
        }

        public CustomLabel(int x, int y) // auto-size
        {
            this.Create(x, y, 0, 0, Color.Gold, Color.Transparent, "");
        }

        public CustomLabel(int x, int y, String text)
        {
            this.Create(x, y, 0, 0, Color.Gold, Color.Transparent, text);
        }

        public CustomLabel(int x, int y, Color foreColor)
        {
            this.Create(x, y, 0, 0, foreColor, Color.Transparent, "");
        }
        public CustomLabel(int x, int y, Color foreColor, Color backColor)
        {
            this.Create(x, y, 0, 0, foreColor, backColor, "");
        }
        public CustomLabel(int x, int y, Color foreColor, String text)
        {
            this.Create(x, y, 0, 0, foreColor, Color.Transparent, text);
        }
        public CustomLabel(int x, int y, Color foreColor, Color backColor, String text)
        {
            this.Create(x, y, 0, 0, foreColor, backColor, text);
        }

        /// <summary>
        /// Only a width of 0 switches AutoSize on. A nonzero width leaves AutoSize as it was, so
        /// calling Create again on an already auto-sized label keeps it auto-sized.
        /// </summary>
        public void Create(int x, int y, int width, int height, Color foreColor, Color backColor, String text)
        {
            if (width == 0) this.AutoSize = true;
            this.BackColor = backColor;
            this.ForeColor = foreColor;
            this.Name = "";
            this.Location = new Point(x, y);
            // Size and MaximumSize take the same values. A zero dimension in MaximumSize means no
            // limit in Windows Forms, so a 0 by 0 auto-sized label can grow to fit its text.
            this.MaximumSize = this.Size = new Size(width, height);
            this.TabIndex = 0;
            // Labels built here are skipped by Tab navigation and carry an empty Name.
            this.TabStop = false;
            this.Text = text;
        }
    }
}
