namespace ID_Office_360.src.Encoding
{
    /// <summary>
    /// A variable data area of a coding mask: its name, the input for it, the input type and the
    /// largest value (for BCD the number of digits).
    /// </summary>
    public class VarDataField
    {
        public string areaName { get; set; } = "";
        public string input { get; set; } = "";
        public VarDataInputType inputType { get; set; }
        public string maxValue { get; set; } = "";
    }
}
