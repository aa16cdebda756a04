/*
 * Plain data record for a non-player character: name, portrait, voice, race, title, profession and
 * faction, all strings defaulting to "", plus a hireling flag defaulting to false. SetupPortrait
 * writes the name, and the portrait image from the Characters/Portraits folder, into a label list
 * supplied by the caller.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MMTribute.Core;

namespace MMTribute.Party
{
    class Npc
    {
        private string name = "";
        private string portrait = "";
        private string voice = "";
        private string race = "";
        private string title = "";
        private string profession = "";
        private string faction = "";
        private bool hireling = false;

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

        public string Voice
        {
            get { return voice; }
            set { voice = value; }
        }

        public string Race
        {
            get { return race; }
            set { race = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Profession
        {
            get { return profession; }
            set { profession = value; }
        }

        public string Faction
        {
            get { return faction; }
            set { faction = value; }
        }

        public bool Hireling
        {
            get { return hireling; }
            set { hireling = value; }
        }

        /// <summary>
        /// Only the first label is used, so the list must hold at least one. The name is set before
        /// the image is loaded, so a missing file still leaves the label named, and a message is
        /// shown.
        /// </summary>
        public void SetupPortrait(ref List<Label> portraitLabels)
        {
            portraitLabels[0].Text = name;

            string pic = portrait + ".jpg";

            try
            {
                portraitLabels[0].Image = Image.FromFile(Application.StartupPath + "/Characters/Portraits/" + pic);
            }
            catch
            {
                MessageBox.Show("Could not find or open image file: " + pic);
            }
        }
    }
}
