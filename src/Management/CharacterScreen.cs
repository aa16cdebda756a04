/*
 * Shows the active character, Party.Party.CharacterList[Status.ActiveCharacter], on a borderless
 * topmost form. Its statistics, skills, inventory and awards pages are stacked panels at one spot,
 * and ToFront brings one forward and records it as the last page. Becoming visible runs
 * UpdateCharacter, which refreshes the attribute values, every SkillInfo row and, through
 * UpdateInventory, the inventory and equipment lists. Skill rows change levels and skill points on
 * click, then call back into the form to refresh everything. Inventory handlers go from a list
 * selection through SelectedItem to the character's items, recolour the action buttons gold or
 * silver, and rebuild the lists after each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MMTribute;
using MMTribute.Core;
using MMTribute.Management;
using MMTribute.Tools;
using MMTribute.World;
using MMTribute.Magic;
using MMTribute.Party;
using MMTribute.Items;

namespace MMTribute.Management
{
    public class CharacterScreen : Form
    { 

        #region information
        /// <summary>
        /// Letter of the page brought forward last: 't' statistics, 'k' skills, 'i' inventory, 'w'
        /// awards; 'j' is accepted by ToFront without moving any panel.
        /// </summary>
        char lastPage;

        // skill

        class SkillInfo
        {
            /// <summary>
            /// One row of the skills page for the skill at SkillBase index iSkill: a name label, a
            /// right-aligned level label and a mastery letter label, all put on the skills panel by
            /// the constructor.
            /// </summary>
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            System.Windows.Forms.Label valueLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label masteryLabel = new System.Windows.Forms.Label();
            /// <summary>
            /// Shared form-wide label; a row only writes its text and brings it forward.
            /// </summary>
            System.Windows.Forms.Label hoverLabel;
            int iSkill;
            /// <summary>
            /// Callback run after every click on this row, once any level change is done; the form
            /// passes one that refreshes the whole character.
            /// </summary>
            System.Windows.Forms.MouseEventHandler mouseClick;

            /// <summary>
            /// Index 0 builds no controls, but the instance is still kept so that list positions
            /// match SkillBase indexes; its handlers are never attached and Update skips it.
            /// </summary>
            public SkillInfo(int i, int x, int y, System.Windows.Forms.Panel skillsPanel, System.Windows.Forms.Label hoverLabel, System.Windows.Forms.MouseEventHandler mouseClick)
            {
                if (i > 0)
                {
                    label.Size = new System.Drawing.Size(0, 0);
                    label.AutoSize = true;
                    label.Location = new System.Drawing.Point(x, y);
                    label.Text = Party.Party.SkillBase[i].Name;
                    // Clicks on the name and on the value both raise or lower the skill; hover
                    // help is wired only to the name.
                    label.MouseClick += new System.Windows.Forms.MouseEventHandler(_MouseClick);
                    label.MouseHover += new System.EventHandler(_MouseHover);
                    label.MouseLeave += new System.EventHandler(_MouseLeave);

                    valueLabel.ForeColor = System.Drawing.Color.White;

                    // The value sits 132 pixels right of the name and the mastery letter 168
                    // right, so for a row at x 48 those columns start at 180 and 216.
                    valueLabel.Location = new System.Drawing.Point(x + 132, y);
                    valueLabel.Size = new System.Drawing.Size(36, 20);
                    valueLabel.AutoSize = true;
                    valueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
                    valueLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(_MouseClick);

                    masteryLabel.Size = new System.Drawing.Size(24, 20);
                    masteryLabel.AutoSize = true;
                    masteryLabel.Location = new System.Drawing.Point(x + 168, y);
                    masteryLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;

                    skillsPanel.Controls.Add(this.Label);
                    skillsPanel.Controls.Add(this.ValueLabel);
                    skillsPanel.Controls.Add(this.MasteryLabel);
                    skillsPanel.Controls.Add(label);
                    skillsPanel.Controls.Add(valueLabel);
                    skillsPanel.Controls.Add(masteryLabel);
                }
                this.hoverLabel = hoverLabel;
                iSkill = i;
                this.mouseClick = mouseClick;
            }

            public System.Windows.Forms.Label Label
            {
                get
                {
                    return label;
                }
                set
                {
                    label = value;
                }
            }

            public System.Windows.Forms.Label ValueLabel
            {
                get
                {
                    return valueLabel;
                }
                set
                {
                    valueLabel = value;
                }
            }

            public System.Windows.Forms.Label MasteryLabel
            {
                get
                {
                    return masteryLabel;
                }
                set
                {
                    masteryLabel = value;
                }
            }

            /// <summary>
            /// Reads the skill from whichever character is active at call time, so the same rows
            /// serve every party member.
            /// </summary>
            public void Update()
            {
                if (iSkill > 0)
                {
                    Character character = Party.Party.CharacterList[Status.ActiveCharacter];
                    if (character.Skills[iSkill].Level > 0)
                    {
                        this.valueLabel.Text = character.Skills[iSkill].Level.ToString();
                        this.masteryLabel.Text = character.Skills[iSkill].Mastery.Substring(0, 1);
                        // Turning AutoSize off lets the fixed 36-pixel width and TopRight
                        // alignment right-align the number; the empty case turns it back on.
                        this.valueLabel.AutoSize = false;

                        label.ForeColor = System.Drawing.Color.Gold;
                        // Aqua marks a raise that can be paid for: raising from level L costs L+1
                        // points, and L < Skillpoints means Skillpoints is at least L+1. Level 3
                        // with 4 points shows aqua; with 3 points it shows white.
                        if (character.Skills[iSkill].Level < character.Skillpoints)
                            this.valueLabel.ForeColor = System.Drawing.Color.Aqua;
                        else
                            this.valueLabel.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        // Level 0 shows no numbers and a silver name; a click can't raise it,
                        // since a raise needs a level above 0.
                        this.valueLabel.Text = "";
                        this.masteryLabel.Text = "";
                        this.valueLabel.AutoSize = true;
                        label.ForeColor = System.Drawing.Color.Silver;
                    }
                }
            }

            private void _MouseHover(object sender, EventArgs e)
            {
                hoverLabel.Text = Party.Party.SkillBase[iSkill].Text;
                // Brought forward so the text shows above whichever panel is in front.
                hoverLabel.BringToFront();
            }

            private void _MouseLeave(object sender, EventArgs e)
            {
                hoverLabel.Text = "";
            }

            /// <summary>
            /// The left button raises, any other button lowers. A raise from L spends L+1 points
            /// and a lowering from L refunds L, which exactly undoes the raise that reached L.
            /// Example: level 3 with 5 points, a left click gives level 4 and 1 point; a right
            /// click then gives level 3 and 5 points again.
            /// </summary>
            private void _MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                // raise or lower?
                Character character = Party.Party.CharacterList[Status.ActiveCharacter];
                int level = character.Skills[iSkill].Level;
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if ((level > 0) && (level < character.Skillpoints)) // valid raise
                    {
                        character.Skills[iSkill].Level += 1;
                        character.Skillpoints -= (level + 1);
                        character.Update();
                    }
                }
                else
                {
                    // Lowering stops at OldLevel, so only levels above that stored level can be
                    // taken back.
                    if (level > character.Skills[iSkill].OldLevel)
                    {
                        character.Skillpoints += level;
                        character.Skills[iSkill].Level -= 1;
                        character.Update();
                    }
                }
                // Runs even when no level changed, so the screen refreshes either way.
                mouseClick(sender, e);
            }
        }

        /// <summary>
        /// One entry per SkillBase index, index 0 included, built in the constructor in index
        /// order.
        /// </summary>
        List<SkillInfo> skillInfoList = new List<SkillInfo>();

        // inventory
        System.Windows.Forms.ListBox inventoryListBox = new System.Windows.Forms.ListBox();
        System.Windows.Forms.ListBox equipmentListBox = new System.Windows.Forms.ListBox();
        List<int> inventoryIndex = new List<int>(); // mapping listbox indexes to real item indexes
        /// <summary>
        /// The same mapping for equipmentListBox: position in the list box to index in
        /// character.Items.
        /// </summary>
        List<int> equipmentIndex = new List<int>();
        #endregion

        #region construction
        public CharacterScreen()
        {
            InitializeComponent();
            // The panel image is loaded from the program folder; the same Image object is then
            // shared by the statistics and awards panels.
            skillsPanel.BackgroundImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/Media/Images/panel_728x468.jpg");
            statisticsPanel.BackgroundImage = skillsPanel.BackgroundImage;
            awardsPanel.BackgroundImage = skillsPanel.BackgroundImage;
            // The inventory page is recorded as the starting last page.
            lastPage = 'i';

            inventoryListBox.BackColor = System.Drawing.Color.FloralWhite;
            inventoryListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            inventoryListBox.ForeColor = System.Drawing.Color.Black;
            inventoryListBox.FormattingEnabled = true;
            inventoryListBox.Location = new System.Drawing.Point(264, 18);
            inventoryListBox.Name = "inventoryListBox";
            inventoryListBox.Size = new System.Drawing.Size(240, 442);
            inventoryListBox.UseTabStops = false;
            inventoryListBox.MouseClick += new MouseEventHandler(inventoryListBox_MouseClick);
            // The inventory list goes on the inventory page, while the equipment list goes on the
            // paperdoll panel to the right of the page area.
            inventoryPanel.Controls.Add(inventoryListBox);


            equipmentListBox.BackColor = System.Drawing.Color.FloralWhite;
            equipmentListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            equipmentListBox.ForeColor = System.Drawing.Color.Black;
            equipmentListBox.FormattingEnabled = true;
            equipmentListBox.Location = new System.Drawing.Point(8, 356);
            equipmentListBox.Name = "equipmentListBox";
            equipmentListBox.Size = new System.Drawing.Size(240, 104);
            equipmentListBox.UseTabStops = false;
            equipmentListBox.MouseClick += new MouseEventHandler(equipmentListBox_MouseClick);
            paperdollPanel.Controls.Add(equipmentListBox);

            // The picture, price and description on the right of the inventory page are filled by
            // DisplayItem; UpdateInventory clears price and description.
            inventoryPanel.Controls.Add(itemPictureBox = new PictureBox());
            itemPictureBox.Location = new System.Drawing.Point(520, 8);
            itemPictureBox.Size = new Size(192, 192);
            itemPictureBox.BackColor = Color.Transparent;
            itemPictureBox.BackgroundImageLayout = ImageLayout.Zoom;

            inventoryPanel.Controls.Add(descriptionLabel = new CustomLabel(520, 248, 192, 212));

            inventoryPanel.Controls.Add(priceLabel = new CustomLabel(520, 218, 192, 24));
            priceLabel.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
            priceLabel.TextAlign = ContentAlignment.TopCenter;

            // item buttons

            inventoryPanel.Controls.Add(identifyButton = new CustomButton(8, 440, 80, 24, "Identify", new MouseEventHandler(identifyButton_MouseClick)));
            // Button colour is set by the selection handlers as a hint; the click handlers do not
            // read it and run whatever the colour.
            inventoryPanel.Controls.Add(repairButton = new CustomButton(92, 440, 80, 24, "Repair", new MouseEventHandler(repairButton_MouseClick)));
            inventoryPanel.Controls.Add(equipButton = new CustomButton(176, 440, 80, 24, "(Un)equip", new MouseEventHandler(equipButton_MouseClick)));
            inventoryPanel.Controls.Add(readButton = new CustomButton(8, 412, 80, 24, "Read", new MouseEventHandler(readButton_MouseClick)));
            inventoryPanel.Controls.Add(pickupButton = new CustomButton(92, 412, 80, 24, "Pick Up", new MouseEventHandler(pickupButton_MouseClick)));
            inventoryPanel.Controls.Add(dropButton = new CustomButton(176, 412, 80, 24, "Drop", new MouseEventHandler(dropButton_MouseClick)));

            // attributes

            foreach (Party.BasicAttribute ba in Party.Party.AttributeBase)
                if ((ba.X > 0) && (ba.Y > 0))
                {
                    // Only attributes with both X and Y above 0 get a row; the rest are skipped.
                    System.Windows.Forms.Label attributeNameLabel = new System.Windows.Forms.Label();
                    System.Windows.Forms.Label attributeValueLabel = new System.Windows.Forms.Label();

                    attributeNameLabel.Location = new System.Drawing.Point(ba.X, ba.Y);
                    attributeNameLabel.Size = new System.Drawing.Size(132, 20);
                    // Both labels carry the attribute's name as Name: UpdateCharacter looks up the
                    // value by the value label's Name, and the hover handler looks up help text by
                    // the name label's Name.
                    attributeNameLabel.Text = attributeNameLabel.Name = attributeValueLabel.Name = ba.Name;
                    attributeNameLabel.MouseHover += new System.EventHandler(this.StatisticsPanel_MouseHover);
                    attributeNameLabel.MouseLeave += new System.EventHandler(this.StatisticsPanel_MouseLeave);

                    // The value column is 132 pixels right of the name, the same offset as skill
                    // values.
                    attributeValueLabel.Location = new System.Drawing.Point(ba.X + 132, ba.Y);
                    attributeValueLabel.Size = new System.Drawing.Size(60, 20);
                    attributeValueLabel.ForeColor = System.Drawing.Color.White;
                    attributeValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;

                    statisticsPanel.Controls.Add(attributeNameLabel);
                    statisticsPanel.Controls.Add(attributeValueLabel);

                    // Only value labels are kept for refreshing; name labels never change.
                    attributeValueLabels.Add(attributeValueLabel);
                }

            // hoverLabel

            this.Controls.Add(hoverLabel = new CustomLabel(32, 32, 696, 80, Color.Black, Color.Cornsilk));
            // hoverLabel must exist before the skill rows below, which each store it, and it sits
            // on the form itself so it can float above any page.
            hoverLabel.AutoSize = true;

            // buttons labels and mouse handlers

            int iMagicSkills = 0;
            int iCombatSkills = 0;
            int iMiscSkills = 0;
            // Index 0 keeps these zero coordinates; its SkillInfo builds no controls, so they are
            // never used.
            int skillX = 0;
            int skillY = 0;

            // One handler shared by every skill row: after a skill click it refreshes the whole
            // character.
            System.Windows.Forms.MouseEventHandler onClick = new MouseEventHandler(doRefresh_MouseClick);

            // Skills lay out in three columns by Type, each with its own counter: Magic at x 48,
            // Combat at 268, Miscellaneous at 488, with row n at y 102 + 23n. The second Combat
            // skill lands at (268, 148), below the column headers at y 96.
            for (int i = 0; i < Party.Party.SkillBase.Count; i++)
            {
                if (i > 0)
                {
                    switch (Party.Party.SkillBase[i].Type)
                    {
                        case "Miscellaneous":
                            iMiscSkills += 1;
                            skillX = 488;
                            skillY = 102 + iMiscSkills * 23;
                            break;

                        case "Combat":
                            iCombatSkills += 1;
                            skillX = 268;
                            skillY = 102 + iCombatSkills * 23;
                            break;

                        case "Magic":
                            iMagicSkills += 1;
                            skillX = 48;
                            skillY = 102 + iMagicSkills * 23;
                            break;
                    }
                }
                skillInfoList.Add(new SkillInfo(i, skillX, skillY, skillsPanel, hoverLabel, onClick));
            }
        }

        #endregion

        #region properties
        /// <summary>
        /// Setting this moves no panel; only ToFront does.
        /// </summary>
        public char LastPage
        {
            get
            {
                return lastPage;
            }
            set
            {
                lastPage = value;
            }
        }
        #endregion

        #region main actions

        /// <summary>
        /// Brings the page for letter c forward and records c in every case, even for 'j' or a
        /// letter with no case, which move nothing.
        /// </summary>
        public void ToFront(char c)
        {
            switch (c)
            {
                case 't':
                    statisticsPanel.BringToFront();
                    break;
                case 'k':
                    skillsPanel.BringToFront();
                    break;
                case 'i':
                    inventoryPanel.BringToFront();
                    break;
                case 'w':
                    awardsPanel.BringToFront();
                    break;
                case 'j':
                    break;
            }
            lastPage = c;
        }

        /// <summary>
        /// Bands are 8 points wide from 12 up: 92 and above is Saintly, 60 to 67 Respectable, 12 to
        /// 19 Notorious, and anything under 12, negatives included, Treacherous.
        /// </summary>
        string ReputationText(int rep)
        {
            if (rep >= 92)
                return "Saintly";
            else if (rep >= 84)
                return "Angelic";
            else if (rep >= 76)
                return "Glorious";
            else if (rep >= 68)
                return "Honorable";
            else if (rep >= 60)
                return "Respectable";
            else if (rep >= 52)
                return "Average";
            else if (rep >= 44)
                return "Bad";
            else if (rep >= 36)
                return "Vile";
            else if (rep >= 28)
                return "Despicable";
            else if (rep >= 20)
                return "Monstrous";
            else if (rep >= 12)
                return "Notorious";
            else
                return "Treacherous";
        }

        /// <summary>
        /// Rebuilds both lists from scratch: equipped items go to the equipment list, the rest to
        /// inventory, each with its item index recorded. Items [sword equipped, potion, ring
        /// equipped] give equipmentIndex [0, 2] and inventoryIndex [1]. Clearing the lists drops
        /// any selection, so details and item buttons are reset here too.
        /// </summary>
        public void UpdateInventory()
        {
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];

            inventoryListBox.Items.Clear();
            inventoryIndex.Clear();
            equipmentListBox.Items.Clear();
            equipmentIndex.Clear();

            for (int index = 0; index < character.Items.Count; index++)
            {
                Item item = character.Items[index];
                if (item.Equipped)
                {
                    equipmentListBox.Items.Add(item.Display());
                    equipmentIndex.Add(index);
                }
                else
                {
                    inventoryListBox.Items.Add(item.Display());
                    inventoryIndex.Add(index);
                }
            }

            priceLabel.Text = "";
            descriptionLabel.Text = "";
            // With nothing selected every item action shows silver, except Pick Up, which is gold
            // while a dropped item is held.
            identifyButton.ForeColor = repairButton.ForeColor = equipButton.ForeColor = readButton.ForeColor = dropButton.ForeColor = Color.Silver;
            if (droppedItem == null)
                pickupButton.ForeColor = Color.Silver;
            else
                pickupButton.ForeColor = Color.Gold;
        }


        // overview

        public void UpdateCharacter()
        {
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];
            // Runs first, before any label is filled from the character.
            character.Update();

            // Name with the first letter of the gender in brackets, then race and profession on a
            // second line.
            characterNameButton.Text = character.Name + " (" + character.Gender.Substring(0, 1) + ")" + "\r\n" + character.Race + " " + character.Profession;

            // Each value label's Name holds its attribute's name, set in the constructor.
            foreach (System.Windows.Forms.Label label in attributeValueLabels)
                label.Text = character.Attribute(label.Name).Value.ToString();

            skillpointsValueLabel.Text = character.Skillpoints.ToString();
            // Green flags points still to spend.
            if (character.Skillpoints > 0)
                skillpointsValueLabel.ForeColor = System.Drawing.Color.LimeGreen;
            else
                skillpointsValueLabel.ForeColor = System.Drawing.Color.White;

            // Every row refreshes; the index 0 row returns at once.
            foreach (SkillInfo si in skillInfoList)
                si.Update();

            // inventory

            UpdateInventory();
        }

        /// <summary>
        /// Hides first, restores lastPage, then hands control back by clearing ManagementScreenUp
        /// and resuming TimeKeeper.
        /// </summary>
        public void Exit()
        {
            Hide();
            ToFront(lastPage);
            Status.ManagementScreenUp = false;
            TimeKeeper.Resume();
        }
        #endregion

        #region event handling

        //  input

        private void CharacterScreen_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview makes the form see keys before its controls. Page letters and Escape
            // are handled here, and every other key is passed on through Status.Relay.
            switch (e.KeyChar)
            {
                case 't':
                    ToFront('t');
                    break;
                case 'k':
                    ToFront('k');
                    break;
                case 'i':
                    ToFront('i');
                    break;
                case 'w':
                    ToFront('w');
                    break;
                case (char)Keys.Escape:
                    Exit();
                    break;
                default:
                    Status.Relay(sender, e);
                    break;
            }
            // Set in every branch, so no key, relayed or not, reaches the focused control.
            e.Handled = true;
        }

        // mouse

        private void statisticsButton_MouseClick(object sender, EventArgs e)
        {
            // Page buttons use the same letters as the page keys.
            ToFront('t');
        }

        private void skillsButton_MouseClick(object sender, EventArgs e)
        {
            ToFront('k');
        }

        private void inventoryButton_MouseClick(object sender, EventArgs e)
        {
            ToFront('i');
        }

        private void awardsButton_MouseClick(object sender, EventArgs e)
        {
            ToFront('w');
        }

        private void exitButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Exit();
        }

        //information passing

        private void CharacterScreen_VisibleChanged(object sender, EventArgs e)
        {
            // Refreshes only on showing; hiding raises the event too and is ignored.
            if (Visible)
                UpdateCharacter();
        }

        private void characterNameButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Slots run 1 to NrSlots. The left button steps forward, any other button backward,
            // wrapping at both ends, and the first Occupied slot becomes active. With 4 slots,
            // active slot 4 and a left click, slot 1 is tried first. At most NrSlots steps are
            // taken and the last is the starting slot, so with no other occupied slot the same
            // character is picked and refreshed.
            int iCharacter = Status.ActiveCharacter;
            for (int i = 1; i <= Status.NrSlots; i++)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    iCharacter += 1;
                    if (iCharacter > Status.NrSlots) iCharacter = 1;
                }
                else
                {
                    iCharacter -= 1;
                    if (iCharacter < 1) iCharacter = Status.NrSlots;
                }
                if (Party.Party.CharacterList[iCharacter].Occupied)
                {
                    Status.ActiveCharacter = iCharacter;
                    UpdateCharacter();
                    break;
                }
            }
        }

        /// <summary>
        /// Callback handed to every SkillInfo row.
        /// </summary>
        private void doRefresh_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UpdateCharacter();
        }

        // inventory

        Item SelectedItem()
        {
            // Inventory selection wins over equipment selection, and the list position maps
            // through its index list to character.Items; with neither list selected the result is
            // null. The index lists match the items only until they change without an
            // UpdateInventory.
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];

            int selectedIndex = inventoryListBox.SelectedIndex;
            if (selectedIndex >= 0)
                return character.Items[inventoryIndex[selectedIndex]];
            else
            {
                selectedIndex = equipmentListBox.SelectedIndex;
                if (selectedIndex >= 0)
                    return character.Items[equipmentIndex[selectedIndex]];
                else
                    return null;
            }
        }

        bool CanLearn(Item item)
        {
            // True only for a spellbook whose Read names an unlearned spell in the character's
            // SpellBook, when the character has that spell's Skill at least at its Mastery; any
            // other item gives false.
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];
            if (item.Type == "spellbook")
            {
                Spell spell = character.SpellBook.Spell(item.Read);
                if (spell != null && !spell.Learned)
                {
                    Skill skill = character.Skill(spell.Skill);
                    if (skill != null && skill.IsAtLeast(spell.Mastery))
                        return true;
                }
            }
            return false;
        }
       
        /// <summary>
        /// Created in the constructor, like descriptionLabel and hoverLabel.
        /// </summary>
        System.Windows.Forms.PictureBox itemPictureBox;
        System.Windows.Forms.Label descriptionLabel;
        Label hoverLabel;

        private void DisplayItem()
        {
            // With no selection the details stay as they were.
            Item item = SelectedItem();
            if (item != null)
            {
                // A .gif is tried first, then a .jpg. If both fail to load, the picture is cleared
                // rather than left showing the previous item, whose picture is released first.
                if (itemPictureBox.BackgroundImage != null) itemPictureBox.BackgroundImage.Dispose();
                try { itemPictureBox.BackgroundImage = Image.FromFile(Application.StartupPath + "/Items/Images/" + item.Image + ".gif"); }
                catch
                {
                    try { itemPictureBox.BackgroundImage = Image.FromFile(Application.StartupPath + "/Items/Images/" + item.Image + ".jpg"); }
                    catch
                    {
                        itemPictureBox.BackgroundImage = null;
                    }
                }

                // Identified items show text and price, with the dice formula, armour class and
                // broken mark appended in that order; a broken armour with class 5 shows its text,
                // then (+5), then (broken).
                if (item.Identified)
                {
                    descriptionLabel.Text = item.Text;
                    priceLabel.Text = item.Value.ToString();
                    identifyButton.ForeColor = System.Drawing.Color.Silver;

                    if (item.Dice != null)
                        descriptionLabel.Text += " (" + item.Dice.Formula() + ")";
                    if (item.Type == "armour")
                        descriptionLabel.Text += " (+" + item.ArmourClass.ToString() + ")";
                    if (item.Broken)
                        descriptionLabel.Text += " (broken)";

                }
                else
                {
                    // Unidentified items hide text and price behind fixed text; only the broken
                    // mark still shows, and Identify turns gold.
                    descriptionLabel.Text = "Unidentified item.";
                    priceLabel.Text = "?";
                    identifyButton.ForeColor = System.Drawing.Color.Gold;

                    if (item.Broken)
                        descriptionLabel.Text += " (broken)";
                }
                if (item.Broken)
                    repairButton.ForeColor = System.Drawing.Color.Gold;
                else
                    repairButton.ForeColor = System.Drawing.Color.Silver;

                // Spellbooks show gold only when CanLearn passes; other items whenever Read has
                // text.
                if (item.Type == "spellbook")
                {
                    if (CanLearn(item))
                        readButton.ForeColor = System.Drawing.Color.Gold;
                    else
                        readButton.ForeColor = System.Drawing.Color.Silver;
                }
                else if (item.Read != "")
                    readButton.ForeColor = System.Drawing.Color.Gold;
                else
                    readButton.ForeColor = System.Drawing.Color.Silver;
            }
        }

        private void inventoryListBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clearing the equipment selection makes SelectedItem read this list.
            if (inventoryListBox.SelectedItem != null)
            {
                equipmentListBox.ClearSelected();
                // Quest items show Drop in silver.
                if (SelectedItem().Quest)
                    dropButton.ForeColor = System.Drawing.Color.Silver;
                else
                    dropButton.ForeColor = System.Drawing.Color.Gold;
                // CanEquip also stores equipPlace for this item as a side effect.
                if (CanEquip(SelectedItem()))
                    equipButton.ForeColor = System.Drawing.Color.Gold;
                else
                    equipButton.ForeColor = System.Drawing.Color.Silver;
                DisplayItem();
            }
        }

        private void equipmentListBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (equipmentListBox.SelectedItem != null)
            {
                // Everything in this list is equipped: Drop shows silver and the equip button,
                // which unequips from here, shows gold.
                dropButton.ForeColor = System.Drawing.Color.Silver;
                equipButton.ForeColor = System.Drawing.Color.Gold;
                inventoryListBox.ClearSelected();
                DisplayItem();
            }
        }

        private void identifyButton_MouseClick(object sender, MouseEventArgs e)
        {
            Item item = SelectedItem();
            if (item != null)
            {
                Status.MediaScreen.Sound("jingle1");
                item.Identified = true;
                // Only the selected entry's text is replaced, in whichever list holds the
                // selection, without rebuilding both lists.
                if (inventoryListBox.SelectedItem != null)
                    inventoryListBox.Items[inventoryListBox.SelectedIndex] = item.Display();
                else
                    equipmentListBox.Items[equipmentListBox.SelectedIndex] = item.Display();

                DisplayItem();
            }
        }

        private void repairButton_MouseClick(object sender, MouseEventArgs e)
        {
            Item item = SelectedItem();
            if (item != null)
            {
                Status.MediaScreen.Sound("repair");
                // The list text is left as it is; only the details are redrawn.
                item.Broken = false;

                DisplayItem();
            }
        }

        /// <summary>
        /// The place of the rule that CanEquip last found free, where the equip button puts the item.
        /// </summary>
        private string equipPlace;

        /// <summary>
        /// Broken or unidentified items and items with no EquipRules never equip. Otherwise rules
        /// are tried in order. A rule is skipped when its skill is at level 0 for the character or
        /// falls short of its Mastery, and the first remaining rule whose Place the paper doll
        /// accepts wins. An empty Skill or Mastery sets no requirement of that kind.
        /// </summary>
        private bool CanEquip(Item item)
        {
            //check if it's broken, identified, and that there are any ways to equip it at all

            if (item.Broken)
                return false;

            if (!item.Identified)
                return false;

            if (item.EquipRules.Count == 0)
                return false; // no rules == no equipping
            else
            {
                Character character = Party.Party.CharacterList[Status.ActiveCharacter];
                foreach (EquipRule equipRule in item.EquipRules)
                {
                    // do you have the skill?
                    if (equipRule.Skill != "" && character.Skill(equipRule.Skill).Level == 0)
                        continue;

                    // enough mastery for you with this skill?
                    if (equipRule.Mastery != "" && !character.Skill(equipRule.Skill).IsAtLeast(equipRule.Mastery))
                        continue;

                    // are there any good empty places on your body for this thing?
                    if (character.PaperDoll.CanEquip(item, equipRule.Place))
                    {
                        // Read by equipButton_MouseClick, which equips at this place straight
                        // after calling this method.
                        equipPlace = equipRule.Place;
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Holds at most one dropped item; a new drop replaces it, and Pick Up gives it to
        /// whichever character is active then.
        /// </summary>
        private Item droppedItem = null;

        private void equipButton_MouseClick(object sender, MouseEventArgs e)
        {
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];

            Item item = SelectedItem();
            if (item != null)
            {
                // The list holding the selection decides the action: inventory equips, equipment
                // unequips.
                if (inventoryListBox.SelectedIndex >= 0)
                {
                    // Called again here so that equipPlace belongs to this item and to the paper
                    // doll as it is now.
                    if (CanEquip(item))
                    {
                        Status.MediaScreen.Sound("equip");
                        // The item is placed at the place of the rule that CanEquip found.
                        character.PaperDoll.Equip(item, equipPlace);
                        // A full refresh of attributes, skills and lists, not only the inventory.
                        UpdateCharacter();
                    }
                }
                else
                {
                    Status.MediaScreen.Sound("unequip");
                    // Any item in the equipment list is unequipped with no condition checked.
                    character.PaperDoll.UnEquip(item);
                    UpdateCharacter();
                }
            }
        }

        private void readButton_MouseClick(object sender, MouseEventArgs e)
        {
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];

            Item item = SelectedItem();

            if (item != null)
            {
                // Items with an empty Read do nothing.
                if (item.Read != "")
                {
                    // A learnable spellbook is used up: the spell is marked learned and the book
                    // is removed from the items.
                    if (CanLearn(item))
                    {
                        Status.MediaScreen.Sound("jingle2");
                        character.SpellBook.Spell(item.Read).Learned = true;
                        character.Items.Remove(item);
                        UpdateInventory();
                    }
                    else
                    {
                        Status.MediaScreen.Sound("jingle1");
                        // Otherwise the Read text itself is shown in place of the description; for
                        // a spellbook that can't be learned, this is the same text CanLearn passed
                        // to SpellBook.Spell.
                        descriptionLabel.Text = item.Read;
                    }
                }
            }
        }

        private void pickupButton_MouseClick(object sender, MouseEventArgs e)
        {
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];

            // Nothing happens while no item is held; after pickup the slot is empty again.
            if (droppedItem != null)
            {
                Status.MediaScreen.Sound("item");
                character.Items.Add(droppedItem);
                droppedItem = null;
                UpdateInventory();
            }
        }

        private void dropButton_MouseClick(object sender, MouseEventArgs e)
        {
            Character character = Party.Party.CharacterList[Status.ActiveCharacter];

            Item item = SelectedItem();
            if (item != null)
            {
                // Equipped and quest items can't be dropped; a dropped item leaves the character
                // and waits in droppedItem.
                if (!item.Equipped && !item.Quest)
                {
                    Status.MediaScreen.Sound("irondropped");
                    droppedItem = item;
                    character.Items.Remove(item);
                    UpdateInventory();
                }
            }
        }

        // attribute moused over
        private void StatisticsPanel_MouseHover(object sender, EventArgs e)
        {
            // The foreach casts every control in the panel to Label, which relies on the designer
            // code and the constructor adding only labels there.
            foreach (Label label in statisticsPanel.Controls)
                if (label == sender)
                {
                    // The sender's Name is the attribute name set in the constructor; a name with
                    // no BasicAttribute leaves the hover text unchanged.
                    BasicAttribute ba = Party.Party.AttributeBase.Attribute(label.Name);
                    if (ba != null)
                    {
                        hoverLabel.Text = ba.Text;
                        hoverLabel.BringToFront();
                    }
                    break;
                }
        }

        private void StatisticsPanel_MouseLeave(object sender, EventArgs e)
        {
            hoverLabel.Text = "";
        }
        
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components, then the form and its controls through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the fixed controls: five page buttons along the bottom, the name button, the
        /// paperdoll panel on the right and four 728 by 468 page panels all at (16, 16), so only
        /// the front one shows. KeyPreview lets CharacterScreen_KeyPress see keys first, and
        /// VisibleChanged triggers the refresh.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterScreen));
            this.statisticsButton = new System.Windows.Forms.Button();
            this.skillsButton = new System.Windows.Forms.Button();
            this.inventoryButton = new System.Windows.Forms.Button();
            this.awardsButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.paperdollPanel = new System.Windows.Forms.Panel();
            this.inventoryPanel = new System.Windows.Forms.Panel();
            this.characterNameButton = new System.Windows.Forms.Button();
            this.statisticsPanel = new System.Windows.Forms.Panel();
            this.statisticsLabel = new System.Windows.Forms.Label();
            this.skillsPanel = new System.Windows.Forms.Panel();
            this.miscSkillsLabel = new System.Windows.Forms.Label();
            this.combatSkillsLabel = new System.Windows.Forms.Label();
            this.magicSkillsLabel = new System.Windows.Forms.Label();
            this.skillpointsValueLabel = new System.Windows.Forms.Label();
            this.skillpointsLabel = new System.Windows.Forms.Label();
            this.skillsLabel = new System.Windows.Forms.Label();
            this.awardsPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.awardsLabel = new System.Windows.Forms.Label();
            this.statisticsPanel.SuspendLayout();
            this.skillsPanel.SuspendLayout();
            this.awardsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // statisticsButton
            // 
            this.statisticsButton.BackColor = System.Drawing.Color.Black;
            this.statisticsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statisticsButton.ForeColor = System.Drawing.Color.Gold;
            this.statisticsButton.Location = new System.Drawing.Point(20, 512);
            this.statisticsButton.Name = "statisticsButton";
            this.statisticsButton.Size = new System.Drawing.Size(120, 40);
            this.statisticsButton.TabIndex = 0;
            this.statisticsButton.Text = "Statistics";
            this.statisticsButton.UseVisualStyleBackColor = false;
            this.statisticsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.statisticsButton_MouseClick);
            // 
            // skillsButton
            // 
            this.skillsButton.BackColor = System.Drawing.Color.Black;
            this.skillsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skillsButton.ForeColor = System.Drawing.Color.Gold;
            this.skillsButton.Location = new System.Drawing.Point(168, 512);
            this.skillsButton.Name = "skillsButton";
            this.skillsButton.Size = new System.Drawing.Size(120, 40);
            this.skillsButton.TabIndex = 1;
            this.skillsButton.Text = "Skills";
            this.skillsButton.UseVisualStyleBackColor = false;
            this.skillsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.skillsButton_MouseClick);
            // 
            // inventoryButton
            // 
            this.inventoryButton.BackColor = System.Drawing.Color.Black;
            this.inventoryButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inventoryButton.ForeColor = System.Drawing.Color.Gold;
            this.inventoryButton.Location = new System.Drawing.Point(316, 512);
            this.inventoryButton.Name = "inventoryButton";
            this.inventoryButton.Size = new System.Drawing.Size(120, 40);
            this.inventoryButton.TabIndex = 2;
            this.inventoryButton.Text = "Inventory";
            this.inventoryButton.UseVisualStyleBackColor = false;
            this.inventoryButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.inventoryButton_MouseClick);
            // 
            // awardsButton
            // 
            this.awardsButton.BackColor = System.Drawing.Color.Black;
            this.awardsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.awardsButton.ForeColor = System.Drawing.Color.Gold;
            this.awardsButton.Location = new System.Drawing.Point(464, 512);
            this.awardsButton.Name = "awardsButton";
            this.awardsButton.Size = new System.Drawing.Size(120, 40);
            this.awardsButton.TabIndex = 3;
            this.awardsButton.Text = "Awards";
            this.awardsButton.UseVisualStyleBackColor = false;
            this.awardsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.awardsButton_MouseClick);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Black;
            this.exitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.ForeColor = System.Drawing.Color.Gold;
            this.exitButton.Location = new System.Drawing.Point(612, 512);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(120, 40);
            this.exitButton.TabIndex = 4;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.exitButton_MouseClick);
            // 
            // paperdollPanel
            // 
            this.paperdollPanel.BackColor = System.Drawing.Color.Black;
            this.paperdollPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paperdollPanel.BackgroundImage")));
            this.paperdollPanel.Location = new System.Drawing.Point(752, 16);
            this.paperdollPanel.Name = "paperdollPanel";
            this.paperdollPanel.Size = new System.Drawing.Size(256, 468);
            this.paperdollPanel.TabIndex = 5;
            // 
            // inventoryPanel
            // 
            this.inventoryPanel.BackColor = System.Drawing.Color.DarkBlue;
            this.inventoryPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("inventoryPanel.BackgroundImage")));
            this.inventoryPanel.Location = new System.Drawing.Point(16, 16);
            this.inventoryPanel.Name = "inventoryPanel";
            this.inventoryPanel.Size = new System.Drawing.Size(728, 468);
            this.inventoryPanel.TabIndex = 6;
            // 
            // characterNameButton
            // 
            this.characterNameButton.BackColor = System.Drawing.Color.Black;
            this.characterNameButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.characterNameButton.ForeColor = System.Drawing.Color.Gold;
            this.characterNameButton.Location = new System.Drawing.Point(760, 492);
            this.characterNameButton.Name = "characterNameButton";
            this.characterNameButton.Size = new System.Drawing.Size(240, 80);
            this.characterNameButton.TabIndex = 7;
            this.characterNameButton.Text = "(character name)";
            this.characterNameButton.UseVisualStyleBackColor = false;
            this.characterNameButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.characterNameButton_MouseClick);
            // 
            // statisticsPanel
            // 
            this.statisticsPanel.BackColor = System.Drawing.Color.Black;
            this.statisticsPanel.Controls.Add(this.statisticsLabel);
            this.statisticsPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statisticsPanel.ForeColor = System.Drawing.Color.Gold;
            this.statisticsPanel.Location = new System.Drawing.Point(16, 16);
            this.statisticsPanel.Name = "statisticsPanel";
            this.statisticsPanel.Size = new System.Drawing.Size(728, 468);
            this.statisticsPanel.TabIndex = 8;
            // 
            // statisticsLabel
            // 
            this.statisticsLabel.AutoSize = true;
            this.statisticsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statisticsLabel.Location = new System.Drawing.Point(48, 48);
            this.statisticsLabel.Name = "statisticsLabel";
            this.statisticsLabel.Size = new System.Drawing.Size(110, 26);
            this.statisticsLabel.TabIndex = 0;
            this.statisticsLabel.Text = "Statistics";
            // 
            // skillsPanel
            // 
            this.skillsPanel.BackColor = System.Drawing.Color.Black;
            this.skillsPanel.Controls.Add(this.miscSkillsLabel);
            this.skillsPanel.Controls.Add(this.combatSkillsLabel);
            this.skillsPanel.Controls.Add(this.magicSkillsLabel);
            this.skillsPanel.Controls.Add(this.skillpointsValueLabel);
            this.skillsPanel.Controls.Add(this.skillpointsLabel);
            this.skillsPanel.Controls.Add(this.skillsLabel);
            this.skillsPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skillsPanel.ForeColor = System.Drawing.Color.Gold;
            this.skillsPanel.Location = new System.Drawing.Point(16, 16);
            this.skillsPanel.Name = "skillsPanel";
            this.skillsPanel.Size = new System.Drawing.Size(728, 468);
            this.skillsPanel.TabIndex = 9;
            // 
            // miscSkillsLabel
            // 
            this.miscSkillsLabel.AutoSize = true;
            this.miscSkillsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miscSkillsLabel.Location = new System.Drawing.Point(488, 96);
            this.miscSkillsLabel.Name = "miscSkillsLabel";
            this.miscSkillsLabel.Size = new System.Drawing.Size(122, 20);
            this.miscSkillsLabel.TabIndex = 5;
            this.miscSkillsLabel.Text = "Miscellaneous";
            // 
            // combatSkillsLabel
            // 
            this.combatSkillsLabel.AutoSize = true;
            this.combatSkillsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combatSkillsLabel.Location = new System.Drawing.Point(268, 96);
            this.combatSkillsLabel.Name = "combatSkillsLabel";
            this.combatSkillsLabel.Size = new System.Drawing.Size(71, 20);
            this.combatSkillsLabel.TabIndex = 4;
            this.combatSkillsLabel.Text = "Combat";
            // 
            // magicSkillsLabel
            // 
            this.magicSkillsLabel.AutoSize = true;
            this.magicSkillsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.magicSkillsLabel.Location = new System.Drawing.Point(48, 96);
            this.magicSkillsLabel.Name = "magicSkillsLabel";
            this.magicSkillsLabel.Size = new System.Drawing.Size(56, 20);
            this.magicSkillsLabel.TabIndex = 3;
            this.magicSkillsLabel.Text = "Magic";
            // 
            // skillpointsValueLabel
            // 
            this.skillpointsValueLabel.ForeColor = System.Drawing.Color.White;
            this.skillpointsValueLabel.Location = new System.Drawing.Point(584, 48);
            this.skillpointsValueLabel.Name = "skillpointsValueLabel";
            this.skillpointsValueLabel.Size = new System.Drawing.Size(96, 20);
            this.skillpointsValueLabel.TabIndex = 2;
            this.skillpointsValueLabel.Text = "0";
            this.skillpointsValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // skillpointsLabel
            // 
            this.skillpointsLabel.Location = new System.Drawing.Point(488, 48);
            this.skillpointsLabel.Name = "skillpointsLabel";
            this.skillpointsLabel.Size = new System.Drawing.Size(96, 20);
            this.skillpointsLabel.TabIndex = 1;
            this.skillpointsLabel.Text = "Skill Points";
            // 
            // skillsLabel
            // 
            this.skillsLabel.AutoSize = true;
            this.skillsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skillsLabel.Location = new System.Drawing.Point(48, 48);
            this.skillsLabel.Name = "skillsLabel";
            this.skillsLabel.Size = new System.Drawing.Size(70, 26);
            this.skillsLabel.TabIndex = 0;
            this.skillsLabel.Text = "Skills";
            // 
            // awardsPanel
            // 
            this.awardsPanel.BackColor = System.Drawing.Color.Black;
            this.awardsPanel.Controls.Add(this.pictureBox1);
            this.awardsPanel.Controls.Add(this.awardsLabel);
            this.awardsPanel.ForeColor = System.Drawing.Color.Gold;
            this.awardsPanel.Location = new System.Drawing.Point(16, 16);
            this.awardsPanel.Name = "awardsPanel";
            this.awardsPanel.Size = new System.Drawing.Size(728, 468);
            this.awardsPanel.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(431, 207);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 8);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // awardsLabel
            // 
            this.awardsLabel.AutoSize = true;
            this.awardsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.awardsLabel.Location = new System.Drawing.Point(48, 48);
            this.awardsLabel.Name = "awardsLabel";
            this.awardsLabel.Size = new System.Drawing.Size(91, 26);
            this.awardsLabel.TabIndex = 0;
            this.awardsLabel.Text = "Awards";
            // 
            // CharacterScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 576);
            this.Controls.Add(this.awardsPanel);
            this.Controls.Add(this.skillsPanel);
            this.Controls.Add(this.statisticsPanel);
            this.Controls.Add(this.characterNameButton);
            this.Controls.Add(this.inventoryPanel);
            this.Controls.Add(this.paperdollPanel);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.awardsButton);
            this.Controls.Add(this.inventoryButton);
            this.Controls.Add(this.skillsButton);
            this.Controls.Add(this.statisticsButton);
            this.ForeColor = System.Drawing.Color.Gold;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "CharacterScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Inventory";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.CharacterScreen_VisibleChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CharacterScreen_KeyPress);
            this.statisticsPanel.ResumeLayout(false);
            this.statisticsPanel.PerformLayout();
            this.skillsPanel.ResumeLayout(false);
            this.skillsPanel.PerformLayout();
            this.awardsPanel.ResumeLayout(false);
            this.awardsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The six item action buttons are created in the constructor, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button identifyButton;
        private System.Windows.Forms.Button repairButton;
        private System.Windows.Forms.Button equipButton;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.Button pickupButton;
        private System.Windows.Forms.Button dropButton;
        private System.Windows.Forms.Button statisticsButton;
        private System.Windows.Forms.Button skillsButton;
        private System.Windows.Forms.Button inventoryButton;
        private System.Windows.Forms.Button awardsButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Panel paperdollPanel;
        private System.Windows.Forms.Panel inventoryPanel;
        private System.Windows.Forms.Button characterNameButton;
        private System.Windows.Forms.Panel statisticsPanel;
        /// <summary>
        /// Value labels of the displayed attributes, each named after its attribute and filled by
        /// UpdateCharacter.
        /// </summary>
        private List<Label> attributeValueLabels = new List<System.Windows.Forms.Label>();
        private System.Windows.Forms.Label statisticsLabel;
        private System.Windows.Forms.Panel skillsPanel;
        private System.Windows.Forms.Label skillsLabel;
        private System.Windows.Forms.Panel awardsPanel;
        /// <summary>
        /// Replaced in the constructor by a CustomLabel on the inventory page.
        /// </summary>
        private System.Windows.Forms.Label priceLabel = new System.Windows.Forms.Label();
        private System.Windows.Forms.Label awardsLabel;
        private System.Windows.Forms.Label skillpointsValueLabel;
        private System.Windows.Forms.Label skillpointsLabel;
        private System.Windows.Forms.Label miscSkillsLabel;
        private System.Windows.Forms.Label combatSkillsLabel;
        private System.Windows.Forms.Label magicSkillsLabel;
        private PictureBox pictureBox1;
    }
}
