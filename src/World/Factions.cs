/*
 * Loads every faction from the World Factions data block at construction and adds one Faction per
 * valid faction section. Missing numbers take defaults, and a faction's modifier list is built
 * only when it has modifier entries.
 */
using System;
using System.Collections.Generic;

namespace MMTribute.World
{
	class Factions : List<Faction>
	{
		public Factions()
		{
			LoadFactions(new Block(@"\World\Factions"));
		}
		
		private void LoadFactions(Block factionsBlock)
		{
			Block block;
			do
			{
				// Strip is called repeatedly until it returns an invalid Block, so factions are
				// added in the order returned.
				block = factionsBlock.Strip("faction");
        		if (block.Valid)
        		{
        			Block mods;
        			Faction faction = new Faction();
        			faction.Name = block.Parse("name","");
        			faction.Text = block.Parse("text","");
        			faction.MinReputation = new DataString(block.Parse("minrep","0")).Value;
        			faction.MaxReputation = new DataString(block.Parse("maxrep","100")).Value;
        			faction.StartReputation = new DataString(block.Parse("startrep","60")).Value;
        			faction.DaysForget = new DataString(block.Parse("daysforget","7")).Value;
        			// The faction is added before its modifiers are read. Because the list holds
        			// this same object, modifiers assigned later still appear on the entry.
        			this.Add(faction);
        			
        			// Without this check, factions with no modifiers would get an empty list, and
        			// code that tests Modifiers for null would treat them differently.
        			if (block.Present("modifier"))
        			{
	        			faction.Modifiers = new List<Reputation_Modifier>();
		        		do
		        		{
		        			mods = block.Strip("modifier");
			        		if (mods.Valid)
			        		{
			        			Reputation_Modifier modifier = new Reputation_Modifier();
			        			modifier.Type = mods.Parse("type","");
			        			modifier.Id = mods.Parse("id","");
			        			// A modifier missing its value counts as 0, and its type and id
			        			// default to empty strings.
			        			modifier.Value = new DataString(mods.Parse("value","0")).Value;
			        			faction.Modifiers.Add(modifier);
			        		}
		        		}
		        		while (mods.Valid);
        			}
        		}
			}
			while (block.Valid);
		}
	}
}
