using System.Collections.Generic;

namespace MMTribute.Magic
{
    /// <summary>
    /// Static description of a spell as loaded from the SpellBase data file.
    /// </summary>
    class BasicSpell
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Mastery { get; set; }
        public BasicSchool BasicSchool { get; set; }
    }

    /// <summary>
    /// A school of magic and its spells in file order; Skill names the skill that casts them.
    /// </summary>
    class BasicSchool : List<BasicSpell>
    {
        public string Name { get; set; }
        public string Skill { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// A character's copy of a BasicSpell: only Learned changes.
    /// </summary>
    class Spell
    {
        BasicSpell basicSpell;

        public Spell(BasicSpell basicSpell)
        {
            this.basicSpell = basicSpell;
        }

        public string Name { get { return basicSpell.Name; } }
        public string Mastery { get { return basicSpell.Mastery; } }
        public string Skill { get { return basicSpell.BasicSchool.Skill; } }
        public bool Learned { get; set; }
    }

    /// <summary>
    /// A character's copy of a BasicSchool, one Spell per BasicSpell in the same order.
    /// </summary>
    class School : List<Spell>
    {
        BasicSchool basicSchool;

        public School(BasicSchool basicSchool)
        {
            this.basicSchool = basicSchool;
            foreach (BasicSpell spell in basicSchool)
                Add(new Spell(spell));
        }

        public string Name { get { return basicSchool.Name; } }
    }
}
