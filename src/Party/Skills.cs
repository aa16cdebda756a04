/*
 * Holds per-character skill state. Each Skill wraps a shared BasicSkill template and copies its
 * mastery and level, so they can change without touching the template. SkillList builds one Skill
 * per template in Party.SkillBase, in the same order.
 */
using System.Collections.Generic;
using MMTribute.Core;

namespace MMTribute.Party
{
    class Skill
    {
        private string mastery;
        private BasicSkill basicSkill;
        private int level = 0;
        private int oldLevel = 0;

        public Skill(BasicSkill basicSkill)
        {
            this.basicSkill = basicSkill;
            mastery = basicSkill.Mastery;
            level = basicSkill.Level;
            // OldLevel starts at 0 whatever the template's level is.
            oldLevel = 0;
        }

        public string Name
        {
            get { return basicSkill.Name; }
        }

        public string Normal
        {
            get { return basicSkill.Normal; }
        }

        public string Expert
        {
            get { return basicSkill.Expert; }
        }

        public string Master
        {
            get { return basicSkill.Master; }
        }

        public string Grandmaster
        {
            get { return basicSkill.Grandmaster; }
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

        public int OldLevel
        {
            get { return oldLevel; }
            set { oldLevel = value; }
        }

        /// <summary>
        /// Ranks are checked from the top: Grandmaster, Master, Expert, Normal, Latent, then
        /// anything else lowest. Equal ranks count as reaching the requirement. For own "Expert"
        /// against "Master", the fourth check matches the required rank first, so the result is
        /// false; two unknown ranks give true.
        /// </summary>
        public bool IsAtLeast(string mastery)
        {
            if (this.mastery == "Grandmaster") return true;
            else if (mastery == "Grandmaster") return false;
            else if (this.mastery == "Master") return true;
            else if (mastery == "Master") return false;
            else if (this.mastery == "Expert") return true;
            else if (mastery == "Expert") return false;
            else if (this.mastery == "Normal") return true;
            else if (mastery == "Normal") return false;
            else if (this.mastery == "Latent") return true;
            else if (mastery == "Latent") return false;
            else return true;
        }

        /// <summary>
        /// Level is multiplied by 2 for Expert, 3 for Master and 5 for Grandmaster, and is returned
        /// as it is otherwise; level 4 at Master gives 12.
        /// </summary>
        public int Bonus()
        {
            switch (mastery)
            {
                case "Expert":
                    return 2 * level;
                case "Master":
                    return 3 * level;
                case "Grandmaster":
                    return 5 * level;
                default:
                    return level;
            }
        }
    }

    class SkillList : List<Skill>
    {
        public SkillList()
        {
            foreach (BasicSkill skill in Party.SkillBase)
                this.Add(new Skill(skill));
        }

        public Skill Skill(string name)
        {
            // Finds the name's index in Party.SkillBase and returns the entry at the same index
            // here, so this list must keep SkillBase's order and length.
            for (int x = 0; x < Party.SkillBase.Count; x++)
                if (Party.SkillBase[x].Name == name) return this[x];

            return null;
        }
    }
}
