/*
 * Opens each management screen from the game screen with the keys and clicks a player would use,
 * then checks what it shows and what it changes. Everything runs inside Game.Play, so the screens
 * are the ones the game itself holds. InFront tells which tab panel is on top.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MMTribute.Core;
using MMTribute.Items;
using MMTribute.Management;
using MMTribute.Party;
using Xunit;

namespace MMTribute.Tests
{
    /// <summary>
    /// The management screens, opened from the game screen as a player does.
    /// </summary>
    public class ScreenTests
    {
        static bool InFront(Control panel)
        {
            // Index 0 in the parent's control collection is the front of the z-order, so this is
            // true for the tab panel on top.
            return panel.Parent.Controls.GetChildIndex(panel) == 0;
        }

        [Fact]
        public void CharacterScreen()
        {
            // Each action is checked right after its handler call. The screens are switched by
            // keys sent straight to them.
            Game.Play(game =>
            {
                Character aric = Party.Party.CharacterList[1];
                Game.Key(game, '1');
                CharacterScreen screen = Game.Field<CharacterScreen>(game, "characterScreen");
                Assert.True(screen.Visible);
                Game.Key(screen, 't');
                Assert.True(InFront(Game.Field<Panel>(screen, "statisticsPanel")));
                Assert.Equal("16", Game.Field<List<Label>>(screen, "attributeValueLabels").Single(l => l.Name == "Might").Text);

                Game.Key(screen, 'k');
                // The skill rows are indexed by the position SkillNamed returns. Each row is
                // clicked through its own _MouseClick method.
                object sword = Game.Field<IList>(screen, "skillInfoList")[aric.SkillNamed("Sword")];
                Game.Call(sword, "_MouseClick", null, Game.Left);
                // A left click raises Sword from 1 to 2 for 2 skill points (5 → 3). A right click
                // undoes both changes.
                Assert.Equal(2, aric.Skill("Sword").Level);
                Assert.Equal(3, aric.Skillpoints);
                Game.Call(sword, "_MouseClick", null, Game.Right);
                Assert.Equal(1, aric.Skill("Sword").Level);
                Assert.Equal(5, aric.Skillpoints);

                Game.Key(screen, 'i');
                ListBox inventory = Game.Field<ListBox>(screen, "inventoryListBox");
                aric.Items.Add(new Item("Long Sword"));
                aric.Items.Add(new Item("Leather Armour", true));
                screen.UpdateInventory();
                int damage = aric.PrimaryDamage;
                // The second-to-last item is the unidentified Long Sword, which cannot be equipped
                // until it is identified. Once equipped, it adds 6 to the primary damage.
                inventory.SelectedIndex = inventory.Items.Count - 2;
                Game.Call(screen, "equipButton_MouseClick", null, Game.Left);
                Assert.False(aric.Items[aric.Items.Count - 2].Equipped);
                Game.Call(screen, "identifyButton_MouseClick", null, Game.Left);
                Game.Call(screen, "equipButton_MouseClick", null, Game.Left);
                Assert.Equal(damage + 6, aric.PrimaryDamage);
                int armour = aric.ArmourClass;
                inventory.SelectedIndex = inventory.Items.Count - 1;
                Game.Call(screen, "equipButton_MouseClick", null, Game.Left);
                // The Leather Armour is expected to add 4 plus 1 to the armour class.
                Assert.Equal(armour + 4 + 1, aric.ArmourClass);
                // With the right hand full, a dagger goes by its second rule to the left hand.
                aric.Skill("Dagger").Level = 1;
                aric.Skill("Dagger").Mastery = "Expert";
                Item dagger = new Item("Dagger", true);
                aric.Items.Add(dagger);
                screen.UpdateInventory();
                inventory.SelectedIndex = inventory.Items.Count - 1;
                Game.Call(screen, "equipButton_MouseClick", null, Game.Left);
                Assert.Same(dagger, aric.PaperDoll.Part("lefthand").Item);
                ListBox equipment = Game.Field<ListBox>(screen, "equipmentListBox");
                // Selecting the first equipment entry and pressing equip is expected to take it
                // off again. The primary damage goes back to its value before the sword.
                equipment.SelectedIndex = 0;
                Game.Call(screen, "equipButton_MouseClick", null, Game.Left);
                Assert.Equal(damage, aric.PrimaryDamage);

                Item horseshoe = aric.Items.Single(i => i.Name == "Horseshoe");
                horseshoe.Broken = true;
                screen.UpdateInventory();
                inventory.SelectedIndex = inventory.Items.IndexOf("Horseshoe");
                Game.Call(screen, "repairButton_MouseClick", null, Game.Left);
                Assert.False(horseshoe.Broken);
                Game.Call(screen, "dropButton_MouseClick", null, Game.Left);
                Assert.DoesNotContain(horseshoe, aric.Items);
                // Switches the screen to character 2's inventory. The Horseshoe dropped by
                // character 1 can then be picked up by her.
                Game.Call(game, "ToCharacterScreen", 'i', 2);
                Character lyra = Party.Party.CharacterList[2];
                Game.Call(screen, "pickupButton_MouseClick", null, Game.Left);
                Assert.Contains(horseshoe, lyra.Items);
                inventory.SelectedIndex = inventory.Items.IndexOf("Book of Fire Bolt");
                // Reading a spell book is expected to teach the spell and remove the book from the
                // inventory.
                Game.Call(screen, "readButton_MouseClick", null, Game.Left);
                Assert.True(lyra.SpellBook.Spell("Fire Bolt").Learned);
                Assert.DoesNotContain(lyra.Items, i => i.Name == "Book of Fire Bolt");
                Game.Key(screen, (char)27);
                Assert.False(Status.ManagementScreenUp);
            });
        }

        [Fact]
        public void SpellBook()
        {
            Game.Play(game =>
            {
                Character lyra = Party.Party.CharacterList[2];
                lyra.SpellBook.Spell("Fire Bolt").Learned = true;
                Game.Key(game, '2');
                Game.Key(game, 's');
                SpellBookScreen screen = Game.Field<SpellBookScreen>(game, "spellBookScreen");
                Assert.True(screen.Visible);
                List<Label> spells = Game.Field<List<Label>>(screen, "spellLabels");
                // School label 1 is expected to list Awaken first. School 0 holds Fire Bolt.
                Game.Call(screen, "schoolIcon_MouseClick", Game.Field<List<Label>>(screen, "schoolLabels")[1], Game.Left);
                Assert.Equal("Awaken", spells[0].Text);
                Game.Call(screen, "schoolIcon_MouseClick", Game.Field<List<Label>>(screen, "schoolLabels")[0], Game.Left);
                Label fireBolt = spells.Single(l => l.Text == "Fire Bolt");
                // A learned spell is shown in White and an unlearned one in Silver. Clicking a
                // spell turns it Gold.
                Assert.Equal(System.Drawing.Color.White, fireBolt.ForeColor);
                Assert.Equal(System.Drawing.Color.Silver, spells[0].ForeColor);
                Game.Call(screen, "spellLabel_MouseClick", fireBolt, Game.Left);
                Assert.Equal(System.Drawing.Color.Gold, fireBolt.ForeColor);
                // After the second click and an exit, the reopened spell book is expected to hold
                // Fire Bolt as the current spell, still shown in Gold.
                Game.Call(screen, "spellLabel_MouseClick", fireBolt, Game.Left);
                screen.Exit();
                Game.Key(game, 's');
                Assert.Equal("Fire Bolt", lyra.SpellBook.CurrentSpell.Name);
                Assert.Equal(System.Drawing.Color.Gold, fireBolt.ForeColor);
            });
        }

        [Fact]
        public void Notes()
        {
            Game.Play(game =>
            {
                Party.Party.QuestBook.Add(new Quest { Title = "First" });
                Party.Party.QuestBook.Add(new Quest { Title = "Second" });
                // CurrentQuest is cleared so that the notes open on the first quest in the book.
                Status.CurrentQuest = null;
                // Thirty log entries are more than one page shows, so the log can be scrolled.
                for (int i = 0; i < 30; i++) Party.Party.Log.Add("day " + i + "|entry " + i);
                Game.Key(game, 'q');
                NotesScreen notes = Game.Field<NotesScreen>(game, "notesScreen");
                Assert.True(InFront(Game.Field<Panel>(notes, "questPanel")));
                Assert.Equal("First", Game.Field<Label>(notes, "titleValueLabel").Text);
                Game.Call(notes, "nextQuestLabel_MouseClick", null, Game.Left);
                Assert.Equal("Second", Game.Field<Label>(notes, "titleValueLabel").Text);
                Game.Key(notes, 'l');
                Panel log = Game.Field<Panel>(notes, "logPanel");
                Assert.True(InFront(log));
                // Log labels are named by row. The text after the '|' goes to label "0" and the
                // part before it to "t0". One click of the down button moves the first row from
                // entry 0 to entry 1.
                Assert.Equal("entry 0", Game.Named(log, "0").Text);
                Game.Call(notes, "downButton_MouseClick", null, Game.Left);
                Assert.Equal("entry 1", Game.Named(log, "0").Text);
                Assert.Equal("day 1", Game.Named(log, "t0").Text);
                Game.Call(notes, "upButton_MouseClick", null, Game.Left);
                Assert.Equal("entry 0", Game.Named(log, "0").Text);
                Game.Key(notes, 'm');
                Assert.True(InFront(Game.Field<Panel>(notes, "mapPanel")));
                Game.Key(notes, 'n');
                Assert.True(InFront(Game.Field<Panel>(notes, "autonotesPanel")));
                Game.Key(notes, (char)27);
                Assert.False(notes.Visible);
            });
        }

        [Fact]
        public void Overview()
        {
            Game.Play(game =>
            {
                Game.Key(game, 'o');
                OverviewScreen overview = Game.Field<OverviewScreen>(game, "overviewScreen");
                Assert.True(overview.Visible);
                Assert.True(InFront(overview.PartyPanel));
                // Label "31" is expected to show Grom, and label "35" character 3's current hit
                // points.
                Assert.Equal("Grom", Game.Named(overview.PartyPanel, "31").Text);
                Assert.Equal(Party.Party.CharacterList[3].Hitpoints.ToString(), Game.Named(overview.PartyPanel, "35").Text);
                // Each faction has two controls carrying its name in the reputation panel, and the
                // second one shows the value.
                Assert.Equal("60", overview.ReputationPanel.Controls.Find("Serenity", false)[1].Text);
                Assert.Equal("50", overview.ReputationPanel.Controls.Find("Mountain Folk", false)[1].Text);
                overview.Exit();
            });
        }

        [Fact]
        public void TimeRunsOnlyWhileNoScreenIsUp()
        {
            int seconds = 0;
            // The first step records the clock, and the second checks that it has moved since
            // then. 'g' is expected to open the overview screen, and the third step checks that
            // the clock stood still while it was up.
            Game.Play(game => seconds = Calendar.SecondsSinceStartOfGame,
                game => { Assert.True(Calendar.SecondsSinceStartOfGame > seconds); Game.Key(game, 'g'); seconds = Calendar.SecondsSinceStartOfGame; },
                game => { Assert.Equal(seconds, Calendar.SecondsSinceStartOfGame); Game.Field<OverviewScreen>(game, "overviewScreen").Exit(); Game.Key(game, '\r'); seconds = Calendar.SecondsSinceStartOfGame; },
                game => { Assert.True(Status.TurnBasedMode); Assert.Equal(seconds, Calendar.SecondsSinceStartOfGame); Game.Key(game, '\r'); },
                game => { System.Threading.Thread.Sleep(20); },
                game => Assert.True(Calendar.SecondsSinceStartOfGame > seconds));
        }
    }
}
