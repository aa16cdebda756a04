/*
 * Runs a conversation with one speaker described by a Block. LoadDialogue reads the speaker's
 * fields, keeps the "dialogue" block, runs the "greeting" reply, and then lists the options of the
 * page that reply returns. FetchReply picks the first reply whose "if" and "ifnot" blocks pass
 * through Check and HandleCondition, which share the passed field. It then runs that reply's
 * script tags through DoScript against the party and Status, and stores the next page name.
 * Continue runs the reply held inside a chosen option and ends the conversation once the page
 * becomes "exit".
 */
using MMTribute.Party;
using MMTribute.Core;
using MMTribute.Items;
using MMTribute.Management;
using System;
using System.Collections.Generic; 
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MMTribute.Dialogue
{
    /// <summary>
    /// Holds the state of one conversation. After a page is built, lines[0] is the speaker's reply
    /// and lines[k+1] is the text shown for options[k].
    /// </summary>
    class Dialogue
    {
        /// <summary>
        /// The "dialogue" block kept by LoadDialogue. FetchPage looks up every page inside it by
        /// name, so it must be set before any page is fetched.
        /// </summary>
        Block dialogue;
        /// <summary>
        /// Copied into the Npc that Hire creates, together with name, profession and faction.
        /// </summary>
        string portrait = "";                
        string name = "";                        
        string profession = "";            
        /// <summary>
        /// Reputation scripts and conditions only touch the party reputation row whose name equals
        /// this faction.
        /// </summary>
        string faction = "";
        /// <summary>
        /// Name of the current page, set from each accepted reply's "return" clause. The value
        /// "exit" makes Continue report that the conversation is over.
        /// </summary>
        string page = "exit";
        /// <summary>
        /// Shared result flag. Check sets it to true, and HandleCondition sets it to false when a
        /// condition fails.
        /// </summary>
        bool passed = true;                                          
        /// <summary>
        /// lines[0] is the reply text, and the following entries are the texts of the visible
        /// options.
        /// </summary>
        List<string> lines = new List<string>();
        /// <summary>
        /// Raw text of each visible option, kept so that Continue can rebuild the option's "npc"
        /// block.
        /// </summary>
        List<string> options = new List<string>();
        
        // Constructor
        public Dialogue()
        { 
        }

        // Properties
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Profession
        {
            get
            {
                return profession;
            }
            set
            {
                profession = value;
            }
        }

        public List<string> Lines
        {
            get
            {
                return lines;
            }
            set
            {
                lines = value;
            }
        }
                                      
        // Other
        int PriceOfTraining()
        {
            // Training costs one more than the active character's level, so a level 5 character
            // pays 6.
            return Party.Party.CharacterList[Status.ActiveCharacter].Level + 1;
        }

        /// <summary>
        /// Fixed price, used both by the "travel" gold condition and by the "travel" gold script.
        /// </summary>
        int PriceOfTravel() { return 50; }

        /// <summary>
        /// Returns 1000 times the sum of 1 through level+1. For level 3 that is 1000 × (1+2+3+4) =
        /// 10000.
        /// </summary>
        int ExperienceToNextLevel()
        {
            int cost = 0;
            for (int i = 0; i <= Party.Party.CharacterList[Status.ActiveCharacter].Level; i++)
                cost += (i + 1);
            return 1000 * cost;
        }
            
		// Handle quests
		void HandleQuest(string quest, string text)
		{
			// A title not yet in the quest book creates a quest whose task is the given text. The
			// text "done" removes the quest and clears Status.CurrentQuest. Any other text is
			// appended to the quest's status on a new line.
			Quest q = FetchQuest(quest);                          
			if (q == null) // add new quest
			{
			    q = new Quest();
			    q.Title = quest;
			    q.Giver = name;
			    q.Task = text;
			    Party.Party.QuestBook.Add(q);
			}
			else if (text == "done")       // finish quest
			{
			    Party.Party.QuestBook.Remove(q);
			    Status.CurrentQuest = null;
			}
			else                                      // update quest status
			{
			    if (q.Status == "")
			        q.Status = text;
			    else
			        q.Status = q.Status + "\r\n" + text;
			}
		}
		
        /// <summary>
        /// Clamps i into the range min..max, so CutOff(12, 0, 10) gives 10. When min is greater
        /// than max, i is returned unchanged.
        /// </summary>
        int CutOff(int i, int min, int max)
        {
            if (min <= max)
            {
                if (i < min)
                    return min;
                else if (i > max)
                    return max;
            }
            return i;
        }
        
        // Skills
        void SetSkillMastery(string name, string mastery)
        {
            // Matches the name against Party.SkillBase at the same index as the character's skill.
            // The two lists must therefore be in the same order. An unknown name changes nothing.
            Character ch = Party.Party.CharacterList[Status.ActiveCharacter];
            for (int j = 0; j < ch.Skills.Count; j++)
            {
                if (Party.Party.SkillBase[j].Name == name)
                {
                    ch.Skills[j].Mastery = mastery;
                    // Granting plain "Normal" mastery also resets the skill level to 1.
                    if (mastery == "Normal") ch.Skills[j].Level = 1;
                    return;
                }
            }
        }

        string SkillMastery(string name)
        {
            Character ch = Party.Party.CharacterList[Status.ActiveCharacter];
            for (int j = 0; j < ch.Skills.Count; j++)
            {
                if (Party.Party.SkillBase[j].Name == name)
                    return ch.Skills[j].Mastery;
            }
            // A skill name not found reports "Absent", which the "skill" condition treats as not
            // known.
            return "Absent";
        }

        int SkillLevel(string name)
        {
            Character ch = Party.Party.CharacterList[Status.ActiveCharacter];
            for (int j = 0; j < ch.Skills.Count; j++)
            {
                if (Party.Party.SkillBase[j].Name == name)
                    return ch.Skills[j].Level;
            }
            // A missing skill returns -1, which is below every threshold in the level conditions.
            return -1;
        }
        
        /// <summary>
        /// True when the named stat is at least val. An attribute name not listed here counts as
        /// met.
        /// </summary>
        bool CheckAttribute(ref Character ch, string attribute, int val)
        {
            switch (attribute)
            {
                case "Might": return ch.Might >= val;
                case "Magic": return ch.Magic >= val;
                case "Endurance": return ch.Endurance >= val;
                case "Accuracy": return ch.Accuracy >= val;
                case "Speed": return ch.Speed >= val;
                case "Luck": return ch.Luck >= val;
            }
            return true;
        }
        
        // Clause
        void HandleAttribute(int i, string attribute, string effect)
        {
            int a;
            Character ch = Party.Party.CharacterList[i];
            // The amount is the integer before any ':' in effect, so "5:x" adds 5 and "-3"
            // subtracts 3. If parsing fails, a stays 0 and nothing changes.
            if (effect.Contains(":"))
            {
                Int32.TryParse(effect.Substring(0, effect.IndexOf(':')), out a);                                       
            }
            else
                Int32.TryParse(effect, out a);

            switch (attribute)
            {
                case "Might": ch.Might += a; break;
                case "Magic": ch.Magic += a; break;
                case "Endurance": ch.Endurance += a; break;
                case "Accuracy": ch.Accuracy += a; break;
                case "Speed": ch.Speed += a; break;
                case "Luck": ch.Luck += a; break;
                // Resistances are addressed by fixed indexes 1 through 10. An attribute name not
                // listed leaves the character unchanged.
                case "Fire Resistance": ch.Resistances[1].Value += a; break;
                case "Air Resistance": ch.Resistances[2].Value += a; break;
                case "Water Resistance": ch.Resistances[3].Value += a; break;
                case "Earth Resistance": ch.Resistances[4].Value += a; break;
                case "Spirit Resistance": ch.Resistances[5].Value += a; break;
                case "Mind Resistance": ch.Resistances[6].Value += a; break;
                case "Body Resistance": ch.Resistances[7].Value += a; break;
                case "Light Resistance": ch.Resistances[8].Value += a; break;
                case "Grey Resistance": ch.Resistances[9].Value += a; break;
                case "Dark Resistance": ch.Resistances[10].Value += a; break;
            }

        }

        // Dialogue
        public void LoadDialogue(Block b)
        {
            // The order of these steps matters. The old lines are cleared, dialogue is stored, the
            // greeting reply sets page and adds lines[0], and only then does FetchPage add the
            // option lines.
            lines.Clear();
            name = b.Parse("name");
            portrait = b.Parse("portrait", name);
            profession = b.Parse("profession");
            faction = b.Parse("faction");
                                          
            dialogue = b.Strip("dialogue");                                          
            FetchReply(dialogue.Strip("greeting"));
            FetchPage(page);
        }
		
		// Script
        void DoScript(Clause c, string tag)
        {        
			// Applies one script clause, chosen by its tag, to the active character, the party or
			// Status.
			Character character = Party.Party.CharacterList[Status.ActiveCharacter];
			switch (tag)
			{
				// Each log entry is the current date, a '|' and the clause text.
				case "log": 
					Party.Party.Log.Add(Calendar.Date() + "|" + c.Text);
					break;
				// "note" clauses have no effect.
				case "note": 
					break;
				case "key":
					// A key is stored only once, so a repeated key is ignored.
					if( !Party.Party.Keys.Contains(c.Text) )
						Party.Party.Keys.Add(c.Text);
					break;
				case "number":
				{
				    Number number = null;
				    // A split clause gives the name in T2 and the value in T1. A new number starts
				    // at T1, and an existing one is assigned T1. Without a split, the whole text
				    // is the name: a missing number starts at "0" and an existing one is left as
				    // it is.
				    if (c.Split)
				        number = Party.Party.Numbers.Find(delegate(Number x) { return x.Name == c.T2; });
				    else
					    number = Party.Party.Numbers.Find(delegate(Number x) { return x.Name == c.Text; });
				    if (number == null)
				    {
				        if (c.Split)
				            number = new Number(c.T2, c.T1);
				        else
				            number = new Number(c.Text, "0");
					    Party.Party.Numbers.Add(number);
					}
					else if( c.Split)
                        number.Assign(c.T1);
					break;
				}
				case "attribute":
					// A leading '#' in T1 applies the change, with the '#' removed, to every
					// occupied slot from 1 to NrSlots. Otherwise only the active character is
					// changed.
					if (c.T1.StartsWith("#"))
					{
						for (int i = 1; i <= Status.NrSlots; i++)
						{
				          	if( Party.Party.CharacterList[i].Occupied )
			    				HandleAttribute(i, c.T2, c.T1.Substring(1));
                        }
					}
					else	
			    		HandleAttribute(Status.ActiveCharacter, c.T2, c.T1);
					break;
				case "quest":       // Add or remove a quest (ends with done)
                    HandleQuest(c.T1, c.T2);
					break;
				case "gold":       // Adds (or subtracts) to party gold
					// Gold changes by c.Value, which may be negative. The text "travel" deducts
					// PriceOfTravel instead.
					if (c.Text == "training")
						Party.Party.Gold -= PriceOfTraining();
					if (c.Text == "travel")
						Party.Party.Gold -= PriceOfTravel();
					else
						Party.Party.Gold += c.Value;
					break;
				case "food":       // Adds (or subtracts) to party food
					Party.Party.Food += c.Value;
					break;
				case "experience": // Adds experience to Active Character
					character.Experience += c.Value;
					break;
				case "expall":       // Adds experience to all occupied slots
					// Slots are numbered from 1 to NrSlots, and only occupied slots receive the
					// experience.
					for (int i = 1; i <= Status.NrSlots; i++)
					    if (Party.Party.CharacterList[i].Occupied)
					        Party.Party.CharacterList[i].Experience += c.Value;
					break;
				case "reputation":     // adds (or subtracts) to party's reputation with current dialogue's faction
					foreach (Reputation row in Party.Party.Reputations)
						if (row.Name == faction)
							row.Change(c.Value);
					break;
				case "level":
					// Calls Train once per unit of c.Value, so zero or a negative value does
					// nothing.
					for (int i = 1; i <= c.Value; i++)
						character.Train();
					break;
				case "skill":
					// The four mastery tags differ only in the mastery name passed. "skill" grants
					// Normal, which also resets the level to 1.
					SetSkillMastery(c.Text, "Normal");
					break;
				case "expert":
					SetSkillMastery(c.Text, "Expert");
					break;
				case "master":
					SetSkillMastery(c.Text, "Master");
					break;
				case "grandmaster":
					SetSkillMastery(c.Text, "Grandmaster");
					break;
				case "class":
					character.Promote(c.Text);
					break;
				case "title":
					character.Title = c.Text;
					break;
				case "days":
					Calendar.AddDays(c.Value);
					break;
				case "hours":
					Calendar.AddHours(c.Value);
					break;
				case "minutes":
					Calendar.AddMinutes(c.Value);
					break;
				case "seconds":
					Calendar.AddSeconds(c.Value);
					break;
				case "company":
					// T1 "dismiss" removes the character named in T2, or the speaker when T2 is
					// empty. "hire" adds the speaker as a hireling, and "welcome" adds the speaker
					// as a companion who is not a hireling.
					if (c.T1 == "dismiss")
					    Dismiss(c.T2);
					else
					    if (c.Text == "hire")
					    Hire(true);
					else
					    if (c.Text == "welcome")
					    Hire(false);
					break;
				case "shop":
					Shop(c.Text);
					break;
				case "travel":
					Travel(c.Text);
					break;					
				case "rest":
					Rest(c.Text);
					break;
				case "item":
				    // Creates a new item from the clause text and gives it to the active
				    // character.
				    Item item = new Item(c.Text);
                    character.Items.Add(item);
					Status.MediaScreen.Sound("item");
					break;
				case "give":
					Item giveItem = null;
					// The active character is searched first, and the last matching item in that
					// inventory is taken. Otherwise the other occupied members are searched, and
					// the item is removed from whoever holds it. If no one holds it, a message box
					// names the item.
					foreach (Item i in character.Items)
						if (i.Name == c.Text)
							giveItem = i;
					if( giveItem != null )
						character.Items.Remove(giveItem);
					else
					{
						foreach (Character ch in Party.Party.CharacterList)
						{
							if (ch.Occupied && ch != character)
							{
								if( giveItem == null)
									foreach (Item i in ch.Items)
										if (i.Name == c.Text)
											giveItem = i;

							}
							if( giveItem != null )		
								ch.Items.Remove(giveItem);
						}

					}
					if( giveItem == null )
					    MessageBox.Show("Item not in inventory: " + c.Text);
					else
						Status.MediaScreen.Sound("item");
					break;
				case "scene":
					Status.Scene = c.Text;					
					break;
				case "sound":
					Status.MediaScreen.Sound(c.Text);
					break;
				case "ambience":
					Status.MediaScreen.PlayAmbience(c.Text);
					break;
				case "music":
				    Status.GameTrack = c.Text;
				    // The new track is stored in Status.GameTrack before it is played, after the
				    // current music is stopped.
				    Status.MediaScreen.StopMusic();
					Status.MediaScreen.PlayMusic(Status.GameTrack);
					break;
				case "map":
				    Status.NewMap = c.Text;
					break;					
				// An unknown tag only shows a message, and the script loop goes on with the next
				// tag.
				default: MessageBox.Show("Unknown tag: <" + tag + ">"); break;
			}
		}

        // Return quest from quest book; returns null if not found
        Quest FetchQuest(string s)
        {
            // Returns the first quest with a matching title, or null.
            foreach (Quest q in Party.Party.QuestBook)
                if (q.Title == s) return q;
            return null;
        }


        // Reply and script
        void FetchReply(Block npcblock)
        {
            // Replies are tried in order, and the first one whose "if" and "ifnot" blocks both
            // pass is used. The loop stops after 256 attempts.
            Clause text = null;
            int attempts = 0;
            bool parsed = false;
            Block reply;
            do
            {
                attempts++;
                // Each pass takes the next "reply" block from npcblock.
                reply = npcblock.Strip("reply");                
                Block conditions = reply.Strip("if");
                Block conditions_not = reply.Strip("ifnot");
                // Check returns true for a missing block, so a reply without conditions always
                // passes.
                if (Check(conditions) && Check(conditions_not))
                {
                    Block t = reply.Strip("text");
                        text = new Clause(t.Text);

                    Block script = reply.Strip("script");                    
					if( script.Valid )
					{
					    string tag = "";
						bool stop = false;
					    // Runs script tags in order until SubTag returns an empty tag or a clause
					    // block is invalid.
					    do
					    {
					        tag = script.SubTag();
                            if (tag == "")
                                stop = true;
                            else
					        {
                                Block clause = script.Strip(tag);
                                if (clause.Valid)
                                    DoScript(new Clause(clause.Text), tag);
                                else
                                    stop = true;
                            }
					    }
					    while (!stop);
					}

                    // A reply without a readable "return" clause shows an error and ends the
                    // conversation.
                    page = reply.Parse("return", ref parsed);
                    if (!parsed)
                    {
                        MessageBox.Show("ERROR: missing or corrupt return clause");
                        page = "exit";
                    }

                    // Only the first accepted reply is used.
                    break;
                }
            }
            while ( reply.Valid && attempts < 256);
 
            // Exactly one line is added, empty when no reply passed. Refresh depends on lines[0]
            // existing.
            if (text != null)
                lines.Add(text.Text);
            else
                lines.Add("");
        }

        // Continue the dialogue; if page "exit" returns false else true
        public bool Continue(string option)
        {
            // option is a 1-based number as text, so "2" selects options[1], whose text is
            // lines[2]. Text that is not a number, or a number out of range, throws.
            lines.Clear();
            FetchReply(new Block(options[Int32.Parse(option) - 1],"").SubBlock("npc"));
            // When the reply returns "exit", lines holds only the reply text and no options.
            if (page == "exit")
                return false;
            else
            {
                FetchPage(page);
                return true;
            }
        }
        public void Refresh()
        {                           
            // FetchPage clears options but not lines, so the old option lines must be dropped here
            // first. The reply line is replaced by an address to the active character.
            lines.RemoveRange(1, lines.Count - 1);
            lines[0] = "Yes, " + Party.Party.CharacterList[Status.ActiveCharacter].Name + "?";            
            FetchPage(page);
        }
        
        // CONDITIONS
        void HandleCondition(Clause c, string tag)
        {
			Character character = Party.Party.CharacterList[Status.ActiveCharacter];

            string s = c.Text;
            int n = c.Value;
			// Each case computes a test and fails when the test differs from Confirm. A clause
			// with Confirm false therefore requires the opposite.
			bool yes = c.Confirm;
			switch( tag )
			{
				case "key":                     
				    if (Party.Party.Keys.Contains(s) != yes)
				        passed = false;
					break;
				case "number": 
				    // With Confirm true, a split clause needs the number named in T2 to exist and
				    // equal c.Value. A plain clause only needs the number to exist.
				    if (c.Split)
				    {
				        Number number = Party.Party.Numbers.Find(delegate(Number x) { return x.Name == c.T2; });
					    if ((number == null || number.Value != c.Value) == yes)
					        passed = false;
                    }
					else
					{
					    Number number = Party.Party.Numbers.Find(delegate(Number x) { return x.Name == c.Text; });
					    if ((number == null) == yes)
					        passed = false;
					}
					break;
				case "attribute":
					if( CheckAttribute(ref character, c.T2, c.Value) != yes )
						passed = false;
					break;
				case "random":                     
				    // Next(240) yields 0 to 239, so n = 60 holds in 60 of 240 cases (25%). An n of
				    // 240 or more always holds, and 0 or less never does.
				    if (((Status.Random.Next(240) < n)) != yes)
				        passed = false;
					break;
				case "reputation":
				{
					// A faction missing from the list counts as reputation 0. Above 50, a random
					// amount from -rep/5 up to, but not including, rep/5 is added. For rep 100
					// that is -20 to 19, and with Confirm true the condition passes when n is at
					// most rep plus that amount.
					int rep = 0;
                    int rnd = 0;
					foreach(Reputation r in Party.Party.Reputations)
						if( r.Name  == faction )
						{
							rep = r.Value;
							break; 
						}
					if (rep > 50)
					    rnd = Status.Random.Next(-rep / 5, rep / 5);
                    if (n > (rep + rnd) == yes)
                        passed = false;

					break;
				}
				case "gold":
					// "training" and "travel" replace n with their prices. With Confirm true, the
					// party needs at least n gold.
					if( s == "training" )
						n = PriceOfTraining();
                    if (s == "travel") n = PriceOfTravel();
						if (n > Party.Party.Gold == yes)
							passed = false;
					break;
				case "food":
					if (n > Party.Party.Food == yes)
						passed = false;
					break;
				case "level":
                    // "training" requires enough experience for the next level. Otherwise the
                    // character's level must be at least n.
                    if( s == "training" )
                    {                      
                        if (character.Experience < ExperienceToNextLevel() == yes)
                            passed = false;
                    }
                    else if (n > character.Level == yes)
                        passed = false;
					break;
				case "gender":
					if( s == character.Gender != yes )
						passed = false;
					break;
				case "race":
					// "title" holds when the character has no title or the title equals the race.
					// Any other text matches either the race or the title.
					if (s == "title")
					{
						bool ok = character.Title == "" || (character.Title == character.Race);
						if (ok != yes)
							passed = false;
					}
					else
					if ((s == character.Race || s == character.Title) != yes )
						passed = false;
					break;
				case "class":
					if( s == character.Profession != yes )
						passed = false;
					break;
				case "skill":
				{
				    // Any mastery other than "Absent" or "Latent" counts as knowing the skill.
				    bool ok = SkillMastery(s) != "Absent" && SkillMastery(s) != "Latent";

					if (ok != yes)
						passed = false;
				    break;
				}
				case "expert":
					if (SkillMastery(s) == "Expert" != yes)
						passed = false;
					break;
				case "master":
					if (SkillMastery(s) == "Master" != yes)
						passed = false;
					break;
				case "grandmaster":

					if (SkillMastery(s) == "Grandmaster" != yes)
						passed = false;
					break;
				case "expertlevel":
					// The thresholds are skill levels 4, 7 and 10. A missing skill reports -1,
					// which is below all of them.
					if( SkillLevel(s) < 4 == yes )
						passed = false;
					break;
				case "masterlevel":
					if( SkillLevel(s) < 7 == yes )
						passed = false;
					break;
				case "grandmasterlevel":
					if( SkillLevel(s) < 10 == yes )
						passed = false;
					break;
				case "item":
					bool found = false;
				   	// Searches every occupied member, not only the active character.
				   	foreach(Character ch in Party.Party.CharacterList)
                        if (ch.Occupied)
                       		foreach(Item item in ch.Items)
                       			if( item.Name == s )
                       				found = true;

					if( found != yes )
						passed = false;
					break;
				case "day":
					if( s == Calendar.NameOfTheDay != yes )
						passed = false;
					break;
				case "hour":
					// With Confirm true, the hour must be at least n.
					if( n > Calendar.Hour == yes )
						passed = false;
					break;
				case "company":
					// "full" holds when the hireling count has reached MaxHirelings. Any other
					// text holds when an NPC with that name travels with the party.
					if( s == "full" )
					{
						if( Status.Hirelings < Status.MaxHirelings == yes )
							passed = false;
					}
					else
					{
						bool present = false;
						foreach( Npc row in Party.Party.NpcList )
							if( row.Name == s ) 
								present = true;
						if( present != yes )
							passed = false;
					}
					break;
				// An unknown tag shows a message and leaves passed unchanged, so the condition
				// counts as met.
				default: MessageBox.Show("Unknown tag: <" + tag + ">"); break;
			}
        }

        bool Check(Block conditions)
        {
            // A missing block returns true without looking at its conditions.
            passed = true;
            if (conditions.Valid)
            {
                bool empty = false;
                string tag = "";
                // Stops at the first failed condition or when no tag remains.
                do
                {
                    tag = conditions.SubTag();
                    if (tag == "")
                        empty = true;
                    else
                    {
                        Block clause = conditions.Strip(tag);
                        if (clause.Valid)
                            HandleCondition(new Clause(clause.Text), tag);
                        else
                            empty = true;

                    }
                } while (passed && !empty);
                
                // An "if" block passes only when all its conditions hold. Any other block, such as
                // "ifnot", passes when at least one of its conditions fails.
                if (conditions.Tag == "if")
                    return passed;
                else
                    return !passed;
            }
            else return true;

        }

        // Page
        void FetchPage(string page)
        {
            // Only options is cleared here. Callers clear lines or trim it to the reply line
            // first.
            options.Clear();
            Block pageBlock = dialogue.SubBlock(page);
            do
            {
                Block option = pageBlock.Strip("option");
                if (option.Valid)
                {
                    Block npc_block, conditions, conditions_not;

					string text = option.Text;
                    npc_block = option.Strip("npc");     // this one is not currently used since only this dialogue move to the next interaction;
                    conditions = option.Strip("if");
                    conditions_not = option.Strip("ifnot");
                    // Both lists grow together, so an option's position in options stays one less
                    // than its text's position in lines.
                    if (Check(conditions) && Check(conditions_not))
                    {
                        options.Add(text);
                        lines.Add(new Clause(option.Parse("text")).Text);
                    }


                }
                else break;
            }
            while (pageBlock.Valid && lines.Count < 100);
        }

        // Travel
        void Shop(string s)
        {
			// Enters shopping with the speaker's name as the shop, but only if shopping is not
			// already under way.
			if( !Status.Shopping )
			{
				Status.Shopping = true;
				Status.Shop = name;							
			}
        }

		void Travel(string s)
		{
			// A travel clause always moves the calendar on by two days.
			Calendar.AddDays(2);
        }

		void Rest(string s)
		{
            // A rest clause always moves the calendar on by six hours.
            Calendar.AddHours(6);
		}

        // Helpers
        void Dismiss(string thename)
        {
            // An empty name means the speaker.
            if (thename == "")
                 thename = name;

            bool present = false;
            if (Party.Party.NpcList.Count > 0)
            {
                // The search starts at index 1, the position where Hire inserts hirelings.
                // Removing a hireling also lowers Status.Hirelings.
                for (int i = 1; i < Party.Party.NpcList.Count; i++)
                {
                    if (Party.Party.NpcList[i].Name == thename)
                    {
                        present = true;
                        if (Party.Party.NpcList[i].Hireling) Status.Hirelings--;
                        Party.Party.NpcList.RemoveAt(i);
                        break;
                    }
                }
            }
            if (!present)
                MessageBox.Show("Error: " + thename + " is not with the party.");
        }

        void Hire(bool hireling)
        {
            // A speaker who is already with the party is rejected with a message.
            bool present = false;
            foreach (Npc npc in Party.Party.NpcList)
            {
                if (npc.Name == name)
                {
                    present = true;
                    MessageBox.Show("Error: " + name + " is already with the party.");
                    break;
                }
            }
            if (!present)
            {
                Npc npc = new Npc();
                npc.Portrait = portrait;
                npc.Name = name;
                npc.Profession = profession;
                npc.Faction = faction;
                npc.Hireling = hireling;
                
                // A hireling is inserted at index 1 and becomes the active NPC, and only while
                // there is room below MaxHirelings. Other companions are appended and become
                // active at the last index.
                if (hireling)
                {
                    if (Status.Hirelings < Status.MaxHirelings)
                    {
                        Party.Party.NpcList.Insert(1, npc);
                        Status.ActiveNpc = 1;
                        Status.Hirelings++;
                    }
                    else
                        MessageBox.Show("Error: no room for more hirelings.");
                }
                else
                {
                    Party.Party.NpcList.Add(npc);
                    Status.ActiveNpc = Party.Party.NpcList.Count-1;
                }
            }

        }
    }
}
