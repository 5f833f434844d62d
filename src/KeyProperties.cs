/*
 * Plain data holder pairing an address string with a counter.
 */
namespace UrlChecker
{
    public class KeyProperties
    {
        public string Address { get; set; }
        public int IncCounter { get; set; }
    }
}
