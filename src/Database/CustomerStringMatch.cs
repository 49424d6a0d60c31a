namespace ID_Office_360.src.Database
{
    /// <summary>
    /// A customer id with the id as the customer table holds it (the key may be text).
    /// </summary>
    public class CustomerStringMatch
    {
        public int customerID;
        public string customerIDString;
    }
}
