/*
 * The main game window. It builds a bottom bar with a portrait, hit-point and spell-point label
 * for each slot, and fills an owned area form with clickable labels for the current province. From
 * its Shown event it runs a polling loop that advances time and copies party values into labels.
 * The loop also serves request fields on the static Status object (relayed keys, scenes, shops,
 * map changes) and clears each one once it is handled. Keys and label clicks open management
 * screens. Each opener checks and sets Status.ManagementScreenUp and pauses the TimeKeeper.
 */
using MMTribute.Dialogue;
using MMTribute.Management;
using System;
using System.Collections.Generic;
using MMTribute.Party;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MMTribute.World;

namespace MMTribute.Core
{
    /// <summary>
    /// Borderless 1024x768 form with KeyPreview set, so key presses reach GameScreen_KeyPress
    /// before any child control handles them.
    /// </summary>
    public class GameScreen : Form
    {
        /// <summary>
        /// These five screens and the area form are created once and afterwards only shown and
        /// hidden, so values such as LastPage carry over from one opening to the next.
        /// </summary>
        private CharacterScreen characterScreen = new CharacterScreen();
        private RestScreen restScreen = new RestScreen();
        private NotesScreen notesScreen = new NotesScreen();
        private OverviewScreen overviewScreen = new OverviewScreen();
        private SpellBookScreen spellBookScreen = new SpellBookScreen();
        private AreaScreen areaScreen = new AreaScreen();
        /// <summary>
        /// House, dialogue and shop screens stay null until first opened and get a new instance on
        /// each opening, which is why every use checks them for null.
        /// </summary>
        private HouseScreen houseScreen;
        private DialogueScreen dialogueScreen;
        private ShopScreen shopScreen;
        /// <summary>
        /// Indexed by slot: entry 0 is the NPC portrait and entries 1 to Status.NrSlots are party
        /// members. portraitLabel_MouseClick depends on this order to turn a clicked label into a
        /// slot number.
        /// </summary>
        public List<Label> portraitLabels = new List<Label>();
        /// <summary>
        /// Parallel to portraitLabels. The entry at index 0 is created but never added to the
        /// panel.
        /// </summary>
        private List<Label> hitpointsLabels = new List<Label>();
        private List<Label> spellpointsLabels = new List<Label>();
        /// <summary>
        /// The single World instance. The constructor hands it to Party.Party.World, and ToProvince
        /// on it switches the current map.
        /// </summary>
        private World.World world = new World.World() ;
        /// <summary>
        /// Designer container that owns imageList and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private Panel skyPanel;
        private Label spellBookIconLabel;
        private Label modeIconLabel;
        private Label restLabel;
        private Label notesLabel;
        private Label stopLabel;
        private Label timeLabel;
        private Label messageLabel;
        private Label goldLabel;
        private Label foodLabel;
        private Label mapLabel;
        private Label difficultyLabel;
        private Panel guiPanel;
        private Label hourglassLabel;
        private Label coinsLabel;
        private Label nextNpcLabel;
        private Label lastNpcLabel;
        private ImageList imageList;
        private Label houseofMekanderLabel;
        private Label houseofGuestLabel;

        public GameScreen()
        {
            // Must run first, because the slot loop below adds labels to guiPanel, which this
            // creates.
            InitializeComponent();
            // Party state is static. It receives this world and a fresh reputation list with one
            // Reputation for each faction in world.Factions.
            Party.Party.World = world;
            Party.Party.Reputations = new List<Reputation>();
            foreach (Faction faction in world.Factions)
            {
                Party.Party.Reputations.Add(new Reputation(faction));
            }
            // The loop shows the map after the game screen, so that it lies above it.
            AddOwnedForm(areaScreen);
            Calendar calendar = new Calendar();
            // Runs NrSlots + 1 times: slot 0 is the NPC portrait and slots 1 to NrSlots are party
            // members. For slot 2 the portrait x is 128*2-95 = 161, spanning 161 to 255. Its
            // hit-point bar sits at 162 on the left edge and its spell-point bar at 249 on the
            // right edge.
            for (int i = 0; i <= Status.NrSlots; i++)
            {
                Label portraitLabel = new Label();
                Label hitpointsLabel = new Label();
                Label spellpointsLabel = new Label();
                portraitLabel.BackColor = Color.Black;
                portraitLabel.ForeColor = Color.Gold;
                hitpointsLabel.BackColor = Color.LimeGreen;
                spellpointsLabel.BackColor = Color.Blue;
                if (i == 0)
                {
                    // Slot 0 sits at a fixed spot right of the party portraits and gets no bars on
                    // the panel.
                    portraitLabel.Location = new Point(749, 55);
                    portraitLabel.Size = new Size(82, 102);
                    portraitLabel.Name = "slotNpcLabel";
                    portraitLabel.Text = "NPC";
                    portraitLabel.MouseClick += slotNpcLabel_MouseClick;
                }
                else
                {
                    portraitLabel.Location = new Point(128 * i - 95, 60);
                    portraitLabel.Size = new Size(94, 102);
                    portraitLabel.Name = "slot" + i +"Label";
                    portraitLabel.MouseClick += portraitLabel_MouseClick;
                    hitpointsLabel.Location = new Point(128 * i - 94, 61);
                    hitpointsLabel.Size = new Size(5, 100);
                    spellpointsLabel.Location = new Point(128 * i - 7, 61);
                    spellpointsLabel.Size = new Size(5, 100);
                    guiPanel.Controls.Add(hitpointsLabel);
                    guiPanel.Controls.Add(spellpointsLabel);
                }
                if (i == 0)
                {
                    // Seeds NpcList: index 0 is a placeholder named NPC with an empty portrait,
                    // and index 1 is the first real companion. ActiveNpc starts at 1, so the
                    // companion rather than the placeholder fills slot 0.
                    Npc npc = new Npc();
                    npc.Name = "NPC";
                    npc.Portrait = "empty";
                    npc.Voice = "";
                    npc.Race = "";
                    npc.Title = "";
                    npc.Faction = "";
                    npc.Profession = "";
                    Party.Party.NpcList.Add(npc);
                    npc = new Npc();
                    npc.Name = "Ribannah";
                    npc.Portrait = "Ribannah";
                    npc.Voice = "";
                    npc.Race = "Human";
                    npc.Title = "Seer";
                    npc.Faction = "Serenity";
                    Party.Party.NpcList.Add(npc);
                    Status.ActiveNpc = 1;
                }
                else Party.Party.SetupPortrait(i, ref portraitLabel, ref hitpointsLabel, ref spellpointsLabel);
                portraitLabels.Add(portraitLabel);
                hitpointsLabels.Add(hitpointsLabel);
                spellpointsLabels.Add(spellpointsLabel);
                // The bars were added before the portrait, and a lower index in a Controls
                // collection is drawn in front, so the bars stay on top of the portrait.
                guiPanel.Controls.Add(portraitLabel);
            }
            // Slot 0 is the NPC slot, so an unset active character falls back to the first party
            // member.
            if (Status.ActiveCharacter == 0) Status.ActiveCharacter = 1;
            // RenderLoop calls both refreshes on every pass, so skipping them here while hidden
            // only delays the first drawing.
            if (Visible)
            {
                RefreshPc();
                RefreshNpc();
            }
            // Builds the element labels for the starting province before the form is shown.
            RefreshArea();
        }

        /// <summary>
        /// Shows NpcList[ActiveNpc] in slot 0. If ActiveNpc runs past the end it steps back by one
        /// only. For example, Count 2 with ActiveNpc 2 becomes 1.
        /// </summary>
        private void RefreshNpc()
        {
            if (Party.Party.NpcList.Count > 0)
            {
                if (Status.ActiveNpc >= Party.Party.NpcList.Count)
                    Status.ActiveNpc--;
                Party.Party.NpcList[Status.ActiveNpc].SetupPortrait(ref portraitLabels);
            }
        }

        /// <summary>
        /// Recolors party portraits only when ActiveCharacter differs from the value stored in
        /// Status.OldActiveCharacter: the active slot turns gold and the others black. Slots are
        /// found by the names slot1Label, slot2Label and so on, given in the constructor.
        /// slotNpcLabel never matches, so it is never recolored.
        /// </summary>
        private void RefreshPc()
        {
            if (Status.ActiveCharacter != Status.OldActiveCharacter)
            {
                Status.OldActiveCharacter = Status.ActiveCharacter;
                foreach (Control control in guiPanel.Controls)
                {
                    for (int i = 1; i <= Status.NrSlots; i++)
                    {
                        if (control.Name == ("slot" + i + "Label"))
                        {
                            if (i == Status.ActiveCharacter)
                                control.BackColor = Color.Gold;
                            else
                                control.BackColor = Color.Black;
                        }
                    }
                }
            }
        }

        private void RefreshArea()
        {
            // Every element label is disposed and rebuilt from the province data, so handlers
            // never point at elements from an earlier map.
            while (areaScreen.Controls.Count > 0) areaScreen.Controls[0].Dispose();
            if (areaScreen.ground != world.Province.Ground)
                areaScreen.ground = world.Province.Ground;
            Label elementLabel;
            foreach (Element element in world.Province.ElementList)
            {
                elementLabel = new Label();
                // Houses are orange and objects violet. Any other type keeps the default label
                // background.
                switch(element.Type)
                {
                    case "house" : 
                        elementLabel.BackColor = Color.Orange;
                        break;
                    case "object" : 
                        elementLabel.BackColor = Color.Violet;
                        break;
                }
                // Province coordinates are shifted by 48 pixels on both axes. An element at (10,
                // 20) is placed at (58, 68).
                elementLabel.Location = new Point(element.X + 48, element.Y + 48);
                // The name is the key that FetchElement uses to find the element again. With
                // duplicate names the first match in ElementList wins.
                elementLabel.Name = element.Name;
                elementLabel.Size = new Size(element.Width,element.Height);
                elementLabel.MouseClick += element_MouseClick;
                elementLabel.MouseHover += element_MouseHover;
                elementLabel.MouseLeave += element_MouseLeave;
                areaScreen.Controls.Add(elementLabel);
            }
        }

        /// <summary>
        /// Runs on the UI thread from the Shown handler and returns only when Status.Playing turns
        /// false. Application.DoEvents lets input and painting run on each pass, and Sleep(1) gives
        /// up the CPU briefly between passes.
        /// </summary>
        private void RenderLoop()
        {
            messageLabel.Text = Party.Party.Name;
            TimeKeeper.Start();
            timeLabel.Text = Calendar.Date();
            while (Status.Playing)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
                TimeKeeper.Update();
                timeLabel.Text = Calendar.Date();
                difficultyLabel.Text = Party.Party.Difficulty + " game";
                goldLabel.Text = Party.Party.Gold.ToString();
                foodLabel.Text = Party.Party.Food.ToString();
                // A key press relayed from another form through Status is handled as if it were
                // pressed here. Both fields are then cleared so it runs once.
                if (Status.RelaySender != null && Status.RelayKeyPressEventArgs != null)
                {
                    GameScreen_KeyPress(Status.RelaySender,Status.RelayKeyPressEventArgs);
                    Status.RelaySender = null;
                    Status.RelayKeyPressEventArgs = null;
                }
                // A scene request goes to the current house screen. It is cleared even when there
                // is none, so without a house it is dropped.
                if (Status.Scene != "")
                {
                    if (houseScreen != null)
                        houseScreen.ChangeScene(Status.Scene);
                    Status.Scene = "";
                }
                // Any value other than "exit" opens a new shop screen owned by the house screen.
                // "exit" closes the shop and swallows any exception from Exit. The request is
                // cleared in every case, and it is ignored when no house screen exists.
                if (Status.Shop != "")
                {
                    if (houseScreen != null)
                    {
                        if (Status.Shop != "exit")
                        {
                            shopScreen = new ShopScreen();
                            // The shop is looked up by the name of the element last clicked, not
                            // by the value of Status.Shop. If no shop matches, the new screen is
                            // never shown.
                            Status.CurrentShop = world.ShopList.Find(shop => shop.Name == Status.CurrentElement.Name);
                            if (Status.CurrentShop != null)
                                shopScreen.Show(houseScreen);
                        }
                        else
                        {
                            try
                            {
                                if (shopScreen != null) shopScreen.Exit();
                            }
                            catch
                            {
                            }
                        }
                    }
                    Status.Shop = "";
                }
                // On a map change: load the province, rebuild the element labels, then close every
                // management screen.
                if (Status.NewMap != "")
                {
                    world.ToProvince(Status.NewMap);
                    Status.NewMap = "";
                    RefreshArea();
                    CloseManagementScreens();

                }
                mapLabel.Text = world.Province.Name;
                RefreshPc();
                RefreshNpc();
                // The area form is shown only when it is not hidden and no management screen is
                // up. While a screen is up and the flag is clear, its visibility is left as it
                // was.
                if (!Status.HideAreaScreen && !Status.ManagementScreenUp) 
                    areaScreen.Show();
                if (Status.HideAreaScreen)
                    areaScreen.Hide();
            }
        }

        /// <summary>
        /// Starts the render loop once the form first appears. This handler does not return until
        /// playing stops.
        /// </summary>
        private void GameScreen_Shown(object sender, EventArgs e)
        {
            RenderLoop();
        }

        /// <summary>
        /// Hides the reusable screens and calls Exit on the dialogue and house screens if they were
        /// ever created, then clears ManagementScreenUp. Both 100 ms sleeps block the UI thread.
        /// </summary>
        private void CloseManagementScreens()
        {
            System.Threading.Thread.Sleep(100);
            characterScreen.Hide();
            restScreen.Hide();
            notesScreen.Hide();
            overviewScreen.Hide();
            spellBookScreen.Hide();
            if (dialogueScreen != null)
                dialogueScreen.Exit();
            if (houseScreen != null)
                houseScreen.Exit();
            if (houseScreen != null)
                houseScreen.Exit();
            Status.ManagementScreenUp = false;
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// Returns to the main menu: pauses time, closes everything, hides this form and switches
        /// to the startup music. HideAreaScreen is set first so that the render loop, which keeps
        /// running while Status.Playing is true, does not show the area form again.
        /// </summary>
        private void ToMain()
        {
            TimeKeeper.Pause();
            System.Threading.Thread.Sleep(100);
            Status.HideAreaScreen = true;
            areaScreen.Hide();
            CloseManagementScreens();
            Application.DoEvents();
            Hide();
            Status.MediaScreen.StopMusic();
            Status.MediaScreen.PlayMusic("startup");
        }

        /// <summary>
        /// With no management screen up, choosing an occupied slot that is not active only selects
        /// it. Choosing the already active slot opens the character screen at page c. Keys such as
        /// 'i' pass ActiveCharacter, so they open the screen at once. With a screen up, it only
        /// switches the active character and refreshes whichever screen is visible.
        /// </summary>
        private void ToCharacterScreen(char c, int i)
        {
            if (!Status.ManagementScreenUp) 
            {
                if (Party.Party.CharacterList[i].Occupied)
                {
                    if (i != Status.ActiveCharacter)
                        Status.ActiveCharacter = i;
                    else
                    {
                        // Opening sets Status.Paused, which also lets the gold and food labels
                        // play their sounds.
                        Status.Paused = true;
                        for (int ci=1;ci<=Status.NrSlots;ci++)
                        {
                            if (Party.Party.CharacterList[ci].Occupied)
                            {
                                // Records each skill's current Level as OldLevel, for every
                                // occupied slot, at the moment the screen opens.
                                for (int si=0;si<Party.Party.CharacterList[ci].Skills.Count;si++)
                                {
                                    Party.Party.CharacterList[ci].Skills[si].OldLevel = Party.Party.CharacterList[ci].Skills[si].Level;
                                }
                            }
                        }
                        characterScreen.ToFront(c);
                        characterScreen.Show();
                        Status.ManagementScreenUp = true;
                    }
                }
            }
            else
            {
                // The character, dialogue and house branches accept a slot with a non-empty Name.
                // The spell book, notes, overview and rest branches test Occupied instead.
                if (characterScreen.Visible)
                {
                    if (Party.Party.CharacterList[i].Name != "")
                    {
                        Status.ActiveCharacter = i;
                        characterScreen.UpdateCharacter();
                    }
                }
                if (dialogueScreen != null)
                {
                    if (dialogueScreen.Visible)
                    {
                        if (Party.Party.CharacterList[i].Name != "")
                        {
                            Status.ActiveCharacter = i;
                            dialogueScreen.RefreshScreen();
                            // While shopping, the shop inventory is refreshed too, since it
                            // depends on the active character.
                            if (Status.Shopping)
                                shopScreen.RefreshInventory();
                        }
                    }
                }
                if (houseScreen != null)
                {
                    if (houseScreen.DialogueScreen != null)
                    {
                        if (houseScreen.DialogueScreen.Visible)
                            if (Party.Party.CharacterList[i].Name != "")
                            {
                            Status.ActiveCharacter = i;
                            houseScreen.DialogueScreen.RefreshScreen();
                            if (Status.Shopping)
                                shopScreen.RefreshInventory();
                        }
                    }
                    else if (houseScreen.Visible) 
                        if (Party.Party.CharacterList[i].Name != "") Status.ActiveCharacter = i;
                }
                // The spell book switches only to a different occupied slot, then calls Current to
                // show that character.
                if (spellBookScreen.Visible)
                    if (Party.Party.CharacterList[i].Occupied && (i != Status.ActiveCharacter))
                    {
                        Status.ActiveCharacter = i;
                        spellBookScreen.Current();
                    }
                if (notesScreen.Visible || overviewScreen.Visible || restScreen.Visible)
                    if (Party.Party.CharacterList[i].Occupied)
                        Status.ActiveCharacter = i;
            }
        }

        /// <summary>
        /// Does nothing while another management screen is up. Otherwise it pauses time, shows the
        /// notes screen owned by this form and sets ManagementScreenUp. c selects the page.
        /// </summary>
        private void ToNotesScreen(char c)
        {
            if (!Status.ManagementScreenUp)
            {
                TimeKeeper.Pause();
                notesScreen.ToFront(c);
                notesScreen.Show(this);
                Status.ManagementScreenUp = true;
            }
        }

        /// <summary>
        /// The panel brought to the front decides which overview page appears. The guard and pause
        /// work as in ToNotesScreen.
        /// </summary>
        private void ToOverviewScreen(Panel panel)
        {
            if (!Status.ManagementScreenUp)
            {
                TimeKeeper.Pause();
                panel.BringToFront();
                overviewScreen.Show(this);
                Status.ManagementScreenUp = true;
            }
        }

        private void ToRestScreen()
        {
            if (!Status.ManagementScreenUp)
            {
                TimeKeeper.Pause();
                restScreen.Show(this);
                Status.ManagementScreenUp = true;
            }
        }

        private void ToSpellBookScreen()
        {
            if (!Status.ManagementScreenUp)
            {
                TimeKeeper.Pause();
                spellBookScreen.Show(this);
                Status.ManagementScreenUp = true;
            }
        }

        /// <summary>
        /// A new house screen is built each time from the residence, its residents and the interior
        /// scene. It is shown without an owner, and the area form is hidden behind it.
        /// </summary>
        private void ToHouseScreen(string residence, List<string> names, List<string> portraits, string scene)
        {
            if (!Status.ManagementScreenUp)
            {
                TimeKeeper.Pause();
                houseScreen = new HouseScreen(residence, names, portraits, scene);
                houseScreen.Show();
                areaScreen.Hide();
                Status.ManagementScreenUp = true;
            }
        }

        private void ToDialogueScreen(string npc, string scene)
        {
            if (!Status.ManagementScreenUp)
            {
                // An empty name means the companion currently shown in slot 0.
                if (npc=="") npc = Party.Party.NpcList[Status.ActiveNpc].Name;
                TimeKeeper.Pause();
                dialogueScreen = new DialogueScreen(npc,scene,false);
                dialogueScreen.Show(this);
                Status.ManagementScreenUp = true;
            }
        }

        /// <summary>
        /// Letters open management screens, and digits 1 to 5 select a party slot on the character
        /// screen's last page. Every key, mapped or not, is marked handled.
        /// </summary>
        private void GameScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar) 
            {
                case 'g' : 
                    ToOverviewScreen(overviewScreen.GoldPanel);
                    break;
                case 'i' : 
                    ToCharacterScreen('i',Status.ActiveCharacter);
                    break;
                case 'k' : 
                    ToCharacterScreen('k',Status.ActiveCharacter);
                    break;
                case 'l' : 
                    ToNotesScreen('l');
                    break;
                case 'm' : 
                    ToNotesScreen('m');
                    break;
                case 'n' : 
                    ToNotesScreen('n');
                    break;
                case 'o' : 
                    ToOverviewScreen(overviewScreen.PartyPanel);
                    break;
                case 'q' : 
                    ToNotesScreen('q');
                    break;
                case 'r' : 
                    ToRestScreen();
                    break;
                case 's' : 
                    ToSpellBookScreen();
                    break;
                case 't' :
                    ToCharacterScreen('t',Status.ActiveCharacter);
                    break;
                case 'w' : 
                    ToCharacterScreen('w',Status.ActiveCharacter);
                    break;
                case 'z' : 
                    // Only flips the flag. The render loop applies it on its next pass.
                    Status.HideAreaScreen = !Status.HideAreaScreen;
                    break;
                case '0' : 
                    ToDialogueScreen("","");
                    break;
                case '1' : 
                    ToCharacterScreen(characterScreen.LastPage,1);
                    break;
                case '2' : 
                    ToCharacterScreen(characterScreen.LastPage,2);
                    break;
                case '3' : 
                    ToCharacterScreen(characterScreen.LastPage,3);
                    break;
                case '4' : 
                    ToCharacterScreen(characterScreen.LastPage,4);
                    break;
                case '5' : 
                    ToCharacterScreen(characterScreen.LastPage,5);
                    break;
                case '\r' : 
                    // Turn-based mode pauses the TimeKeeper and shows the mode icon. Leaving it
                    // resumes time.
                    if (Status.TurnBasedMode)
                    {
                        modeIconLabel.Hide();
                        Status.MediaScreen.Sound("turnbasedoff");
                        Status.TurnBasedMode = false;
                        TimeKeeper.Resume();
                    }
                    else
                    {
                        TimeKeeper.Pause();
                        Status.TurnBasedMode = true;
                        Status.MediaScreen.Sound("turnbasedon");
                        modeIconLabel.Show();
                    }
                    break;
                case '\x1B' : 
                    // With no management screen up, Escape returns to the main menu. Otherwise it
                    // calls Exit on each visible screen.
                    if (!Status.ManagementScreenUp)
                    {
                        ToMain();
                    }
                    else
                    {
                        if (dialogueScreen != null)
                        {
                            if (dialogueScreen.Visible) dialogueScreen.Exit();
                        }
                        if (houseScreen != null)
                        {
                            if (houseScreen.Visible) houseScreen.Exit();
                        }
                        if (characterScreen.Visible) characterScreen.Exit();
                        if (notesScreen.Visible) notesScreen.Exit();
                        if (overviewScreen.Visible) overviewScreen.Exit();
                        if (restScreen.Visible) restScreen.Exit();
                        if (spellBookScreen.Visible) spellBookScreen.Exit();
                    }
                    break;
            }
            e.Handled = true;
        }

        private void restLabel_MouseClick(object sender, MouseEventArgs e)
        {
            ToRestScreen();
        }
       
        private void notesLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Reopens the notes screen at the page it last showed.
            ToNotesScreen(notesScreen.LastPage);
        }

        private void mapLabel_MouseClick(object sender, MouseEventArgs e)
        {
            ToNotesScreen('m');
        }

        private void stopLabel_MouseClick(object sender, MouseEventArgs e)
        {
            ToMain();
        }

        public void portraitLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Compares by reference against slots 1 to NrSlots. Slot 0 has its own handler,
            // slotNpcLabel_MouseClick.
            for (int i = 1;i<=Status.NrSlots;i++)
            {
                if (sender.Equals(portraitLabels[i]))
                { 
                    ToCharacterScreen(characterScreen.LastPage,i);
                    return;
                }
            }
        }

        private void slotNpcLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Count above 1 means a companion exists besides the placeholder at index 0.
            if (Party.Party.NpcList.Count > 1)
                ToDialogueScreen("","");
        }

        private void messageLabel_MouseClick(object sender, MouseEventArgs e)
        {
            ToOverviewScreen(overviewScreen.PartyPanel);
        }

        private void spellBookIconLabel_MouseClick(object sender, MouseEventArgs e)
        {
            ToSpellBookScreen();
        }

        private void timeLabel_MouseClick(object sender, MouseEventArgs e)
        {
            ToOverviewScreen(overviewScreen.CalendarPanel);
        }

        private void goldLabel_MouseClick(object sender, MouseEventArgs e)
        {
            ToOverviewScreen(overviewScreen.GoldPanel);
        }

        private void lastNpcLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Stops at 1, so browsing never reaches the placeholder at index 0.
            if (Status.ActiveNpc > 1)
            {
                Status.ActiveNpc--;
                RefreshNpc();
            }
        }

        private void nextNpcLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Stops at the last index. With Count 3 and ActiveNpc 2, 3 < 3 fails and nothing
            // changes.
            if (Status.ActiveNpc + 1 < Party.Party.NpcList.Count)
            {
                Status.ActiveNpc++;
                RefreshNpc();
            }
        }

        private void goldLabel_TextChanged(object sender, EventArgs e)
        {
            // The sound plays only while Status.Paused is set.
            if (Status.Paused)
                Status.MediaScreen.Sound("gold");
        }

        private void foodLabel_TextChanged(object sender, EventArgs e)
        {
            if (Status.Paused)
                Status.MediaScreen.Sound("food");
        }

        /// <summary>
        /// Maps a clicked label back to its Element: it finds the sender among the area controls,
        /// then the first element with the same Name. It returns null when nothing matches. Any
        /// exception, such as a control that is not a Label, shows a message box and also returns
        /// null.
        /// </summary>
        private Element FetchElement(object sender)
        {
            try 
            {
                foreach (Label label in areaScreen.Controls)
                {
                    if (label == sender)
                    {
                        foreach (Element element in world.Province.ElementList)
                        {
                            if (element.Name == label.Name)
                            {
                                return element;
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Could not find element data");
            }
            return null;
        }
        
        private void element_MouseHover(object sender, EventArgs e)
        {
            Element element = FetchElement(sender);
            messageLabel.Text = element.Name;
        }

        private void element_MouseLeave(object sender, EventArgs e)
        {
            // Restores the party name that RenderLoop puts there at start.
            messageLabel.Text = Party.Party.Name;
        }

        private void element_MouseClick(object sender, MouseEventArgs e)
        {
            List<string> names = new List<string>();
            List<string> portraits = new List<string>();
            Element element = FetchElement(sender);
            // Stored so that RenderLoop can find the matching shop when a shop request comes in.
            Status.CurrentElement = element;
            names.Clear();
            portraits.Clear();
            // Collects the residents whose Home equals the element name. A portrait of "=" is
            // replaced by the resident's own name and written back to the resident, so later
            // visits see that name directly.
            foreach (Resident resident in world.Province.ResidentList)
            {
                if (resident.Home == element.Name)
                {
                    names.Add(resident.Name);
                    if (resident.Portrait == "=")
                        resident.Portrait = resident.Name;
                    portraits.Add(resident.Portrait);
                }
            }
            // The element's Interior is passed on as the opening scene of the house screen.
            ToHouseScreen(element.Name, names, portraits, element.Interior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 1024x576 sky panel on top and a 1024x192 gui panel at y 576, together
        /// filling the client area. coinsLabel and hourglassLabel reuse the gold and time click
        /// handlers. KeyPreview sends keys to GameScreen_KeyPress, and Shown starts the render
        /// loop.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameScreen));
            skyPanel = new Panel();
            houseofGuestLabel = new Label();
            imageList = new ImageList(components);
            houseofMekanderLabel = new Label();
            modeIconLabel = new Label();
            spellBookIconLabel = new Label();
            restLabel = new Label();
            notesLabel = new Label();
            stopLabel = new Label();
            timeLabel = new Label();
            messageLabel = new Label();
            goldLabel = new Label();
            foodLabel = new Label();
            mapLabel = new Label();
            difficultyLabel = new Label();
            guiPanel = new Panel();
            nextNpcLabel = new Label();
            lastNpcLabel = new Label();
            coinsLabel = new Label();
            hourglassLabel = new Label();
            skyPanel.SuspendLayout();
            guiPanel.SuspendLayout();
            SuspendLayout();
            // 
            // skyPanel
            // 
            skyPanel.BackgroundImage = ((Image)(resources.GetObject("skyPanel.BackgroundImage")));
            skyPanel.BackgroundImageLayout = ImageLayout.Stretch;
            skyPanel.Controls.Add(houseofGuestLabel);
            skyPanel.Controls.Add(houseofMekanderLabel);
            skyPanel.Controls.Add(modeIconLabel);
            skyPanel.Controls.Add(spellBookIconLabel);
            skyPanel.Location = new Point(0, 0);
            skyPanel.Name = "skyPanel";
            skyPanel.Size = new Size(1024, 576);
            skyPanel.TabIndex = 2;
            // 
            // houseofGuestLabel
            // 
            houseofGuestLabel.BackColor = Color.Transparent;
            houseofGuestLabel.ImageIndex = 0;
            houseofGuestLabel.ImageList = imageList;
            houseofGuestLabel.Location = new Point(300, 480);
            houseofGuestLabel.Name = "houseofGuestLabel";
            houseofGuestLabel.Size = new Size(128, 96);
            houseofGuestLabel.TabIndex = 4;
            // 
            // imageList
            // 
            imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            imageList.TransparentColor = Color.Black;
            imageList.Images.SetKeyName(0, "");
            // 
            // houseofMekanderLabel
            // 
            houseofMekanderLabel.BackColor = Color.Transparent;
            houseofMekanderLabel.ImageIndex = 0;
            houseofMekanderLabel.ImageList = imageList;
            houseofMekanderLabel.Location = new Point(172, 480);
            houseofMekanderLabel.Name = "houseofMekanderLabel";
            houseofMekanderLabel.Size = new Size(128, 96);
            houseofMekanderLabel.TabIndex = 3;
            // 
            // modeIconLabel
            // 
            modeIconLabel.BackColor = Color.Transparent;
            modeIconLabel.Image = ((Image)(resources.GetObject("modeIconLabel.Image")));
            modeIconLabel.Location = new Point(968, 520);
            modeIconLabel.Name = "modeIconLabel";
            modeIconLabel.Size = new Size(40, 40);
            modeIconLabel.TabIndex = 1;
            modeIconLabel.Visible = false;
            // 
            // spellBookIconLabel
            // 
            spellBookIconLabel.BackColor = Color.Transparent;
            spellBookIconLabel.Image = ((Image)(resources.GetObject("spellBookIconLabel.Image")));
            spellBookIconLabel.Location = new Point(936, 16);
            spellBookIconLabel.Name = "spellBookIconLabel";
            spellBookIconLabel.Size = new Size(72, 80);
            spellBookIconLabel.TabIndex = 0;
            spellBookIconLabel.MouseClick += spellBookIconLabel_MouseClick;
            // 
            // restLabel
            // 
            restLabel.BackColor = Color.Transparent;
            restLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            restLabel.ForeColor = Color.Black;
            restLabel.Location = new Point(680, 46);
            restLabel.Name = "restLabel";
            restLabel.Size = new Size(40, 40);
            restLabel.TabIndex = 3;
            restLabel.MouseClick += restLabel_MouseClick;
            // 
            // notesLabel
            // 
            notesLabel.BackColor = Color.Transparent;
            notesLabel.Location = new Point(680, 90);
            notesLabel.Name = "notesLabel";
            notesLabel.Size = new Size(40, 40);
            notesLabel.TabIndex = 4;
            notesLabel.MouseClick += notesLabel_MouseClick;
            // 
            // stopLabel
            // 
            stopLabel.BackColor = Color.Transparent;
            stopLabel.Location = new Point(680, 134);
            stopLabel.Name = "stopLabel";
            stopLabel.Size = new Size(40, 40);
            stopLabel.TabIndex = 5;
            stopLabel.MouseClick += stopLabel_MouseClick;
            // 
            // timeLabel
            // 
            timeLabel.BackColor = Color.Transparent;
            timeLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            timeLabel.ForeColor = Color.Gold;
            timeLabel.Location = new Point(795, 6);
            timeLabel.Name = "timeLabel";
            timeLabel.Size = new Size(200, 25);
            timeLabel.TabIndex = 6;
            timeLabel.Text = "time";
            timeLabel.TextAlign = ContentAlignment.MiddleCenter;
            timeLabel.MouseClick += timeLabel_MouseClick;
            // 
            // messageLabel
            // 
            messageLabel.BackColor = Color.Transparent;
            messageLabel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            messageLabel.ForeColor = Color.Gold;
            messageLabel.Location = new Point(15, 6);
            messageLabel.Name = "messageLabel";
            messageLabel.Size = new Size(760, 25);
            messageLabel.TabIndex = 7;
            messageLabel.Text = "message";
            messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            messageLabel.MouseClick += messageLabel_MouseClick;
            // 
            // goldLabel
            // 
            goldLabel.BackColor = Color.Transparent;
            goldLabel.ForeColor = Color.Gold;
            goldLabel.Location = new Point(760, 160);
            goldLabel.Name = "goldLabel";
            goldLabel.Size = new Size(80, 13);
            goldLabel.TabIndex = 14;
            goldLabel.Text = "gold";
            goldLabel.MouseClick += goldLabel_MouseClick;
            goldLabel.TextChanged += goldLabel_TextChanged;
            // 
            // foodLabel
            // 
            foodLabel.BackColor = Color.Transparent;
            foodLabel.ForeColor = Color.Gold;
            foodLabel.Location = new Point(800, 176);
            foodLabel.Name = "foodLabel";
            foodLabel.Size = new Size(60, 13);
            foodLabel.TabIndex = 15;
            foodLabel.Text = "food";
            foodLabel.TextChanged += foodLabel_TextChanged;
            // 
            // mapLabel
            // 
            mapLabel.BackColor = Color.Transparent;
            mapLabel.ForeColor = Color.Gold;
            mapLabel.Location = new Point(868, 42);
            mapLabel.Name = "mapLabel";
            mapLabel.Size = new Size(150, 144);
            mapLabel.TabIndex = 16;
            mapLabel.Text = "map";
            mapLabel.TextAlign = ContentAlignment.BottomRight;
            mapLabel.MouseClick += mapLabel_MouseClick;
            // 
            // difficultyLabel
            // 
            difficultyLabel.AutoSize = true;
            difficultyLabel.BackColor = Color.Transparent;
            difficultyLabel.ForeColor = Color.Gold;
            difficultyLabel.Location = new Point(768, 38);
            difficultyLabel.Name = "difficultyLabel";
            difficultyLabel.Size = new Size(45, 13);
            difficultyLabel.TabIndex = 17;
            difficultyLabel.Text = "difficulty";
            // 
            // guiPanel
            // 
            guiPanel.BackColor = Color.Transparent;
            guiPanel.BackgroundImage = ((Image)(resources.GetObject("guiPanel.BackgroundImage")));
            guiPanel.BackgroundImageLayout = ImageLayout.Stretch;
            guiPanel.Controls.Add(nextNpcLabel);
            guiPanel.Controls.Add(lastNpcLabel);
            guiPanel.Controls.Add(coinsLabel);
            guiPanel.Controls.Add(hourglassLabel);
            guiPanel.Controls.Add(difficultyLabel);
            guiPanel.Controls.Add(mapLabel);
            guiPanel.Controls.Add(foodLabel);
            guiPanel.Controls.Add(goldLabel);
            guiPanel.Controls.Add(messageLabel);
            guiPanel.Controls.Add(timeLabel);
            guiPanel.Controls.Add(stopLabel);
            guiPanel.Controls.Add(notesLabel);
            guiPanel.Controls.Add(restLabel);
            guiPanel.ForeColor = Color.Gold;
            guiPanel.Location = new Point(0, 576);
            guiPanel.Name = "guiPanel";
            guiPanel.Size = new Size(1024, 192);
            guiPanel.TabIndex = 1;
            // 
            // nextNpcLabel
            // 
            nextNpcLabel.Location = new Point(835, 100);
            nextNpcLabel.Name = "nextNpcLabel";
            nextNpcLabel.Size = new Size(20, 25);
            nextNpcLabel.TabIndex = 21;
            nextNpcLabel.MouseClick += nextNpcLabel_MouseClick;
            // 
            // lastNpcLabel
            // 
            lastNpcLabel.Location = new Point(725, 100);
            lastNpcLabel.Name = "lastNpcLabel";
            lastNpcLabel.Size = new Size(20, 25);
            lastNpcLabel.TabIndex = 20;
            lastNpcLabel.MouseClick += lastNpcLabel_MouseClick;
            // 
            // coinsLabel
            // 
            coinsLabel.Location = new Point(736, 160);
            coinsLabel.Name = "coinsLabel";
            coinsLabel.Size = new Size(24, 32);
            coinsLabel.TabIndex = 19;
            coinsLabel.MouseClick += goldLabel_MouseClick;
            // 
            // hourglassLabel
            // 
            hourglassLabel.BackColor = Color.Transparent;
            hourglassLabel.Location = new Point(995, 6);
            hourglassLabel.Name = "hourglassLabel";
            hourglassLabel.Size = new Size(29, 25);
            hourglassLabel.TabIndex = 18;
            hourglassLabel.MouseClick += timeLabel_MouseClick;
            // 
            // GameScreen
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            BackColor = Color.Black;
            ClientSize = new Size(1024, 768);
            Controls.Add(skyPanel);
            Controls.Add(guiPanel);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "GameScreen";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GameScreen";
            Shown += GameScreen_Shown;
            KeyPress += GameScreen_KeyPress;
            skyPanel.ResumeLayout(false);
            guiPanel.ResumeLayout(false);
            guiPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
