/*
 * Builds the game's spell catalogue from the "\Magic\SpellBase" data block: a general text plus a
 * list of schools, each holding its spells. LoadSpellBase strips "school" blocks until an invalid
 * one comes back, and within each school strips "spell" blocks the same way.
 */
using System.Collections.Generic;
using MMTribute.Core;

namespace MMTribute.Magic
{
    class SpellBase : List<BasicSchool>
    {
        private string text;

        public SpellBase()
        {
            LoadSpellBase(new Block("\\Magic\\SpellBase"));
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private void LoadSpellBase(Block spellBaseBlock)
        {
            text = spellBaseBlock.Parse("text", "");

            Block schoolBlock;
            do
            {
                schoolBlock = spellBaseBlock.Strip("school");
                if (schoolBlock.Valid)
                {
                    BasicSpell spell;
                    BasicSchool school = new BasicSchool();
                    school.Name = schoolBlock.Parse("name", "");
                    // A school without its own skill entry uses its name as the skill.
                    school.Skill = schoolBlock.Parse("skill", school.Name);
                    school.Text = schoolBlock.Parse("text", "");
                    // The school is added before its spells are read, and each spell keeps a back
                    // reference to it.
                    this.Add(school);

                    Block spellBlock;
                    do
                    {
                        spellBlock = schoolBlock.Strip("spell");
                        if (spellBlock.Valid)
                        {
                            spell = new BasicSpell();
                            spell.Name = spellBlock.Parse("name", "");
                            spell.Text = spellBlock.Parse("text", "");
                            // A spell without a mastery entry gets "Normal".
                            spell.Mastery = spellBlock.Parse("mastery", "Normal");
                            spell.BasicSchool = school;
                            school.Add(spell);
                        }
                    }
                    while (spellBlock.Valid);
                }
            }
            while (schoolBlock.Valid);
        }
    }
}
