using MMTribute;

namespace MMTribute.Management
{
  partial class OverviewScreen
  {
    /// Disposes resources used by the form.
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverviewScreen));
      this.partyPanel = new System.Windows.Forms.Panel();
      this.fameValueLabel = new System.Windows.Forms.Label();
      this.fameLabel = new System.Windows.Forms.Label();
      this.quickspellLabel = new System.Windows.Forms.Label();
      this.foodLabel = new System.Windows.Forms.Label();
      this.conditionLabel = new System.Windows.Forms.Label();
      this.skillpointsLabel = new System.Windows.Forms.Label();
      this.rangedDamageLabel = new System.Windows.Forms.Label();
      this.rangedLabel = new System.Windows.Forms.Label();
      this.meleeDamageLabel = new System.Windows.Forms.Label();
      this.meleeLabel = new System.Windows.Forms.Label();
      this.armorclassLabel = new System.Windows.Forms.Label();
      this.spellpointsLabel = new System.Windows.Forms.Label();
      this.hitpointsLabel = new System.Windows.Forms.Label();
      this.titleLabel = new System.Windows.Forms.Label();
      this.classLabel = new System.Windows.Forms.Label();
      this.levelLabel = new System.Windows.Forms.Label();
      this.nameLabel = new System.Windows.Forms.Label();
      this.partyLabel = new System.Windows.Forms.Label();
      this.partyButton = new System.Windows.Forms.Button();
      this.goldButton = new System.Windows.Forms.Button();
      this.reputationButton = new System.Windows.Forms.Button();
      this.exitButton = new System.Windows.Forms.Button();
      this.calendarButton = new System.Windows.Forms.Button();
      this.goldPanel = new System.Windows.Forms.Panel();
      this.goldLabel = new System.Windows.Forms.Label();
      this.reputationPanel = new System.Windows.Forms.Panel();
      this.reputationLabel = new System.Windows.Forms.Label();
      this.calendarPanel = new System.Windows.Forms.Panel();
      this.calendarLabel = new System.Windows.Forms.Label();
      this.partyPanel.SuspendLayout();
      this.goldPanel.SuspendLayout();
      this.reputationPanel.SuspendLayout();
      this.calendarPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // partyPanel
      // 
      this.partyPanel.Controls.Add(this.fameValueLabel);
      this.partyPanel.Controls.Add(this.fameLabel);
      this.partyPanel.Controls.Add(this.quickspellLabel);
      this.partyPanel.Controls.Add(this.foodLabel);
      this.partyPanel.Controls.Add(this.conditionLabel);
      this.partyPanel.Controls.Add(this.skillpointsLabel);
      this.partyPanel.Controls.Add(this.rangedDamageLabel);
      this.partyPanel.Controls.Add(this.rangedLabel);
      this.partyPanel.Controls.Add(this.meleeDamageLabel);
      this.partyPanel.Controls.Add(this.meleeLabel);
      this.partyPanel.Controls.Add(this.armorclassLabel);
      this.partyPanel.Controls.Add(this.spellpointsLabel);
      this.partyPanel.Controls.Add(this.hitpointsLabel);
      this.partyPanel.Controls.Add(this.titleLabel);
      this.partyPanel.Controls.Add(this.classLabel);
      this.partyPanel.Controls.Add(this.levelLabel);
      this.partyPanel.Controls.Add(this.nameLabel);
      this.partyPanel.Controls.Add(this.partyLabel);
      this.partyPanel.Location = new System.Drawing.Point(32, 32);
      this.partyPanel.Name = "partyPanel";
      this.partyPanel.Size = new System.Drawing.Size(768, 512);
      this.partyPanel.TabIndex = 2;
      // 
      // fameValueLabel
      // 
      this.fameValueLabel.ForeColor = System.Drawing.Color.White;
      this.fameValueLabel.Location = new System.Drawing.Point(624, 48);
      this.fameValueLabel.Name = "fameValueLabel";
      this.fameValueLabel.Size = new System.Drawing.Size(96, 20);
      this.fameValueLabel.TabIndex = 17;
      this.fameValueLabel.Text = "0";
      this.fameValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // fameLabel
      // 
      this.fameLabel.Location = new System.Drawing.Point(560, 48);
      this.fameLabel.Name = "fameLabel";
      this.fameLabel.Size = new System.Drawing.Size(64, 20);
      this.fameLabel.TabIndex = 16;
      this.fameLabel.Text = "Fame";
      // 
      // quickspellLabel
      // 
      this.quickspellLabel.Location = new System.Drawing.Point(48, 432);
      this.quickspellLabel.Name = "quickspellLabel";
      this.quickspellLabel.Size = new System.Drawing.Size(120, 20);
      this.quickspellLabel.TabIndex = 15;
      this.quickspellLabel.Text = "Quickspell";
      // 
      // foodLabel
      // 
      this.foodLabel.Location = new System.Drawing.Point(48, 408);
      this.foodLabel.Name = "foodLabel";
      this.foodLabel.Size = new System.Drawing.Size(120, 20);
      this.foodLabel.TabIndex = 14;
      this.foodLabel.Text = "Food";
      // 
      // conditionLabel
      // 
      this.conditionLabel.Location = new System.Drawing.Point(48, 384);
      this.conditionLabel.Name = "conditionLabel";
      this.conditionLabel.Size = new System.Drawing.Size(120, 20);
      this.conditionLabel.TabIndex = 13;
      this.conditionLabel.Text = "Condition";
      // 
      // skillpointsLabel
      // 
      this.skillpointsLabel.Location = new System.Drawing.Point(48, 360);
      this.skillpointsLabel.Name = "skillpointsLabel";
      this.skillpointsLabel.Size = new System.Drawing.Size(120, 20);
      this.skillpointsLabel.TabIndex = 12;
      this.skillpointsLabel.Text = "Skillpoints";
      // 
      // rangedDamageLabel
      // 
      this.rangedDamageLabel.Location = new System.Drawing.Point(48, 336);
      this.rangedDamageLabel.Name = "rangedDamageLabel";
      this.rangedDamageLabel.Size = new System.Drawing.Size(120, 20);
      this.rangedDamageLabel.TabIndex = 11;
      this.rangedDamageLabel.Text = "Damage";
      // 
      // rangedLabel
      // 
      this.rangedLabel.Location = new System.Drawing.Point(48, 312);
      this.rangedLabel.Name = "rangedLabel";
      this.rangedLabel.Size = new System.Drawing.Size(120, 20);
      this.rangedLabel.TabIndex = 10;
      this.rangedLabel.Text = "Ranged";
      // 
      // meleeDamageLabel
      // 
      this.meleeDamageLabel.Location = new System.Drawing.Point(48, 288);
      this.meleeDamageLabel.Name = "meleeDamageLabel";
      this.meleeDamageLabel.Size = new System.Drawing.Size(120, 20);
      this.meleeDamageLabel.TabIndex = 9;
      this.meleeDamageLabel.Text = "Damage";
      // 
      // meleeLabel
      // 
      this.meleeLabel.Location = new System.Drawing.Point(48, 264);
      this.meleeLabel.Name = "meleeLabel";
      this.meleeLabel.Size = new System.Drawing.Size(120, 20);
      this.meleeLabel.TabIndex = 8;
      this.meleeLabel.Text = "Melee";
      // 
      // armorclassLabel
      // 
      this.armorclassLabel.Location = new System.Drawing.Point(48, 240);
      this.armorclassLabel.Name = "armorclassLabel";
      this.armorclassLabel.Size = new System.Drawing.Size(120, 20);
      this.armorclassLabel.TabIndex = 7;
      this.armorclassLabel.Text = "Armor Class";
      // 
      // spellpointsLabel
      // 
      this.spellpointsLabel.Location = new System.Drawing.Point(48, 216);
      this.spellpointsLabel.Name = "spellpointsLabel";
      this.spellpointsLabel.Size = new System.Drawing.Size(120, 20);
      this.spellpointsLabel.TabIndex = 6;
      this.spellpointsLabel.Text = "Spellpoints";
      // 
      // hitpointsLabel
      // 
      this.hitpointsLabel.Location = new System.Drawing.Point(48, 192);
      this.hitpointsLabel.Name = "hitpointsLabel";
      this.hitpointsLabel.Size = new System.Drawing.Size(120, 20);
      this.hitpointsLabel.TabIndex = 5;
      this.hitpointsLabel.Text = "Hitpoints";
      // 
      // titleLabel
      // 
      this.titleLabel.Location = new System.Drawing.Point(48, 168);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Size = new System.Drawing.Size(120, 20);
      this.titleLabel.TabIndex = 4;
      this.titleLabel.Text = "Title";
      // 
      // classLabel
      // 
      this.classLabel.Location = new System.Drawing.Point(48, 144);
      this.classLabel.Name = "classLabel";
      this.classLabel.Size = new System.Drawing.Size(120, 20);
      this.classLabel.TabIndex = 3;
      this.classLabel.Text = "Class";
      // 
      // levelLabel
      // 
      this.levelLabel.Location = new System.Drawing.Point(48, 120);
      this.levelLabel.Name = "levelLabel";
      this.levelLabel.Size = new System.Drawing.Size(120, 20);
      this.levelLabel.TabIndex = 2;
      this.levelLabel.Text = "Level";
      // 
      // nameLabel
      // 
      this.nameLabel.Location = new System.Drawing.Point(48, 96);
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.Size = new System.Drawing.Size(120, 20);
      this.nameLabel.TabIndex = 1;
      this.nameLabel.Text = "Name";
      // 
      // partyLabel
      // 
      this.partyLabel.AutoSize = true;
      this.partyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.partyLabel.Location = new System.Drawing.Point(48, 48);
      this.partyLabel.Name = "partyLabel";
      this.partyLabel.Size = new System.Drawing.Size(68, 26);
      this.partyLabel.TabIndex = 0;
      this.partyLabel.Text = "Party";
      // 
      // partyButton
      // 
      this.partyButton.BackColor = System.Drawing.Color.Black;
      this.partyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.partyButton.Location = new System.Drawing.Point(836, 56);
      this.partyButton.Name = "partyButton";
      this.partyButton.Size = new System.Drawing.Size(160, 40);
      this.partyButton.TabIndex = 3;
      this.partyButton.Text = "Party";
      this.partyButton.UseVisualStyleBackColor = false;
      this.partyButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toFront_MouseClick);
      // 
      // goldButton
      // 
      this.goldButton.BackColor = System.Drawing.Color.Black;
      this.goldButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.goldButton.Location = new System.Drawing.Point(836, 136);
      this.goldButton.Name = "goldButton";
      this.goldButton.Size = new System.Drawing.Size(160, 40);
      this.goldButton.TabIndex = 4;
      this.goldButton.Text = "Gold";
      this.goldButton.UseVisualStyleBackColor = false;
      this.goldButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toFront_MouseClick);
      // 
      // reputationButton
      // 
      this.reputationButton.BackColor = System.Drawing.Color.Black;
      this.reputationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.reputationButton.Location = new System.Drawing.Point(836, 216);
      this.reputationButton.Name = "reputationButton";
      this.reputationButton.Size = new System.Drawing.Size(160, 40);
      this.reputationButton.TabIndex = 5;
      this.reputationButton.Text = "Reputation";
      this.reputationButton.UseVisualStyleBackColor = false;
      this.reputationButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toFront_MouseClick);
      // 
      // exitButton
      // 
      this.exitButton.BackColor = System.Drawing.Color.Black;
      this.exitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.exitButton.Location = new System.Drawing.Point(836, 464);
      this.exitButton.Name = "exitButton";
      this.exitButton.Size = new System.Drawing.Size(160, 40);
      this.exitButton.TabIndex = 6;
      this.exitButton.Text = "Exit";
      this.exitButton.UseVisualStyleBackColor = false;
      this.exitButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.exitButton_MouseClick);
      // 
      // calendarButton
      // 
      this.calendarButton.BackColor = System.Drawing.Color.Black;
      this.calendarButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.calendarButton.Location = new System.Drawing.Point(836, 296);
      this.calendarButton.Name = "calendarButton";
      this.calendarButton.Size = new System.Drawing.Size(160, 40);
      this.calendarButton.TabIndex = 7;
      this.calendarButton.Text = "Calendar";
      this.calendarButton.UseVisualStyleBackColor = false;
      this.calendarButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.toFront_MouseClick);
      // 
      // goldPanel
      // 
      this.goldPanel.Controls.Add(this.goldLabel);
      this.goldPanel.Location = new System.Drawing.Point(32, 32);
      this.goldPanel.Name = "goldPanel";
      this.goldPanel.Size = new System.Drawing.Size(768, 512);
      this.goldPanel.TabIndex = 8;
      // 
      // goldLabel
      // 
      this.goldLabel.AutoSize = true;
      this.goldLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.goldLabel.Location = new System.Drawing.Point(48, 48);
      this.goldLabel.Name = "goldLabel";
      this.goldLabel.Size = new System.Drawing.Size(62, 26);
      this.goldLabel.TabIndex = 0;
      this.goldLabel.Text = "Gold";
      // 
      // reputationPanel
      // 
      this.reputationPanel.Controls.Add(this.reputationLabel);
      this.reputationPanel.Location = new System.Drawing.Point(32, 32);
      this.reputationPanel.Name = "reputationPanel";
      this.reputationPanel.Size = new System.Drawing.Size(768, 512);
      this.reputationPanel.TabIndex = 9;
      // 
      // reputationLabel
      // 
      this.reputationLabel.AutoSize = true;
      this.reputationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.reputationLabel.Location = new System.Drawing.Point(48, 48);
      this.reputationLabel.Name = "reputationLabel";
      this.reputationLabel.Size = new System.Drawing.Size(127, 26);
      this.reputationLabel.TabIndex = 0;
      this.reputationLabel.Text = "Reputation";
      // 
      // calendarPanel
      // 
      this.calendarPanel.Controls.Add(this.calendarLabel);
      this.calendarPanel.Location = new System.Drawing.Point(32, 32);
      this.calendarPanel.Name = "calendarPanel";
      this.calendarPanel.Size = new System.Drawing.Size(768, 512);
      this.calendarPanel.TabIndex = 10;
      // 
      // calendarLabel
      // 
      this.calendarLabel.AutoSize = true;
      this.calendarLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.calendarLabel.Location = new System.Drawing.Point(48, 48);
      this.calendarLabel.Name = "calendarLabel";
      this.calendarLabel.Size = new System.Drawing.Size(108, 26);
      this.calendarLabel.TabIndex = 0;
      this.calendarLabel.Text = "Calendar";
      // 
      // OverviewScreen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Black;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = new System.Drawing.Size(1024, 576);
      this.Controls.Add(this.calendarPanel);
      this.Controls.Add(this.reputationPanel);
      this.Controls.Add(this.goldPanel);
      this.Controls.Add(this.calendarButton);
      this.Controls.Add(this.exitButton);
      this.Controls.Add(this.reputationButton);
      this.Controls.Add(this.goldButton);
      this.Controls.Add(this.partyButton);
      this.Controls.Add(this.partyPanel);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ForeColor = System.Drawing.Color.Gold;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.KeyPreview = true;
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.Name = "OverviewScreen";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Overview";
      this.TopMost = true;
      this.VisibleChanged += new System.EventHandler(this.OverviewScreen_VisibleChanged);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Overview_KeyPress);
      this.partyPanel.ResumeLayout(false);
      this.partyPanel.PerformLayout();
      this.goldPanel.ResumeLayout(false);
      this.goldPanel.PerformLayout();
      this.reputationPanel.ResumeLayout(false);
      this.reputationPanel.PerformLayout();
      this.calendarPanel.ResumeLayout(false);
      this.calendarPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button partyButton;
    private System.Windows.Forms.Button goldButton;
    private System.Windows.Forms.Button reputationButton;
    private System.Windows.Forms.Button exitButton;
    private System.Windows.Forms.Button calendarButton;
    private System.Windows.Forms.Label quickspellLabel;
    private System.Windows.Forms.Label foodLabel;
    private System.Windows.Forms.Label conditionLabel;
    private System.Windows.Forms.Label skillpointsLabel;
    private System.Windows.Forms.Label rangedDamageLabel;
    private System.Windows.Forms.Label rangedLabel;
    private System.Windows.Forms.Label meleeDamageLabel;
    private System.Windows.Forms.Label meleeLabel;
    private System.Windows.Forms.Label armorclassLabel;
    private System.Windows.Forms.Label spellpointsLabel;
    private System.Windows.Forms.Label hitpointsLabel;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label classLabel;
    private System.Windows.Forms.Label levelLabel;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label partyLabel;
    private System.Windows.Forms.Label fameValueLabel;
    private System.Windows.Forms.Label fameLabel;
    private System.Windows.Forms.Label goldLabel;
    private System.Windows.Forms.Label reputationLabel;
    private System.Windows.Forms.Label calendarLabel;
  }
}
