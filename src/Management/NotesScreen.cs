/*
 * A borderless, topmost form that stacks four 768x512 panels (map, quests, autonotes, log) at the
 * same spot and shows one by bringing it to the front through ToFront, which the side buttons and
 * the l, m, n and q keys all call. SetUpLog builds the log rows once at construction. DisplayLog
 * fills those rows from Party.Party.Log, splitting each entry at its first '|' and scrolling by
 * logoffset. The quest panel shows Status.CurrentQuest, stepping through Party.Party.QuestBook
 * with wraparound. Exit hides the form, clears Status.ManagementScreenUp and resumes
 * Core.TimeKeeper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MMTribute.Core;
using MMTribute.Party;

namespace MMTribute.Management
{
    public class NotesScreen : Form
    {
        /// <summary>
        /// Font size in points for every log row label that SetUpLog creates.
        /// </summary>
        float pitch = 10.5F;
        /// <summary>
        /// Index in Party.Party.Log of the entry shown in the top log row; only the Up and Down
        /// buttons change it.
        /// </summary>
        int logoffset = 0;
        /// <summary>
        /// Number of row pairs built by SetUpLog; DisplayLog fills exactly this many rows.
        /// </summary>
        int loglines = 0;

        Label titleValueLabel;
        Label questgiverValueLabel;
        Label taskValueLabel;
        Label statusValueLabel;
        Label titleLabel;
        Label questLabel;
        Label nextQuestLabel;
        Label lastQuestLabel;
        Label taskLabel;
        Label statusLabel;
        Label questgiverLabel;
        Label mapLabel;
        Label autonotesLabel;
        Label logLabel;
        Label miscellaneousLabel;
        Label promotorsLabel;
        Label teachersLabel;
        Label obelisksLabel;
        Label boostsLabel;
        Label recipesLabel;

        Button mapButton;
        Button questButton;
        Button autonotesButton;
        Button logButton;
        Button exitNotesButton;

        Panel mapPanel;
        Panel questPanel;
        Panel autonotesPanel;
        Panel logPanel;
        PictureBox mapPictureBox;

        /// <summary>
        /// Page that Exit brings back to the front; starts as 'q', and ToFront never stores 'm'
        /// here.
        /// </summary>
        char lastPage;

        public NotesScreen()
        {
            InitializeComponent();
            // One Image object is shared by all four panels. Unlike the map load below, a missing
            // file here is not caught and the constructor throws.
            logPanel.BackgroundImage = mapPanel.BackgroundImage = autonotesPanel.BackgroundImage = questPanel.BackgroundImage = Image.FromFile(Application.StartupPath + "/Media/Images/panel_768x512.jpg");
            try
            {
                // If this load fails, only a message is shown and the form is still built, with
                // the map area left empty.
                mapPictureBox.Load(Application.StartupPath + "/Media/Images/Serenity.jpg");
            }
            catch
            {
                MessageBox.Show("Could not find Serenity.jpg. The Media folder should be in the same parent folder as MMTribute.exe.");
            }
            // Must run after InitializeComponent, because it reads logPanel's size and replaces
            // its controls.
            SetUpLog();
            lastPage = 'q';
        }

        #region Getters & Setters

        public char LastPage { get { return lastPage; } set { lastPage = value; } }

        #endregion

        #region CharacterAndRelatedMethods

        /// <summary>
        /// 'l' and 'q' refresh their content before being raised, while 'm' and 'n' are only
        /// raised. A character with no case raises nothing but is still stored as lastPage.
        /// </summary>
        public void ToFront(char c)
        {
            switch (c)
            {
                case 'l': DisplayLog(); logPanel.BringToFront(); break;
                case 'm': mapPanel.BringToFront(); break;
                case 'n': autonotesPanel.BringToFront(); break;
                case 'q': DisplayQuest(); questPanel.BringToFront(); break;
            }

            // The map is left out so that reopening the screen returns to the last log, autonotes
            // or quest page.
            if (c != 'm')
                lastPage = c;
        }

        public void SetUpLog()
        {
            // Removes the designer-made logLabel along with any earlier rows, so a second call
            // rebuilds the panel instead of adding duplicates.
            logPanel.Controls.Clear();

            logLabel = new Label();
            logLabel.AutoSize = true;
            logLabel.Font = new Font("Microsoft Sans Serif", 16, FontStyle.Bold);
            logLabel.Location = new Point(48, 48);
            logLabel.Text = "Log";
            logPanel.Controls.Add(logLabel);

            Button upButton = new Button();
            Button downButton = new Button();

            upButton.BackColor = System.Drawing.Color.Black;
            upButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            // Placed from the right edge: with a width of 768, Up sits at x 608 and Down at x 688.
            upButton.Location = new System.Drawing.Point(logPanel.Width - 160, 16);
            upButton.Size = new System.Drawing.Size(64, 24);
            upButton.TabStop = false;
            upButton.Text = "Up";
            upButton.Name = "Up";
            upButton.MouseClick += new MouseEventHandler(upButton_MouseClick);

            downButton.BackColor = System.Drawing.Color.Black;
            downButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            downButton.Location = new System.Drawing.Point(logPanel.Width - 80, 16);
            downButton.Size = new System.Drawing.Size(64, 24);
            downButton.TabStop = false;
            downButton.Text = "Down";
            downButton.Name = "Down";
            downButton.MouseClick += new MouseEventHandler(downButton_MouseClick);

            logPanel.Controls.Add(upButton);
            logPanel.Controls.Add(downButton);

            // With a panel height of 512, this gives (512 - 96) / 20 = 20 rows, at y 80 through
            // 460.
            loglines = (logPanel.Height - 96) / 20;
            int y = 80;
            for (int i = 0; i < loglines; i++)
            {
                Label l = new Label();
                Label s = new Label();

                l.Location = new System.Drawing.Point(16, y);
                l.Font = new System.Drawing.Font("Microsoft Sans Serif", pitch);
                // Each row is capped at 20 px high. The left column is capped at 160 px wide so it
                // ends before the right column starts at x 176.
                l.MaximumSize = new Size(160, 20);
                l.BackColor = System.Drawing.Color.Transparent;
                l.AutoSize = true;
                // DisplayLog finds rows by these names: "t0", "t1" and so on for the left column,
                // and "0", "1" and so on for the right. Renaming either set breaks that lookup.
                l.Name = 't' + i.ToString();
                s.Location = new System.Drawing.Point(176, y);
                s.Font = new System.Drawing.Font("Microsoft Sans Serif", pitch);
                s.MaximumSize = new System.Drawing.Size(logPanel.Width - 192, 20);
                s.BackColor = System.Drawing.Color.Transparent;
                s.ForeColor = Color.White;
                s.AutoSize = true;
                s.Name = i.ToString();

                logPanel.Controls.Add(l);
                logPanel.Controls.Add(s);
                y = y + 20;
            }
        }

        public void DisplayLog()
        {
            // For each row, every control in the panel is scanned by name. Rows past the end of
            // the log get empty text.
            for (int i = 0; i < loglines; i++)
            {
                foreach (Control c in logPanel.Controls)
                {
                    if (c.Name == 't' + i.ToString())
                    {
                        // Each entry must contain a '|', since IndexOf would give -1 and
                        // Substring(0, -1) throws. For example, "Day 3|Found a key" puts "Day 3"
                        // in the left column and "Found a key" in the right.
                        if (i + logoffset < Party.Party.Log.Count)
                            c.Text = Party.Party.Log[i + logoffset].Substring(0, Party.Party.Log[i + logoffset].IndexOf('|'));
                        else
                            c.Text = "";
                    }
                    else if (c.Name == i.ToString())
                    {
                        if (i + logoffset < Party.Party.Log.Count)
                            c.Text = Party.Party.Log[i + logoffset].Substring(Party.Party.Log[i + logoffset].IndexOf('|') + 1);
                        else
                            c.Text = "";
                    }
                }
            }
        }

        public void DisplayQuest()
        {
            // With an empty quest book, the labels are blanked and Status.CurrentQuest is left as
            // it is.
            if (Party.Party.QuestBook.Count == 0)
            {
                titleValueLabel.Text = "";
                questgiverValueLabel.Text = "";
                taskValueLabel.Text = "";
                statusValueLabel.Text = "";
                return;
            }
            // With no quest selected yet, the first quest in the book becomes the current one.
            if (Status.CurrentQuest == null)
                Status.CurrentQuest = Party.Party.QuestBook[0];

            titleValueLabel.Text = Status.CurrentQuest.Title;
            questgiverValueLabel.Text = Status.CurrentQuest.Giver;
            taskValueLabel.Text = Status.CurrentQuest.Task;
            statusValueLabel.Text = Status.CurrentQuest.Status;
        }

        public void Exit()
        {
            // ToFront runs while the form is hidden, so the next Show opens on lastPage with its
            // log or quest content already refreshed.
            this.Hide();
            ToFront(lastPage);
            Status.ManagementScreenUp = false;
            Core.TimeKeeper.Resume();
        }

        #endregion

        #region KeyboardInputAndRelatedMethods

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees keys before the focused control.
        /// Only lowercase letters switch pages, and every other key goes to Status.Relay. All keys
        /// are marked handled.
        /// </summary>
        private void NotesScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case 'l': ToFront('l'); break;
                case 'm': ToFront('m'); break;
                case 'n': ToFront('n'); break;
                case 'q': ToFront('q'); break;
                // Keys.Escape has the value 27, which is the character produced by the Esc key.
                case (char)Keys.Escape: Exit(); break;
                default: Status.Relay(sender, e); break;
            }
            e.Handled = true;
        }

        #endregion

        #region Events

        private void upButton_MouseClick(object sender, MouseEventArgs e)
        {
            // The offset never goes below 0, the first log entry.
            if (logoffset > 0)
                logoffset--;
            DisplayLog();
        }

        private void downButton_MouseClick(object sender, MouseEventArgs e)
        {
            // The offset stops at Count - 1, so the last entry can still be shown in the top row;
            // for a log of 5 entries, the maximum offset is 4.
            if (logoffset + 1 < Party.Party.Log.Count)
                logoffset++;
            DisplayLog();                
        }

        /// <summary>
        /// Moves forward and wraps from the last quest to the first. If CurrentQuest is not in the
        /// book, IndexOf gives -1, and -1 + 1 = 0 selects the first quest.
        /// </summary>
        private void nextQuestLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (Party.Party.QuestBook.Count > 0)
            {
                if (Status.CurrentQuest == null)
                    Status.CurrentQuest = Party.Party.QuestBook[0];
                else
                    if (Party.Party.QuestBook.IndexOf(Status.CurrentQuest) + 1 < Party.Party.QuestBook.Count)
                        Status.CurrentQuest = Party.Party.QuestBook[Party.Party.QuestBook.IndexOf(Status.CurrentQuest) + 1];
                    else
                        Status.CurrentQuest = Party.Party.QuestBook[0];

                DisplayQuest();
            }
        }

        /// <summary>
        /// Moves back and wraps from the first quest to the last. If CurrentQuest is not in the
        /// book, IndexOf gives -1, which is not above 0, so the last quest is selected.
        /// </summary>
        private void lastQuestLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (Party.Party.QuestBook.Count > 0)
            {
                if (Status.CurrentQuest == null)
                    Status.CurrentQuest = Party.Party.QuestBook[0];
                else
                    if (Party.Party.QuestBook.IndexOf(Status.CurrentQuest) > 0)
                        Status.CurrentQuest = Party.Party.QuestBook[Party.Party.QuestBook.IndexOf(Status.CurrentQuest) - 1];
                    else
                        Status.CurrentQuest = Party.Party.QuestBook[Party.Party.QuestBook.Count - 1];

                DisplayQuest();
            }
        }

        private void logButton_MouseClick(object sender, MouseEventArgs e)
        {
            ToFront('l');
        }

        private void mapButton_MouseClick(object sender, MouseEventArgs e)
        {
            ToFront('m');
        }

        private void autonotesButton_MouseClick(object sender, MouseEventArgs e)
        {
            ToFront('n');
        }

        private void questButton_MouseClick(object sender, MouseEventArgs e)
        {
            ToFront('q');
        }

        private void exitNotesButton_MouseClick(object sender, MouseEventArgs e)
        {
            Exit();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the images and fonts created in code
            // are not added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotesScreen));
            this.questLabel = new System.Windows.Forms.Label();
            this.mapButton = new System.Windows.Forms.Button();
            this.questButton = new System.Windows.Forms.Button();
            this.autonotesButton = new System.Windows.Forms.Button();
            this.logButton = new System.Windows.Forms.Button();
            this.exitNotesButton = new System.Windows.Forms.Button();
            this.mapPanel = new System.Windows.Forms.Panel();
            this.mapPictureBox = new System.Windows.Forms.PictureBox();
            this.mapLabel = new System.Windows.Forms.Label();
            this.questPanel = new System.Windows.Forms.Panel();
            this.titleValueLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.nextQuestLabel = new System.Windows.Forms.Label();
            this.lastQuestLabel = new System.Windows.Forms.Label();
            this.taskValueLabel = new System.Windows.Forms.Label();
            this.statusValueLabel = new System.Windows.Forms.Label();
            this.questgiverValueLabel = new System.Windows.Forms.Label();
            this.taskLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.questgiverLabel = new System.Windows.Forms.Label();
            this.autonotesPanel = new System.Windows.Forms.Panel();
            this.miscellaneousLabel = new System.Windows.Forms.Label();
            this.promotorsLabel = new System.Windows.Forms.Label();
            this.teachersLabel = new System.Windows.Forms.Label();
            this.obelisksLabel = new System.Windows.Forms.Label();
            this.boostsLabel = new System.Windows.Forms.Label();
            this.recipesLabel = new System.Windows.Forms.Label();
            this.autonotesLabel = new System.Windows.Forms.Label();
            this.logPanel = new System.Windows.Forms.Panel();
            this.logLabel = new System.Windows.Forms.Label();
            this.mapPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapPictureBox)).BeginInit();
            this.questPanel.SuspendLayout();
            this.autonotesPanel.SuspendLayout();
            this.logPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // questLabel
            // 
            this.questLabel.AutoSize = true;
            this.questLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questLabel.Location = new System.Drawing.Point(48, 48);
            this.questLabel.Name = "questLabel";
            this.questLabel.Size = new System.Drawing.Size(87, 26);
            this.questLabel.TabIndex = 0;
            this.questLabel.Text = "Quests";
            // 
            // mapButton
            // 
            this.mapButton.BackColor = System.Drawing.Color.Black;
            this.mapButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mapButton.Location = new System.Drawing.Point(836, 56);
            this.mapButton.Name = "mapButton";
            this.mapButton.Size = new System.Drawing.Size(160, 40);
            this.mapButton.TabIndex = 0;
            this.mapButton.TabStop = false;
            this.mapButton.Text = "Map";
            this.mapButton.UseVisualStyleBackColor = false;
            this.mapButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mapButton_MouseClick);
            // 
            // questButton
            // 
            this.questButton.BackColor = System.Drawing.Color.Black;
            this.questButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questButton.Location = new System.Drawing.Point(836, 136);
            this.questButton.Name = "questButton";
            this.questButton.Size = new System.Drawing.Size(160, 40);
            this.questButton.TabIndex = 1;
            this.questButton.TabStop = false;
            this.questButton.Text = "Questbook";
            this.questButton.UseVisualStyleBackColor = false;
            this.questButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.questButton_MouseClick);
            // 
            // autonotesButton
            // 
            this.autonotesButton.BackColor = System.Drawing.Color.Black;
            this.autonotesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autonotesButton.Location = new System.Drawing.Point(836, 224);
            this.autonotesButton.Name = "autonotesButton";
            this.autonotesButton.Size = new System.Drawing.Size(160, 40);
            this.autonotesButton.TabIndex = 2;
            this.autonotesButton.TabStop = false;
            this.autonotesButton.Text = "Autonotes";
            this.autonotesButton.UseVisualStyleBackColor = false;
            this.autonotesButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.autonotesButton_MouseClick);
            // 
            // logButton
            // 
            this.logButton.BackColor = System.Drawing.Color.Black;
            this.logButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logButton.Location = new System.Drawing.Point(836, 304);
            this.logButton.Name = "logButton";
            this.logButton.Size = new System.Drawing.Size(160, 40);
            this.logButton.TabIndex = 3;
            this.logButton.TabStop = false;
            this.logButton.Text = "Log";
            this.logButton.UseVisualStyleBackColor = false;
            this.logButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.logButton_MouseClick);
            // 
            // exitNotesButton
            // 
            this.exitNotesButton.BackColor = System.Drawing.Color.Black;
            this.exitNotesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitNotesButton.Location = new System.Drawing.Point(836, 464);
            this.exitNotesButton.Name = "exitNotesButton";
            this.exitNotesButton.Size = new System.Drawing.Size(160, 40);
            this.exitNotesButton.TabIndex = 4;
            this.exitNotesButton.TabStop = false;
            this.exitNotesButton.Text = "Exit";
            this.exitNotesButton.UseVisualStyleBackColor = false;
            this.exitNotesButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.exitNotesButton_MouseClick);
            // 
            // mapPanel
            // 
            this.mapPanel.BackColor = System.Drawing.Color.Black;
            this.mapPanel.Controls.Add(this.mapPictureBox);
            this.mapPanel.Controls.Add(this.mapLabel);
            this.mapPanel.Location = new System.Drawing.Point(32, 32);
            this.mapPanel.Name = "mapPanel";
            this.mapPanel.Size = new System.Drawing.Size(768, 512);
            this.mapPanel.TabIndex = 5;
            // 
            // mapPictureBox
            // 
            this.mapPictureBox.Location = new System.Drawing.Point(184, 56);
            this.mapPictureBox.Name = "mapPictureBox";
            this.mapPictureBox.Size = new System.Drawing.Size(400, 400);
            this.mapPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mapPictureBox.TabIndex = 1;
            this.mapPictureBox.TabStop = false;
            // 
            // mapLabel
            // 
            this.mapLabel.AutoSize = true;
            this.mapLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mapLabel.Location = new System.Drawing.Point(48, 48);
            this.mapLabel.Name = "mapLabel";
            this.mapLabel.Size = new System.Drawing.Size(57, 26);
            this.mapLabel.TabIndex = 0;
            this.mapLabel.Text = "Map";
            // 
            // questPanel
            // 
            this.questPanel.BackColor = System.Drawing.Color.Black;
            this.questPanel.Controls.Add(this.titleValueLabel);
            this.questPanel.Controls.Add(this.titleLabel);
            this.questPanel.Controls.Add(this.nextQuestLabel);
            this.questPanel.Controls.Add(this.lastQuestLabel);
            this.questPanel.Controls.Add(this.taskValueLabel);
            this.questPanel.Controls.Add(this.statusValueLabel);
            this.questPanel.Controls.Add(this.questgiverValueLabel);
            this.questPanel.Controls.Add(this.taskLabel);
            this.questPanel.Controls.Add(this.statusLabel);
            this.questPanel.Controls.Add(this.questgiverLabel);
            this.questPanel.Controls.Add(this.questLabel);
            this.questPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.questPanel.Location = new System.Drawing.Point(32, 32);
            this.questPanel.Name = "questPanel";
            this.questPanel.Size = new System.Drawing.Size(768, 512);
            this.questPanel.TabIndex = 6;
            // 
            // titleValueLabel
            // 
            this.titleValueLabel.AutoSize = true;
            this.titleValueLabel.ForeColor = System.Drawing.Color.White;
            this.titleValueLabel.Location = new System.Drawing.Point(240, 112);
            this.titleValueLabel.Name = "titleValueLabel";
            this.titleValueLabel.Size = new System.Drawing.Size(30, 17);
            this.titleValueLabel.TabIndex = 10;
            this.titleValueLabel.Text = "title";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(144, 112);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(35, 17);
            this.titleLabel.TabIndex = 9;
            this.titleLabel.Text = "Title";
            // 
            // nextQuestLabel
            // 
            this.nextQuestLabel.AutoSize = true;
            this.nextQuestLabel.Location = new System.Drawing.Point(672, 80);
            this.nextQuestLabel.Name = "nextQuestLabel";
            this.nextQuestLabel.Size = new System.Drawing.Size(36, 17);
            this.nextQuestLabel.TabIndex = 8;
            this.nextQuestLabel.Text = "Next";
            this.nextQuestLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nextQuestLabel_MouseClick);
            // 
            // lastQuestLabel
            // 
            this.lastQuestLabel.AutoSize = true;
            this.lastQuestLabel.Location = new System.Drawing.Point(600, 80);
            this.lastQuestLabel.Name = "lastQuestLabel";
            this.lastQuestLabel.Size = new System.Drawing.Size(63, 17);
            this.lastQuestLabel.TabIndex = 7;
            this.lastQuestLabel.Text = "Previous";
            this.lastQuestLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lastQuestLabel_MouseClick);
            // 
            // taskValueLabel
            // 
            this.taskValueLabel.AutoSize = true;
            this.taskValueLabel.ForeColor = System.Drawing.Color.White;
            this.taskValueLabel.Location = new System.Drawing.Point(240, 192);
            this.taskValueLabel.MaximumSize = new System.Drawing.Size(512, 100);
            this.taskValueLabel.Name = "taskValueLabel";
            this.taskValueLabel.Size = new System.Drawing.Size(34, 17);
            this.taskValueLabel.TabIndex = 6;
            this.taskValueLabel.Text = "task";
            // 
            // statusValueLabel
            // 
            this.statusValueLabel.AutoSize = true;
            this.statusValueLabel.ForeColor = System.Drawing.Color.White;
            this.statusValueLabel.Location = new System.Drawing.Point(240, 312);
            this.statusValueLabel.Name = "statusValueLabel";
            this.statusValueLabel.Size = new System.Drawing.Size(46, 17);
            this.statusValueLabel.TabIndex = 5;
            this.statusValueLabel.Text = "status";
            // 
            // questgiverValueLabel
            // 
            this.questgiverValueLabel.AutoSize = true;
            this.questgiverValueLabel.ForeColor = System.Drawing.Color.White;
            this.questgiverValueLabel.Location = new System.Drawing.Point(240, 144);
            this.questgiverValueLabel.Name = "questgiverValueLabel";
            this.questgiverValueLabel.Size = new System.Drawing.Size(74, 17);
            this.questgiverValueLabel.TabIndex = 4;
            this.questgiverValueLabel.Text = "questgiver";
            // 
            // taskLabel
            // 
            this.taskLabel.AutoSize = true;
            this.taskLabel.Location = new System.Drawing.Point(144, 192);
            this.taskLabel.Name = "taskLabel";
            this.taskLabel.Size = new System.Drawing.Size(39, 17);
            this.taskLabel.TabIndex = 3;
            this.taskLabel.Text = "Task";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(144, 312);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(48, 17);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "Status";
            // 
            // questgiverLabel
            // 
            this.questgiverLabel.AutoSize = true;
            this.questgiverLabel.Location = new System.Drawing.Point(144, 144);
            this.questgiverLabel.Name = "questgiverLabel";
            this.questgiverLabel.Size = new System.Drawing.Size(77, 17);
            this.questgiverLabel.TabIndex = 1;
            this.questgiverLabel.Text = "Questgiver";
            // 
            // autonotesPanel
            // 
            this.autonotesPanel.BackColor = System.Drawing.Color.Black;
            this.autonotesPanel.Controls.Add(this.miscellaneousLabel);
            this.autonotesPanel.Controls.Add(this.promotorsLabel);
            this.autonotesPanel.Controls.Add(this.teachersLabel);
            this.autonotesPanel.Controls.Add(this.obelisksLabel);
            this.autonotesPanel.Controls.Add(this.boostsLabel);
            this.autonotesPanel.Controls.Add(this.recipesLabel);
            this.autonotesPanel.Controls.Add(this.autonotesLabel);
            this.autonotesPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.autonotesPanel.Location = new System.Drawing.Point(32, 32);
            this.autonotesPanel.Name = "autonotesPanel";
            this.autonotesPanel.Size = new System.Drawing.Size(768, 512);
            this.autonotesPanel.TabIndex = 7;
            // 
            // miscellaneousLabel
            // 
            this.miscellaneousLabel.AutoSize = true;
            this.miscellaneousLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miscellaneousLabel.Location = new System.Drawing.Point(640, 56);
            this.miscellaneousLabel.Name = "miscellaneousLabel";
            this.miscellaneousLabel.Size = new System.Drawing.Size(87, 13);
            this.miscellaneousLabel.TabIndex = 6;
            this.miscellaneousLabel.Text = "Miscellaneous";
            // 
            // promotorsLabel
            // 
            this.promotorsLabel.AutoSize = true;
            this.promotorsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.promotorsLabel.Location = new System.Drawing.Point(560, 56);
            this.promotorsLabel.Name = "promotorsLabel";
            this.promotorsLabel.Size = new System.Drawing.Size(63, 13);
            this.promotorsLabel.TabIndex = 5;
            this.promotorsLabel.Text = "Promotors";
            // 
            // teachersLabel
            // 
            this.teachersLabel.AutoSize = true;
            this.teachersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teachersLabel.Location = new System.Drawing.Point(480, 56);
            this.teachersLabel.Name = "teachersLabel";
            this.teachersLabel.Size = new System.Drawing.Size(60, 13);
            this.teachersLabel.TabIndex = 4;
            this.teachersLabel.Text = "Teachers";
            // 
            // obelisksLabel
            // 
            this.obelisksLabel.AutoSize = true;
            this.obelisksLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.obelisksLabel.Location = new System.Drawing.Point(400, 56);
            this.obelisksLabel.Name = "obelisksLabel";
            this.obelisksLabel.Size = new System.Drawing.Size(55, 13);
            this.obelisksLabel.TabIndex = 3;
            this.obelisksLabel.Text = "Obelisks";
            // 
            // boostsLabel
            // 
            this.boostsLabel.AutoSize = true;
            this.boostsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boostsLabel.Location = new System.Drawing.Point(320, 56);
            this.boostsLabel.Name = "boostsLabel";
            this.boostsLabel.Size = new System.Drawing.Size(45, 13);
            this.boostsLabel.TabIndex = 2;
            this.boostsLabel.Text = "Boosts";
            // 
            // recipesLabel
            // 
            this.recipesLabel.AutoSize = true;
            this.recipesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recipesLabel.Location = new System.Drawing.Point(240, 56);
            this.recipesLabel.Name = "recipesLabel";
            this.recipesLabel.Size = new System.Drawing.Size(53, 13);
            this.recipesLabel.TabIndex = 1;
            this.recipesLabel.Text = "Recipes";
            // 
            // autonotesLabel
            // 
            this.autonotesLabel.AutoSize = true;
            this.autonotesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autonotesLabel.Location = new System.Drawing.Point(48, 48);
            this.autonotesLabel.Name = "autonotesLabel";
            this.autonotesLabel.Size = new System.Drawing.Size(119, 26);
            this.autonotesLabel.TabIndex = 0;
            this.autonotesLabel.Text = "Autonotes";
            // 
            // logPanel
            // 
            this.logPanel.BackColor = System.Drawing.Color.Black;
            this.logPanel.Controls.Add(this.logLabel);
            this.logPanel.Location = new System.Drawing.Point(32, 32);
            this.logPanel.Name = "logPanel";
            this.logPanel.Size = new System.Drawing.Size(768, 512);
            this.logPanel.TabIndex = 8;
            // 
            // logLabel
            // 
            this.logLabel.AutoSize = true;
            this.logLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logLabel.Location = new System.Drawing.Point(48, 48);
            this.logLabel.Name = "logLabel";
            this.logLabel.Size = new System.Drawing.Size(51, 26);
            this.logLabel.TabIndex = 0;
            this.logLabel.Text = "Log";
            // 
            // NotesScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 576);
            this.Controls.Add(this.logPanel);
            this.Controls.Add(this.autonotesPanel);
            this.Controls.Add(this.questPanel);
            this.Controls.Add(this.mapPanel);
            this.Controls.Add(this.exitNotesButton);
            this.Controls.Add(this.logButton);
            this.Controls.Add(this.autonotesButton);
            this.Controls.Add(this.questButton);
            this.Controls.Add(this.mapButton);
            this.ForeColor = System.Drawing.Color.Gold;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "NotesScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NotesScreen";
            this.TopMost = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NotesScreen_KeyPress);
            this.mapPanel.ResumeLayout(false);
            this.mapPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapPictureBox)).EndInit();
            this.questPanel.ResumeLayout(false);
            this.questPanel.PerformLayout();
            this.autonotesPanel.ResumeLayout(false);
            this.autonotesPanel.PerformLayout();
            this.logPanel.ResumeLayout(false);
            this.logPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
