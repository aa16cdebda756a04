using MMTribute.World;

namespace MMTribute.Party
{
    /// <summary>
    /// The party's standing with one faction, kept within the faction's bounds.
    /// </summary>
    class Reputation
    {
        Faction faction;

        public Reputation(Faction faction)
        {
            this.faction = faction;
            Value = faction.StartReputation;
        }

        public string Name { get { return faction.Name; } }
        public int Value { get; set; }

        public void Change(int n)
        {
            Value = System.Math.Min(faction.MaxReputation, System.Math.Max(faction.MinReputation, Value + n));
        }
    }
}
