using System.Collections.Generic;
using MMTribute.Math;

namespace MMTribute.Items
{
    /// <summary>
    /// One way to wear an item: the paper doll place, and the skill and mastery it asks for.
    /// </summary>
    class EquipRule
    {
        public string Place { get; set; } = "";
        public string Skill { get; set; } = "";
        public string Mastery { get; set; } = "";
    }

    /// <summary>
    /// An item formula; no item data names one yet.
    /// </summary>
    class Formula
    {
    }

    /// <summary>
    /// Static description of an item as loaded from the ItemBase data file.
    /// </summary>
    class BasicItem
    {
        public string Name { get; set; } = "";
        public string Type { get; set; } = "";
        public string Subtype { get; set; } = "";
        public string Text { get; set; } = "";
        public string Read { get; set; } = "";
        public string Skill { get; set; } = "";
        public string Model { get; set; } = "";
        public int Value { get; set; }
        public int Width { get; set; } = 1;
        public int Height { get; set; } = 1;
        public int ArmourClass { get; set; }
        public bool Quest { get; set; }
        /// <summary>
        /// Null for an item without dice.
        /// </summary>
        public Dice Dice { get; set; }
        public List<Formula> Formulae { get; set; } = new List<Formula>();
        public List<EquipRule> EquipRules { get; set; } = new List<EquipRule>();
    }

    /// <summary>
    /// Entry 0 is the "unknown" placeholder that Item falls back on; the items follow in file
    /// order.
    /// </summary>
    class ItemBase : List<BasicItem>
    {
        public ItemBase()
        {
            BasicItem unknown = new BasicItem();
            unknown.Name = unknown.Type = unknown.Subtype = "unknown";
            unknown.Text = "This item is not in the item base";
            Add(unknown);
            LoadItemBase(new Block("\\Items\\ItemBase"));
        }

        void LoadItemBase(Block itemBaseBlock)
        {
            Block itemBlock;
            do
            {
                itemBlock = itemBaseBlock.Strip("item");
                if (itemBlock.Valid)
                {
                    BasicItem item = new BasicItem();
                    // The equip rules are stripped first, so their skill tags are not read as
                    // the item's own.
                    Block ruleBlock;
                    do
                    {
                        ruleBlock = itemBlock.Strip("equip");
                        if (ruleBlock.Valid)
                        {
                            EquipRule rule = new EquipRule();
                            rule.Place = ruleBlock.Parse("place", "");
                            rule.Skill = ruleBlock.Parse("skill", "");
                            rule.Mastery = ruleBlock.Parse("mastery", "");
                            item.EquipRules.Add(rule);
                        }
                    }
                    while (ruleBlock.Valid);

                    item.Name = itemBlock.Parse("name", "");
                    item.Type = itemBlock.Parse("type", "");
                    item.Subtype = itemBlock.Parse("subtype", item.Type);
                    item.Text = itemBlock.Parse("text", "");
                    item.Read = itemBlock.Parse("read", "");
                    item.Skill = itemBlock.Parse("skill", "");
                    item.Model = itemBlock.Parse("model", item.Name);
                    item.Value = itemBlock.ParseInt("value", 0);
                    item.Width = itemBlock.ParseInt("width", 1);
                    item.Height = itemBlock.ParseInt("height", 1);
                    item.ArmourClass = itemBlock.ParseInt("ac", 0);
                    item.Quest = itemBlock.Present("quest");
                    if (itemBlock.Present("dice"))
                        item.Dice = new Dice(itemBlock.Parse("dice"));
                    Add(item);
                }
            }
            while (itemBlock.Valid);
        }

        /// <summary>
        /// Returns the first item with a matching name, or null if there is none.
        /// </summary>
        public BasicItem Item(string name)
        {
            foreach (BasicItem item in this)
                if (item.Name == name) return item;
            return null;
        }
    }
}
