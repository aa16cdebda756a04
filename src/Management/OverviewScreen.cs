/*
 * Runs a borderless, top-most management form that stacks four panels of the same size and place
 * (party, gold, reputation, calendar), and its side buttons bring one panel to the front. Each
 * time the form becomes visible, RefreshParty writes character data into a grid of labels made in
 * the constructor, and RefreshReputation rebuilds the reputation panel from
 * Party.Party.Reputations. Escape or the exit button hides the form, clears
 * Status.ManagementScreenUp and resumes TimeKeeper. All other keys are passed on to Status.Relay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MMTribute.Core;
using MMTribute.Party;

namespace MMTribute.Management
{
  public partial class OverviewScreen : Form
  {
	  /// <summary>
	  /// Copied from Status.NrSlots once in the constructor; both the label grid and RefreshParty
	  /// loop over slots 1 to nrSlots.
	  /// </summary>
	  private int nrSlots;

    private Panel partyPanel;
    private Panel reputationPanel;
    private Panel goldPanel;
    private Panel calendarPanel;

    Color readyColor = System.Drawing.Color.Gold;
	  /// <summary>
	  /// Colour of the value labels the constructor creates.
	  /// </summary>
	  Color neutralColor = System.Drawing.Color.White;


    // *****************************************************************************************************************#Constructor
    #region Constructor
    public OverviewScreen()
	  {
		  // Must run first, because it creates the four panels that the next lines give a
		  // background.
		  InitializeComponent();

		  // One Image object is shared by all four panels; FromFile throws if the file is missing
		  // under the startup folder.
		  Image bgImage = System.Drawing.Image.FromFile(Application.StartupPath + "/Media/Images/panel_768x512.jpg");

		  calendarPanel.BackgroundImage = bgImage;
		  reputationPanel.BackgroundImage = bgImage;
		  goldPanel.BackgroundImage = bgImage;
		  partyPanel.BackgroundImage = bgImage;

		  nrSlots = Status.NrSlots;

		  // Every slot gets value labels, blank until RefreshParty fills them for a character, so a
		  // slot filled later shows its character too.
		  for (int i = 1; i <= nrSlots; i++)
		  {
			  // 15 rows match the 15 cases in RefreshParty and the 15 caption labels on the party
			  // panel.
			  for (int j = 1; j <= 15; j++)
			  {
				  Label label = new Label();
					// Slot digits followed by row digits, e.g. slot 2, row 5 gives "25";
					// RefreshParty finds a label by rebuilding this string.
					label.Name = i.ToString() + j.ToString();
				  label.ForeColor = neutralColor;
					// Row j sits at 72 + j*24, so row 1 is at y 96 and row 15 at y 432, level with
					// the designer captions; slot i is at x i*120.
					label.Location = new Point(i * 120, 72 + j * 24);
					label.Size = new Size(120, 20);
					label.Text = "";
					label.TextAlign = ContentAlignment.TopRight;
					partyPanel.Controls.Add(label);
			  }
		  }
	  }
    #endregion Constructor


    // *****************************************************************************************************************#Properties
    #region MyProperties
    public Panel PartyPanel
    {
      get { return partyPanel; }
      set { partyPanel = value; }
    }

    public Panel ReputationPanel
    {
      get { return reputationPanel; }
      set { reputationPanel = value; }
    }

    public Panel GoldPanel
    {
      get { return goldPanel; }
      set { goldPanel = value; }
    }

    public Panel CalendarPanel
    {
      get { return calendarPanel; }
      set { calendarPanel = value; }
    }
    #endregion MyProperties

 
    // *****************************************************************************************************************#Public
    #region Public

    #region Exit
    public void Exit()
    {
      // Hidden rather than closed, so the labels are kept and the next Show raises VisibleChanged,
      // which refreshes the panels.
      this.Hide();
      Status.ManagementScreenUp = false;
      TimeKeeper.Resume();
    }
    #endregion Exit

    #region RefreshParty
    /// <summary>
    /// Fills the 15 rows of every occupied slot and then the fame value; slots whose character is
    /// not occupied are skipped.
    /// </summary>
    public void RefreshParty()
    {
      // Each row's text is made first and then copied to the named panel label.
      string text = "";

      for (int i = 1; i <= nrSlots; i++)
      {
        // CharacterList is indexed by slot number from 1, so it must reach index nrSlots.
        Character character = Party.Party.CharacterList[i];
        // Skipped slots keep whatever text their labels last held.
        if (character.Occupied)
        {
          for (int j = 1; j <= 15; j++)
          {
            switch (j)
            {
              case 1:
                text = character.Name;
                break;

              case 2:
                text = character.Level.ToString();
                break;
                  
              case 3:
                text = character.Profession;
                break;

              case 4:
                text = character.Title;
                break;

              case 5:
                text = character.Hitpoints.ToString();
                break;

              case 6:
                text = character.Spellpoints.ToString();
                break;

              case 7:
                text = character.ArmourClass.ToString();
                break;

              case 8:
                text = character.PrimaryHit.ToString();
                break;

              case 9:
                text = character.PrimaryDamage.ToString();
                break;

              case 10:
                text = character.RangedHit.ToString();
                break;

              case 11:
                text = character.RangedDamage.ToString();
                break;

              case 12:
                text = character.Skillpoints.ToString();
                break;

              // Rows 13 to 15 get fixed text that is not read from the character.
              case 13:
                text = "Good";
                break;

              case 14:
                text = "Satisfied";
                break;

              case 15:
                text = "None";
                break;
            }

            // Searches the whole panel, designer captions included, and stops at the first control
            // whose name matches.
            foreach (Control control in partyPanel.Controls)
            {
              if (control.Name == i.ToString() + j.ToString())
              {
                control.Text = text;
                break;
              }
            }
          }
        }
		  }
		  // Written even when no slot is occupied.
		  fameValueLabel.Text = Party.Party.Fame.ToString();
    }
    #endregion RefreshParty

	#endregion Public


	// *****************************************************************************************************************#Private
	#region Private

    #region RefreshReputation

    private void RefreshReputation()
    {
      // Clearing also removes the designer's heading label, so the heading is rebuilt here on
      // every refresh. The removed labels are disposed.
      while (reputationPanel.Controls.Count > 0) reputationPanel.Controls[0].Dispose();

      // Same font and place as the designer heading it replaces.
      Label reputationLabel = new Label();

      reputationLabel.AutoSize = true;
      reputationLabel.Font = new Font("Microsoft Sans Serif", 16, System.Drawing.FontStyle.Bold);
      reputationLabel.Location = new Point(48, 48);
      reputationLabel.Name = "reputationLabel";
      reputationLabel.Text = "Reputation";

      reputationPanel.Controls.Add(reputationLabel);

      // The first split entries go in the left column and the rest in the right; with 5 entries
      // split is 3, so indices 0–2 sit at y 96, 128, 160 on the left and 3–4 at y 96, 128 on the
      // right. With none, only the heading is shown.
      int split = Party.Party.Reputations.Count / 2 + 1;

      for (int i = 0; i < Party.Party.Reputations.Count; i++)
      {
        Label nameLabel = new Label();
        Label valueLabel = new Label();

        nameLabel.Size = new Size(224, 32);
        // The name and value labels share the reputation name as Name, and the name label also
        // shows it as text.
        nameLabel.Text = nameLabel.Name = valueLabel.Name = Party.Party.Reputations[i].Name;
        valueLabel.Text = Party.Party.Reputations[i].Value.ToString();
        valueLabel.Size = new Size(60, 20);
        valueLabel.ForeColor = Color.White;
        valueLabel.TextAlign = ContentAlignment.TopRight;

        if (i < split)
        {
          nameLabel.Location = new Point(64, 96 + i * 32);
          valueLabel.Location = new Point(300, 96 + i * 32);
        }

        else
        {
          nameLabel.Location = new Point(408, 96 + (i - split) * 32);
          valueLabel.Location = new Point(644, 96 + (i - split) * 32);
        }

        reputationPanel.Controls.Add(nameLabel);
        reputationPanel.Controls.Add(valueLabel);
      }
    }
    #endregion RefreshReputation

    #region toFront_MouseClick
    /// <summary>
    /// Shared by the party, gold, reputation and calendar buttons, which it tells apart by
    /// comparing the sender. Bringing a panel to the front shows it because all four panels cover
    /// the same rectangle.
    /// </summary>
    public void toFront_MouseClick(object sender, MouseEventArgs e)
    {
      if (sender.Equals(partyButton))
        partyPanel.BringToFront();

      else if (sender.Equals(goldButton))
        goldPanel.BringToFront();

      else if (sender.Equals(reputationButton))
        reputationPanel.BringToFront();

      else if (sender.Equals(calendarButton))
        calendarPanel.BringToFront();
    }
    #endregion toFront_MouseClick

	#region Overview_KeyPress
	/// <summary>
	/// KeyPreview is on, so the form sees keys before its controls. Handled is set in both
	/// branches, so no child control receives the key as well.
	/// </summary>
	private void Overview_KeyPress(object sender, KeyPressEventArgs e)
	{
		switch (e.KeyChar)
		{
			case (char)Keys.Escape:
				Exit();
				break;

			default:
				Status.Relay(sender, e);
				break;
		}
		e.Handled = true;
	}
	#endregion Overview_KeyPress

    #region exitButton_MouseClick
    private void exitButton_MouseClick(object sender, MouseEventArgs e)
    {
      Exit();
    }
    #endregion exitButton_MouseClick

    #region Overview_VisibleChanged
    /// <summary>
    /// VisibleChanged fires on hide as well as on show, so the refresh runs only when the form
    /// turns visible.
    /// </summary>
    private void OverviewScreen_VisibleChanged(object sender, EventArgs e)
    {
      if (this.Visible)
      {
        RefreshParty();
        RefreshReputation();
      }
    }
    #endregion Overview_VisibleChanged

	#endregion Private
	
  }
}
