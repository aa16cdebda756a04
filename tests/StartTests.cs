/*
 * xUnit tests that drive the game's forms through the Game helper. Game.Play starts a game and
 * passes each step the game screen. Game.Run takes a start action in place of a new game. Every
 * test reads and changes the static state in Party.Party, Calendar and Status, so each test sets
 * the values it checks before it checks them. CreationTests edits the shipped Party.txt and puts
 * it back afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MMTribute.Core;
using MMTribute.Management;
using MMTribute.Party;
using Xunit;

namespace MMTribute.Tests
{
    /// <summary>
    /// Covers a new game, a save and load round trip, pausing and continuing, and the calendar when
    /// a second game is started.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void NewGameShowsThePartyInTheStartProvince()
        {
            Game.Play(game =>
            {
                // Portrait names carry two leading spaces. Slot 5 shows an empty string because
                // that party slot is not occupied, as the load test also asserts.
                Assert.Equal("  Aric", game.portraitLabels[1].Text);
                Assert.Equal("  Zafira", game.portraitLabels[4].Text);
                Assert.Equal("", game.portraitLabels[5].Text);
                // Game.Field reads a non-public field of the form by its name, here the label that
                // shows the current province.
                Assert.Equal("Serenity", Game.Field<Label>(game, "mapLabel").Text);
            });
        }

        [Fact]
        public void SavedGameLoadsBack()
        {
            Game.Play(game =>
            {
                Party.Party.Gold = 50;
                // Travelling with Sela is what moves the party to Mt. Pilanteko. The load test
                // later expects that province on the map label, so the save has to record where
                // the party is.
                Game.Choose(Game.Talk(Game.Enter(game, "Guest House"), "Sela"), "Take us to Mt. Pilanteko.");
            },
            game =>
            {
                // These values differ from the first step's gold of 50, so the assertions after
                // loading can only pass if this save was the one restored.
                Party.Party.Gold = 123;
                Party.Party.Food = 7;
                Party.Party.CharacterList[2].Might = 30;
                Party.Party.CharacterList[3].Skill3 = Party.Party.CharacterList[3].SkillNamed("Axe");
                Game.Main.SaveGame();
            });
            // Zeroing gold and food before loading shows that the asserted values come from the
            // save file and not from static state left over from the play.
            Party.Party.Gold = Party.Party.Food = 0;
            Game.Run(() => Game.Main.LoadGame(), game =>
            {
                Assert.Equal(123, Party.Party.Gold);
                Assert.Equal(7, Party.Party.Food);
                // The list still holds six entries although slot 5 is unoccupied.
                Assert.Equal(6, Party.Party.CharacterList.Count);
                Character lyra = Party.Party.CharacterList[2];
                Assert.Equal("Lyra", lyra.Name);
                Assert.Equal(30, lyra.Might);
                Assert.Equal(1, lyra.Skill("Water Magic").Level);
                Assert.Equal("Normal", Party.Party.CharacterList[3].Skill("Axe").Mastery);
                Assert.False(Party.Party.CharacterList[5].Occupied);
                Assert.Equal("  Lyra", game.portraitLabels[2].Text);
                Assert.Equal("Mt. Pilanteko", Game.Field<Label>(game, "mapLabel").Text);
            });
        }

        [Fact]
        public void ContinueRunsTheTimeAgain()
        {
            int seconds = 0;
            Game.Play(game =>
            {
                // Character 27 is Escape. It hides the game screen and pauses the clock, and the
                // next step checks that no seconds passed while paused.
                Game.Key(game, (char)27);
                Assert.False(game.Visible);
                Assert.True(Status.Paused);
                seconds = Calendar.SecondsSinceStartOfGame;
            },
            game => Assert.Equal(seconds, Calendar.SecondsSinceStartOfGame),
            // Mono raises Shown again on the second Show, and its game loop must not run inside
            // the test's timer: Continue runs from the loop, as the button's click does.
            game => game.BeginInvoke((System.Action)Game.Main.Continue),
            game =>
            {
                Assert.True(game.Visible);
                Assert.False(Status.HideAreaScreen);
                Assert.False(Status.Paused);
                // The pause gives the game loop time to advance the clock before the last step
                // compares it with the paused value.
                System.Threading.Thread.Sleep(30);
            },
            game => Assert.True(Calendar.SecondsSinceStartOfGame > seconds));
        }

        [Fact]
        public void SecondGameKeepsTheCalendar()
        {
            // The first, empty game must leave the calendar settings intact for the second game.
            Game.Play();
            Game.Play(game =>
            {
                Assert.Equal(7, Calendar.DaysPerWeek);
                Assert.Equal(336, Calendar.DaysPerYear);
                Calendar.AddDays(7);
                // A game starts on Jan 1 at 09:00, a Monday, so adding seven days lands on Jan 8
                // with the same weekday and hour.
                Assert.Equal("Jan 8, 1083 AS, 09:00 Mon", Calendar.Date());
            });
        }
    }

    public class CreationTests
    {
        /// <summary>
        /// The test rewrites this file, so its shipped text is read first and written back in the
        /// finally block.
        /// </summary>
        static readonly string partyFile = Path.Combine(Application.StartupPath, "Characters", "Party.txt");

        [Fact]
        public void ChangedMemberIsSavedAndStartsTheGame()
        {
            string shipped = File.ReadAllText(partyFile);
            try
            {
                CreationScreen screen = new CreationScreen();
                // Key '3' selects the member that appears as CharacterList[3] once the game
                // starts.
                Game.Key(screen, '3');
                Game.Field<TextBox>(screen, "nameTextBox").Text = "Gromm";
                Game.Call(screen, "Gender_MouseClick", null, Game.Left);
                Label might = Game.Field<List<Label>>(screen, "statLabels")[0];
                Game.Call(screen, "Stat_MouseClick", might, Game.Right);
                Game.Call(screen, "Stat_MouseClick", Game.Field<List<Label>>(screen, "statLabels")[1], Game.Left);
                screen.Save();

                // A fresh MainScreen lets StartGame begin a new game from the party file saved
                // above.
                Game.Main = new MainScreen();
                Game.Run(() => { new CreationScreen().Play(); Game.Call(Game.Main, "StartGame"); }, game =>
                {
                    Character grom = Party.Party.CharacterList[3];
                    Assert.Equal("  Gromm", game.portraitLabels[3].Text);
                    Assert.Equal("Female", grom.Gender);
                    Assert.Equal(20, grom.Might);
                    Assert.Equal(8, grom.Magic);
                });
            }
            finally
            {
                File.WriteAllText(partyFile, shipped);
            }
        }

        [Fact]
        public void CreationRules()
        {
            CreationScreen screen = new CreationScreen();
            Character aric = Game.Field<List<Character>>(screen, "characters")[1];
            // No points are left: a raise is refused, a lowering stops at the default less 2.
            Assert.Equal(0, aric.StatChange(0, false));
            int lowered = 0;
            // With no points left, Might is lowered one allowed step at a time until StatChange
            // returns 0. That takes five steps, and afterwards a raise of 1 is allowed again.
            for (int change; (change = aric.StatChange(0, true)) != 0; lowered++) aric.Might += change;
            Assert.Equal(16 - 11, lowered);
            Assert.Equal(1, aric.StatChange(0, false));
            // Skills 1 and 2 cycle the mandatory skills, never the null skill; 3 and 4 may be none.
            Assert.Equal(aric.SkillNamed("Sword"), aric.NextMandatory(aric.SkillNamed("Leather")));
            // Asking for the skill after the last SkillBase index wraps around to index 0.
            Assert.Equal(0, aric.NextAvailable(Party.Party.SkillBase.Count - 1));
            // A race change sets that race's defaults and ten points to spend.
            Game.Call(screen, "Race_MouseClick", null, Game.Left);
            Assert.Equal("Elf", aric.Race);
            Assert.Equal(16, aric.Magic);
            Assert.Equal(10, aric.Statpoints);
        }
    }

    public class RestTests
    {
        /// <summary>
        /// The 'r' key opens the rest screen held in the game's restScreen field. The screen must
        /// be visible before a test calls its handlers.
        /// </summary>
        static RestScreen Open(GameScreen game)
        {
            Game.Key(game, 'r');
            RestScreen rest = Game.Field<RestScreen>(game, "restScreen");
            Assert.True(rest.Visible);
            return rest;
        }

        [Fact]
        public void RestEatsFoodForEightHours()
        {
            Game.Play(game =>
            {
                RestScreen rest = Open(game);
                Party.Party.Food = 2;
                int hour = Calendar.Hour;
                // One rest costs one food and eight hours, for example food 2 to 1 and 09:00 to
                // 17:00. The hour check assumes the rest does not cross midnight.
                Game.Call(rest, "Rest");
                Assert.Equal(1, Party.Party.Food);
                Assert.Equal(hour + 8, Calendar.Hour);
                Assert.Equal("Food: 1", Game.Field<Label>(rest, "foodLabel").Text);
                // Escape closes the rest screen and leaves the game neither paused nor in a
                // management screen.
                Game.Key(rest, (char)27);
                Assert.False(Status.ManagementScreenUp);
                Assert.False(Status.Paused);
            });
        }

        [Fact]
        public void WaitUntilDawn()
        {
            Game.Play(game =>
            {
                RestScreen rest = Open(game);
                // From 03:00, waiting until dawn stops at 05:00 the same day. Waiting again at
                // 05:00 moves to the next day's 05:00, and one more hour gives 06:00.
                Calendar.Hour = 3;
                Game.Call(rest, "WaitUntilDawn");
                Assert.StartsWith("Jan 1, 1083 AS, 05:00 Mon", Calendar.Date());
                Game.Call(rest, "WaitUntilDawn");
                Assert.StartsWith("Jan 2, 1083 AS, 05:00 Tue", Calendar.Date());
                Game.Call(rest, "WaitHour");
                Assert.Equal(6, Calendar.Hour);
            });
        }

        [Fact]
        public void RestWithoutFood()
        {
            Game.Play(game =>
            {
                RestScreen rest = Open(game);
                Party.Party.Food = 0;
                string date = Calendar.Date();
                // Without food, a rest leaves the date unchanged and shows a message instead.
                Game.Call(rest, "Rest");
                Assert.Equal(date, Calendar.Date());
                Assert.NotEqual("", Game.Field<Label>(rest, "messageLabel").Text);
            });
        }
    }
}
