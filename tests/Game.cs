using System;
using System.Collections.Generic;
using MMTribute.Dialogue;
using MMTribute.World;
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

        public static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        public static readonly MouseEventArgs Right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);

        /// <summary>
        /// A new game of the shipped party, as New Game's Play button starts it.
        /// </summary>
        public static void Play(params Action<GameScreen>[] steps)
        {
            Main = new MainScreen();
            Run(() => { new CreationScreen().Play(); Call(Main, "StartGame"); }, steps);
        }

        /// <summary>
        /// Runs begin, which starts the game loop, and plays the steps from within the loop.
        /// </summary>
        public static void Run(Action begin, params Action<GameScreen>[] steps)
        {
            Status.ManagementScreenUp = Status.TurnBasedMode = Status.Shopping = false;
            Status.ActiveCharacter = 0;
            Exception error = null;
            int step = -1;
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                GameScreen game = Field<GameScreen>(Main, "gameScreen");
                // The loop writes the time label on every pass: a step waits for one pass.
                Label time = Field<Label>(game, "timeLabel");
                if (time.Text == "") return;
                time.Text = "";
                if (step++ < 0) return;
                try
                {
                    if (step <= steps.Length && error == null)
                        steps[step - 1](game);
                    else
                        Status.Playing = false;
                }
                catch (Exception x)
                {
                    error = x;
                }
            };
            timer.Start();
            begin();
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

        public static T Field<T>(object target, string field, Type type)
        {
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Key(Form form, char key)
        {
            Call(form, form.GetType().Name + "_KeyPress", form, new KeyPressEventArgs(key));
        }

        public static void Click(Form form, string handler, Control control, MouseEventArgs e)
        {
            Call(form, handler, control, e);
        }

        /// <summary>
        /// The first control named name under parent.
        /// </summary>
        public static Control Named(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }
    
        /// <summary>
        /// Clicks the element's label on the area screen, as a player enters a house.
        /// </summary>
        public static HouseScreen Enter(GameScreen game, string element)
        {
            Call(game, "element_MouseClick", Named(Field<AreaScreen>(game, "areaScreen"), element), Left);
            return Field<HouseScreen>(game, "houseScreen");
        }

        public static DialogueScreen Talk(HouseScreen house, string resident)
        {
            Call(house, "selectLabel_MouseClick", Named(house, resident), Left);
            return house.DialogueScreen;
        }

        /// <summary>
        /// Clicks the option line with the given text.
        /// </summary>
        public static void Choose(DialogueScreen screen, string option)
        {
            foreach (Control control in screen.Controls)
                if (control.Text == option)
                {
                    Call(screen, "optionLabel_MouseClick", control, Left);
                    return;
                }
            throw new Exception("no option " + option + " in: " + string.Join(" / ", Lines(screen)));
        }

        public static List<string> Lines(DialogueScreen screen)
        {
            return Field<Dialogue.Dialogue>(screen, "dialogue").Lines;
        }
    }
}
