using System;
using System.Reflection;
using System.Windows.Forms;
using MMTribute.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MMTribute.Tests
{
    /// <summary>
    /// Starts games the way MainScreen does and reaches the screens' own handlers. The game loop
    /// runs inside StartGame, so a timer plays the steps from within it, one step a tick, and then
    /// ends the loop.
    /// </summary>
    static class Game
    {
        public static MainScreen Main;

        public static void Play(params Action<GameScreen>[] steps)
        {
            Status.ManagementScreenUp = Status.TurnBasedMode = Status.Shopping = false;
            Main = new MainScreen();
            new CreationScreen().Play();
            Start(steps);
        }

        public static void Start(params Action<GameScreen>[] steps)
        {
            Exception error = null;
            int step = 0;
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                GameScreen game = Field<GameScreen>(Main, "gameScreen");
                // The loop writes the time label on every pass: a step waits for one pass.
                Label time = Field<Label>(game, "timeLabel");
                if (time.Text == "") return;
                time.Text = "";
                try
                {
                    if (step < steps.Length && error == null)
                        steps[step++](game);
                    else
                        Status.Playing = false;
                }
                catch (Exception x)
                {
                    error = x;
                }
            };
            timer.Start();
            Call(Main, "StartGame");
            timer.Dispose();
            Field<GameScreen>(Main, "gameScreen").Hide();
            if (error != null) throw new Exception("step " + step + " failed", error);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Key(GameScreen game, char key)
        {
            Call(game, "GameScreen_KeyPress", game, new KeyPressEventArgs(key));
        }
    }

    public class Probe
    {
        [Fact]
        public void ShownFires()
        {
            int before = 0; int t0 = 0;
            Game.Play(g => { before = Calendar.SecondsSinceStartOfGame; t0 = Environment.TickCount; }, g => Assert.True(Calendar.SecondsSinceStartOfGame > before, before + " " + Calendar.SecondsSinceStartOfGame + " " + Status.Paused + " " + Environment.TickCount + " " + t0 + " " + Status.Playing + " " + Game.Field<Label>(g, "timeLabel").Text + " " + Environment.StackTrace));
            Game.Play(g => { before = Calendar.SecondsSinceStartOfGame; t0 = Environment.TickCount; }, g => Assert.True(Calendar.SecondsSinceStartOfGame > before, before + " " + Calendar.SecondsSinceStartOfGame + " " + Status.Paused + " " + Environment.TickCount + " " + t0 + " " + Status.Playing + " " + Game.Field<Label>(g, "timeLabel").Text + " " + Environment.StackTrace));
        }
    }
}
