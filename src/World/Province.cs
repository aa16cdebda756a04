/*
 * Holds one province's name, its ground string and its lists of elements and residents.
 * FetchGround chooses a built-in ground string by Name, so Name must be set first; names without a
 * case get a default string. LoadElements reads every entry of a given type from a parsed Block
 * into ElementList. It passes position and size values through ForcePositive so that each is at
 * least 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MMTribute.Core;
using MMTribute.Party;
using MMTribute.Tools;

namespace MMTribute.World
{
    class Province
    {
        private String name;
        private String ground;
        /// <summary>
        /// Both lists are created with the object. The setters below replace them outright, and
        /// LoadElements appends to whichever list ElementList returns at the time.
        /// </summary>
        private List<Element> elementList = new List<Element>();
        private List<Resident> residentList = new List<Resident>();

        public Province()
        {
            this.elementList.Clear();
            this.residentList.Clear();
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public String Ground
        {
            get { return ground; }
            set { ground = value; }
        }
        public List<Element> ElementList
        {
            get { return elementList; }
            set { elementList = value; }
        }
        public List<Resident> ResidentList
        {
            get { return residentList; }
            set { residentList = value; }
        }

        /// <summary>
        /// Overwrites any Ground set earlier. Matching on name is exact and case-sensitive, and
        /// each known name maps to one fixed string literal.
        /// </summary>
        public void FetchGround()
        {
            switch (name)
            {
                case "Serenity":
                    this.ground =
                        "OOOOMMMMMMMMMMMMMMMRMMMMMMMMMMOGOOMMGGGGGGGGGMMMMRMMMMMMMMMMOMGOOMGMMMMGMMMMMMRRMGGGGMGGGMOGMGOMMMMMMSMMGGGGRMMGMMGMGGGMOGMGOMMSSSSSMGGGGRRMGGGMGGGGGMOMGMOMMSMMOSMGGGGRGMMMGMMMGGGMOGMGOMMSGMMMGGGGGRGGGGGGGGGGGMOGMGOMSGGGGGGGGGRRGGGGGGGGGGGGOGGOOSGGGGGGGGGGRGGGGGGGGGGGGGOOOOSGGGGGGGGGGGRGGGGGGGGGGGGGOOOSGGGGGGGGGGGGRGGGGGGGGGGGGGOOSGGGGGGGGGGGGGRGGGGGGGGGGGGGOSGGGGGGGGGGGGGGRRGGGGGGGGGGGGSGGGGGGGGGGGGGGGGRGGGGGGGGGGGGGGGGGGGGGGGGGGGGGRRGGGGGGGGGGGGGGGGGGGGGGGGGGGGGRGGGGGGGGGGGGGGGGGGGGGGGGGGGGGRRGGGGGGGGGGGGGGGGGGGGGGGGGGGGGRGGGGGGGGGGGGGGGGGGGGGGGGGGGGGRGGGGGGGGGGGGGGGGGGGGGGGGGGGGGRRGGGGGGGGGGGGGGGGGGGGGGGGGGGGRRRRRRGGGGGGGGGGGGGGGGGGGGGGGGRRRRRRGGGGGMMGGGGGGGGGGGGGGGGGGRGGRRGGGGGMMMGGGGGGGGGGGGGGGGGRGGRRGGGGGMMMMGGGGGGGGGGGGGGGRRRRRRGGGGGMMMMMGGGGGGGGGGGGGGRRRRRRGGGGGMMMMMMGGGGGGGGGGGGGGGGGGGGGGGGMMMMMMMGGMMGGGGGGGGGGGGGGGMMGGMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMM";
                    break;
                case "Mt. Pilanteko":
                    this.ground =
                        "OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOGOOOOOOOOOOOOOGOOOOOOOOOOOOOOGGGGOOOOOOOOGGGGGGOOOOOOOOOOOOOGGGOOOOOOGGGGGGGGGGGSOOOOOOOOOOOOOOOOOOGGGGGGGGGGGGSSOOOOOOOOOOOOOOOOGGGGGGGGGGGGGSSOOOOOOOOOOOOOOOOGGGGGGGGGGGGGSOOOOGGGOOOOOOOOOOGGGGGGGGGGGGOOOOOGGGGGGOOOOOOOOOGGGGGGGGOOOOOOOGGGGGGGOOOOOOOOOGGGGGGOOOOOOOOMGGGGGGGOOOOOOOOOOOOOOOOOOOOOOGGGGGGGGGOOOOOOOOOOOOOOOOOOOOOGGGGMGGGGGGOOOOOOOOOOOOOOOOOOOGGGGGGGGGGGGGOOOOOOOOOOOOOOOOOGGGGGGGMGGGGGGGOOOOGOOOOOOOOOOGGGGGGGGGGGGGGGGOOGGSOOOOOOOGSGGGGGGGGGGMGGGGGGOOGGSOOOOGGGGGGGGGGGGGMMGMMMGGGOOGOOORGGGGGGGGGGGGGGMGGGMMMGGGOOOORRGGGGGGGGGGGGGGMGGGGGMMGGGGORRRGGGGGGGGGGGGGMMGGGMGGMMGGGGRRRGGGGGMGGGGGGGMMMMMMMGGMMGGGGRRRGGGGGGGGGGGGMMMMMMMMGMMGGGGRRRGGGMGGGMGGGMMMMMMMMMGMMGGGGRRRGGGMGGGGGGMMMMMMMMMGGMMMGGGGRRRGGMGGGGGGMMGGGGGGGGGMMMGGGGGRRGGMGGGGGGGMMMMGGGGGMMMGGGGGGRRGMMGGGGGGGGGGMMMMMGGGGGGGGGGRRRMMGGGGGGGGGGGGGGMMMGGGGGGGGGRRMMGGGGGGGGGGGGGGGGGGGGGGGGGGRRMM";
                    break;
                default:
                    this.ground =
                       "GGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGGG";
                    break;
            }
        }

        /// <summary>
        /// Parses an integer and maps anything below 1 to 1. TryParse leaves 0 on failure, so null,
        /// empty or non-numeric text also becomes 1: "12" gives 12, "-3" gives 1 and "abc" gives 1.
        /// </summary>
        private int ForcePositive(String s)
        {
            int i;
            Int32.TryParse(s, out i);
            if (i < 1) return 1;
            return i;
        }

        /// <summary>
        /// Takes entries of the given type off the block one at a time until none is valid, adding
        /// each to the list. Because provinceBlock is passed by ref, Strip may change the caller's
        /// block.
        /// Entries with no type of their own take the requested one.
        /// </summary>
        public void LoadElements(ref Block provinceBlock, String type)
        {
            Block elementBlock;

            do
            {
                // A fresh Element is made on each pass, so list entries never share an instance;
                // the one made on the final, invalid pass is dropped.
                Element element = new Element();

                // Each Strip call yields the next entry of this type, and the loop stops at the
                // first invalid block it returns.
                elementBlock = provinceBlock.Strip(type);
                if (elementBlock.Valid)
                {
                    element.Name = elementBlock.Parse("name");
                    // Coordinates and size are clamped to at least 1, so an entry without w or h
                    // still yields a 1 by 1 element.
                    element.X = this.ForcePositive(elementBlock.Parse("x"));
                    element.Y = this.ForcePositive(elementBlock.Parse("y"));
                    element.Width = this.ForcePositive(elementBlock.Parse("w"));
                    element.Height = this.ForcePositive(elementBlock.Parse("h"));
                    // The two-argument Parse supplies a fallback for absent keys, an empty string
                    // here and for exterior and ambience.
                    element.Interior = elementBlock.Parse("interior", "");
                    element.Exterior = elementBlock.Parse("exterior", "");
                    element.Type = elementBlock.Parse("type", type);
                    element.Ambience = elementBlock.Parse("ambience", "");
                    // Appends rather than replaces, so calling LoadElements for several types in
                    // turn gathers all of them in one list.
                    this.ElementList.Add(element);
                }
            }
            while (elementBlock.Valid);
        }
    }
}
