/*
 * Holds the whole party's state as process-wide static fields: the stats, the shared databases,
 * the world, and the lists of characters, NPCs, keys, numbers, log lines, quests and reputations.
 * Refresh recomputes size and fame from the occupied character slots. SetupPortrait binds one slot
 * to its on-screen labels. SaveToOpenFile and ReadFromOpenFile store the party as a line-per-value
 * text block that is read back purely by position. Character slots run from 1 to Status.NrSlots,
 * and index 0 of the character list is an unused placeholder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MMTribute.Management;
using MMTribute.Items;
using MMTribute.Monsters;
using MMTribute.Magic;
using MMTribute.World;

namespace MMTribute.Party
{
    class Party
    {
        /// <summary>
        /// Size and fame are derived values: Refresh recounts both from the slots, and
        /// ReadFromOpenFile reloads size, so a value set through the properties lasts only until
        /// one of those runs.
        /// </summary>
        private static int size = 0;
        private static int active = 0;
        private static int gold = 0;
        private static int food = 0;
        private static int fame = 0;

        private static string name = "My Party";
        private static string difficulty = "Normal";
        private static string map = "Serenity";

        /// <summary>
        /// These databases are created once, when the type is first used, and are shared by every
        /// caller; SaveToOpenFile turns skill numbers into names through SkillBase.
        /// </summary>
        private static SkillBase skillBase = new SkillBase();
        private static RaceBase raceBase = new RaceBase();
        private static ItemBase itemBase = new ItemBase();
        private static MonsterBase monsterBase = new MonsterBase();
        private static AttributeBase attributeBase = new AttributeBase();
        private static SpellBase spellBase = new SpellBase();
        private static World.World world;

        /// <summary>
        /// Indexed by slot number, so it needs at least Status.NrSlots + 1 entries before Refresh,
        /// SetupPortrait or SaveToOpenFile touch it; ReadFromOpenFile fills index 0 with a blank
        /// Character to keep this alignment.
        /// </summary>
        private static List<Character> characterList = new List<Character>();
        private static List<Npc> npcList = new List<Npc>();
        private static List<string> keys = new List<string>();
        private static List<Number> numbers = new List<Number>();
        private static List<string> log = new List<string>();
        private static List<Quest> questBook = new List<Quest>();
        /// <summary>
        /// Starts out null, unlike the other lists, and Clear leaves it as it is.
        /// </summary>
        private static List<Reputation> reputations;

        public static global::MMTribute.World.World World
        {
            get { return Party.world; }
            set { Party.world = value; }
        }

        public static int Size
        {
            get { return size; }
            set { size = value; }
        }

        public static int Active
        {
            get { return active; }
            set { active = value; }
        }

        public static int Gold
        {
            get { return gold; }
            set { gold = value; }
        }

        public static int Food
        {
            get { return food; }
            set { food = value; }
        }

        public static int Fame
        {
            get { return fame; }
            set { fame = value; }
        }

        public static string Name
        {
            get { return name; }
            set { name = value; }
        }

        public static string Difficulty
        {
            get { return difficulty; }
            set { difficulty = value; }
        }

        public static string Map
        {
            get { return map; }
            set { map = value; }
        }

        public static SkillBase SkillBase
        {
            get { return skillBase; }
            set { skillBase = value; }
        }

        public static RaceBase RaceBase
        {
            get { return raceBase; }
            set { raceBase = value; }
        }

        public static ItemBase ItemBase
        {
            get { return itemBase; }
            set { itemBase = value; }
        }

        public static MonsterBase MonsterBase
        {
            get { return monsterBase; }
            set { monsterBase = value; }
        }

        public static AttributeBase AttributeBase
        {
            get { return attributeBase; }
            set { attributeBase = value; }
        }

        public static SpellBase SpellBase
        {
            get { return Party.spellBase; }
            set { Party.spellBase = value; }
        }

        public static List<Character> CharacterList
        {
            get { return characterList; }
            set { characterList = value; }
        }

        public static List<Npc> NpcList
        {
            get { return Party.npcList; }
            set { Party.npcList = value; }
        }

        public static List<string> Keys
        {
            get { return Party.keys; }
            set { Party.keys = value; }
        }

        public static List<Number> Numbers
        {
            get { return Party.numbers; }
            set { Party.numbers = value; }
        }

        public static List<string> Log
        {
            get { return Party.log; }
            set { Party.log = value; }
        }

        public static List<Quest> QuestBook
        {
            get { return Party.questBook; }
            set { Party.questBook = value; }
        }

        public static List<Reputation> Reputations
        {
            get { return Party.reputations; }
            set { Party.reputations = value; }
        }


        /// <summary>
        /// Empties the six list fields only; the scalar stats, the databases, the world and the
        /// reputations keep their values. Because ReadFromOpenFile appends to the character list,
        /// the list has to be empty before a load for the loaded slots to land at indices 0 to
        /// NrSlots.
        /// </summary>
        public static void Clear()
        {
            characterList.Clear();
            npcList.Clear();
            keys.Clear();
            numbers.Clear();
            log.Clear();
            questBook.Clear();
        }

        public static void Refresh()
        {
            // Both are reset first because the loop only adds to them.
            size = 0;
            fame = 0;
            // Starts at 1, so the placeholder at index 0 is never counted.
            for (int i = 1; i <= Status.NrSlots; i++)
            {
                if (characterList[i].Occupied)
                {
                    size++;
                    fame += characterList[i].Experience;
                }
            }
            // Fame is the average experience of the occupied slots in thousands, using integer
            // division. For example, two members with 3000 and 5000 experience give 8000 / 2 =
            // 4000, then 4000 / 1000 = 4. With no members it is 0, which avoids a divide by zero.
            fame = size > 0 ? (fame/size)/1000 : 0;
        }

        /// <summary>
        /// Shows slot i in the given labels: its name and portrait, or a blank "empty.jpg" frame
        /// with the hit point and spell point labels hidden when nobody occupies the slot.
        /// </summary>
        public static void SetupPortrait(int i, ref Label portraitLabel,
                                         ref Label hitpointsLabel, ref Label spellpointsLabel)
        {
            // Keeps each character's Slot equal to its list index, because SaveToOpenFile writes
            // Slot into the file.
            characterList[i].Slot = i;
            string portraitUrl;
            if (!characterList[i].Occupied)
            {
                // Blanking the name matters on save: ReadFromOpenFile treats an empty name as an
                // unoccupied slot.
                characterList[i].Name = "";
                portraitLabel.Text = "";
                portraitUrl = "empty.jpg";
                hitpointsLabel.Hide();
                spellpointsLabel.Hide();
            }
            else
            {
                portraitLabel.Text = "  " + characterList[i].Name;
                portraitUrl = characterList[i].Portrait + ".jpg";
                hitpointsLabel.Show();
                spellpointsLabel.Show();
            }
            // If the image is missing or unreadable, the label keeps its previous image and a
            // message box is shown; no exception leaves this method.
            try
            {
                portraitLabel.Image =
                    System.Drawing.Image.FromFile(Application.StartupPath + "/Characters/Portraits/" +
                                                  portraitUrl);
            }
            catch
            {
                MessageBox.Show("Could not find or open image file: " + portraitUrl);
            }
        }

        /// <summary>
        /// The line order here must match ReadFromOpenFile exactly, since loading reads by
        /// position, not by label.
        /// </summary>
        public static void SaveToOpenFile(System.IO.StreamWriter writer)
        {
            // Each block starts with a marker line that the reader skips without checking its
            // content.
            writer.WriteLine("<!-- Party -->");
            writer.WriteLine(name);
            writer.WriteLine(difficulty);
            writer.WriteLine(map);
            writer.WriteLine(gold);
            writer.WriteLine(food);
            // Fame is not saved; it is rebuilt by Refresh.
            writer.WriteLine(size);

            for (int i = 1; i <= Status.NrSlots; i++)
            {
                writer.WriteLine("<!-- Character -->");
                // An unoccupied slot writes only its slot number and empty name. Every occupied
                // slot must have a non-empty name, or the reader will stop after the name and lose
                // its place in the stream.
                writer.WriteLine(characterList[i].Slot);
                writer.WriteLine(characterList[i].Name);
                if (characterList[i].Occupied)
                {
                    writer.WriteLine(characterList[i].Portrait);
                    writer.WriteLine(characterList[i].Voice);
                    writer.WriteLine(characterList[i].Gender);
                    writer.WriteLine(characterList[i].Race);
                    writer.WriteLine(characterList[i].Profession);
                    writer.WriteLine(characterList[i].Birthyear);
                    writer.WriteLine(characterList[i].Birthmonth);
                    writer.WriteLine(characterList[i].Birthday);
                    writer.WriteLine(characterList[i].Might);
                    writer.WriteLine(characterList[i].Magic);
                    writer.WriteLine(characterList[i].Endurance);
                    writer.WriteLine(characterList[i].Accuracy);
                    writer.WriteLine(characterList[i].Speed);
                    writer.WriteLine(characterList[i].Luck);
                    // Skills are stored by name rather than by number and are turned back into
                    // numbers with SkillNamed when loading.
                    writer.WriteLine(SkillBase[characterList[i].Skill1].Name);
                    writer.WriteLine(SkillBase[characterList[i].Skill2].Name);
                    writer.WriteLine(SkillBase[characterList[i].Skill3].Name);
                    writer.WriteLine(SkillBase[characterList[i].Skill4].Name);
                }
            }
            writer.WriteLine("<!-- End of file -->");
        }

        public static void ReadFromOpenFile(System.IO.StreamReader reader)
        {
            // read out party data
            string comments = reader.ReadLine();
            name = reader.ReadLine();
            difficulty = reader.ReadLine();
            map = reader.ReadLine();
            // Int32.Parse throws a FormatException if a line is not an integer, which stops the
            // load partway with the earlier fields already changed.
            gold = Int32.Parse(reader.ReadLine());
            food = Int32.Parse(reader.ReadLine());
            size = Int32.Parse(reader.ReadLine());
            // The loop starts at 0 only to append the placeholder entry; no file lines are read
            // for it.
            for (int i = 0; i <= Status.NrSlots; i++)
            {
                Character character = new Character();
                if (i > 0)
                {
                    comments = reader.ReadLine(); // get rid of label 
                    character.Slot = Int32.Parse(reader.ReadLine());
                    character.Name = reader.ReadLine();
                    // Occupancy is not stored in the file; it is inferred from the name being
                    // non-empty.
                    if (character.Name != "")
                    {
                        character.Occupied = true;
                        character.Portrait = reader.ReadLine();
                        character.Voice = reader.ReadLine();
                        character.Gender = reader.ReadLine();
                        character.Race = reader.ReadLine();
                        character.Profession = reader.ReadLine();
                        character.Birthyear = Int32.Parse(reader.ReadLine());
                        character.Birthmonth = Int32.Parse(reader.ReadLine());
                        character.Birthday = Int32.Parse(reader.ReadLine());
                        character.Might = Int32.Parse(reader.ReadLine());

                        character.Magic = Int32.Parse(reader.ReadLine());
                        character.Endurance = Int32.Parse(reader.ReadLine());
                        character.Accuracy = Int32.Parse(reader.ReadLine());
                        character.Speed = Int32.Parse(reader.ReadLine());
                        character.Luck = Int32.Parse(reader.ReadLine());
                        character.Skill1 = character.SkillNamed(reader.ReadLine());
                        character.Skill2 = character.SkillNamed(reader.ReadLine());
                        character.Skill3 = character.SkillNamed(reader.ReadLine());
                        character.Skill4 = character.SkillNamed(reader.ReadLine());
                        // Runs only after all the stored fields have been read into the new
                        // character.
                        character.CompleteStartingCharacter();
                    }
                }
                // Every pass appends an entry, including index 0 and empty slots, so a load adds
                // exactly NrSlots + 1 characters.
                characterList.Add(character);
            }
            // Consumes the end-of-file marker, leaving the reader just past the party block.
            comments = reader.ReadLine();
        }
    }
}
