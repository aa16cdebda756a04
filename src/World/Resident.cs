/*
 * Holds a resident's name, portrait and home as plain get and set properties with no further
 * logic.
 */
using MMTribute.Items;
using MMTribute.Party;


namespace MMTribute.World
{
    class Resident
    {
        string name;      
        string portrait;            
        string home;

        // constructor
        public Resident()
        { 
           
        }

        // properties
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
        public string Home
        {
            get { return home; }
            set { home = value; }
        }               

    }
}
