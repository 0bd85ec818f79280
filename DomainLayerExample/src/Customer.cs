/*
 * Customer record whose Address field starts as its own empty Address, so nested fields can be set
 * without creating one first.
 */
namespace DomainLayerExample
{
    public class Customer
    {
        public int Id;
        public string Name;
        public Address Address = new Address();
    }
}
