namespace ID_Office_360.src.Encoding
{
    /// <summary>
    /// A transponder type the encoder plugin knows: its index, display name and internal name.
    /// </summary>
    public class TransponderInfo
    {
        public int TransponderIndex { get; set; }
        public string TransponderName { get; set; }
        public string internalName { get; set; } = "";
    }
}
