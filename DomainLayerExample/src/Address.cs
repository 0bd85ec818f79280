/*
 * Plain data holder for street, country and zip code, all null until assigned.
 */
namespace DomainLayerExample
{
    public class Address
    {
        public string Street;
        public string Country;
        public string ZipCode;
    }
}
