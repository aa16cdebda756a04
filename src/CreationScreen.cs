/*
 * Edits the starting party before play. The constructor fills one slot per Status.NrSlots from the
 * party data, and InitializeComponent then builds controls from that list. Each click handler
 * changes the current character and redraws it through RefreshCharacter. Save writes the occupied
 * characters back to Characters\Party.txt, and Play hands every slot to Party.CharacterList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MMTribute.Party;
using MMTribute.Tools;

namespace MMTribute
{
    /// <summary>
    /// Creates the party from Characters\Party with Character's creation rules, one occupied slot
    /// at a time. Play hands the party to Party.CharacterList and closes with DialogResult.OK.
    /// </summary>
    public class CreationScreen : Form
    {
        /// <summary>
        /// Index 0 is the placeholder and indexes 1 to NrSlots are the slots, matching the slot
        /// buttons and keys.
        /// </summary>
        List<Character> characters = new List<Character>();
        /// <summary>
        /// The character every click handler edits; ShowSlot sets it.
        /// </summary>
        Character current;
        TextBox nameTextBox;
        Label genderLabel;
        Label raceLabel;
        Label professionLabel;
        Label pointsLabel;
        /// <summary>
        /// Paired by index with each character's Statistics; Stat_MouseClick finds the stat through
        /// the sender's position here.
        /// </summary>
        List<Label> statLabels = new List<Label>();
        List<Label> skillLabels = new List<Label>();

        public CreationScreen()
        {
            // Slot 0 is the blank placeholder that the game keeps before the party.
            characters.Add(new Character());
            Block partyBlock = new Block("\\Characters\\Party");
            for (int i = 1; i <= Status.NrSlots; i++)
            {
                Character character = new Character();
                // Each slot calls Strip once on the party block; a slot whose block is not Valid
                // stays unoccupied with default values.
                Block characterBlock = partyBlock.Strip("character");
                if (characterBlock.Valid)
                {
                    character.LoadStartingCharacter(characterBlock);
                    character.Occupied = true;
                }
                characters.Add(character);
            }
            // Runs after the loop, because it reads Occupied to decide the slot buttons and
            // characters[0].Statistics to build the stat rows.
            InitializeComponent();
            ShowSlot(1);
        }

        void ShowSlot(int i)
        {
            // An unoccupied slot is ignored, so current keeps the character shown before.
            if (!characters[i].Occupied) return;
            current = characters[i];
            // Setting Text raises TextChanged, which writes into current.Name, so current must
            // already be switched here or the old character would take the new name.
            nameTextBox.Text = current.Name;
            RefreshCharacter();
        }

        void RefreshCharacter()
        {
            genderLabel.Text = current.Gender;
            raceLabel.Text = current.Race;
            professionLabel.Text = current.Profession;
            for (int i = 0; i < statLabels.Count; i++)
            {
                statLabels[i].Text = current.Statistics[i].Value.ToString();
                statLabels[i].ForeColor = current.StatColor(current.Statistics[i].Name);
            }
            pointsLabel.Text = current.Statpoints.ToString();
            pointsLabel.ForeColor = current.StatColor("Statpoints");
            // Each skill value is an index into Party.SkillBase.
            int[] skills = { current.Skill1, current.Skill2, current.Skill3, current.Skill4 };
            for (int i = 0; i < 4; i++)
                skillLabels[i].Text = Party.Party.SkillBase[skills[i]].Name;
        }

        void Gender_MouseClick(object sender, MouseEventArgs e)
        {
            current.Gender = current.Gender == "Male" ? "Female" : "Male";
            RefreshCharacter();
        }

        void Race_MouseClick(object sender, MouseEventArgs e)
        {
            RaceBase races = Party.Party.RaceBase;
            // Moves to the next race and wraps around: with 4 races, index 3 gives (3 + 1) % 4 =
            // 0.
            current.StartCharacter(races[(races.IndexOf(races.Race(current.Race)) + 1) % races.Count].Name);
            RefreshCharacter();
        }

        void Profession_MouseClick(object sender, MouseEventArgs e)
        {
            // Any profession other than "Explorer" becomes "Explorer"; SetSkills then runs for the
            // new profession.
            current.Profession = current.Profession == "Explorer" ? "Student" : "Explorer";
            current.SetSkills();
            RefreshCharacter();
        }

        void Stat_MouseClick(object sender, MouseEventArgs e)
        {
            int i = statLabels.IndexOf((Label)sender);
            // A right click passes true, and the returned amount is added as is.
            current.Statistics[i].Value += current.StatChange(i, e.Button == MouseButtons.Right);
            RefreshCharacter();
        }

        void Skill_MouseClick(object sender, MouseEventArgs e)
        {
            switch (skillLabels.IndexOf((Label)sender))
            {
                // The first two skill labels take mandatory skills, the last two take available
                // ones.
                case 0: current.Skill1 = current.NextMandatory(current.Skill1); break;
                case 1: current.Skill2 = current.NextMandatory(current.Skill2); break;
                case 2: current.Skill3 = current.NextAvailable(current.Skill3); break;
                case 3: current.Skill4 = current.NextAvailable(current.Skill4); break;
            }
            RefreshCharacter();
        }

        internal void Save()
        {
            using (StreamWriter writer = new StreamWriter(Path.Combine(Application.StartupPath, "Characters", "Party.txt")))
            {
                foreach (Character character in characters)
                {
                    // Unoccupied slots are not written, so the file holds only occupied
                    // characters, in slot order.
                    if (!character.Occupied) continue;
                    writer.WriteLine("<character>");
                    character.SaveStartingCharacter(writer);
                    writer.WriteLine("</character>");
                }
            }
        }

        internal void Play()
        {
            // Every slot is added, placeholder and unoccupied ones too, so a CharacterList index
            // equals its slot number.
            Party.Party.Clear();
            foreach (Character character in characters)
            {
                if (character.Occupied) character.CompleteStartingCharacter();
                Party.Party.CharacterList.Add(character);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        void Back()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CreationScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits pick slots only while the name box lacks focus: with NrSlots 5, keys '1' to
            // '5' are accepted.
            if (e.KeyChar == (char)Keys.Escape)
                Back();
            else if (!nameTextBox.Focused && e.KeyChar >= '1' && e.KeyChar <= '0' + Status.NrSlots)
                ShowSlot(e.KeyChar - '0');
            else
                return;
            // Only handled keys get here; other keys return above and reach the focused control.
            e.Handled = true;
        }

        Label AddLabel(int x, int y, string text, MouseEventHandler onClick)
        {
            // Captions left of x = 200 end where the values begin.
            Label label = new CustomLabel(x, y, x < 200 ? 150 : 240, 28, text);
            // Only clickable labels turn white; captions keep the form's gold.
            if (onClick != null)
            {
                label.ForeColor = Color.White;
                label.MouseClick += onClick;
            }
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Stat rows are 32 pixels apart from y 348, so with 8 statistics the "Points left" row is
        /// at 348 + 256 = 604.
        /// </summary>
        private void InitializeComponent()
        {
            Font = new Font("Microsoft Sans Serif", 14F);
            Controls.Add(new CustomLabel(48, 48, "Party") { Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold) });
            for (int i = 1; i <= Status.NrSlots; i++)
            {
                int slot = i;
                if (characters[i].Occupied)
                    Controls.Add(new CustomButton(48 + 64 * (i - 1), 96, 56, 40, i.ToString(), (s, e) => ShowSlot(slot)));
            }
            AddLabel(48, 168, "Name", null);
            nameTextBox = new TextBox();
            nameTextBox.Location = new Point(200, 166);
            nameTextBox.Size = new Size(240, 28);
            nameTextBox.TextChanged += (s, e) => current.Name = nameTextBox.Text;
            Controls.Add(nameTextBox);
            AddLabel(48, 208, "Gender", null);
            genderLabel = AddLabel(200, 208, "", Gender_MouseClick);
            AddLabel(48, 248, "Race", null);
            raceLabel = AddLabel(200, 248, "", Race_MouseClick);
            AddLabel(48, 288, "Profession", null);
            professionLabel = AddLabel(200, 288, "", Profession_MouseClick);
            for (int i = 0; i < characters[0].Statistics.Count; i++)
            {
                AddLabel(48, 348 + 32 * i, characters[0].Statistics[i].Name, null);
                statLabels.Add(AddLabel(200, 348 + 32 * i, "", Stat_MouseClick));
            }
            AddLabel(48, 348 + 32 * statLabels.Count, "Points left", null);
            pointsLabel = AddLabel(200, 348 + 32 * statLabels.Count, "", null);
            AddLabel(560, 168, "Skills", null);
            for (int i = 0; i < 4; i++)
                skillLabels.Add(AddLabel(560, 208 + 40 * i, "", Skill_MouseClick));
            Controls.Add(new CustomButton(520, 680, 140, 40, "Save", (s, e) => Save()));
            Controls.Add(new CustomButton(680, 680, 140, 40, "Play", (s, e) => Play()));
            Controls.Add(new CustomButton(840, 680, 140, 40, "Back", (s, e) => Back()));

            BackColor = Color.Black;
            ClientSize = new Size(1024, 768);
            ForeColor = Color.Gold;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "CreationScreen";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CreationScreen";
            KeyPress += CreationScreen_KeyPress;
        }
    }
}
