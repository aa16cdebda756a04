namespace MMTribute.World
{
    /// <summary>
    /// A house or object on a province map: its place and size, the interior scene shown inside,
    /// and the ambience played there.
    /// </summary>
    class Element
    {
        public string Name { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Interior { get; set; }
        public string Exterior { get; set; }
        public string Type { get; set; }
        public string Ambience { get; set; }
    }
}
