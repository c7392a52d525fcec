/*
 * Pairs an integer indoor address with a single T2B string value.
 */
namespace Model
{
    public class MSIndoorTBInfoTemp
    {
        public int IndoorAddress { get; set; }
        public string T2B { get; set; }
    }
}
