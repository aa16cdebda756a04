using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MMTribute.Core;
using MMTribute.Media;
using MMTribute.Tools;

namespace MMTribute
{
    /// <summary>
    /// The program's main window: a new game goes through the party creation screen, a loaded one
    /// reads Saves\Party.txt, and Continue returns to the game that Esc left.
    /// </summary>
    public class MainScreen : Form
    {
        GameScreen gameScreen;
        Button saveButton;
        Button continueButton;
        string saveFile = Path.Combine(Application.StartupPath, "Saves", "Party.txt");

        public MainScreen()
        {
            InitializeComponent();
            Status.MediaScreen = new MediaScreen();
            Status.MediaScreen.PlayMusic("startup");
        }

        internal void NewGame()
        {
            using (CreationScreen creationScreen = new CreationScreen())
            {
                if (creationScreen.ShowDialog(this) == DialogResult.OK)
                    StartGame();
            }
        }

        internal void LoadGame()
        {
            if (!File.Exists(saveFile))
            {
                MessageBox.Show("There is no saved game in " + saveFile);
                return;
            }
            Party.Party.Clear();
            using (StreamReader reader = new StreamReader(saveFile))
                Party.Party.ReadFromOpenFile(reader);
            // The game loop moves the new game screen's world to the saved province, as a journey does.
            Status.NewMap = Party.Party.Map;
            StartGame();
        }

        internal void SaveGame()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(saveFile));
            Party.Party.Map = Status.Map;
            using (StreamWriter writer = new StreamWriter(saveFile))
                Party.Party.SaveToOpenFile(writer);
        }

        /// <summary>
        /// Party.CharacterList must hold the new party, slot 0 a blank placeholder. The game loop
        /// runs in the game screen's Shown handler until Status.Playing is cleared, so Show comes
        /// last.
        /// </summary>
        void StartGame()
        {
            Party.Party.Refresh();
            Status.Hirelings = 0;
            Status.Playing = true;
            Status.HideAreaScreen = false;
            gameScreen = new GameScreen();
            saveButton.Show();
            continueButton.Show();
            Status.MediaScreen.StopMusic();
            Status.MediaScreen.PlayMusic(Status.GameTrack);
            gameScreen.Show();
        }

        /// <summary>
        /// Show comes last: Mono raises Shown again, and the game loop then runs inside it.
        /// </summary>
        internal void Continue()
        {
            Status.HideAreaScreen = false;
            TimeKeeper.Resume();
            Status.MediaScreen.StopMusic();
            Status.MediaScreen.PlayMusic(Status.GameTrack);
            gameScreen.Show();
        }

        /// <summary>
        /// Under Mono a close from a click inside the game loop's DoEvents leaves Application.Run
        /// waiting, so the program ends here.
        /// </summary>
        void Quit()
        {
            Status.Playing = false;
            Close();
            Environment.Exit(0);
        }

        private void InitializeComponent()
        {
            Label titleLabel = new CustomLabel(0, 160, 1024, 80, "MMTribute");
            titleLabel.Font = new Font("Microsoft Sans Serif", 32F, FontStyle.Bold);
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(titleLabel);
            Controls.Add(new CustomButton(392, 300, 240, 48, "New Game", (s, e) => NewGame()));
            Controls.Add(new CustomButton(392, 364, 240, 48, "Load Game", (s, e) => LoadGame()));
            Controls.Add(saveButton = new CustomButton(392, 428, 240, 48, "Save Game", (s, e) => SaveGame()));
            Controls.Add(continueButton = new CustomButton(392, 492, 240, 48, "Continue", (s, e) => Continue()));
            Controls.Add(new CustomButton(392, 556, 240, 48, "Quit", (s, e) => Quit()));
            foreach (Control control in Controls)
                if (control is Button) control.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            // Saving and continuing need a game that has started.
            saveButton.Hide();
            continueButton.Hide();

            BackColor = Color.Black;
            ClientSize = new Size(1024, 768);
            ForeColor = Color.Gold;
            FormBorderStyle = FormBorderStyle.None;
            Name = "MainScreen";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MMTribute";
        }
    }
}
