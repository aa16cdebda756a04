/*
 * Shows one NPC's conversation in a borderless 256-pixel-wide side panel and lets the player step
 * through it by clicking reply options. The constructor loads the dialogue file into a Dialogue
 * object and then builds the controls. Each time the conversation moves on, DisplayDialogue throws
 * every control away and rebuilds them from dialogue.Name, Profession and Lines. Clicking an
 * option passes its index to Dialogue.Continue, whose result decides between redrawing and
 * closing. Exit clears Status flags shared with the rest of the game, and the residence flag
 * decides whether time resumes here or stays paused under the calling house screen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MMTribute.Media;
using MMTribute.Core;

namespace MMTribute.Dialogue
{
    public class DialogueScreen : Form
    {
        Dialogue dialogue;

        private Label nameLabel;
        private Button exitButton;
        private Button resizeButton;
        private Label professionLabel;
        /// <summary>
        /// When true the screen was opened from a house, so Exit leaves the management screen and
        /// game time to that house screen and only sets Status.Shop to "exit".
        /// </summary>
        private bool residence;
        
        /// <summary>
        /// The constructor skips DisplayDialogue when this is true.
        /// </summary>
        private bool fatalError = false;
        private System.ComponentModel.IContainer components = null;

        public DialogueScreen(string npc, string scene, bool isresidence)
        {
            // Runs first so the form is already 256 by 576 when DisplayDialogue sizes labels and
            // places buttons from Width and Height.
            InitializeComponent();
            dialogue = new Dialogue();

            residence = isresidence;

            this.BackgroundImage = Image.FromFile(Application.StartupPath + "/Media/Images/panel_256x576.jpg");
            this.BackgroundImageLayout = ImageLayout.Stretch;

            FetchDialogue(npc);

            if (!fatalError)
            {
                DisplayDialogue();
            }
        }

        /// <summary>
        /// Lets the dialogue recompute its state, then rebuilds every control from it.
        /// </summary>
        public void RefreshScreen()
        {
            dialogue.Refresh();
            DisplayDialogue();
        }

        public void Exit()
        {
            this.Hide();
            // Shopping is cleared in both cases; only a stand-alone screen clears
            // ManagementScreenUp and resumes time.
            Status.Shopping = false;
            if (!residence)
            {
                Status.ManagementScreenUp = false;
                TimeKeeper.Resume();
            }
            else
                Status.Shop = "exit";
            Close();
        }

        /// <summary>
        /// Toggles between 576 and 768 pixels high, and any other height goes to 576. Buttons sit
        /// 32 pixels above the bottom edge, so 576 gives y 544 and 768 gives y 736, the same rule
        /// DisplayDialogue uses. Text labels are not moved.
        /// </summary>
        private void Expand()
        {
            if (this.Height == 576)
            {
                this.Height = 768;
                resizeButton.Location = new Point(48, 736);
                exitButton.Location = new Point(144, 736);
            }
            else
            {
                this.Height = 576;
                resizeButton.Location = new Point(48, 544);
                exitButton.Location = new Point(144, 544);
            }
        }

        /// <summary>
        /// Point size for every dialogue text label, the same as the form's 10.5 point font.
        /// </summary>
        private float pitch = 10.5f;

        private void FetchDialogue(string npc)
        {
            Block sub;

            // A dialogue file under the current Status.Map folder is tried first, so the same NPC
            // can speak differently per map; the shared folder is the fallback.
            sub = new Block("\\Characters\\Dialogues\\" + Status.Map + "\\" + npc);

            if (!sub.Valid)
                sub = new Block("\\Characters\\Dialogues\\" + npc);
            // If both lookups fail only a message is shown; the invalid block is still handed to
            // LoadDialogue.
            if (!sub.Valid)
                MessageBox.Show("Could not find or read from dialogue file for: " + npc);

            dialogue.LoadDialogue(sub);
        }

        public void DisplayDialogue()
        {
            // Each rebuild starts from an empty control collection, so the labels from the
            // previous step and their click handlers are dropped along with the buttons.
            this.Controls.Clear();
            nameLabel = new Label();
            professionLabel = new Label();

            resizeButton = new Button();
            exitButton = new Button();

            nameLabel.BackColor = Color.Transparent;
            nameLabel.Font = new Font("Microsoft Sans Serif", 16, FontStyle.Bold, GraphicsUnit.Point, 0);
            nameLabel.Location = new Point(8, 8);
            // Width minus 16 leaves an 8-pixel margin on each side of the 256-pixel form, giving
            // 240.
            nameLabel.Size = new Size(this.Width - 16, 30);
            nameLabel.Text = "NPC Name";
            nameLabel.TextAlign = ContentAlignment.MiddleCenter;

            professionLabel.BackColor = Color.Transparent;
            professionLabel.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
            professionLabel.Location = new Point(8, 38);
            professionLabel.Size = new Size(this.Width - 16, 20);
            professionLabel.Text = "Profession";
            professionLabel.TextAlign = ContentAlignment.MiddleCenter;

            resizeButton.BackColor = Color.Black;
            resizeButton.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            // Placed from the current Height so a rebuild after Expand keeps the buttons at the
            // bottom, e.g. 768 - 32 = 736.
            resizeButton.Location = new Point(48, this.Height - 32);
            resizeButton.Size = new Size(64, 24);
            resizeButton.TabStop = false;
            resizeButton.Text = "Resize";
            resizeButton.MouseClick += new MouseEventHandler(expandButton_MouseClick);

            exitButton.BackColor = Color.Black;
            exitButton.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            exitButton.Location = new Point(144, this.Height - 32);
            exitButton.Size = new Size(64, 24);
            exitButton.TabStop = false;
            exitButton.Text = "Exit";
            exitButton.MouseClick += new MouseEventHandler(exitButton_MouseClick);

            this.Controls.Add(nameLabel);
            this.Controls.Add(professionLabel);
            this.Controls.Add(resizeButton);
            this.Controls.Add(exitButton);

            nameLabel.Text = dialogue.Name;
            professionLabel.Text = dialogue.Profession;

            // Text starts at 66, just under the profession label, which spans 38 to 58.
            int y = 66;
     
            for (int x = 0; x < dialogue.Lines.Count; x++)
            {
                Label textLabel = new Label();
                // The label's Name carries its line index as text, which optionLabel_MouseClick
                // hands to Dialogue.Continue.
                textLabel.Name = x.ToString();

                if (x == 0)
                {
                    textLabel.Location = new Point(8, y);
                    textLabel.Font = new Font("Microsoft Sans Serif", pitch, FontStyle.Regular, GraphicsUnit.Point, 0);
                    textLabel.MaximumSize = new Size(this.Width - 16, 1200);
                }
                else
                {
                    textLabel.Location = new Point(16, y);
                    textLabel.Font = new Font("Microsoft Sans Serif", pitch, FontStyle.Italic, GraphicsUnit.Point, 0);
                    textLabel.MaximumSize = new Size(this.Width - 24, 1200);
                    textLabel.MouseClick += new MouseEventHandler(optionLabel_MouseClick);
                    textLabel.ForeColor = Color.White;
                }
                textLabel.BackColor = Color.Transparent;
                textLabel.AutoSize = true;
                textLabel.Text = dialogue.Lines[x];
                // Mono's AutoSize cuts a wrapped text to one line.
                textLabel.MinimumSize = textLabel.GetPreferredSize(textLabel.MaximumSize);
                this.Controls.Add(textLabel);

                // Each label is stacked 10 pixels below the previous one, using the height fixed
                // by MinimumSize above; a 40-pixel first label puts the next at 66 + 40 + 10 =
                // 116.
                y += textLabel.Height + 10;
            }
        }

        private void optionLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Finds the clicked label among the form's controls; Continue returning false ends the
            // conversation, and true redraws for the next step.
            foreach (Control control in this.Controls)
            {
                if (control.Equals(sender))
                {
                    if (!dialogue.Continue(control.Name))
                        Exit();
                    else
                        DisplayDialogue();
                    // DisplayDialogue has just cleared and refilled Controls, so the loop stops
                    // here instead of going on through the rebuilt collection.
                    break;
                }
            }
        }

        private void expandButton_MouseClick(object sender, MouseEventArgs e)
        {
            Expand();
        }

        private void exitButton_MouseClick(object sender, MouseEventArgs e)
        {
            Exit();
        }

        private void DialogueScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the screen, Space toggles the height and any other key goes to
            // Status.Relay; the event is marked handled in every case.
            char key = e.KeyChar;
            switch (key)
            {
                case (char)Keys.Escape: Exit(); break;
                case (char)Keys.Space: Expand(); break;
                default: Status.Relay(sender, e); break;
            }
            e.Handled = true;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Frees the background image the constructor loaded from file.
            if (disposing && BackgroundImage != null) BackgroundImage.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DialogueScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(256, 576);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Gold;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(768, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DialogueScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DialogueScreen";
            this.TopMost = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DialogueScreen_KeyPress);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
