using System.Collections.Generic;
using MMTribute.Items;

namespace MMTribute.World
{
    /// <summary>
    /// One shelf of a shop. A negative Stock marks a storage shelf, where items go in and out for
    /// free.
    /// </summary>
    class Shelf
    {
        public string Name { get; set; }
        public int Stock { get; set; }
        public List<Item> Items { get; set; } = new List<Item>();
    }

    /// <summary>
    /// A shop is named after the house it stands in; its shelves are read from World\Shops\name.
    /// </summary>
    class Shop
    {
        public string Name { get; set; }
        public List<Shelf> Shelves { get; set; } = new List<Shelf>();

        public void LoadShop()
        {
            Block shopBlock = new Block("\\World\\Shops\\" + Name);
            Block shelfBlock;
            do
            {
                shelfBlock = shopBlock.Strip("shelf");
                if (shelfBlock.Valid)
                {
                    Shelf shelf = new Shelf();
                    shelf.Name = shelfBlock.Parse("name", "");
                    shelf.Stock = shelfBlock.ParseInt("stock", 0);
                    // The goods of a shop are known, so they are on the shelf identified.
                    Block itemBlock;
                    do
                    {
                        itemBlock = shelfBlock.Strip("item");
                        if (itemBlock.Valid)
                            shelf.Items.Add(new Item(itemBlock.Text, true));
                    }
                    while (itemBlock.Valid);
                    Shelves.Add(shelf);
                }
            }
            while (shelfBlock.Valid);
        }
    }
}
