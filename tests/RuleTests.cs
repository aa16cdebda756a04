/*
 * Checks the rules beneath the jobs one part at a time, calling them directly instead of through
 * the game loop. The checked parts are tag parsing, numbers and strings, dice, the calendar,
 * characters, item display, dialogue, province loading and the time keeper. Party, Status and
 * Calendar are static and shared. Tests that read the party first call Aric(), which builds the
 * shipped party and makes character 1 active. The assembly turns off parallel test runs, so this
 * shared state is never changed by two tests at once.
 */
using System.Collections.Generic;
using System.Linq;
using MMTribute.Core;
using MMTribute.Items;
using MMTribute.Math;
using MMTribute.Party;
using MMTribute.World;
using Xunit;

namespace MMTribute.Tests
{
    /// <summary>
    /// The rules that the jobs rest on, one group per part.
    /// </summary>
    public class RuleTests
    {
        static Character Aric()
        {
            // Builds the shipped party, as New Game's Play button does. Making character 1 active
            // matters because clause substitution and dialogue conditions read the active
            // character.
            new CreationScreen().Play();
            Status.ActiveCharacter = 1;
            return Party.Party.CharacterList[1];
        }

        [Fact]
        public void BlockTags()
        {
            // The c element has no end tag. For the a tag, the first occurrence is the one that
            // counts.
            Block block = new Block("<a>one</a><b>two</b><a>three</a><c>four", "");
            Assert.Equal("one", block.Parse("a"));
            Assert.Equal("ERROR: missing or misplaced end tag - c", block.Parse("c"));
            // When a tag is missing, the given default is returned.
            Assert.Equal("alt", block.Parse("d", "alt"));
            // With "<b>" as the third argument, the test expects the default even though a b
            // element exists.
            Assert.Equal("alt", block.Parse("b", "alt", "<b>"));
            // The b element holds "two", which is not a number, and the test expects the default
            // 7.
            Assert.Equal(7, block.ParseInt("b", 7));
            // Strip returns the first a element and removes it from the block's own text, as the
            // next assert shows.
            Assert.Equal("one", block.Strip("a").Text);
            Assert.Equal("<b>two</b><a>three</a><c>four", block.Text);
        }

        [Fact]
        public void SupportNumbersAndStrings()
        {
            Number number = new Number("n", "10");
            // Each Assign applies its operator to the current value: 10+5=15, 15−3=12, 12×2=24,
            // and 24:5 gives 4 by integer division.
            number.Assign("=+5"); Assert.Equal(15, number.Value);
            number.Assign("=-3"); Assert.Equal(12, number.Value);
            number.Assign("=*2"); Assert.Equal(24, number.Value);
            number.Assign("=:5"); Assert.Equal(4, number.Value);
            // Dividing by zero leaves the value unchanged at 4 instead of failing.
            number.Assign("=:0"); Assert.Equal(4, number.Value);

            DataString data = new DataString("!3|x!");
            Assert.False(data.Confirm);
            Assert.Equal("3", data.T1);
            Assert.Equal("x", data.T2);
            Assert.Equal(3, data.Value);

            // Clause placeholders are filled from the active character, so the party must exist
            // first.
            Aric();
            Clause clause = new Clause("[gender] [name], [race] [title] [class]|2");
            Assert.Equal("Sir Aric, Human Human Explorer", clause.T1);
            // The number after the '|' becomes Value2, separate from the text in T1.
            Assert.Equal(2, clause.Value2);
        }

        [Fact]
        public void DiceFormulae()
        {
            Dice dice = new Dice("2d6+1");
            Assert.Equal("2d6+1", dice.Formula());
            // 2d6+1 ranges from 2+1=3 to 12+1=13, and 50 rolls are all checked against that range.
            // 1d4−1 gives 0 to 3.
            Assert.Equal("3-13", dice.Range());
            for (int i = 0; i < 50; i++) Assert.InRange(dice.Roll(), 3, 13);
            Assert.Equal("0-3", new Dice("1d4-1").Range());
            Assert.Equal("1d4-1", new Dice("1d4-1").Formula());
            // A bare number is a constant roll, and text that is not a formula reads back as 0d0.
            Assert.Equal(5, new Dice("5").Roll());
            Assert.Equal("0d0", new Dice("junk").Formula());
        }

        [Fact]
        public void CalendarCarries()
        {
            // The constructor is called only for its effect on the static calendar, which the
            // following asserts read from its starting date.
            new Calendar();
            Calendar.AddSeconds(250);
            Assert.Equal(1, Calendar.Minute);
            Assert.Equal(50, Calendar.Second);
            // The 1 minute already counted plus 59 more makes a full hour, so the clock shows
            // 10:00. The 50 seconds left over are not shown.
            Calendar.AddMinutes(59);
            Assert.Equal("Jan 1, 1083 AS, 10:00 Mon", Calendar.Date());
            Calendar.AddHours(14);
            Assert.Equal("Jan 2, 1083 AS, 00:00 Tue", Calendar.Date());
            // Jan 2 plus 27 days lands on Feb 1, which means months of 28 days. Since 28 is four
            // whole weeks, Feb 1 falls on Monday, the same weekday as Jan 1.
            Calendar.AddDays(27);
            Assert.Equal("Feb 1, 1083 AS, 00:00 Mon", Calendar.Date());
            // 336 − 28 + 6 = 314 days from Feb 1 reaches Jan 7 of the next year, so a year has
            // twelve 28-day months. 314 days is 44 weeks and 6 days, turning Monday into Sunday.
            Calendar.AddDays(336 - 28 + 6);
            Assert.Equal("Jan 7, 1084 AS, 00:00 Sun", Calendar.Date());
            Calendar.AddDays(1);
            Assert.Equal("Monday", Calendar.NameOfTheDay);
        }

        [Fact]
        public void CharacterRules()
        {
            Character aric = Aric();
            // Human 20|20 hit points, Explorer factor 30, Endurance 15 gives Bonus 1: 20 + 50 * 2 / 10.
            Assert.Equal(30, aric.Hitpoints);
            Assert.Equal(1, aric.Spellpoints);
            Assert.Equal(1, aric.ArmourClass);
            // With the higher Endurance, the expected hit points use a factor of 10 in place of 2.
            // A Speed of 3 is expected to bring the armour class from 1 down to −5.
            aric.Endurance = 50;
            aric.Speed = 3;
            aric.Update();
            Assert.Equal(20 + 50 * 10 / 10, aric.Hitpoints);
            Assert.Equal(-5, aric.ArmourClass);
            // After the promotion, the expected values use 40 where the previous assert used 50.
            aric.Promote("Acolyte");
            Assert.Equal(20 + 40 * 10 / 10, aric.Hitpoints);
            Assert.Equal(0 + 40 * 1 / 10, aric.Spellpoints);

            Item staff = new Item("Staff", true);
            aric.PaperDoll.Equip(staff, "twohanded");
            // A two-handed item is expected to sit in slot 1 of the paper doll and to block the
            // right hand until it is unequipped.
            Assert.Same(staff, aric.PaperDoll[1].Item);
            Assert.False(aric.PaperDoll.Free("righthand"));
            aric.PaperDoll.UnEquip(staff);
            Assert.True(aric.PaperDoll.Free("twohanded"));
            // After six rings are equipped, no finger slot is left free.
            for (int i = 0; i < 6; i++) aric.PaperDoll.Equip(new Item("Copper Ring", true), "finger");
            Assert.False(aric.PaperDoll.Free("finger"));

            Skill sword = aric.Skill("Sword");
            Assert.True(sword.IsAtLeast("Normal"));
            Assert.False(sword.IsAtLeast("Expert"));
            // A skill the character lacks fails even the lowest mastery check.
            Assert.False(aric.Skill("Axe").IsAtLeast("Latent"));
            sword.Mastery = "Master";
            sword.Level = 4;
            // At Master with level 4, the expected bonus is 12.
            Assert.Equal(12, sword.Bonus());
        }

        [Fact]
        public void ItemDisplay()
        {
            // The unidentified Long Sword shows only a generic name and a question mark. Charges
            // and quantities appear in parentheses and after " x ".
            Assert.Equal("Sword ?", new Item("Long Sword").Display());
            Assert.Equal("Wand of Sparks (7)", new Item("Wand of Sparks", 7, true).Display());
            Assert.Equal("Cure Wounds of Might (10)", new Item("Cure Wounds", "of Might", 10, true).Display());
            Assert.Equal("Empty Bottle", new Item("Empty Bottle", true).Display());
            Assert.Equal("Arrow (1) x 20", new Item("Arrow", 20, true).Display());
        }

        /// <summary>
        /// Wraps a name, the Serenity faction, greeting replies and a main page in the tags that
        /// LoadDialogue reads.
        /// </summary>
        static Dialogue.Dialogue Talk(string name, string greeting, string page)
        {
            Dialogue.Dialogue dialogue = new Dialogue.Dialogue();
            dialogue.LoadDialogue(new Block("<name>" + name + "</name><faction>Serenity</faction><dialogue><greeting>" + greeting + "</greeting><main>" + page + "</main></dialogue>", ""));
            return dialogue;
        }

        [Fact]
        public void DialogueRules()
        {
            Aric();
            // The reputations are reset to Serenity alone, so the option conditions read a known
            // value.
            Party.Party.Reputations = new List<Reputation> { new Reputation(new Factions().Single(f => f.Name == "Serenity")) };
            // With two NPCs already listed, the asserts that follow show the hired companion being
            // inserted at index 1, ahead of Ribannah.
            Party.Party.NpcList.Add(new Npc { Name = "NPC" });
            Party.Party.NpcList.Add(new Npc { Name = "Ribannah" });
            Status.Hirelings = 0;
            string hire = "<option><text>hire</text><npc><reply><text>ok</text><script><company>hire</company></script><return>main</return></reply></npc></option>";
            Dialogue.Dialogue tobin = Talk("Tobin",
                "<reply><if><key>k</key></if><text>one</text><return>main</return></reply>" +
                "<reply><ifnot><gender>Female</gender></ifnot><if><race>title</race></if><text>two</text><return>main</return></reply>" +
                "<reply><text>three</text><return>main</return></reply>",
                hire + "<option><if><reputation>90</reputation></if><text>liked</text></option>" +
                "<option><text>bye</text><npc><reply><text>bye</text><script><company>dismiss</company></script><return>exit</return></reply></npc></option>");
            // The first greeting reply is skipped because the party lacks key k, so "two" is
            // shown. The "liked" option is hidden because the reputation is below 90.
            Assert.Equal(new List<string> { "two", "hire", "bye" }, tobin.Lines);
            // The option numbers count only the options after the greeting line: "1" picks hire
            // and "2" picks bye.
            tobin.Continue("1");
            Assert.Equal("Tobin", Party.Party.NpcList[1].Name);
            Assert.Equal(1, Status.Hirelings);
            Assert.Equal(1, Status.ActiveNpc);
            // A welcome script is expected to add Yorrel at the end of the list without counting
            // him as a hireling.
            Talk("Yorrel", "<reply><text>hi</text><script><company>welcome</company></script><return>main</return></reply>", "");
            Assert.Equal("Yorrel", Party.Party.NpcList.Last().Name);
            Assert.Equal(1, Status.Hirelings);
            // The bye option's exit return makes Continue return false, and its dismiss script
            // removes Tobin.
            Assert.False(tobin.Continue("2"));
            Assert.DoesNotContain(Party.Party.NpcList, npc => npc.Name == "Tobin");
            Assert.Equal(0, Status.Hirelings);
            Party.Party.Reputations[0].Change(100);
            Assert.Equal(100, Party.Party.Reputations[0].Value);
            // After Change(100) the value reads 100, which meets the 80 threshold, so the "liked"
            // option appears.
            Assert.Contains("liked", Talk("Tobin", "<reply><text>x</text><return>main</return></reply>", "<option><if><reputation>80</reputation></if><text>liked</text></option>").Lines);
        }

        [Fact]
        public void ProvinceSizesArePositive()
        {
            Province province = new Province();
            // The first house has a negative x and a zero width, and the second house has only a
            // name.
            Block block = new Block("<house><name>a</name><x>-4</x><y>7</y><w>0</w></house><house><name>b</name></house>", "");
            province.LoadElements(ref block, "house");
            // The test expects the negative x and the zero width to become 1. The missing height
            // also comes back as 1.
            Assert.Equal(new[] { 1, 7, 1, 1 }, new[] { province.ElementList[0].X, province.ElementList[0].Y, province.ElementList[0].Width, province.ElementList[0].Height });
            Assert.Equal("house", province.ElementList[1].Type);
            Assert.Equal(2, province.ElementList.Count);
        }

        [Fact]
        public void TimeKeeperResume()
        {
            // Resume is expected to leave time paused while turn-based mode is on or a management
            // screen is up. It unpauses only when both are off.
            TimeKeeper.Pause();
            Status.TurnBasedMode = true;
            TimeKeeper.Resume();
            Assert.True(Status.Paused);
            Status.TurnBasedMode = false;
            Status.ManagementScreenUp = true;
            TimeKeeper.Resume();
            Assert.True(Status.Paused);
            Status.ManagementScreenUp = false;
            TimeKeeper.Resume();
            Assert.False(Status.Paused);
        }
    }
}
