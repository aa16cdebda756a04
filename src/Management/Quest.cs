/*
 * Holds a quest's giver, title, status and task as plain strings, each starting as an empty string
 * rather than null, so they can be read before anything is assigned.
 */
namespace MMTribute.Management
{
	class Quest
	{
		private string giver = "";
		private string title = "";
		private string status = "";
		private string task = "";

		public string Giver
		{
			get { return giver; }
			set { giver = value; }
		}
		public string Title
		{
			get { return title; }
			set { title = value; }
		}
		public string Status
		{
			get { return status; }
			set { status = value; }
		}
		public string Task
		{
			get { return task; }
			set { task = value; }
		}
		
		public Quest()
		{
			
		}
		
	}
}
