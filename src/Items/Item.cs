/*
 * Represents one carried item: a reference to a shared BasicItem template from
 * Party.Party.ItemBase, plus per-instance state such as enchantment, quality, the identified,
 * equipped and broken flags, and a count. Every constructor funnels into CreateItem, with defaults
 * of "" for enchantment, 1 for the count and false for identified. Descriptive values such as
 * Type, Value, size, Dice and Formulae are read through to the template, and Display builds the
 * inventory text from both.
 */
using System;
using System.Collections.Generic;
using MMTribute.Core;
using MMTribute.Math;
using MMTribute.Party;

namespace MMTribute.Items
{
    class Item
    {
        private string name = "";
        private string enchantment = "";
        private string quality = "normal";
        private bool equipped = false;
        private bool broken = false;
        private bool identified = false;

        private int charges = 1; //wands
        private int power = 1; //potions

        private int stack = 1; //most items

        /// <summary>
        /// The template looked up by name; every read-through property dereferences it, so it must
        /// not be null.
        /// </summary>
        private BasicItem basicItem = null;
            
        public Item(string name)
        {
            CreateItem(name, "", 1, false);
        }

        public Item(string name, bool identified)
        {
            CreateItem(name, "", 1, identified);
        }

        public Item(string name, string enchantment)
        {
            CreateItem(name, enchantment, 1, false);
        }

        public Item(string name, int number)
        {
            CreateItem(name, "", number, false);
        }

        public Item(string name, string enchantment, int number)
        {
            CreateItem(name, enchantment, number, false);
        }

        public Item(string name, string enchantment, bool identified)
        {
            CreateItem(name, enchantment, 1, identified);
        }

        public Item(string name, int number, bool identified)
        {
            CreateItem(name, "", number, identified);
        }

        public Item(string name, string enchantment, int number, bool identified)
        {
            CreateItem(name, enchantment, number, identified);
        }

        private void CreateItem(string name, string enchantment, int number, bool identified)
        {
            this.name = name;
            // The item base is searched by name. A miss shows a message and falls back to the item
            // base's first entry, so the item still gets a template.
            basicItem = Party.Party.ItemBase.Item(name);
            if (basicItem == null) //should never happen
            {
                System.Windows.Forms.MessageBox.Show("ERROR: No such item in item base: " + name);
                basicItem = Party.Party.ItemBase[0];
            }
            this.identified = identified;
            this.enchantment = enchantment;

            // A count above 1 goes into exactly one field, chosen by the template's type: charges
            // for a wand, power for a potion, stack for anything else. A potion created with 5
            // gets power 5 and stack 1. A count of 1 or less leaves all three at 1.
            if (number > 1)
            {
                if (basicItem.Type == "wand")
                    charges = number;
                else if (basicItem.Type == "potion")
                    power = number;
                else
                    stack = number;
            }
        }

        /// <summary>
        /// Setting Name does not look up a new template; basicItem stays as it was.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Type
        {
            get { return basicItem.Type; }
        }

        public string Subtype
        {
            get { return basicItem.Subtype; }
        }

        public string Text
        {
            get { return basicItem.Text; }
        }

        public string Read
        {
            get { return basicItem.Read; }
        }

        public int Value
        {
            get { return basicItem.Value; }
        }

        public int Width
        {
            get { return basicItem.Width; }
        }

        public int Height
        {
            get { return basicItem.Height; }
        }

        public int ArmourClass
        {
            get { return basicItem.ArmourClass; }
        }

        public bool Quest
        {
            get { return basicItem.Quest; }
        }

        public string Skill
        {
            get { return basicItem.Skill; }
        }

        public Dice Dice
        {
            get { return basicItem.Dice; }
        }

        public List<Formula> Formulae
        {
            get { return basicItem.Formulae; }
        }

        public List<EquipRule> EquipRules
        {
            get { return basicItem.EquipRules; }
        }

        /// <summary>
        /// Returns the template's Model.
        /// </summary>
        public string Image
        {
            get { return basicItem.Model; }
        }

        public string Enchantment
        {
            get { return enchantment; }
            set { enchantment = value; }
        }

        public string Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        public int Charges
        {
            get { return charges; }
            set { charges = value; }
        }

        public int Power
        {
            get { return power; }
            set { power = value; }
        }

        public int Stack
        {
            get { return stack; }
            set { stack = value; }
        }

        public bool Equipped
        {
            get { return equipped; }
            set { equipped = value; }
        }

        public bool Broken
        {
            get { return broken; }
            set { broken = value; }
        }

        public bool Identified
        {
            get { return identified; }
            set { identified = value; }
        }

        public BasicItem BasicItem
        {
            get { return basicItem; }
            set { basicItem = value; }
        }

        public string Display()
        {
            string type = basicItem.Type;
            string text = name;
            // An unidentified item shows only its subtype followed by " ?", which hides the name,
            // the enchantment and all counts.
            if (identified)
            {
                if (enchantment != "")
                    text += " " + enchantment;
                // Wands and ammunition show their charges, with -1 shown as "(*)"; potions other
                // than the "Potion Bottle" and "Reagent" subtypes show their power. An identified
                // wand named "Wand" with enchantment "of Fire" and 7 charges gives "Wand of Fire
                // (7)".
                if (type == "wand" || type == "ammunition")
                {
                    if (charges == -1)
                        text += " (*)";
                    else
                        text = text + " (" + charges.ToString() + ")";
                }
                else if (type == "potion" && Subtype != "Potion Bottle" && Subtype != "Reagent")
                    text = text + " (" + power.ToString() + ")";
                // The stack count comes last: three of an unenchanted item named "Gem" whose type
                // is not wand, ammunition or potion gives "Gem x 3".
                if (stack > 1)
                    text = text + " x " + stack.ToString();
            }
            else text = basicItem.Subtype + " ?";

            return text;
        }
    }
}
