namespace ID_Office_360.src.CustomElements
{
    /// <summary>
    /// Read-only twin of ucTextbox: the same rounded frame with a floating hint label, with a text
    /// that can be selected and copied but not edited.
    /// </summary>
    public class ucLabel : ucTextbox
    {
        public ucLabel()
        {
            SetReadOnly();
        }
    }
}
