/*
 * Plain data holder pairing a currency's name with a flag marking the default.
 */
namespace GarmeLio
{
    public class CurrencyObject
    {
        public string Name { get; set; }

        public bool IsDefault { get; set; }

        public CurrencyObject()
        {
        }                        
        
    }
}
