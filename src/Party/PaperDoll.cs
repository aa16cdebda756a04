/*
 * Tracks which item fills each equipment slot of one character. A DollPart is one slot that holds
 * at most one item and can be marked impossible. PaperDoll is a fixed list of 22 slots, built in
 * its constructor, in which several slots may share a name. Equip fills the first free slot with
 * the given name, or both hands for "twohanded", then marks the item equipped and calls
 * character.Update. UnEquip clears every slot that holds the item.
 */
using MMTribute.Items;
using System.Collections.Generic; 

namespace MMTribute.Party
{
    class DollPart
    {
        string name;                
        Item item = null;
        bool impossible = false;

        public DollPart(string name)
        {
            this.name = name;
        }
                
       // Body part
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// A slot is free only when it is empty and not marked impossible.
        /// </summary>
        public bool Free
        {
            get
            {
                if (item == null && !impossible) return true;
                else return false;
            }
        }

        /// <summary>
        /// Blocks the slot even while it is empty.
        /// </summary>
        public bool Impossible
        {
            get { return impossible; }
            set { impossible = value; }
        }

        // equipped
        public Item Item
        {
            get { return item; }
            set { item = value; }
        }

    }

    class PaperDoll : List<DollPart>
    {                       
        Character character;                
		public PaperDoll(Character ch)
        {
            character = ch;
            // Indexes 0 and 1 are the two hands, which "twohanded" checks and fills directly.
            Add(new DollPart("righthand"));
            Add(new DollPart("lefthand"));
            Add(new DollPart("ranged"));
                                   
			// Six slots share the name "back", and Free and Equip use the first free one.
			Add(new DollPart("back"));
			Add(new DollPart("back"));        	
			Add(new DollPart("back"));   
			Add(new DollPart("back"));        	
			Add(new DollPart("back"));   
			Add(new DollPart("back"));        	       
                        
            Add(new DollPart("head"));
			Add(new DollPart("hands"));            
            Add(new DollPart("feet"));            
            Add(new DollPart("chest"));            
			Add(new DollPart("body"));            
            Add(new DollPart("waist"));
            
            Add(new DollPart("neck"));

            // Six finger slots, filled in order as rings are equipped.
            Add(new DollPart("finger"));
            Add(new DollPart("finger"));            
            Add(new DollPart("finger"));            
            Add(new DollPart("finger"));
            Add(new DollPart("finger"));
            Add(new DollPart("finger"));            
        }                
        
        
        // Equipment Doll
        public DollPart Part(string name)
        {
            foreach (DollPart part in this)
                if (name == part.Name)
                    return part;
            return null;
        }
        public bool Free(string bodyPart)
        {
            switch( bodyPart )
            {
            // A two-handed item needs both hand slots free.
            case "twohanded" : if( base[0].Free && base[1].Free) return true; break;
            default:
                foreach (DollPart part in this)
                if (bodyPart == part.Name)
                   if (part.Free)                   	
                   	return true;
                break;
            }
            return false;
        }

        public void Equip(Item item, string bodyPart)
        {
            // When no slot is free, Equip does nothing and reports nothing, so callers check Free
            // or CanEquip first.
            if ( Free(bodyPart) )
            {
   				switch(bodyPart)            
                {
                case "twohanded":
                    	// The same item fills both hands, so UnEquip clears both.
                    	base[0].Item = item;
                    	base[1].Item = item;
                    	break;                    
                default:
					foreach (DollPart part in this)
                    	if (bodyPart == part.Name)
                        	if (part.Free)
                        	{
                            	part.Item = item;
                            	break;
                        	}
                       	break;
                }
                item.Equipped = true;
                character.Update();
            }
        }
		
        public bool CanEquip(Item item, string bodyPart)
        {
            // An item that is already equipped counts as equippable whatever bodyPart is given.
            if (item.Equipped) return true;
            else if (Free(bodyPart)) return true;
            return false;
        }

        public void UnEquip(Item item)
        {
            // Compares item references, so every slot holding this instance is cleared.
            foreach (DollPart part in this)
                if (part.Item == item)
                    part.Item = null;
            item.Equipped = false;
            character.Update();
        }
    }    
}
