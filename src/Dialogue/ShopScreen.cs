/*
 * Runs the shop dialog, in which the active party character moves items between their own
 * inventory and the shelves of the shop taken from Status.CurrentShop when the form is shown. The
 * left list mirrors the character's item list and the right list mirrors the current shelf,
 * position for position. So the handlers use a list box's SelectedIndex directly as an index into
 * the backing list, and every change to either list is followed by RefreshInventory or
 * RefreshShelf to keep that mapping. Clicking an item updates the picture, price and description,
 * and colours each action button gold where the action applies and silver where it does not. Gold
 * moves through Party.Party.Gold at prices derived from the item's value by Price, and Exit clears
 * Status.Shopping before the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MMTribute.Party;

namespace MMTribute.Dialogue
{
    public partial class ShopScreen : Form
    {
        /// <summary>
        /// Assigned in ShopScreen_Shown; every handler that reads shelves depends on the form
        /// having been shown first.
        /// </summary>
        global::MMTribute.World.Shop shop = null;
        // Index into the shop shelves currently displayed:
        int shelf = 0;

        public ShopScreen()
        {
            InitializeComponent();
            // The panel backdrop is loaded from the Media folder under the startup path;
            // Image.FromFile throws if that file cannot be loaded.
            shelfPanel.BackgroundImage = Image.FromFile(Application.StartupPath + "/Media/Images/panel_728x468.jpg");

            // Attached here rather than in InitializeComponent; these handlers keep at most one
            // list selected at a time, which SelectedItem and the identify and repair handlers
            // depend on.
            inventoryListBox.MouseClick += new MouseEventHandler(inventoryListBox_MouseClick);
            shelfListBox.MouseClick += new MouseEventHandler(shelfListBox_MouseClick);
        }

        /// <summary>
        /// Shared exit path for the Escape key and the Exit button: hides the form, clears the
        /// Status.Shopping flag and then closes the form.
        /// </summary>
        public void Exit()
        {
            Hide();
            Status.Shopping = false;
            Close();
        }

        void ShopScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape:      // ESC; return to scene
                    Exit();
                    break;
                default:
                    // Every other key is passed to Status.Relay, and e.Handled is set in both
                    // cases so the form does no further processing of the key.
                    Status.Relay(sender, e);
                    break;
            }
            e.Handled = true;
        }

        void sellButton_MouseClick(object sender, MouseEventArgs e)
        {
            // The selected index is also the position in ch.Items, because RefreshInventory fills
            // the list in that order.
            Character ch = Party.Party.CharacterList[Status.ActiveCharacter];
            if (inventoryListBox.SelectedItem != null)
            {
                int selection = inventoryListBox.SelectedIndex;
                Items.Item item = ch.Items[selection];

                // Only identified, unbroken items can be sold or stored; this is the same test
                // inventoryListBox_MouseClick uses to colour the Sell button gold.
                if (item.Identified && !item.Broken)
                {
                    // A shelf with negative Stock acts as storage (its buttons read In and Out),
                    // so the item is placed on it for free; on any other shelf the item is sold
                    // for gold and is not added to the shelf.
                    if (shop.Shelves[shelf].Stock < 0)
                    {
                        shop.Shelves[shelf].Items.Add(item);
                        RefreshShelf();
                    }
                    else Party.Party.Gold += Price(item, "sell");
                    // The item leaves the character in both cases, and the list is rebuilt so its
                    // indices match ch.Items again.
                    ch.Items.RemoveAt(selection);
                    RefreshInventory();
                }
            }
        }
        void identifyButton_MouseClick(object sender, MouseEventArgs e)
        {
            Items.Item item = SelectedItem();
            // Nothing happens for an already identified item or when the party cannot afford the
            // fee; for example, value 250 costs (250+99)/100 = 3 gold.
            if (item != null) if (!item.Identified)
                {
                    int price = Price(item, "identify");
                    if (Party.Party.Gold >= price)
                    {
                        Party.Party.Gold -= price;
                        item.Identified = true;
                        // Only the selected entry's text is replaced instead of rebuilding the
                        // list, which keeps the selection; the inventory list is checked first,
                        // matching SelectedItem.
                        if (inventoryListBox.SelectedItem != null)
                            inventoryListBox.Items[inventoryListBox.SelectedIndex] = item.Display();
                        else shelfListBox.Items[shelfListBox.SelectedIndex] = item.Display();
                        DisplayItem();
                    }
                }
        }
        void repairButton_MouseClick(object sender, MouseEventArgs e)
        {
            Items.Item item = SelectedItem();
            // Nothing happens for an unbroken item or when gold is short; the fee is a tenth of
            // the value rounded up, so 250 costs 25.
            if (item != null) if (item.Broken)
                {
                    int price = Price(item, "repair");
                    if (Party.Party.Gold >= price)
                    {
                        Party.Party.Gold -= price;
                        item.Broken = false;
                        if (inventoryListBox.SelectedItem != null)
                            inventoryListBox.Items[inventoryListBox.SelectedIndex] = item.Display();
                        else shelfListBox.Items[shelfListBox.SelectedIndex] = item.Display();
                        DisplayItem();
                    }
                }
        }
        void buyButton_MouseClick(object sender, MouseEventArgs e)
        {
            Character ch = Party.Party.CharacterList[Status.ActiveCharacter];
            if (shelfListBox.SelectedItem != null)
            {
                int selection = shelfListBox.SelectedIndex;
                Items.Item item = shop.Shelves[shelf].Items[selection];
                // Storage shelves hand the item out for free; otherwise the full value is charged,
                // and the purchase is skipped when the party has too little gold.
                if (shop.Shelves[shelf].Stock < 0)
                {
                    shop.Shelves[shelf].Items.RemoveAt(selection);
                    ch.Items.Add(item);
                    RefreshInventory();
                    RefreshShelf();
                }
                else
                {
                    int price = Price(item, "buy");
                    if (Party.Party.Gold >= price)
                    {
                        Party.Party.Gold -= price;
                        shop.Shelves[shelf].Items.RemoveAt(selection);
                        ch.Items.Add(item);
                        RefreshInventory();
                        RefreshShelf();
                    }
                }
            }
        }

        void exitButton_MouseClick(object sender, MouseEventArgs e)
        {
            Exit();
        }
        public void RefreshInventory()
        {
            inventoryListBox.Items.Clear();
            foreach (Items.Item item in Party.Party.CharacterList[Status.ActiveCharacter].Items)
            {
                inventoryListBox.Items.Add(item.Display());
            }
            priceLabel.Text = "";
            descriptionLabel.Text = "";
        }
        void RefreshShelf()
        {
            // The captions switch between storage (In/Out) and trade (Sell/Buy) according to the
            // sign of the shelf's Stock.
            shelfLabel.Text = shop.Shelves[shelf].Name;
            if (shop.Shelves[shelf].Stock < 0)
            {
                sellButton.Text = "In";
                buyButton.Text = "Out";
            }
            else
            {
                sellButton.Text = "Sell";
                buyButton.Text = "Buy";
            }
            shelfListBox.Items.Clear();
            foreach (Items.Item item in shop.Shelves[shelf].Items)
            {
                shelfListBox.Items.Add(item.Display());
            }
            // Details are cleared only when no inventory item is selected, since rebuilding the
            // shelf list drops any shelf selection.
            if (inventoryListBox.SelectedIndex < 0)
            {
                priceLabel.Text = "";
                descriptionLabel.Text = "";
                itemPictureBox.BackgroundImage = null;
            }
        }

        void ShopScreen_Shown(object sender, EventArgs e)
        {
            shop = Status.CurrentShop;
            // The Next Shelf button is offered only when the shop has more than one shelf.
            if (shop.Shelves.Count > 1) shelfButton.Show();
            else shelfButton.Hide();
            RefreshInventory();
            RefreshShelf();
        }

        void shelfButton_MouseClick(object sender, MouseEventArgs e)
        {
            if (shop.Shelves.Count > 1)
            {
                // Cycles through the shelves and wraps around: with three shelves, the index goes
                // 0, 1, 2, 0.
                shelf++;
                if (shelf == shop.Shelves.Count) shelf = 0;
                RefreshShelf();
            }
        }
        /// <summary>
        /// Derives a fee from item.Value using integer division rounded up. For value 250: buy
        /// costs 250, identify (250+99)/100 = 3 and repair (250+9)/10 = 25. Sell pays 250 if the
        /// item is identified and unbroken, a quarter rounded up (63) if it is unidentified, and
        /// then a tenth rounded up if it is broken (63 becomes 7). Unknown actions return the full
        /// value.
        /// </summary>
        int Price(Items.Item item, string action)
        {
            int price = item.Value;
            switch (action)
            {
                case "sell":
                    if (!item.Identified) price = (price + 3) / 4;
                    if (item.Broken) price = (price + 9) / 10;
                    break;
                case "buy":
                    break;
                case "identify":
                    price = (price + 99) / 100;
                    break;
                case "repair":
                    price = (price + 9) / 10;
                    break;
            }
            return price;
        }
        Items.Item SelectedItem()
        {
            // The inventory selection is checked first, and the shelf selection is used only when
            // no inventory item is selected; null means neither list has a selection.
            Character ch = Party.Party.CharacterList[Status.ActiveCharacter];
            int selItem = inventoryListBox.SelectedIndex;
            if (selItem >= 0) return ch.Items[selItem];
            selItem = shelfListBox.SelectedIndex;
            if (selItem >= 0) return shop.Shelves[shelf].Items[selItem];
            return null;
        }
        void DisplayItem()
        {
            Items.Item item = SelectedItem();
            if (item != null)
            {
                // Tries a .gif first, then a .jpg with the same name; if neither loads, no picture
                // is shown. The previous item's picture is released first.
                if (itemPictureBox.BackgroundImage != null) itemPictureBox.BackgroundImage.Dispose();
                try
                {
                    itemPictureBox.BackgroundImage =
                        Image.FromFile(Application.StartupPath + "/Items/Images/" + item.Image + ".gif");
                }
                catch
                {
                    try
                    {
                        itemPictureBox.BackgroundImage =
                            Image.FromFile(Application.StartupPath + "/Items/Images/" + item.Image + ".jpg");
                    }
                    catch
                    {
                        // item must have a valid image reference (not enforced!), but an image is
                        // not mandatory:
                        itemPictureBox.BackgroundImage = null;
                    }
                }

                // Unidentified items hide their text and value. The Identify and Repair buttons
                // turn gold only when that action applies to this item.
                if (item.Identified)
                {
                    descriptionLabel.Text = item.Text;
                    priceLabel.Text = item.Value.ToString();
                    identifyButton.ForeColor = Color.Silver;
                }
                else
                {
                    descriptionLabel.Text = "Unidentified item.";
                    priceLabel.Text = "?";
                    identifyButton.ForeColor = Color.Gold;
                }

                if (item.Broken) repairButton.ForeColor = Color.Gold; else repairButton.ForeColor = Color.Silver;
            }
        }
        void inventoryListBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (inventoryListBox.SelectedItem != null)
            {
                shelfListBox.ClearSelected();
                buyButton.ForeColor = Color.Silver;

                Items.Item item = SelectedItem();
                // Uses the same condition sellButton_MouseClick checks, so a gold Sell button
                // means the sale will go through.
                if (item.Identified && !item.Broken) sellButton.ForeColor = Color.Gold;
                else sellButton.ForeColor = Color.Silver;
                DisplayItem();
            }
        }
        void shelfListBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (shelfListBox.SelectedItem != null)
            {
                // Clearing the inventory selection makes SelectedItem fall through to the shelf
                // list.
                inventoryListBox.ClearSelected();
                sellButton.ForeColor = Color.Silver;
                buyButton.ForeColor = Color.Gold;
                DisplayItem();
            }
        }
    }
}
