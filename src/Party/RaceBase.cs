/*
 * Builds the list of races from the RaceBase data block at construction. Each race section yields
 * a Race, and each title section inside it yields a Title with hit point and spell point values
 * and comma-separated statistics and resistances. Bad numbers in those lists show a message box
 * instead of stopping the load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MMTribute.Party
{
	class RaceBase : List<Race>
	{
		public RaceBase()
		{
			LoadRaceBase(new Block(@"\Characters\Types\RaceBase"));
		}
		
		private void LoadRaceBase(Block raceBaseBlock)
		{
			Block block;
			do
			{
				// Strip is called again on each pass until it returns a Block that is not Valid,
				// so races are added in the order they are returned.
				block = raceBaseBlock.Strip("race");
        		if (block.Valid)
        		{
        			Block titleBlock;
        			Race race = new Race();
        			do
        			{
        				titleBlock = block.Strip("title");
	        			if (titleBlock.Valid)
		        		{
		        			Title title = new Title();
		        			
		        			title.Name = titleBlock.Parse("name");
		        			title.Text = titleBlock.Parse("text", "");
		        			
		        			// The hp entry feeds the base from DataString's Value1 and the factor
		        			// from its Value2; sp is read the same way below.
		        			DataString data = new DataString(titleBlock.Parse("hp"));
        		            title.HitpointsBase = data.Value1;
        		            title.HitpointsFactor = data.Value2;
        		            
        		            data = new DataString(titleBlock.Parse("sp"));
        		            title.SpellpointsBase = data.Value1;
        		            title.SpellpointsFactor = data.Value2;
        		            
		        			string[] parse;
		        			try
		        			{
		        				// For "10,12,8", Statistics gets 10, 12 and 8 in that order. At
		        				// the first bad number the message appears, but values added
		        				// before it stay.
		        				parse = ( titleBlock.Parse("stats")).Split(',');
		        				for (int i = 0; i < parse.Length; i++)
	                    			title.Statistics.Add(int.Parse(parse[i]));
		        			}
		        			catch
		        			{
		        				MessageBox.Show("Error in statistics values for: "+title.Name);
		        			}
		        			
		        			try
		        			{
		        				parse = (titleBlock.Parse("resist")).Split(',');
		        				for (int i = 0; i < parse.Length; i++)
	                    			title.Resistances.Add(int.Parse(parse[i]));
		        			}
		        			catch
		        			{
		        				MessageBox.Show("Error in resistances values for: "+title.Name);
		        			}
		        			
		        			race.Titles.Add(title);
		        		}
        			}
        			while (titleBlock.Valid);
        			// Name and text are read after the title loop, and both default to empty when
        			// absent.
        			race.Name = block.Parse("name", "");
        			race.Text = block.Parse("text", "");
        			this.Add(race);
        		}
			}
			while (block.Valid);
		}
		
		/// <summary>
		/// Linear search by exact name. It returns the first match or null.
		/// </summary>
		public Race Race(string name)
		{
			foreach (Race race in this)
				if (race.Name == name)
					return race;
			return null;
		}
	}
}
