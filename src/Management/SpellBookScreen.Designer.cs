namespace MMTribute.Management
{
    public partial class SpellBookScreen
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Label spellbookLabel;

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
            this.exitButton = new System.Windows.Forms.Button();
            this.spellbookLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // exitButton
            this.exitButton.BackColor = System.Drawing.Color.Black;
            this.exitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.Location = new System.Drawing.Point(888, 524);
            this.exitButton.Margin = new System.Windows.Forms.Padding(0);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(120, 40);
            this.exitButton.TabIndex = 1;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.MouseClick += new System.Windows.Forms.MouseEventHandler(exitButton_MouseClick);

            // spellbookLabel
            this.spellbookLabel.ImageKey = "(none)";
            this.spellbookLabel.Location = new System.Drawing.Point(0, 0);
            this.spellbookLabel.Name = "spellbookLabel";
            this.spellbookLabel.Size = new System.Drawing.Size(768, 576);
            this.spellbookLabel.TabIndex = 2;

            // SpellBookScreen
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1024, 576);
            this.Controls.Add(this.spellbookLabel);
            this.Controls.Add(this.exitButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Gold;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "SpellBookScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SpellBookScreen";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(SpellBookScreen_VisibleChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(SpellBookScreen_KeyPress);
            this.ResumeLayout(false);
        }
    
    }
}
