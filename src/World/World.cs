/*
 * Builds the game world at construction from text files read through Block: realms with their
 * provinces, the residents of the current province, and the list of shops. Each loader repeatedly
 * calls Strip on a parent block, which removes the first matching tagged section and returns it,
 * until no further section is found; parents are therefore used up as they are read. Problems are
 * shown in a message box and recorded in FatalError rather than thrown, so loading carries on
 * after an error. ToProvince later moves the party within the current realm, reloading residents
 * and switching Status.Map.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MMTribute.World
{
    class World
    {
        string name;
        Realm presentRealm;
        Province presentProvince;
        List<Realm> realmList = new List<Realm>();
        List<Shop> shopList = new List<Shop>();
        Factions factions = new Factions();

        bool fatalError = false;

        /// <summary>
        /// Block(string) appends .txt and prefixes Application.StartupPath, so the world is read
        /// from World\World.txt under the startup folder. Residents are loaded only if a starting
        /// province was resolved.
        /// </summary>
        public World()
        {
            realmList.Clear();
            LoadWorld(new Block(@"\World\World"));
            if (presentProvince != null)
                LoadResidents(new Block(@"\World\Residents\" + presentProvince.Name), presentProvince);
            shopList.Clear();
            LoadShops(new Block(@"\World\Shops"));
        }


        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public Realm Realm
        {
            get { return presentRealm; }
            set { presentRealm = value; }
        }
        public Province Province
        {
            get { return presentProvince; }
            set { presentProvince = value; }
        }
        public bool FatalError
        {
            get { return fatalError; }
            set { fatalError = value; }
        }
        public List<Realm> RealmList
        {
            get { return realmList; }
            set { realmList = value; }
        }
        public List<Shop> ShopList
        {
            get { return shopList; }
            set { shopList = value; }
        }
        public Factions Factions
        {
            get { return factions; }
            set { factions = value; }
        }

        public void ToProvince(string name)
        {
            // Only provinces of the current realm can be reached; an unknown name shows a message
            // and leaves the party where it is.
            Province destination = presentRealm.ProvinceList.Find(p => p.Name == name);
            if (destination == null) MessageBox.Show("Unknown province: " + name);
            else
            {
                // Residents are loaded into the destination before it becomes the current
                // province.
                LoadResidents(new Block(@"\World\Residents\" + destination.Name), destination);
                presentProvince = destination;
                // Switch map:
                Status.Map = presentProvince.Name;
            }
        }
        int Max(int a, int b)
        {
            if (a > b) return a;
            return b;
        }
        void LoadWorld(Block worldBlock)
        {
            bool parseWasSuccessful = false;
            // The start section is stripped first so that the realm and province tags inside it
            // are not read as realm definitions by the loop below.
            Block start = worldBlock.Strip("start");
            // Parse takes the first <name> still in the text, so the world name must come before
            // the first realm; likewise, a realm's name must come before its provinces.
            name = worldBlock.Parse("name");
            realmList.Clear();
            Block realmBlock;
            // Realm:
            do
            {
                Realm realm = new Realm();
                realmBlock = worldBlock.Strip("realm");
                // Each pass removes one realm from worldBlock; the loop ends on the first pass
                // where Strip finds no further realm and returns an invalid block.
                if (realmBlock.Valid)
                {
                    realm.Name = realmBlock.Parse("name");
                    realmList.Add(realm);
                    realm.ProvinceList.Clear();
                    Block provinceBlock;
                    // Province:
                    do
                    {
                        Province province = new Province();
                        provinceBlock = realmBlock.Strip("province");
                        if (provinceBlock.Valid)
                        {
                            province.Name = provinceBlock.Parse("name");
                            province.FetchGround();
                            realm.ProvinceList.Add(province);
                            province.ElementList.Clear();
                            province.LoadElements(ref provinceBlock, "house");
                            province.LoadElements(ref provinceBlock, "object");
                        }
                    } while (provinceBlock.Valid);
                    // A realm without provinces marks the load as fatal, but the remaining realms
                    // are still read.
                    if (realm.ProvinceList.Count == 0)
                    {
                        MessageBox.Show("ERROR: No province specified in: " + realm.Name);
                        fatalError = true;
                    }
                }
            } while (realmBlock.Valid);
            if (realmList.Count == 0)
            {
                MessageBox.Show("ERROR: No realm specified in world file");
                fatalError = true;
            }
            // Find starting location for party:
            if (!start.Valid)
            {
                MessageBox.Show("ERROR: No starting location specified in world file");
                fatalError = true;
            }
            else
            {
                // Each step of the start lookup runs only if the previous one succeeded, so only
                // the first problem is reported.
                string startRealm = start.Parse("realm", ref parseWasSuccessful);
                if (!parseWasSuccessful)
                {
                    MessageBox.Show("ERROR: No starting realm specified");
                    fatalError = true;
                }
                else
                {
                    presentRealm = realmList.Find(realm => realm.Name == startRealm);
                    if (presentRealm == null)
                    {
                        MessageBox.Show("ERROR: Unknown starting realm: " + startRealm);
                        fatalError = true;
                    }
                    else
                    {
                        string startProvince = start.Parse("province", ref parseWasSuccessful);
                        if (!parseWasSuccessful)
                        {
                            MessageBox.Show("ERROR: No starting province specified");
                            fatalError = true;
                        }
                        else
                        {
                            presentProvince = presentRealm.ProvinceList.Find(province => province.Name == startProvince);
                            if (presentProvince == null)
                            {
                                MessageBox.Show("ERROR: Unknown starting province: " + startProvince);
                                fatalError = true;
                            }
                            else Status.Map = presentProvince.Name;
                        }
                    }
                }
            }
        }

        void LoadShops(Block shopsBlock)
        {
            shopList.Clear();

            Block shopBlock;
            // Shop:
            do
            {
                Shop shop = new Shop();
                shopBlock = shopsBlock.Strip("shop");
                if (shopBlock.Valid)
                {
                    // A shop section holds only the shop's name, so <shop>Smithy</shop> gives the
                    // name Smithy. Empty sections are skipped but do not end the loop.
                    shop.Name = shopBlock.Text;
                    if (shop.Name != "")
                    {
                        shop.LoadShop();
                        shopList.Add(shop);
                    }
                }
            } while (shopBlock.Valid);
        }

        void LoadResidents(Block provinceBlock, Province province)
        {
            province.ResidentList.Clear();
            Resident resident;
            // Resident:
            Block residentBlock;
            do
            {
                resident = new Resident();
                residentBlock = provinceBlock.Strip("resident");
                if (residentBlock.Valid)
                {
                    // Residents without a name are skipped, and the loop still goes on to the next
                    // resident section.
                    resident.Name = residentBlock.Parse("name", "");
                    if (resident.Name != "")
                    {
                        // "=" marks an absent tag, and portrait and home then fall back to the
                        // resident's name; a section containing only <name>Guard</name> gets
                        // portrait Guard and home Guard.
                        resident.Portrait = residentBlock.Parse("portrait", "=");
                        if (resident.Portrait=="=") resident.Portrait = resident.Name;
                        resident.Home = residentBlock.Parse("home", "=");
                        if (resident.Home=="=") resident.Home = resident.Name;
                        province.ResidentList.Add(resident);
                    }
                }
            } while (residentBlock.Valid);
        }
    }
}
