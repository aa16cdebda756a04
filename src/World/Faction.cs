/*
 * Holds a faction's description and reputation settings, together with optional reputation
 * modifiers that each carry a type, an id and an integer value.
 */
using System.Collections.Generic;
namespace MMTribute.World
{
	class Faction
	{
		private string name;
		private string text;
		/// <summary>
		/// Factions fills these from minrep, maxrep, startrep and daysforget, which default to 0,
		/// 100, 60 and 7 when absent.
		/// </summary>
		private int minReputation;
		private int maxReputation;
		private int startReputation;
		private int daysForget;
		/// <summary>
		/// Stays null unless the faction's data contains a modifier entry, because Factions creates
		/// the list only in that case. Callers must check for null before iterating.
		/// </summary>
		private List<Reputation_Modifier> modifiers = null;
		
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
		public int MinReputation
		{
			get { return minReputation; }
			set { minReputation = value; }
		}
		public int MaxReputation
		{
			get { return maxReputation; }
			set { maxReputation = value; }
		}
		public int StartReputation
		{
			get { return startReputation; }
			set { startReputation = value; }
		}
		public int DaysForget
		{
			get { return daysForget; }
			set { daysForget = value; }
		}
		public List<Reputation_Modifier> Modifiers
		{
			get { return modifiers; }
			set { modifiers = value; }
		}
	}
	class Reputation_Modifier
	{
		private string type;
		private string id;
		private int val;
		
		public string Type
		{
			get { return type; }
			set { type = value; }
		}
		public string Id
		{
			get { return id; }
			set { id = value; }
		}
		public int Value
		{
			get { return val; }
			set { val = value; }
		}
	}
}
