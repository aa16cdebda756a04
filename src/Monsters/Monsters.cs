/*
 * Builds the monster catalogue from nested data blocks: a top-level block lists monster types,
 * each type's own block holds subtypes, and each subtype holds monsters. LoadMonsterBase walks the
 * type entries and hands each one to LoadMonsterType. LoadMonsterType reads subtype-wide defaults
 * and copies them into every monster that does not set its own value. Every entry goes into the
 * list itself, with a placeholder "unknown" monster always first, and Monster looks entries up by
 * exact name.
 */
using System;
using System.Collections.Generic;

namespace MMTribute.Monsters
{
    /// <summary>
    /// One monster definition. A new instance has empty strings, 1 hitpoint and identify 0. Only
    /// the placeholder entry keeps those values, because loaded monsters get hitpoints and identify
    /// clamped to at least 1.
    /// </summary>
    class BasicMonster
    {
        private string name = "";
        private string text = "";
        private string model = "";
        private string type = "";
        private string subtype = "";
        private int hitpoints = 1;
        private int identify = 0;

        public string Name { get { return name; } set { name = value; } }
        public string Type { get { return type; } set { type = value; } }
        public string Subtype { get { return subtype; } set { subtype = value; } }
        public string Text { get { return text; } set { text = value; } }
        public string Model { get { return model; } set { model = value; } }
        public int Hitpoints { get { return hitpoints; } set { hitpoints = value; } }
        public int Identify { get { return identify; } set { identify = value; } }
    }

    /// <summary>
    /// The whole monster catalogue, stored as the list itself so callers can enumerate or index it
    /// directly; it is filled once, by the constructor.
    /// </summary>
    class MonsterBase : List<BasicMonster>
    {
        bool fatalError = false;

        public MonsterBase()
	    {
            LoadMonsterBase(new Block("\\Monsters\\monster"));
	    }
        public bool FatalError { get { return fatalError; } set { fatalError = value; } }

        void LoadMonsterBase(Block monsterBaseBlock)
        {
            Block monsterTypeBlock;
            string typeName;

            // The placeholder goes in before any loading, so it sits at index 0 and is present
            // even if no type block parses.
            BasicMonster monster = new BasicMonster();
            monster.Name = "unknown";
            monster.Type = "unknown";
            monster.Subtype = "unknown";
            monster.Text = "This monster is not in the item base";
            Add(monster);

            // The loop stops only when Strip returns a block whose Valid is false. Each call must
            // therefore yield the next "type" entry, or the loop would never end.
            do
            {
                monsterTypeBlock = monsterBaseBlock.Strip("type");
                if (monsterTypeBlock.Valid)
                {
                    typeName = monsterTypeBlock.Parse("name");
                    // A type's subtypes and monsters are not nested inside this block; they are
                    // read from a separate block named after the type.
                    LoadMonsterType(new Block("\\Monsters\\" + typeName), typeName);
                }
            } while (monsterTypeBlock.Valid);
        }

        void LoadMonsterType(Block monsterTypeBlock, string monsterTypeName)
        {
            Block monsterSubtypeBlock;
            Block monsterBlock;
            Block monsterDefaults;

            do
            {
                monsterSubtypeBlock = monsterTypeBlock.Strip("subtype");
                if (monsterSubtypeBlock.Valid)
                {
                    string monsterSubtypeName = monsterSubtypeBlock.Parse("name");

                    // Subtype defaults come only from the text before the first "<monster>" tag.
                    // This keeps a monster's own model, text, hp or identify tags from being taken
                    // as defaults for the whole subtype.
                    if (monsterSubtypeBlock.Present("<monster>"))
                        monsterDefaults = new Block(monsterSubtypeBlock.Text.Substring(0, monsterSubtypeBlock.Text.IndexOf("<monster>")), "");
                    else
                        monsterDefaults = monsterSubtypeBlock;

                    string monsterSubtypeModel    = monsterDefaults.Parse("model", "");
                    string monsterSubtypeText     = monsterDefaults.Parse("text", "");
                    // The clamp floors the parsed number at 1, so a missing, zero or negative
                    // value becomes 1; for example "hp" of -5 gives 1.
                    int    monsterSubtypeHitpoints= System.Math.Max(new DataString(monsterDefaults.Parse("hp")).Value,1);
                    int    monsterSubtypeIdentify = System.Math.Max(new DataString(monsterDefaults.Parse("identify")).Value, 1);

                    do
                    {
                        monsterBlock = monsterSubtypeBlock.Strip("monster");
                        if (monsterBlock.Valid)
                        {
                            BasicMonster monster = new BasicMonster();
                            monster.Name = monsterBlock.Parse("name");
                            monster.Type = monsterTypeName;
                            monster.Subtype = monsterSubtypeName;
                            
                            // Text and model fall back to the subtype defaults through Parse's
                            // default argument, which may themselves be "" when the subtype sets
                            // none.
                            monster.Text = monsterBlock.Parse("text", monsterSubtypeText);
                            monster.Model = monsterBlock.Parse("model", monsterSubtypeModel);

                            // Hitpoints and identify are checked with Present rather than passed
                            // as a default, because an explicit value must be clamped while an
                            // absent one takes the already clamped subtype value.
                            if (monsterBlock.Present("hp"))
                                monster.Hitpoints = System.Math.Max(new DataString(monsterBlock.Parse("hp")).Value, 1);
                            else
                                monster.Hitpoints = monsterSubtypeHitpoints;

                            if (monsterBlock.Present("identify"))
                                monster.Identify = System.Math.Max(new DataString(monsterBlock.Parse("identify")).Value, 1);
                            else
                                monster.Identify = monsterSubtypeIdentify;

                            Add(monster);
                        }
                    } while (monsterBlock.Valid);
                }
            } while (monsterSubtypeBlock.Valid);
        }

        /// <summary>
        /// Linear search that returns the first entry whose name matches exactly, or null when none
        /// does; a duplicate name later in the list is never returned.
        /// </summary>
        public BasicMonster Monster(string name)
        {
            foreach (BasicMonster item in this)
                if (item.Name == name) return item;
            return null;
        }
    }
}
