namespace MMTribute.Dialogue
{
    partial class ShopScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel shelfPanel;
        private System.Windows.Forms.Button sellButton;
        private System.Windows.Forms.Button identifyButton;
        private System.Windows.Forms.Button repairButton;
        private System.Windows.Forms.Button buyButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Label shelfLabel;
        private System.Windows.Forms.ListBox shelfListBox;
        private System.Windows.Forms.Label inventoryLabel;
        private System.Windows.Forms.ListBox inventoryListBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.Button shelfButton;
        private System.Windows.Forms.PictureBox itemPictureBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopScreen));
            this.shelfPanel = new System.Windows.Forms.Panel();
            this.shelfButton = new System.Windows.Forms.Button();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.priceLabel = new System.Windows.Forms.Label();
            this.inventoryLabel = new System.Windows.Forms.Label();
            this.inventoryListBox = new System.Windows.Forms.ListBox();
            this.shelfListBox = new System.Windows.Forms.ListBox();
            this.shelfLabel = new System.Windows.Forms.Label();
            this.sellButton = new System.Windows.Forms.Button();
            this.identifyButton = new System.Windows.Forms.Button();
            this.repairButton = new System.Windows.Forms.Button();
            this.buyButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.itemPictureBox = new System.Windows.Forms.PictureBox();
            this.shelfPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // shelfPanel
            // 
            this.shelfPanel.BackColor = System.Drawing.Color.Black;
            this.shelfPanel.Controls.Add(this.itemPictureBox);
            this.shelfPanel.Controls.Add(this.shelfButton);
            this.shelfPanel.Controls.Add(this.descriptionLabel);
            this.shelfPanel.Controls.Add(this.priceLabel);
            this.shelfPanel.Controls.Add(this.inventoryLabel);
            this.shelfPanel.Controls.Add(this.inventoryListBox);
            this.shelfPanel.Controls.Add(this.shelfListBox);
            this.shelfPanel.Controls.Add(this.shelfLabel);
            this.shelfPanel.Location = new System.Drawing.Point(16, 16);
            this.shelfPanel.Name = "shelfPanel";
            this.shelfPanel.Size = new System.Drawing.Size(728, 468);
            this.shelfPanel.TabIndex = 0;
            // 
            // shelfButton
            // 
            this.shelfButton.Location = new System.Drawing.Point(604, 420);
            this.shelfButton.Name = "shelfButton";
            this.shelfButton.Size = new System.Drawing.Size(80, 24);
            this.shelfButton.TabIndex = 9;
            this.shelfButton.TabStop = false;
            this.shelfButton.Text = "Next Shelf";
            this.shelfButton.UseVisualStyleBackColor = false;
            this.shelfButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.shelfButton_MouseClick);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(268, 255);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(192, 189);
            this.descriptionLabel.TabIndex = 6;
            this.descriptionLabel.Text = "Description of the item";
            // 
            // priceLabel
            // 
            this.priceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.priceLabel.Location = new System.Drawing.Point(268, 228);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(192, 24);
            this.priceLabel.TabIndex = 5;
            this.priceLabel.Text = "price of the item";
            this.priceLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // inventoryLabel
            // 
            this.inventoryLabel.AutoSize = true;
            this.inventoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inventoryLabel.Location = new System.Drawing.Point(24, 24);
            this.inventoryLabel.Name = "inventoryLabel";
            this.inventoryLabel.Size = new System.Drawing.Size(110, 26);
            this.inventoryLabel.TabIndex = 4;
            this.inventoryLabel.Text = "Inventory";
            // 
            // inventoryListBox
            // 
            this.inventoryListBox.BackColor = System.Drawing.Color.Black;
            this.inventoryListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inventoryListBox.ForeColor = System.Drawing.Color.White;
            this.inventoryListBox.FormattingEnabled = true;
            this.inventoryListBox.Items.AddRange(new object[] {
            "inventory of the active character",
            "contents of the active shelf"});
            this.inventoryListBox.Location = new System.Drawing.Point(24, 60);
            this.inventoryListBox.Name = "inventoryListBox";
            this.inventoryListBox.Size = new System.Drawing.Size(240, 377);
            this.inventoryListBox.TabIndex = 3;
            this.inventoryListBox.TabStop = false;
            this.inventoryListBox.UseTabStops = false;
            // 
            // shelfListBox
            // 
            this.shelfListBox.BackColor = System.Drawing.Color.Black;
            this.shelfListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.shelfListBox.ForeColor = System.Drawing.Color.White;
            this.shelfListBox.FormattingEnabled = true;
            this.shelfListBox.Location = new System.Drawing.Point(464, 60);
            this.shelfListBox.Name = "shelfListBox";
            this.shelfListBox.Size = new System.Drawing.Size(240, 351);
            this.shelfListBox.TabIndex = 2;
            this.shelfListBox.TabStop = false;
            this.shelfListBox.UseTabStops = false;
            // 
            // shelfLabel
            // 
            this.shelfLabel.AutoSize = true;
            this.shelfLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shelfLabel.Location = new System.Drawing.Point(464, 24);
            this.shelfLabel.Name = "shelfLabel";
            this.shelfLabel.Size = new System.Drawing.Size(192, 26);
            this.shelfLabel.TabIndex = 0;
            this.shelfLabel.Text = "Common articles";
            // 
            // sellButton
            // 
            this.sellButton.BackColor = System.Drawing.Color.Black;
            this.sellButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sellButton.Location = new System.Drawing.Point(20, 512);
            this.sellButton.Name = "sellButton";
            this.sellButton.Size = new System.Drawing.Size(120, 40);
            this.sellButton.TabIndex = 2;
            this.sellButton.Text = "Sell";
            this.sellButton.UseVisualStyleBackColor = false;
            this.sellButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sellButton_MouseClick);
            // 
            // identifyButton
            // 
            this.identifyButton.BackColor = System.Drawing.Color.Black;
            this.identifyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.identifyButton.Location = new System.Drawing.Point(168, 512);
            this.identifyButton.Name = "identifyButton";
            this.identifyButton.Size = new System.Drawing.Size(120, 40);
            this.identifyButton.TabIndex = 3;
            this.identifyButton.Text = "Identify";
            this.identifyButton.UseVisualStyleBackColor = false;
            this.identifyButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.identifyButton_MouseClick);
            // 
            // repairButton
            // 
            this.repairButton.BackColor = System.Drawing.Color.Black;
            this.repairButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repairButton.Location = new System.Drawing.Point(316, 511);
            this.repairButton.Name = "repairButton";
            this.repairButton.Size = new System.Drawing.Size(120, 40);
            this.repairButton.TabIndex = 4;
            this.repairButton.Text = "Repair";
            this.repairButton.UseVisualStyleBackColor = false;
            this.repairButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.repairButton_MouseClick);
            // 
            // buyButton
            // 
            this.buyButton.BackColor = System.Drawing.Color.Black;
            this.buyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buyButton.Location = new System.Drawing.Point(464, 512);
            this.buyButton.Name = "buyButton";
            this.buyButton.Size = new System.Drawing.Size(120, 40);
            this.buyButton.TabIndex = 5;
            this.buyButton.Text = "Buy";
            this.buyButton.UseVisualStyleBackColor = false;
            this.buyButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buyButton_MouseClick);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Black;
            this.exitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitButton.Location = new System.Drawing.Point(612, 512);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(120, 40);
            this.exitButton.TabIndex = 6;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.exitButton_MouseClick);
            // 
            // itemPictureBox
            // 
            this.itemPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.itemPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.itemPictureBox.Location = new System.Drawing.Point(268, 24);
            this.itemPictureBox.Name = "itemPictureBox";
            this.itemPictureBox.Size = new System.Drawing.Size(192, 192);
            this.itemPictureBox.TabIndex = 10;
            this.itemPictureBox.TabStop = false;
            // 
            // ShopScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(768, 576);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.buyButton);
            this.Controls.Add(this.repairButton);
            this.Controls.Add(this.identifyButton);
            this.Controls.Add(this.sellButton);
            this.Controls.Add(this.shelfPanel);
            this.ForeColor = System.Drawing.Color.Gold;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ShopScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Shown += new System.EventHandler(this.ShopScreen_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShopScreen_KeyPress);
            this.shelfPanel.ResumeLayout(false);
            this.shelfPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
