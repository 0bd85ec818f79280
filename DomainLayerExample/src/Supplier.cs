/*
 * Supplier record with company and contact names, each supplier getting its own separate empty
 * Address instance.
 */
namespace DomainLayerExample
{
    public class Supplier
    {
        public string CompanyName;
        public string ContactName;
        public Address Address = new Address();
    }
}
