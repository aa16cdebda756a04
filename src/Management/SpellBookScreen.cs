/*
 * Shows the active character's spell book as a borderless, topmost form. It has a column of school
 * icons, a column of spell names and a background image for the selected school. The constructor
 * builds one icon label per school in Party.Party.SpellBase, plus enough spell labels for the
 * largest school. Current repaints names, colours and image from the active character's SpellBook
 * whenever the selection changes. Clicks change CurrentSchool or CurrentSpell, and a second click
 * on the chosen spell copies it into LastSchool and LastSpell; showing the form restores those
 * Last values for every occupied character, and Exit hides it and resumes the game clock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MMTribute.Magic;
using MMTribute.Party;

namespace MMTribute.Management
{
    public partial class SpellBookScreen : Form
    {
        /// <summary>
        /// One icon label per school, in SpellBase order; each label's Name holds the school name
        /// that click handling and Current compare against.
        /// </summary>
        private List<Label> schoolLabels = new List<Label>();
        /// <summary>
        /// Fixed pool of spell-name labels, as many as the largest school has spells; Current fills
        /// or blanks them for whichever school is selected.
        /// </summary>
        private List<Label> spellLabels = new List<Label>();

        public SpellBookScreen()
        {
            InitializeComponent();

            // Both columns start 24 pixels from the top of the form.
            int locY = 24;
            int maxCount = 0;
            Label label;
            foreach (BasicSchool school in Party.Party.SpellBase)
            {
                label = new Label();
                label.BackColor = Color.Transparent;
                label.Location = new Point(800, locY);
                // Name doubles as the lookup key: schoolIcon_MouseClick passes it to
                // SpellBook.School, and Current matches it against the current school's name.
                label.Name = label.Text = school.Name;
                label.Size = new Size(96, 48);
                // The path is the startup folder plus Magic/Images/icon_ and the lowercased school
                // name; a missing or unreadable file is ignored, leaving a text-only label.
                try { label.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/Magic/Images/icon_" + school.Name.ToLower() + ".gif"); }
                catch { }
                label.MouseClick += new MouseEventHandler(schoolIcon_MouseClick);
                this.schoolLabels.Add(label);
                this.Controls.Add(label);

                // Tracks the largest school so the spell column below has a label for every spell
                // of any school.
                if (school.Count > maxCount) maxCount = school.Count;
                // Spreads the icons over 480 pixels. With 5 schools the step is 480 / 4 = 120,
                // placing them at 24, 144, 264, 384 and 504.
                locY += (2 * 240) / (Party.Party.SpellBase.Count - 1);
            }

            locY = 24;
            if (maxCount > 0)
            {
                for (int i = 0; i < maxCount; i++)
                {
                    label = new Label();
                    label.BackColor = Color.Transparent;
                    // Spell labels sit right of the icon column and stack 24 pixels apart, each
                    // with a smaller font than the form's.
                    label.Location = new Point(896, locY);
                    label.Size = new Size(128, 24);
                    label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    label.MouseClick += new MouseEventHandler(spellLabel_MouseClick);
                    this.spellLabels.Add(label);
                    this.Controls.Add(label);

                    locY += 24;
                }
            }
        }

        /// <summary>
        /// Hides rather than closes, so the same form and labels are reused next time; it also
        /// clears the management flag and restarts the clock.
        /// </summary>
        public void Exit()
        {
            Hide();
            Status.ManagementScreenUp = false;
            Core.TimeKeeper.Resume();
        }

        public void Current()
        {
            // Everything below reads from the character selected by Status.ActiveCharacter.
            Character viewed = Party.Party.CharacterList[Status.ActiveCharacter];
            foreach (Label label in this.schoolLabels)
            {
                if (label.Name == viewed.SpellBook.CurrentSchool.Name)
                {
                    label.ForeColor = Color.Gold;
                    // The background image is loaded only for the matching school; if the load
                    // fails, the previous image stays.
                    try { this.spellbookLabel.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/Magic/Images/spellbook_" + viewed.SpellBook.CurrentSchool.Name.ToLower() + ".jpg"); }
                    catch { }
                }
                else label.ForeColor = Color.Silver;
            }

            for (int i = 0; i < this.spellLabels.Count; i++)
            {
                // Spell i of the current school fills label i. Gold marks CurrentSpell, white
                // marks other learned spells and silver marks unlearned ones; labels past the
                // school's size are blanked.
                if (i < viewed.SpellBook.CurrentSchool.Count)
                {
                    this.spellLabels[i].Text = viewed.SpellBook.CurrentSchool[i].Name;
                    if (viewed.SpellBook.CurrentSchool[i] == viewed.SpellBook.CurrentSpell) this.spellLabels[i].ForeColor = Color.Gold;
                    else if (viewed.SpellBook.CurrentSchool[i].Learned) this.spellLabels[i].ForeColor = Color.White;
                    else this.spellLabels[i].ForeColor = Color.Silver;
                }
                else
                {
                    this.spellLabels[i].Text = "";
                }
                // Keeps Name equal to the displayed spell name so spellLabel_MouseClick can look
                // the spell up by it.
                this.spellLabels[i].Name = this.spellLabels[i].Text;
            }
        }

        private void SpellBookScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            switch (key)
            {
                // KeyPreview is on, so this sees keys before child controls. Escape closes the
                // screen, every other key goes to Status.Relay, and the key is always marked
                // handled.
                case (char)Keys.Escape:
                    this.Exit();
                    break;

                default:
                    Status.Relay(sender, e);
                    break;
            }
            e.Handled = true;
        }


        private void schoolIcon_MouseClick(Object sender, MouseEventArgs e)
        {
            Character viewed = Party.Party.CharacterList[Status.ActiveCharacter];

            Label clicked = null;
            // Finds the icon that raised the event by comparing references.
            foreach (Label label in this.schoolLabels) if (label == sender) { clicked = label; break; }

            School thisSchool = viewed.SpellBook.School(clicked.Name);
            // Repaints only when a different school is chosen.
            if (viewed.SpellBook.CurrentSchool.Name != thisSchool.Name)
            {
                viewed.SpellBook.CurrentSchool = thisSchool;
                this.Current();
            }
        }

        private void spellLabel_MouseClick(Object sender, MouseEventArgs e)
        {
            Character viewed = Party.Party.CharacterList[Status.ActiveCharacter];

            Label clicked = null;
            foreach (Label label in this.spellLabels) if (label == sender) { clicked = label; break; }

            Spell thisSpell = viewed.SpellBook.Spell(clicked.Name);
            // Unlearned spells ignore clicks. The first click on a learned spell selects it.
            // Clicking the selected spell again stores the school and spell as LastSchool and
            // LastSpell, which the screen restores the next time it is shown.
            if (thisSpell.Learned)
            {
                if (viewed.SpellBook.CurrentSpell != thisSpell)
                {
                    viewed.SpellBook.CurrentSpell = thisSpell;
                    this.Current();
                }
                else
                {
                    viewed.SpellBook.LastSchool = viewed.SpellBook.CurrentSchool;
                    viewed.SpellBook.LastSpell = viewed.SpellBook.CurrentSpell;
                }
            }
        }

        private void exitButton_MouseClick(Object sender, MouseEventArgs e)
        {
            this.Exit();
        }

        private void SpellBookScreen_VisibleChanged(Object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // On each show, every occupied character's selection is reset to its stored Last
                // values, which drops selections not confirmed by a second click; the screen is
                // then repainted.
                foreach (Character character in Party.Party.CharacterList) if (character.Occupied)
                {
                    character.SpellBook.CurrentSchool = character.SpellBook.LastSchool;
                    character.SpellBook.CurrentSpell = character.SpellBook.LastSpell;
                }
                this.Current();
            }
        }
    }
}
