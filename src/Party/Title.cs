/*
 * Holds one title of a race, filled by RaceBase from a title section: its name and text, hit point
 * and spell point base and factor pairs, and integer lists of statistics and resistances.
 */
using System.Collections.Generic;
namespace MMTribute.Party
{
	class Title
	{
		private string name;
		private string text;
		/// <summary>
		/// Set from Value1 and Value2 of the hp entry's DataString; the spell point pair below
		/// comes from the sp entry.
		/// </summary>
		private int hitpointsBase;
		private int hitpointsFactor;
		private int spellpointsBase;
		private int spellpointsFactor;
		
		/// <summary>
		/// Both lists start empty rather than null. They are filled in the order the
		/// comma-separated values appear, and nothing checks how many there are.
		/// </summary>
		private List<int> statistics = new List<int>();
		private List<int> resistances = new List<int>();
		
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		public string Text
		{
			get { return text; }
			set { text = value; }
		}
		
		public int HitpointsBase
		{
			get { return hitpointsBase; }
			set { hitpointsBase = value; }
		}
		public int HitpointsFactor
		{
			get { return hitpointsFactor; }
			set { hitpointsFactor = value; }
		}
		public int SpellpointsBase
		{
			get { return spellpointsBase; }
			set { spellpointsBase = value; }
		}
		public int SpellpointsFactor
		{
			get { return spellpointsFactor; }
			set { spellpointsFactor = value; }
		}
		public List<int> Statistics
		{
			get { return statistics; }
			set { statistics = value; }
		}
		public List<int> Resistances
		{
			get { return resistances; }
			set { resistances = value; }
		}
	}
}
