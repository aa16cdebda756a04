using System;
using System.IO;
using System.Windows.Forms;

namespace MMTribute
{
    /// <summary>
    /// A Block holds text made of &lt;tag&gt;content&lt;/tag&gt; pairs. Valid is true only after a
    /// successful file read or a tag match.
    /// </summary>
    class Block
    {
        string text = "";
        string tag = "";
        bool valid = false;

        public Block(string source, string t)
        {
            text = source;
            tag = t;
            // The constructor replaces text with the contents of tag t; with t empty the source
            // text is kept whole and the block is valid.
            text = Parse(t, ref valid);     // Parse-filters t from source
        }
        public Block(FileInfo theFile)
        {
            Fetch(theFile);
        }
        /// <summary>
        /// fileName is relative to the application folder and must start with a backslash, for
        /// example \World\Shops, which reads World\Shops.txt.
        /// </summary>
        public Block(string fileName)
        {
            // Append the .txt suffix to fileName:
            fileName += ".txt";
            Fetch(new FileInfo(Application.StartupPath + fileName));
        }
        public void Fetch(FileInfo theFile)
        {
            // A file that does not exist leaves the block invalid without any message.
            if (theFile.Exists)
            {
                try
                {
                    StreamReader file = theFile.OpenText();
                    text = file.ReadToEnd();
                    valid = true;
                    file.Close();
                }
                catch
                {
                    MessageBox.Show("ERROR: Could not read from file: " + theFile.Name);
                    valid = false;
                }
            }
            tag = "";
        }
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public bool Valid
        {
            get { return valid; }
            set { valid = value; }
        }

        public bool Present(string tag)
        {
            bool parsedOK = false;
            Parse(tag, ref parsedOK);
            if (parsedOK) return true;
            return false;
        }
        public int ParseInt(string tag, int alt)
        {
            int i = 0;
            bool parsed = false;
            string intStr = Parse(tag, ref parsed);
            if (parsed) parsed = int.TryParse(intStr, out i);
            if (parsed) return i;
            return alt;
        }

        // Parse tag by searching only the text preceding the until string, if present:
        public string Parse(string tag, string alternative, string until)
        {
            bool parseOK = false;
            string tagMatch;
            // Restricting the search to the text before until lets a tag be read from the outer
            // block without matching an identically named tag deeper down.
            int p = text.IndexOf(until);
            if (p >= 0) tagMatch = new Block(text.Substring(0, p), "").Parse(tag, ref parseOK);
            else tagMatch = Parse(tag, ref parseOK);
            if (parseOK) return tagMatch;
            return alternative;
        }
        public string Parse(string tag, string alternative)
        {
            bool parseOK = false;
            string tagMatch = Parse(tag, ref parseOK);
            if (parseOK) return tagMatch;
            return alternative;
        }
        public string Parse(string tag, ref bool valid)
        {
            // Returns the content between the first start tag and the following end tag, with
            // 'ref valid' set to true; otherwise an error message is returned and 'ref valid'
            // is false. To find sub-tags use SubTag() and SubBlock().
            //
            // Possible errors are:
            // - the tag may be the output of SubTag() when called on an invalid Block.
            // - the end tag may be missing.
            // - the provided tag may not match the actual content.

            try
            {
                // Parsing "" is to allow fall-through processing.
                if (tag == "")
                {
                    valid = true;
                    return text;
                }

                // Note the tag becomes bracketed by "<" and ">":
                string startTag = "<" + tag + ">";
                string endTag = "</" + tag + ">";

                // When a search string is not found, -1 is returned.
                int start = text.IndexOf(startTag);
                if (start < 0)
                {
                    valid = false;
                    return "ERROR: missing opening tag - " + tag;
                }
                // The end tag is searched from the start tag onward, so nested tags with the same
                // name are not supported: the first closing tag ends the match.
                int end = text.IndexOf(endTag, start);
                if (end < 0)
                {
                    valid = false;
                    return "ERROR: missing or misplaced end tag - " + tag;
                }

                valid = true;
                return text.Substring(start + startTag.Length, end - (start + startTag.Length));
            }
            catch
            {
                valid = false;
                return "ERROR: could not parse";
            }
        }

        // When sub-tags are required use SubTag() and SubBlock() (see below).
        public string Parse(string tag)
        {
            bool b = false;
            return Parse(tag, ref b);
        }
        
        // Removes the tag of block b and its content from this block's text:
        public void Purge(Block b)
        {
            try
            {
                if (b.Valid)
                {
                    // The tag and content are rebuilt to find the exact span to remove; only the
                    // first occurrence is removed.
                    string subText = "<" + b.Tag + ">" + b.Text + "</" + b.tag + ">";
                    if (!text.Contains(subText)) MessageBox.Show("ERROR: Substring not found:\r\n" + subText + "\r\nin:\r\n" + text);
                    else text = text.Remove(text.IndexOf(subText), subText.Length);
                }
            }
            catch
            {
                MessageBox.Show("ERROR: Could not purge");
            }
        }

        // Returns a non-empty tag if the file retrieved contains at least one tag:
        public string SubTag()
        {
            try
            {
                int open = -1;
                int close = -1;
                // Find '<'. Search the entire file:
                open = text.IndexOf('<');
                // If none is found, return an empty string:
                if (open < 0) return "";
                // If found, continue the search from there, looking for '>'
                close = text.IndexOf('>', open + 2);
                // If none is found, return an empty string:
                if (close < 0) return "";
                // Return the tag name, exclusive of the '<' and '>' chars:
                return text.Substring(open + 1, close - open - 1);
            }
            catch { return ""; }
        }

        public Block SubBlock(string tag)
        {
            return new Block(text, tag);
        }

        // Strip away sub-block tag and its contents:
        public Block Strip(string tag)
        {
            Block b = SubBlock(tag);
            Purge(b);
            return b;
        }

    }
}
