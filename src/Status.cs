using System;
using System.Windows.Forms;
using MMTribute.Management;
using MMTribute.Media;
using MMTribute.World;

namespace MMTribute
{
    /// <summary>
    /// Game-wide state shared by every screen. The three request strings Shop, Scene and NewMap
    /// stay empty until a dialogue asks the game loop for something.
    /// </summary>
    static class Status
    {
        public static int ActiveCharacter { get; set; }
        public static int OldActiveCharacter { get; set; }
        public static int ActiveNpc { get; set; }
        public static int NrSlots { get; set; } = 5;
        public static int Hirelings { get; set; }
        public static int MaxHirelings { get; set; } = 2;

        public static bool ManagementScreenUp { get; set; }
        public static bool HideAreaScreen { get; set; }
        public static bool Paused { get; set; }
        public static bool TurnBasedMode { get; set; }
        public static bool Playing { get; set; }
        public static bool DoThreads { get; set; }
        public static bool Shopping { get; set; }

        public static string Shop { get; set; } = "";
        public static string Scene { get; set; } = "";
        public static string NewMap { get; set; } = "";
        public static string Map { get; set; } = "";
        public static string GameTrack { get; set; } = "game";

        public static Element CurrentElement { get; set; }
        public static Shop CurrentShop { get; set; }
        public static Quest CurrentQuest { get; set; }
        public static MediaScreen MediaScreen { get; set; }
        public static Random Random { get; set; } = new Random();

        public static object RelaySender { get; set; }
        public static KeyPressEventArgs RelayKeyPressEventArgs { get; set; }

        /// <summary>
        /// Keeps a key pressed on another screen, so that the game loop replays it on the game
        /// screen.
        /// </summary>
        public static void Relay(object sender, KeyPressEventArgs e)
        {
            RelaySender = sender;
            RelayKeyPressEventArgs = e;
        }
    }
}
