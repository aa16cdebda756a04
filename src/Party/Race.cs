/*
 * Describes a playable race: its name, its text, the titles it offers and a list of item strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace MMTribute.Party
{
	class Race
	{
		private string name;
		private string text;
		private List<Title> titles = new List<Title>();
		private List<string> items = new List<string>();
		
		public Race()
		{
			
		}
		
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
		public List<Title> Titles
		{
			get { return titles; }
			set { titles = value; }
		}
		public List<string> Items
		{
			get { return items; }
			set { items = value; }
		}
		
		/// <summary>
		/// Returns the first title whose name matches exactly. Only when nothing matches does an
		/// empty name fall back to the first title, and that indexing throws if the race has no
		/// titles. Any other unmatched name returns null.
		/// </summary>
		public Title Title(string name)
		{
			foreach (Title title in titles)
				if (title.Name == name)
					return title;
			
			if ( name == "" )
				return titles[0];
			return null;
		}
	}
}
