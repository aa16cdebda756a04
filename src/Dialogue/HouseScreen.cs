/*
 * Shows a house interior: a 768 by 576 scene picture on the left and a 256-wide panel on the right
 * listing the residents, each as a clickable portrait and name. Residents currently in the party's
 * NpcList are left out. Clicking either control of a resident opens a DialogueScreen owned by this
 * form in residence mode. The house keeps hold of that screen, so Exit first closes the
 * conversation and closes the house only on a later call. Ambience starts on entry when the
 * current element has one and stops when the house closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MMTribute.Core;

namespace MMTribute.Dialogue
{
    public class HouseScreen : Form
    {
        /// <summary>
        /// The conversation last opened from this house, or null before any; Exit checks whether it
        /// is visible to decide what to close.
        /// </summary>
        private DialogueScreen dialogueScreen;
        private Panel scenePanel;
        private Panel selectPanel;

        private Label residenceLabel;
        private Label exitLabel;
        private System.ComponentModel.IContainer components = null;

        public HouseScreen(string residence, List<string> names, List<string> portraits, string scene)
        {
            InitializeComponent();

            if (Status.CurrentElement.Ambience != "")
                Status.MediaScreen.PlayAmbience(Status.CurrentElement.Ambience);

            // A missing scene image only shows a message, and the panel stays without a
            // background.
            try
            {
                scenePanel.BackgroundImage = Image.FromFile(Application.StartupPath + "/Media/Images/" + scene + ".jpg");
            }
            catch
            {
                MessageBox.Show("ERROR: missing image - " + scene);
            }

            selectPanel.BackgroundImage = Image.FromFile(Application.StartupPath + "/Media/Images/panel_256x576.jpg");
            residenceLabel.Text = residence;

            // ypos advances 152 pixels per name whether or not the name is shown, so a resident
            // who is with the party leaves a gap at their slot.
            int ypos = 80;

            for (int x = 0; x < names.Count; x++)
            {
                if (!WithParty(names[x]))
                {
                    Label portraitLabel = new Label();
                    portraitLabel.BackColor = Color.White;
                    // The portrait and the name label both carry the resident's name as Name,
                    // which selectLabel_MouseClick passes on as the NPC to load.
                    portraitLabel.Name = names[x];
                    // Up to three residents form one centred column at x 88. With four or more,
                    // the first three go in a left column and the rest in a right column shifted
                    // back up by three slots: for x = 3, ypos is 80 + 3 × 152 = 536, and 536 - 456
                    // = 80, the top row again.
                    if (names.Count < 4)
                        portraitLabel.Location = new Point(88, ypos);
                    else if (x < 3)
                        portraitLabel.Location = new Point(26, ypos);
                    else
                        portraitLabel.Location = new Point(150, ypos-456);
                    portraitLabel.Size = new Size(80, 100);

                    try
                    {
                        // portraits is indexed in step with names, so it must hold at least as
                        // many entries.
                        portraitLabel.Image = Image.FromFile(Application.StartupPath + "/Characters/Portraits/" + portraits[x] + ".jpg");
                    }
                    catch
                    {
                        MessageBox.Show("Could not find or open image file: " + portraits[x] + ".jpg");
                    }

                    portraitLabel.MouseClick += new MouseEventHandler(selectLabel_MouseClick);
                    selectPanel.Controls.Add(portraitLabel);

                    Label npcLabel = new Label();
                    npcLabel.BackColor = Color.Transparent;
                    if (names.Count < 4)
                    {
                        npcLabel.Location = new Point(8, ypos + 100);
                        npcLabel.Size = new Size(240, 48);
                    }
                    else
                    {
                        // In the two-column layout, for x = 3 the name sits at 536 - 346 = 190,
                        // below the right-column portrait, which ends at 180.
                        npcLabel.Size = new Size(116, 48);
                        if (x < 3)
                            npcLabel.Location = new Point(8, ypos + 100);
                        else
                            npcLabel.Location = new Point(132, ypos - 346);
                    }
                    npcLabel.Name = names[x];
                    npcLabel.Text = names[x];
                    npcLabel.TextAlign = ContentAlignment.TopCenter;
                    npcLabel.MouseClick += new MouseEventHandler(selectLabel_MouseClick);
                    selectPanel.Controls.Add(npcLabel);
                }
                ypos += 152;
            }
        }

        public DialogueScreen DialogueScreen
        {
            get { return dialogueScreen; }
            set { dialogueScreen = value; }
        }

        public void ChangeScene(string scene)
        {
            try
            {
                scenePanel.BackgroundImage = Image.FromFile(Application.StartupPath + "/Media/Images/" + scene + ".jpg");
            }
            catch
            {
                MessageBox.Show("ERROR: missing image - " + scene);
            }
        }

        private void ToDialogueScreen(string npc)
        {
            // Passing true makes DialogueScreen.Exit leave time paused and ManagementScreenUp set,
            // because the house is still open.
            dialogueScreen = new DialogueScreen(npc, "", true);
            dialogueScreen.Show(this);
        }

        private bool WithParty(string name)
        {
            // Matches by exact name against the party's NpcList.
            foreach (Party.Npc npc in Party.Party.NpcList)
                if (npc.Name == name) return true;

            return false;
        }

        public void Exit()
        {
            // With no dialogue showing, the house itself closes, stopping ambience and resuming
            // time. With a dialogue open, only that dialogue closes and Shopping is cleared, so
            // Escape backs out one level at a time.
            if (dialogueScreen == null || !dialogueScreen.Visible)
            {
                if (Status.CurrentElement.Ambience != "")
                    Status.MediaScreen.StopAmbience();
                this.Hide();
                Status.ManagementScreenUp = false;
                TimeKeeper.Resume();
                Close();
            }
            else
            {
                if (dialogueScreen != null)
                {
                    dialogueScreen.Hide();
                    dialogueScreen.Close();
                }
                Status.Shopping = false;
            }
        }

        private void selectLabel_MouseClick(object sender, MouseEventArgs e)
        {
            foreach (Control control in selectPanel.Controls)
                if (control == sender)
                {
                    ToDialogueScreen(control.Name);
                    break;
                }
        }

        private void exitLabel_MouseClick(object sender, MouseEventArgs e)
        {
            Exit();
        }

        private void HouseScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            switch (key)
            {
                // Escape goes to Exit and every other key to Status.Relay; the event is always
                // marked handled.
                case (char)Keys.Escape: Exit(); break;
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
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.scenePanel = new System.Windows.Forms.Panel();
            this.selectPanel = new System.Windows.Forms.Panel();
            this.exitLabel = new System.Windows.Forms.Label();
            this.residenceLabel = new System.Windows.Forms.Label();
            this.selectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scenePanel
            // 
            this.scenePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.scenePanel.Location = new System.Drawing.Point(0, 0);
            this.scenePanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.scenePanel.Name = "scenePanel";
            this.scenePanel.Size = new System.Drawing.Size(768, 576);
            this.scenePanel.TabIndex = 0;
            // 
            // selectPanel
            // 
            this.selectPanel.BackColor = System.Drawing.Color.Black;
            this.selectPanel.Controls.Add(this.exitLabel);
            this.selectPanel.Controls.Add(this.residenceLabel);
            this.selectPanel.Location = new System.Drawing.Point(768, 0);
            this.selectPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.selectPanel.Name = "selectPanel";
            this.selectPanel.Size = new System.Drawing.Size(256, 576);
            this.selectPanel.TabIndex = 1;
            // 
            // exitLabel
            // 
            this.exitLabel.BackColor = System.Drawing.Color.Transparent;
            this.exitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitLabel.Location = new System.Drawing.Point(8, 520);
            this.exitLabel.Name = "exitLabel";
            this.exitLabel.Size = new System.Drawing.Size(240, 40);
            this.exitLabel.TabIndex = 2;
            this.exitLabel.Text = "Exit";
            this.exitLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.exitLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.exitLabel_MouseClick);
            // 
            // residenceLabel
            // 
            this.residenceLabel.BackColor = System.Drawing.Color.Transparent;
            this.residenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.residenceLabel.Location = new System.Drawing.Point(8, 16);
            this.residenceLabel.Name = "residenceLabel";
            this.residenceLabel.Size = new System.Drawing.Size(240, 48);
            this.residenceLabel.TabIndex = 1;
            this.residenceLabel.Text = "Residence";
            this.residenceLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // HouseScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 576);
            this.Controls.Add(this.selectPanel);
            this.Controls.Add(this.scenePanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Gold;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "HouseScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HouseScreen";
            this.TopMost = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HouseScreen_KeyPress);
            this.selectPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
