/*
 * Product type with no members, so an OrderDetail can reference a product without carrying any of
 * its data.
 */
namespace DomainLayerExample
{
    public class Product
    {
    }
}
