/*
 * Defines the skill templates and the catalogue loaded from "\Characters\Types\SkillBase".
 * BasicSkill holds a skill's default mastery and level, its mastery descriptions, and two rule
 * strings. A plain substring search on those strings decides whether a race and profession must
 * have the skill or may choose it. SkillBase strips "skill" blocks one at a time until an invalid
 * block comes back, filling each template with defaults for missing entries, and Skill finds a
 * template by name.
 */
using System.Collections.Generic;
using MMTribute.Core;

namespace MMTribute.Party
{
    class BasicSkill //basic character skill
    {
        private string name;
        private string type;
        private string mastery;
        private string mandatoryRules; //rules determining the availability of the skill automatically
        private string availableRules; //rules determining optional availability of the skill = up to player to decide
        private string text; //descriptive text
        private string item; //item associated with this skill
        private int level = 0; //initial level of skill
        private string normal; //normal skill description
        private string expert; //expert skill description
        private string master; //master skill description
        private string grandmaster; //grandmaster skill description

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Mastery
        {
            get { return mastery; }
            set { mastery = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public string MandatoryRules
        {
            get { return mandatoryRules; }
            set { mandatoryRules = value; }
        }

        public string AvailableRules
        {
            get { return availableRules; }
            set { availableRules = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string Item
        {
            get { return item; }
            set { item = value; }
        }

        public string Normal
        {
            get { return normal; }
            set { normal = value; }
        }

        public string Expert
        {
            get { return expert; }
            set { expert = value; }
        }

        public string Master
        {
            get { return master; }
            set { master = value; }
        }

        public string Grandmaster
        {
            get { return grandmaster; }
            set { grandmaster = value; }
        }

        /// <summary>
        /// True when the mandatory rules contain "(race)", "(profession)" or "race_profession". For
        /// race "Elf" and profession "Archer", the rules "(Archer) (Knight)" match through the
        /// profession. The check is a substring search, so the rule text must be set before the
        /// call.
        /// </summary>
        public bool Mandatory(string race, string profession)
        {
            if (mandatoryRules.Contains("(" + race + ")") ||
                mandatoryRules.Contains("(" + profession + ")") ||
                mandatoryRules.Contains(race + "_" + profession))
                return true;

            return false;
        }

        /// <summary>
        /// Uses the same three patterns as Mandatory, searched in the rules for optional skills.
        /// </summary>
        public bool Available(string race, string profession)
        {
            if (availableRules.Contains("(" + race + ")") ||
                availableRules.Contains("(" + profession + ")") ||
                availableRules.Contains(race + "_" + profession))
                return true;

            return false;
        }
    }

    class SkillBase : List<BasicSkill>
    {
        public SkillBase()
        {
            LoadSkillBase(new Block("\\Characters\\Types\\SkillBase"));
        }

        private void LoadSkillBase(Block skillBaseBlock)
        {
            Block skillBlock;
            do
            {
                skillBlock = skillBaseBlock.Strip("skill");
                if (skillBlock.Valid)
                {
                    BasicSkill skill = new BasicSkill();

                    skill.Name = skillBlock.Parse("name", "");
                    // Missing entries default to type "Miscellaneous", mastery "Absent" and level
                    // 0, and every text field is given "" as its default.
                    skill.Type = skillBlock.Parse("type", "Miscellaneous");
                    skill.Mastery = skillBlock.Parse("mastery", "Absent");
                    skill.Level = skillBlock.ParseInt("level", 0);
                    skill.MandatoryRules = skillBlock.Parse("mandatory", "");
                    skill.AvailableRules = skillBlock.Parse("available", "");
                    skill.Text = skillBlock.Parse("text", "");
                    skill.Item = skillBlock.Parse("item", "");
                    skill.Normal = skillBlock.Parse("normal", "");
                    skill.Expert = skillBlock.Parse("expert", "");
                    skill.Master = skillBlock.Parse("master", "");
                    skill.Grandmaster = skillBlock.Parse("grandmaster", "");

                    // Skills are added in file order, and SkillList relies on this order to index
                    // its own entries.
                    this.Add(skill);
                }
            }
            while (skillBlock.Valid);
        }

        /// <summary>
        /// Linear search by exact name; returns the first match, or null.
        /// </summary>
        public BasicSkill Skill(string name)
        {
            foreach (BasicSkill skill in this)
                if (skill.Name == name) return skill;

            return null;
        }
    }
}
