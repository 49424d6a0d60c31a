/*
 * Holds a converted UID's ID, name and value, plus IAMPlus data made of a reader index, a stamp
 * and a credit count.
 */
namespace ID_Office_360.src.Encoding
{
    public struct ConvertedUID
    {
        public string ID;
        public string name;
        public string value;
    }

    public struct IAMPlusData
    {
        public int readerIndex;
        public string stamp;
        public int credits;
    }
}
