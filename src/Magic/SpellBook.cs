/*
 * Holds one character-side School per BasicSchool of the shared Party.Party.SpellBase, in the same
 * order, plus slots for the current and last school and the current, last and quick spell. School
 * and Spell look entries up by name and return the first match, or null for an empty or unknown
 * name.
 */
using System.Collections.Generic;

using System.Windows.Forms;

namespace MMTribute.Magic
{
    class SpellBook : List<School> //loaded from BasicSchools
    {
        SpellBase spellBase;
        School currentSchool = null;
        School lastSchool = null;
        Spell currentSpell = null;
        Spell lastSpell = null;
        Spell quickSpell = null;

        public SpellBook()
        {
            spellBase = Party.Party.SpellBase;

            foreach (BasicSchool b in spellBase)
                this.Add(new School(b));

            // With at least one school, current and last school both start on the first; otherwise
            // they stay null. The spell slots start null.
            if (Count > 0)
                currentSchool = lastSchool = this[0];
        }

        public string Text
        {
            get { return spellBase.Text; }
        }

        public School CurrentSchool
        {
            get { return currentSchool; }
            set { currentSchool = value; }
        }

        public School LastSchool
        {
            get { return lastSchool; }
            set { lastSchool = value; }
        }

        public Spell CurrentSpell
        {
            get { return currentSpell; }
            set { currentSpell = value; }
        }

        public Spell LastSpell
        {
            get { return lastSpell; }
            set { lastSpell = value; }
        }

        public Spell QuickSpell
        {
            get { return quickSpell; }
            set { quickSpell = value; }
        }

        public School School(string name)
        {
            if (name == "") return null;

            foreach (School school in this)
                if (school.Name == name) return school;

            return null;
        }

        public Spell Spell(string name)
        {
            if (name == "") return null;

            // Searches the schools in order, and each school's spells in order.
            foreach (School school in this)
                foreach (Spell spell in school)
                    if (spell.Name == name) return spell;

            return null;
        }
    }
}
