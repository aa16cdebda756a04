/*
 * A named realm with its provinces kept in a list.
 */
using System.Collections.Generic;

namespace MMTribute.World
{
    class Realm
    {
        public string Name { get; set; }
        public List<Province> ProvinceList { get; set; } = new List<Province>();
    }
}
