/*
 * Models one party member: identity, race and title, profession, statistics, skills, equipment and
 * the combat values derived from them. The constructor builds the attribute list from
 * Party.AttributeBase, and the statistics and resistances lists hold the same Attribute objects,
 * so a change made through any of the three lists is seen by the others. Creation runs
 * StartCharacter or LoadStartingCharacter, then StatChange while points are spent, then
 * CompleteStartingCharacter, which seeds resistances, skills and items. Update recomputes the
 * derived values from title, profession factors, attributes, skills and equipped items and writes
 * them back into named attributes. Skill indices line up one to one with Party.SkillBase.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using MMTribute.Items;
using MMTribute.Magic;

namespace MMTribute.Party
{
    class Character
    {
        private string name;
        private string portrait;
        private string voice;

        private string gender;
        private string race;
        private string title;
        private string profession;
        private int slot;
        /// <summary>
        /// Indices into skills and Party.SkillBase for the four starting skills. Index 0 counts as
        /// no skill for AssignSkill, and SkillNamed gives -1 when a name is empty or unknown.
        /// </summary>
        private int skill1,skill2,skill3,skill4;
        private int statpoints;

        private int birthyear;
        private int birthmonth;
        private int birthday;

        private int age;
        private int level;
        private int experience;
        private int reputation;
        private int hitpoints;
        private int spellpoints;
        /// <summary>
        /// Working armour class total built up by Update. The ArmourClass property reads the
        /// "Armour Class" attribute instead, which holds this value only after Update has run.
        /// </summary>
        private int armourclass;
        private int skillpoints;
        private int primaryHit;
        private int primaryDamage;
        private int secondaryHit;
        private int secondaryDamage;
        private int rangedHit;
        private int rangedDamage;
        private int profHPBase;
        /// <summary>
        /// Profession contributions to hitpoints and spellpoints. Promote and
        /// CompleteStartingCharacter set them and Update uses them; a profession name neither
        /// recognises leaves the previous values in place.
        /// </summary>
        private int profSPBase;
        private int profHPFactor;
        private int profSPFactor;

        private bool occupied;

        private List<Skill> skills = new SkillList();
        private List<Item> items = new List<Item>();
        private List<Attribute> attributes = new List<Attribute>();
        private List<Attribute> statistics = new List<Attribute>();
        private List<Attribute> resistances = new List<Attribute>();
        
        private PaperDoll paperDoll;
        SpellBook spellBook = new SpellBook();

        public Character()       
        {
            paperDoll = new PaperDoll(this);

            Attribute item;
            // Each attribute in the attribute base gets its own Attribute here. Statistics and
            // resistances are then filtered views onto those same objects, keeping their base
            // order.
            foreach (BasicAttribute ba in Party.AttributeBase)
            {
                item = new Attribute();
                item.BasicAttribute = ba;
                attributes.Add(item);
                if (item.Type == "statistic") statistics.Add(item);
                if (item.Type == "resistance") resistances.Add(item);
            }

            slot = 0;
            occupied = false;

            name       = "Type name here";
            portrait   = "";
            voice      = "";
            gender     = "Female";
            race       = "";
            title      = "";
            profession = "Explorer";
            birthyear  = 1060;
            birthmonth = 1;
            birthday   = 1;

            // Next(6) yields 0 to 5, so a new character's age is 17 to 22.
            age        = Status.Random.Next(6)+17;
        }

        public List<Attribute> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public List<Attribute> Statistics
        {
            get { return statistics; }
            set { statistics = value; }
        }

        public List<Attribute> Resistances
        {
            get { return resistances; }
            set { resistances = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Portrait
        {
            get { return portrait; }
            set { portrait = value; }
        }

        public string Voice
        {
            get { return voice; }
            set { voice = value; }
        }

        public string Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        public string Race
        {
            get { return race; }
            set { race = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Profession
        {
            get { return profession; }
            set { profession = value; }
        }

        public bool Occupied
        {
            get { return occupied; }
            set { occupied = value; }
        }

        public int Slot
        {
            get { return slot; }
            set { slot = value; }
        }

        public int Birthyear
        {
            get { return birthyear; }
            set { birthyear = value; }
        }

        public int Birthmonth
        {
            get { return birthmonth; }
            set { birthmonth = value; }
        }

        public int Birthday
        {
            get { return birthday; }
            set { birthday = value; }
        }

        /// <summary>
        /// These stat properties look up the attribute by exact name each time, so the attribute
        /// base must contain "Might", "Magic" and the others. Otherwise Attribute returns null and
        /// reading Value throws.
        /// </summary>
        public int Might
        {
            get { return Attribute("Might").Value; }
            set { Attribute("Might").Value = value; }
        }

        public int Magic
        {
            get { return Attribute("Magic").Value; }
            set { Attribute("Magic").Value = value; }
        }

        public int Endurance
        {
            get { return Attribute("Endurance").Value; }
            set { Attribute("Endurance").Value = value; }
        }

        public int Accuracy
        {
            get { return Attribute("Accuracy").Value; }
            set { Attribute("Accuracy").Value = value; }
        }

        public int Speed
        {
            get { return Attribute("Speed").Value; }
            set { Attribute("Speed").Value = value; }
        }

        public int Luck
        {
            get { return Attribute("Luck").Value; }
            set { Attribute("Luck").Value = value; }
        }

        public int ArmourClass
        {
            get { return Attribute("Armour Class").Value; }
            set { Attribute("Armour Class").Value = value; }
        }

        public int Statpoints
        {
            get { return statpoints; }
            set { statpoints = value; }
        }

        public int Skill1
        {
            get { return skill1; }
            set { skill1 = value; }
        }

        public int Skill2
        {
            get { return skill2; }
            set { skill2 = value; }
        }

        public int Skill3
        {
            get { return skill3; }
            set { skill3 = value; }
        }

        public int Skill4
        {
            get { return skill4; }
            set { skill4 = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public int Experience
        {
            get { return experience; }
            set { experience = value; }
        }

        public int Reputation
        {
            get { return reputation; }
            set { reputation = value; }
        }

        public int Hitpoints
        {
            get { return hitpoints; }
            set { hitpoints = value; }
        }

        public int Spellpoints
        {
            get { return spellpoints; }
            set { spellpoints = value; }
        }

        public int PrimaryHit
        {
            get { return primaryHit; }
            set { primaryHit = value; }
        }

        public int PrimaryDamage
        {
            get { return primaryDamage; }
            set { primaryDamage = value; }
        }

        public int SecondaryHit
        {
            get { return secondaryHit; }
            set { secondaryHit = value; }
        }

        public int SecondaryDamage
        {
            get { return secondaryDamage; }
            set { secondaryDamage = value; }
        }

        public int RangedHit
        {
            get { return rangedHit; }
            set { rangedHit = value; }
        }

        public int RangedDamage
        {
            get { return rangedDamage; }
            set { rangedDamage = value; }
        }

        public int Skillpoints
        {
            get { return skillpoints; }
            set { skillpoints = value; }
        }

        public List<Skill> Skills
        {
            get { return skills; }
            set { skills = value; }
        }

        public List<Item> Items
        {
            get { return items; }
            set { items = value; }
        }

        public PaperDoll PaperDoll
        {
            get { return paperDoll; }
            set { paperDoll = value; }
        }

        public SpellBook SpellBook
        {
            get { return spellBook; }
            set { spellBook = value; }
        }

        public void Train()
        {
            // Skill points are granted from the level before the increment: at level 19 the gain
            // is 5 + 19/10 = 6 and the level becomes 20.
            skillpoints += 5 + level/10;
            level++;
        }

        /// <summary>
        /// Maps an attribute value to a stepped bonus by taking the first threshold the value
        /// reaches, from the top down. 13 or 14 gives 0, 22 gives 4, 500 or more gives 30, and
        /// anything below 3 gives -6.
        /// </summary>
        private int Bonus(int attribute)
        {
            if (attribute >= 500) return 30; else
            if (attribute >= 400) return 25; else
            if (attribute >= 350) return 20; else
            if (attribute >= 300) return 19; else
            if (attribute >= 275) return 18; else
            if (attribute >= 250) return 17; else
            if (attribute >= 225) return 16; else
            if (attribute >= 200) return 15; else
            if (attribute >= 175) return 14; else
            if (attribute >= 150) return 13; else
            if (attribute >= 125) return 12; else
            if (attribute >= 100) return 11; else
            if (attribute >=  75) return 10; else
            if (attribute >=  50) return  9; else
            if (attribute >=  40) return  8; else
            if (attribute >=  35) return  7; else
            if (attribute >=  30) return  6; else
            if (attribute >=  25) return  5; else
            if (attribute >=  21) return  4; else
            if (attribute >=  19) return  3; else
            if (attribute >=  17) return  2; else
            if (attribute >=  15) return  1; else
            if (attribute >=  13) return  0; else
            if (attribute >=  11) return -1; else
            if (attribute >=   9) return -2; else
            if (attribute >=   7) return -3; else
            if (attribute >=   5) return -4; else
            if (attribute >=   3) return -5;
            return -6;
        }

        /// <summary>
        /// The level is added to the hit or damage total passed in. "ac" goes to the armourclass
        /// field whatever refs are supplied, and any other effect string changes nothing.
        /// </summary>
        private void AddSkillEffect(string effect, int level, ref int hit, ref int damage)
        {
            switch (effect)
            {
                case "hit":     hit += level;       return;
                case "damage":  damage += level;    return;
                case "ac":      armourclass += level; return;
            }
        }

        /// <summary>
        /// Each mastery tier the skill has reached adds the skill level again. A Master skill at
        /// level 4 whose Normal, Expert and Master effects are all "damage" therefore adds 12
        /// damage; a null skill adds nothing.
        /// </summary>
        private void AddSkillEffects(Skill skill, ref int hit, ref int damage)
        {
            if (skill != null)
            {
                if (skill.IsAtLeast("Normal"))     AddSkillEffect(skill.Normal,     skill.Level, ref hit, ref damage);
                if (skill.IsAtLeast("Expert"))     AddSkillEffect(skill.Expert,     skill.Level, ref hit, ref damage);
                if (skill.IsAtLeast("Master"))     AddSkillEffect(skill.Master,     skill.Level, ref hit, ref damage);
                if (skill.IsAtLeast("Grandmaster")) AddSkillEffect(skill.Grandmaster, skill.Level, ref hit, ref damage);
            }
        }

        /// <summary>
        /// Used for equipment without dice. Hit and damage effects land in throwaway locals, so
        /// only "ac" effects count.
        /// </summary>
        private void AddSkillEffects(Skill skill)
        {
            int dummy1 = 0;
            int dummy2 = 0;
            AddSkillEffects(skill, ref dummy1, ref dummy2);
        }

        /// <summary>
        /// The order matters because armourclass, hit and damage are first reset from attribute
        /// bonuses and only then increased by items and skills. The totals are copied into the
        /// named attributes last, so the display reflects every contribution.
        /// </summary>
        public void Update()
        {
            Title title = Party.RaceBase.Race(race).Title(this.title);

            // Multiplication happens before the division by 10. With title base 10 and factor 20,
            // Explorer factor 30, level 1, Endurance 15 (bonus 1) and Bodybuilding bonus 0, the
            // result is 10 + 50*2/10 = 20; negative results are raised to 0.
            hitpoints    = System.Math.Max(0, title.HitpointsBase  + profHPBase + (title.HitpointsFactor + profHPFactor)*(level + Bonus(Endurance) +  this.Skill("Bodybuilding").Bonus())/10);
            spellpoints  = System.Math.Max(0, title.SpellpointsBase + profSPBase + (title.SpellpointsFactor + profSPFactor)*(level + Bonus(Magic) + this.Skill("Meditation").Bonus())/10);

            armourclass  = Bonus(Speed);
            rangedHit    = secondaryHit = primaryHit = Bonus(Accuracy);
            rangedDamage = secondaryDamage = primaryDamage = Bonus(Might);

            for (int i = 0; i < resistances.Count; i++)
            {
                // Luck's bonus is added to the raw resistance before it is banded again. A
                // resistance of 10 with Luck 15 gives Bonus(11) = -1, which the clamp turns into
                // 0.
                resistances[i].Effect = System.Math.Max(0, Bonus(resistances[i].Value + Bonus(Luck)));
            }

            foreach (Item item in items)
            {
                // Only equipped, unbroken items count. Every such item adds its base armour class,
                // even if it is also a weapon.
                if (item.Equipped && !item.Broken)
                {
                    armourclass += item.BasicItem.ArmourClass;
                    if (item.Dice != null)
                    {
                        // A weapon adds its average roll, (minimum + maximum) / 2 with integer
                        // division, to the slot it sits in. The ranged, right-hand and left-hand
                        // slots are checked in that order, and a dice item in none of them adds
                        // only armour class.
                        if (paperDoll.Part("ranged").Item == item)
                        {
                            rangedDamage += (item.Dice.Minimum() + item.Dice.Maximum()) / 2;
                            AddSkillEffects(this.Skill(item.Skill), ref rangedHit, ref rangedDamage);
                        }
                        else if (paperDoll.Part("righthand").Item == item)
                        {
                            primaryDamage += (item.Dice.Minimum() + item.Dice.Maximum()) / 2;
                            AddSkillEffects(this.Skill(item.Skill), ref primaryHit, ref primaryDamage);
                        }
                        else if (paperDoll.Part("lefthand").Item == item)
                        {
                            secondaryDamage += (item.Dice.Minimum() + item.Dice.Maximum()) / 2;
                            AddSkillEffects(this.Skill(item.Skill), ref secondaryHit, ref secondaryDamage);
                        }
                    }
                    else
                    {
                        // Items without dice can still raise armour class through "ac" skill
                        // effects.
                        AddSkillEffects(this.Skill(item.Skill));
                    }
                }
            }

            this.Attribute("Hitpoints").Value = hitpoints;
            this.Attribute("Spellpoints").Value = spellpoints;
            this.Attribute("Armour Class").Value = armourclass;

            this.Attribute("Age").Value = age;
            this.Attribute("Level").Value = level;
            this.Attribute("Experience").Value = experience;

            this.Attribute("Primary Hit").Value = primaryHit;
            this.Attribute("Damage (P)").Value = primaryDamage;
            this.Attribute("Secondary Hit").Value = secondaryHit;
            this.Attribute("Damage (S)").Value = secondaryDamage;
            this.Attribute("Ranged Hit").Value = rangedHit;
            this.Attribute("Damage (R)").Value = rangedDamage;
        }

        /// <summary>
        /// Indices 0 and below, meaning no skill or an unknown name, are skipped; any other chosen
        /// skill starts at level 1 with Normal mastery.
        /// </summary>
        private void AssignSkill(int skill)
        {
            if (skill > 0)
            {
                skills[skill].Level   = 1;
                skills[skill].Mastery = "Normal";
            }
        }

        private void AssignProperty()
        {
            // Clears the inventory first, so calling this again replaces the starting items rather
            // than adding more.
            Items.Clear();

            switch (race)
            {
                case "Ogre":    items.Add(new Item("Amber Charm", "of Deft", true));          break;
                case "Troll":   items.Add(new Item("Amber Charm", "of Tinkering", true));     break;
                case "Human":   items.Add(new Item("Amber Charm", "of Business", true));      break;
                case "Vampire": items.Add(new Item("Amber Charm", "of Essences", true));      break;
                case "Elf":     items.Add(new Item("Amber Charm", "of Ambient Unison", true));break;
                case "Genie":   items.Add(new Item("Amber Charm", "of Assessment", true));    break;
            }
            switch (profession)
            {
                case "Explorer":items.Add(new Item("Cure Wounds", 10, true));          break;
                case "Student": items.Add(new Item("Magic Potion", 10, true));         break;
            }

            // Every skill whose mastery is exactly Normal contributes its SkillBase item. This
            // relies on skills[i] and Party.SkillBase[i] describing the same skill, and on
            // AssignSkill having run first.
            for (int i = 0; i < skills.Count; i++)
            {
                Skill skill = skills[i];
                if (skill.Mastery == "Normal")
                {
                    Item item = new Item(Party.SkillBase[i].Item); 
                    // Starting potions other than the "Basic Potion" subtype get power 10.
                    if (item.Type == "potion" && item.Subtype != "Basic Potion") item.Power = 10;
                    item.Identified = true;
                    items.Add(item);
                }
            }

            // Some additional items
            items.Add(new Item("Apple", true));
            items.Add(new Item("Horseshoe", true));
        }

        public void Promote(string s)
        {
            // The profession is stored before the switch, so an unrecognised name is kept while
            // the previous HP/SP factors stay in force. Update then recalculates everything with
            // those factors.
            profession = s;
            switch (profession)
            {
                case "Warrior":    profHPBase = 0; profHPFactor = 50; profSPBase =  0; profSPFactor =  0; break;
                case "Agent":      profHPBase = 0; profHPFactor = 40; profSPBase =  0; profSPFactor = 10; break;
                case "Adventurer": profHPBase = 0; profHPFactor = 40; profSPBase =  0; profSPFactor = 10; break;
                case "Acolyte":    profHPBase = 0; profHPFactor = 20; profSPBase =  0; profSPFactor = 30; break;
                case "Scholar":    profHPBase = 0; profHPFactor = 20; profSPBase =  0; profSPFactor = 30; break;
                case "Apprentice": profHPBase = 0; profHPFactor = 20; profSPBase =  0; profSPFactor = 30; break;
            }
            Update();
        }

        public void CompleteStartingCharacter()
        {
            // The title is set to the race name here, so Update and the resistance lookup below
            // ask the race for a title of that name.
            title = race; level = 1;
            experience = 1000;
            skillpoints = 5;

            reputation = 60;

            switch (profession)
            {
                case "Explorer":  profHPBase = 0; profHPFactor = 30; profSPBase = 0; profSPFactor =  0; break;
                case "Student":   profHPBase = 0; profHPFactor = 10; profSPBase = 0; profSPFactor = 20; break;
            }

            // Rebuilds the resistances list in attribute order. The first resistance is set to 0
            // and the k-th after it takes entry k-1 of the title's Resistances, so that array is
            // one shorter than the resistance count.
            resistances.Clear();
            int i = 0;
            foreach (Attribute item in attributes)
            {
                if (item.Type == "resistance")
                {
                   if (i == 0) item.Value = 0;
                   else item.Value = Party.RaceBase.Race(race).Title(title).Resistances[i-1];
                   resistances.Add(item);
                   i++;
                }
            }
            // Skills must be assigned before AssignProperty, which hands out items for skills at
            // Normal mastery, and Update runs last to see those items.
            AssignSkill(skill1);
            AssignSkill(skill2);
            AssignSkill(skill3);
            AssignSkill(skill4);
            AssignProperty();
            Update();
        }

        public void LoadStartingCharacter(Block characterBlock)
        {
            // Missing tags fall back to the shown defaults; portrait and voice default to the
            // character's name.
            name       = characterBlock.Parse("name", "My Hero");
            portrait   = characterBlock.Parse("portrait", name);
            voice      = characterBlock.Parse("voice", name);
            gender     = characterBlock.Parse("gender", "Male");
            race       = characterBlock.Parse("race", "Human");
            title      = Party.RaceBase.Race(race).Titles[0].Name;
            profession = characterBlock.Parse("class", "Explorer");
            // SetPoints resets the stats to the race's title defaults before the stat tags are
            // parsed, so any absent stat tag keeps its default. It also sets statpoints to 10, but
            // the next lines overwrite that with the file's value or 0.
            SetPoints();
            Might      = characterBlock.ParseInt("might", Might);
            Magic      = characterBlock.ParseInt("magic", Magic);
            Endurance  = characterBlock.ParseInt("endurance", Endurance);
            Accuracy   = characterBlock.ParseInt("accuracy", Accuracy);
            Speed      = characterBlock.ParseInt("speed", Speed);
            Luck       = characterBlock.ParseInt("luck", Luck);
            statpoints = characterBlock.ParseInt("statpoints", 0);
            // Each Strip("skill") call takes the next skill tag in order, matching the four tags
            // SaveStartingCharacter writes.
            skill1 = SkillNamed(characterBlock.Strip("skill").Text);
            skill2 = SkillNamed(characterBlock.Strip("skill").Text);
            skill3 = SkillNamed(characterBlock.Strip("skill").Text);
            skill4 = SkillNamed(characterBlock.Strip("skill").Text);
        }

        /// <summary>
        /// Writes the tag format that LoadStartingCharacter reads. Statpoints is not written, so a
        /// reloaded character gets 0 from the default there.
        /// </summary>
        public void SaveStartingCharacter(StreamWriter writer)
        {
            writer.WriteLine("<name>"+name+"</name>");
            writer.WriteLine("<portrait>" + portrait + "</portrait>");
            writer.WriteLine("<voice>" + voice + "</voice>");
            writer.WriteLine("<gender>" + gender + "</gender>");
            writer.WriteLine("<race>"+race+"</race>");
            writer.WriteLine("<class>"+profession+"</class>");
            writer.WriteLine("<might>" + Might + "</might>");
            writer.WriteLine("<magic>" + Magic + "</magic>");
            writer.WriteLine("<endurance>" + Endurance + "</endurance>");
            writer.WriteLine("<accuracy>" + Accuracy + "</accuracy>");
            writer.WriteLine("<speed>" + Speed + "</speed>");
            writer.WriteLine("<luck>" + Luck + "</luck>");
            writer.WriteLine("<skill>"+Party.SkillBase[skill1].Name+"</skill>");
            writer.WriteLine("<skill>"+Party.SkillBase[skill2].Name+"</skill>");
            writer.WriteLine("<skill>"+Party.SkillBase[skill3].Name+"</skill>");
            writer.WriteLine("<skill>"+Party.SkillBase[skill4].Name+"</skill>");
        }

        /// <summary>
        /// Linear search by exact name that returns null when no attribute matches.
        /// </summary>
        public Attribute Attribute(string name)
        {
            foreach (Attribute item in attributes)
                if (item.Name == name) return item;
            return null;
        }

        public Attribute Statistic(string name)
        {
            if (name != "")
            {
                for (int i = 0; i < statistics.Count; i++)
                    if (statistics[i].Name == name) return statistics[i];
            }
            return null;
        }

        /// <summary>
        /// Matches the name against Party.SkillBase and returns the skill at the same index in
        /// skills. An unknown non-empty name shows a message box and returns null; an empty name
        /// returns null silently.
        /// </summary>
        public Skill Skill(string name)
        {
            if (name != "")
            {
                for (int i = 0; i < skills.Count; i++)
                {
                    if (Party.SkillBase[i].Name == name) return skills[i];
                }
                MessageBox.Show("Unknown skill name: " + name);
            }
            return null;
        }

        /// <summary>
        /// Same lookup as Skill, but returns the index, or -1 for an empty or unknown name.
        /// </summary>
        public int SkillNamed(string name)
        {
            if (name != "")
            {
                for (int i = 0; i < skills.Count; i++)
                {
                    if (Party.SkillBase[i].Name == name) return i;
                }
                MessageBox.Show("Unknown skill name: " + name);
            }
            return -1;
        }

        /// <summary>
        /// Scans forward from the current index, wrapping past the end to 1 so index 0 is never
        /// chosen. With 10 skills and present 9, it checks 1 next. After one full cycle without a
        /// mandatory skill it reports that and returns -1.
        /// </summary>
        public int NextMandatory(int present)
        {
            int i = present;
            for (int counter = 0; counter < skills.Count; counter++)
            {
                i++; 
                if (i == skills.Count) i = 1; // skip null skill
                if (Party.SkillBase[i].Mandatory(race,profession)) return i;
            }
            MessageBox.Show("No fixed skill found");
            return -1;
        }

        /// <summary>
        /// Same cycle as NextMandatory, but it wraps to 0, so index 0 can be returned.
        /// </summary>
        public int NextAvailable(int present)
        {
            int i = present;
            for (int counter = 0; counter < skills.Count; counter++)
            {
                i++;
                if (i == skills.Count) i = 0;
                if (Party.SkillBase[i].Available(race,profession)) return i;
            }
            MessageBox.Show("No fixed skill found");
            return -1;
        }

        public int StatDefaultValue(int i)
        {
            // Statistic position i is matched with the title's Statistics array by position, so
            // both must list stats in the same order.
            return Party.RaceBase.Race(race).Title(title).Statistics[i];
        }

        private void SetPoints()
        {
            for (int i = 0; i < statistics.Count; i++) statistics[i].Value = StatDefaultValue(i);
            statpoints = 10;
        }

        public void SetSkills()
        {
            // The second search starts after the first result. When only one skill is mandatory,
            // the full cycle comes back round and skill2 equals skill1. Index 0 in the last two
            // slots means no skill.
            skill1 = NextMandatory(0);
            skill2 = NextMandatory(skill1);
            skill3 = 0;
            skill4 = 0;
        }

        public void StartCharacter(string theRace)
        {
            // Race must be set before the title lookup, and the title before SetPoints reads its
            // defaults.
            race = theRace;
            title = Party.RaceBase.Race(race).Titles[0].Name;
            SetPoints();
            SetSkills();
        }

        /// <summary>
        /// Returns the change the caller should apply to the stat value rather than changing it
        /// here. Raising costs a free point. Lowering is allowed while the value exceeds default -
        /// 2, so with default 15 the stat can drop to 13 and return two points.
        /// </summary>
        public int StatChange(int stat, bool down)
        {
            if (!down)
            {
                if (statpoints > 0)
                {
                    statpoints--;
                    return 1;
                }
            }
            else
            {
                if (statistics[stat].Value > StatDefaultValue(stat)-2)
                {
                    statpoints++;
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// "Statpoints" is a pseudo-name for the free pool. For a real stat, the colour compares
        /// the value with its race default: green above, orange-red below, and white when equal or
        /// when no stat has that name.
        /// </summary>
        public Color StatColor(string stat)
        {
            if (stat == "Statpoints")
            {
                if (statpoints > 0) return Color.LimeGreen;
                return Color.White;
            }
            else
            {
                for (int i = 0; i < statistics.Count; i++)
                    if (statistics[i].Name == stat)
                    {
                        if (statistics[i].Value > StatDefaultValue(i)) return Color.LimeGreen;
                        if (statistics[i].Value < StatDefaultValue(i)) return Color.OrangeRed;
                        return Color.White;
                    }
                return Color.White;
            }
        }
    }
}
