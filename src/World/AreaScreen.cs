/*
 * A borderless 576x576 form that draws a 30 by 30 tile map from the single-letter codes in ground,
 * with a stretched panel image behind it. Pressing 'z' hides the form and sets
 * Status.HideAreaScreen. Every other key is passed on to Status.Relay.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MMTribute.World
{
    public class AreaScreen : Form
    {
        /// <summary>
        /// Expected to hold 900 letters in row-major order, 30 per row; an empty string skips
        /// drawing, and a shorter string makes Substring throw while painting.
        /// </summary>
        public string ground = "";

        private System.ComponentModel.IContainer components = null;

        public AreaScreen()
        {
            // Double buffering keeps the 900 small fills per repaint from flickering.
            this.DoubleBuffered = true;
            InitializeComponent();
            this.BackgroundImage =
                Image.FromFile(Application.StartupPath + "/Media/Images/panel_672x560.jpg");
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // base.OnPaint runs only when there is a map to draw.
            if (ground != "")
            {
                base.OnPaint(pe);
                Graphics graphics = pe.Graphics;
                // Letters not listed in the switch reuse the previous tile's brush, and green
                // until a listed letter appears.
                Brush brush = Brushes.Green;
                for (int column = 1; column <= 30; column++)
                {
                    for (int row = 1; row <= 30; row++)
                    {
                        Rectangle tileRect = new Rectangle();
                        // Tiles are 16 pixels with a 32-pixel offset, so column 1 starts at x = 48
                        // and column 30 ends at x = 528, inside the 576-pixel client area.
                        tileRect.X = column * 16 + 32;
                        tileRect.Y = row * 16 + 32;
                        tileRect.Height = 16;
                        tileRect.Width = 16;
                        // For example, row 2, column 1 gives index 30 * 1 + 0 = 30, the first
                        // letter of the second row.
                        string tile = ground.Substring(30 * (row - 1) + column - 1, 1);
                        switch (tile)
                        {
                            case "G":
                                brush = Brushes.LawnGreen;
                                break;
                            case "M":
                                brush = Brushes.DarkGoldenrod;
                                break;
                            case "O":
                                brush = Brushes.Aqua;
                                break;
                            case "S":
                                brush = Brushes.Yellow;
                                break;
                            case "R":
                                brush = Brushes.Blue;
                                break;
                        }
                        graphics.FillRectangle(brush, tileRect);
                    }
                }
            }
        }

        private void AreaScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so this runs before any child control sees the key; marking it
            // handled stops further processing of the key.
            if (e.KeyChar == 'z')
            {
                Status.HideAreaScreen = true;
                this.Hide();
            }
            else
            {
                Status.Relay(sender, e);
            }
            e.Handled = true;
        }

        private void AreaScreen_MouseClick(object sender, MouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(576, 576);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(192, 0);
            this.Name = "AreaScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AreaScreen";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AreaScreen_MouseClick);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AreaScreen_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
