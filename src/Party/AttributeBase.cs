using System.Collections.Generic;

namespace MMTribute.Party
{
    /// <summary>
    /// Static description of an attribute. Type is "statistic", "resistance" or another word; X
    /// and Y above 0 place the attribute on the statistics page.
    /// </summary>
    class BasicAttribute
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Text { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    /// <summary>
    /// A character's value of a BasicAttribute, with the effect derived from it.
    /// </summary>
    class Attribute
    {
        public BasicAttribute BasicAttribute { get; set; }
        public string Name { get { return BasicAttribute.Name; } }
        public string Type { get { return BasicAttribute.Type; } }
        public int Value { get; set; }
        public int Effect { get; set; }
    }

    /// <summary>
    /// All attributes read from the attribute data file, in file order.
    /// </summary>
    class AttributeBase : List<BasicAttribute>
    {
        public AttributeBase()
        {
            LoadAttributeBase(new Block("\\Characters\\Types\\AttributeBase"));
        }

        void LoadAttributeBase(Block attributeBaseBlock)
        {
            Block block;
            do
            {
                block = attributeBaseBlock.Strip("attribute");
                if (block.Valid)
                {
                    BasicAttribute attribute = new BasicAttribute();
                    attribute.Name = block.Parse("name", "");
                    attribute.Type = block.Parse("type", "");
                    attribute.Text = block.Parse("text", "");
                    attribute.X = block.ParseInt("x", 0);
                    attribute.Y = block.ParseInt("y", 0);
                    Add(attribute);
                }
            }
            while (block.Valid);
        }

        /// <summary>
        /// Returns the first attribute with a matching name, or null if there is none.
        /// </summary>
        public BasicAttribute Attribute(string name)
        {
            foreach (BasicAttribute attribute in this)
                if (attribute.Name == name) return attribute;
            return null;
        }
    }
}
