/*
 * Pairs an integer indoor address with two T2B string values.
 */
namespace Model
{
    public class MSShowT2BTemp
    {
        public int IndoorAddress { get; set; }
        public string T2B1 { get; set; }
        public string T2B2 { get; set; }
    }
}
