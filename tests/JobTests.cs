/*
 * Plays each job on the shipped data through the screens' own handlers, by way of Game.Play. Each
 * lambda is one step, and each step runs in its own pass of the game loop. Work that the loop does
 * between passes shows up only in the next step, such as showing a shop or moving the party to
 * another map. A screen that one step opens and a later step checks is kept in a local declared
 * before Play. Party and Status are static, so each test begins by setting any gold it counts on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MMTribute.Core;
using MMTribute.Dialogue;
using MMTribute.Items;
using MMTribute.Management;
using MMTribute.Party;
using MMTribute.World;
using Xunit;

namespace MMTribute.Tests
{
    /// <summary>
    /// Each job of the game, played from the game screen on the shipped data.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// A property rather than a field, so that each use reads the party that the current Play
        /// has just built, not one from an earlier test.
        /// </summary>
        static Character Aric { get { return Party.Party.CharacterList[1]; } }

        /// <summary>
        /// ListBox.Items is a non-generic collection, so its entries are turned into strings here
        /// before being compared. For example, a shelf holding only the dagger gives the list
        /// "Dagger".
        /// </summary>
        static List<string> Names(IEnumerable items)
        {
            return items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        [Fact]
        public void ProvinceMap()
        {
            // Declared outside the steps because the later steps check whether the same area
            // screen has been hidden and shown again.
            AreaScreen area = null;
            Game.Play(game =>
            {
                area = Game.Field<AreaScreen>(game, "areaScreen");
                // On the starting province, the test expects exactly five element controls on the
                // area screen.
                Assert.Equal(5, area.Controls.Count);
                Assert.Equal(Party.Party.World.Province.Ground, area.ground);
                // Hovering over an element is expected to write its name into the game screen's
                // message label.
                Game.Call(game, "element_MouseHover", Game.Named(area, "Town Hall"), EventArgs.Empty);
                Assert.Equal("Town Hall", Game.Field<Label>(game, "messageLabel").Text);
                // The 'z' key goes to the area screen, but whether it is hidden is checked only in
                // the next step. The second 'z' goes to the game screen and brings the area screen
                // back.
                Game.Key(area, 'z');
            },
            game => { Assert.False(area.Visible); Game.Key(game, 'z'); },
            game => Assert.True(area.Visible));
        }

        [Fact]
        public void House()
        {
            Game.Play(game =>
            {
                HouseScreen house = Game.Enter(game, "Guest House");
                Assert.True(house.Visible);
                // Being inside a house pauses time, and leaving it with Escape (char 27) is
                // expected to unpause it.
                Assert.True(Status.Paused);
                foreach (string resident in new[] { "Marla", "Tobin", "Sela" })
                    Assert.Equal(2, house.Controls.Find(resident, true).Length);
                Game.Key(house, (char)27);
                Assert.False(house.Visible);
                Assert.False(Status.ManagementScreenUp);
                Assert.False(Status.Paused);
            });
        }

        [Fact]
        public void Talking()
        {
            Game.Play(game =>
            {
                // The gold is read first because the mayor's reward is checked as an increase of
                // 150 over whatever the party held.
                int gold = Party.Party.Gold;
                DialogueScreen talk = Game.Talk(Game.Enter(game, "Town Hall"), "Corvin");
                Assert.Equal("I am Corvin, mayor of Serenity. What brings you here, Sir?", Game.Lines(talk)[0]);
                // The two options swap once the quest is taken. Before it, "Is there work for us?"
                // is offered and "About your letter..." is not; afterwards it is the other way
                // round.
                Assert.Contains("Is there work for us?", Game.Lines(talk));
                Assert.DoesNotContain("About your letter...", Game.Lines(talk));
                Game.Choose(talk, "Is there work for us?");
                Assert.Equal(gold + 150, Party.Party.Gold);
                Assert.Equal("The Hermit's Letter", Party.Party.QuestBook.Single().Title);
                Assert.Contains(Aric.Items, item => item.Name == "Sealed Letter");
                Assert.Equal(1, Party.Party.Numbers.Single(n => n.Name == "letter quest").Value);
                // A log entry is stored as a prefix, a '|' and then the text. Only the text after
                // the '|' is fixed, so the check uses EndsWith.
                Assert.EndsWith("|The mayor gave us a letter for the hermit Yorrel.", Party.Party.Log.Single());
                Assert.Contains("About your letter...", Game.Lines(talk));
                Assert.DoesNotContain("Is there work for us?", Game.Lines(talk));
                Game.Choose(talk, "About your letter...");
                Assert.StartsWith("Yorrel lives on Mt. Pilanteko.", Game.Lines(talk)[0]);
                Game.Choose(talk, "Farewell.");
                Assert.False(talk.Visible);
            });
        }

        [Fact]
        public void Shop()
        {
            DialogueScreen talk = null;
            ShopScreen shop = null;
            Game.Play(game =>
            {
                // The gold is set to a round sum so that each purchase and fee below can be traced
                // as an exact difference.
                Party.Party.Gold = 1000;
                talk = Game.Talk(Game.Enter(game, "House of Mekander"), "Mekander");
                // The choice asks for the shop, but the shop screen is only checked in the next
                // step, after the loop has shown it.
                Game.Choose(talk, "Show me your wares.");
            },
            game =>
            {
                shop = Game.Field<ShopScreen>(game, "shopScreen");
                Assert.True(shop.Visible);
                ListBox shelf = Game.Field<ListBox>(shop, "shelfListBox");
                ListBox inventory = Game.Field<ListBox>(shop, "inventoryListBox");
                shelf.SelectedIndex = 0;
                Game.Call(shop, "buyButton_MouseClick", null, Game.Left);
                // The first item on the shelf is the Long Sword at 250 (1000 → 750). Selling it
                // straight back returns the party to 1000.
                Assert.Equal(750, Party.Party.Gold);
                Assert.Equal("Long Sword", Aric.Items.Last().Name);
                Assert.DoesNotContain("Long Sword", Names(shelf.Items));
                inventory.SelectedIndex = Aric.Items.Count - 1;
                Game.Call(shop, "sellButton_MouseClick", null, Game.Left);
                Assert.Equal(1000, Party.Party.Gold);

                Item dagger = new Item("Dagger");
                dagger.Broken = true;
                Aric.Items.Add(dagger);
                shop.RefreshInventory();
                inventory.SelectedIndex = Aric.Items.Count - 1;
                Game.Call(shop, "identifyButton_MouseClick", null, Game.Left);
                Game.Call(shop, "repairButton_MouseClick", null, Game.Left);
                Assert.True(dagger.Identified);
                Assert.False(dagger.Broken);
                // Identifying costs 1 and repairing costs 6, so 1000 − 1 − 6 = 993.
                Assert.Equal(1000 - 1 - 6, Party.Party.Gold);

                // Three clicks of the shelf button are expected to move the shelf to "Storage".
                // Selling there stores the dagger rather than paying for it.
                for (int i = 0; i < 3; i++) Game.Call(shop, "shelfButton_MouseClick", null, Game.Left);
                Assert.Equal("Storage", Game.Field<Label>(shop, "shelfLabel").Text);
                inventory.SelectedIndex = Aric.Items.Count - 1;
                Game.Call(shop, "sellButton_MouseClick", null, Game.Left);
                Assert.Equal(new List<string> { "Dagger" }, Names(shelf.Items));
                shelf.SelectedIndex = 0;
                Game.Call(shop, "buyButton_MouseClick", null, Game.Left);
                Assert.Same(dagger, Aric.Items.Last());
                // Taking the dagger back out of storage costs nothing, so the gold stays at 993.
                Assert.Equal(993, Party.Party.Gold);
                Game.Choose(talk, "Farewell.");
            },
            game => Assert.False(shop.Visible));
        }

        [Fact]
        public void Training()
        {
            Game.Play(game =>
            {
                // With 10 gold the party can pay for the training. The fee is 2, as the 8 left
                // afterwards shows.
                Party.Party.Gold = 10;
                DialogueScreen talk = Game.Talk(Game.Enter(game, "Training Hall"), "Aldrea");
                Game.Choose(talk, "Train me to the next level.");
                // At level 1 with its starting experience, Aric is refused. Setting Experience to
                // 3000 is enough for the second request to raise him to level 2.
                Assert.Equal("You need more experience first, Aric.", Game.Lines(talk)[0]);
                Assert.Equal(1, Aric.Level);
                Aric.Experience = 3000;
                Game.Choose(talk, "Train me to the next level.");
                Assert.Equal(2, Aric.Level);
                Assert.Equal(8, Party.Party.Gold);
                Game.Choose(talk, "Farewell.");
                Game.Key(Game.Field<HouseScreen>(game, "houseScreen"), (char)27);
                // Escape leaves the hall, and '1' opens character 1's screen. Its labels are
                // checked to show the new level and experience.
                Game.Key(game, '1');
                List<Label> values = Game.Field<List<Label>>(Game.Field<CharacterScreen>(game, "characterScreen"), "attributeValueLabels");
                Assert.Equal("2", values.Single(l => l.Name == "Level").Text);
                Assert.Equal("3000", values.Single(l => l.Name == "Experience").Text);
            });
        }

        [Fact]
        public void Companions()
        {
            HouseScreen house = null;
            Game.Play(game =>
            {
                // Before anyone is hired, the first portrait label shows Ribannah, and key '0'
                // opens her dialogue.
                Assert.Equal("Ribannah", game.portraitLabels[0].Text);
                Game.Key(game, '0');
                DialogueScreen talk = Game.Field<DialogueScreen>(game, "dialogueScreen");
                Assert.Equal("Yes, Aric? The stars are clear tonight.", Game.Lines(talk)[0]);
                Game.Choose(talk, "That is all.");
                Assert.False(Status.ManagementScreenUp);
                house = Game.Enter(game, "Guest House");
                Game.Choose(Game.Talk(house, "Tobin"), "Join us.");
                // The hired companion is expected at index 1 of NpcList, and the hireling count
                // goes up to 1.
                Assert.Equal("Tobin", Party.Party.NpcList[1].Name);
                Assert.Equal(1, Status.Hirelings);
                Game.Key(house, (char)27);
            },
            game =>
            {
                // In the next pass the newcomer Tobin fills the first portrait. The next-NPC label
                // moves that slot on to Ribannah.
                Assert.Equal("Tobin", game.portraitLabels[0].Text);
                Game.Call(game, "nextNpcLabel_MouseClick", null, Game.Left);
            },
            game =>
            {
                Assert.Equal("Ribannah", game.portraitLabels[0].Text);
                // The last-NPC label moves back, so key '0' then opens Tobin's dialogue. Its "We
                // part ways here." option removes him from the party and brings the hireling count
                // back to 0.
                Game.Call(game, "lastNpcLabel_MouseClick", null, Game.Left);
                house = Game.Enter(game, "Guest House");
                // While Tobin travels with the party, the Guest House no longer lists him.
                Assert.Empty(house.Controls.Find("Tobin", true));
                Game.Key(house, (char)27);
                Game.Key(game, '0');
                Game.Choose(Game.Field<DialogueScreen>(game, "dialogueScreen"), "We part ways here.");
                Assert.DoesNotContain(Party.Party.NpcList, npc => npc.Name == "Tobin");
                Assert.Equal(0, Status.Hirelings);
            });
        }

        [Fact]
        public void TravelAndTheQuest()
        {
            HouseScreen house = null;
            Game.Play(game =>
            {
                // Gold starts at zero so the journey's sums can be checked exactly: 150 from the
                // mayor, less what the two journeys cost, leaves the 50 checked after the return.
                Party.Party.Gold = 0;
                house = Game.Enter(game, "Town Hall");
                Game.Choose(Game.Talk(house, "Corvin"), "Is there work for us?");
                // Two Escapes, because the mayor's dialogue is still open after the quest option.
                // The second one leaves the Town Hall so the Guest House can be entered.
                Game.Key(house, (char)27);
                Game.Key(house, (char)27);
                // Travelling with Sela changes the map, but the new province is only checked in
                // the next step, once the loop has loaded it.
                Game.Choose(Game.Talk(Game.Enter(game, "Guest House"), "Sela"), "Take us to Mt. Pilanteko.");
            },
            game =>
            {
                Assert.Equal("Mt. Pilanteko", Game.Field<Label>(game, "mapLabel").Text);
                AreaScreen area = Game.Field<AreaScreen>(game, "areaScreen");
                Assert.Equal(new List<string> { "Hermit's Hut", "Mountain Lodge", "Stone Cairn" }, area.Controls.Cast<Control>().Select(c => c.Name).ToList());
                // The test expects Mt. Pilanteko's ground string to start with "OOOO", and expects
                // its element and resident lists in the order shown.
                Assert.StartsWith("OOOO", area.ground);
                Assert.Equal(new List<string> { "Yorrel", "Brannoc" }, Party.Party.World.Province.ResidentList.Select(r => r.Name).ToList());
                house = Game.Enter(game, "Hermit's Hut");
                DialogueScreen talk = Game.Talk(house, "Yorrel");
                Assert.StartsWith("A letter with the mayor's seal?", Game.Lines(talk)[0]);
                // Talking to Yorrel with the letter updates the quest's status text; the quest
                // itself stays in the quest book.
                Assert.EndsWith("gave us his answer for the mayor.", Party.Party.QuestBook.Single().Status);
                Game.Choose(talk, "Farewell.");
                Game.Key(house, (char)27);
                Game.Choose(Game.Talk(Game.Enter(game, "Mountain Lodge"), "Brannoc"), "Guide us back to Serenity.");
            },
            game =>
            {
                Assert.Equal("Serenity", Game.Field<Label>(game, "mapLabel").Text);
                Assert.Equal(50, Party.Party.Gold);
                Game.Choose(Game.Talk(Game.Enter(game, "Town Hall"), "Corvin"), "About your letter...");
                Assert.Empty(Party.Party.QuestBook);
                Assert.Contains("letter delivered", Party.Party.Keys);
                // Handing in the answer removes the quest and adds the "letter delivered" key. It
                // also pays 300 more (50 → 350) and sets the Serenity reputation to 70.
                Assert.Equal(350, Party.Party.Gold);
                Assert.Equal(70, Party.Party.Reputations.Single(r => r.Name == "Serenity").Value);
            });
        }
    }
}
