/*
 * One order line that references its Order and a Product with a quantity; nothing here adds it to
 * Order.Details.
 */
namespace DomainLayerExample
{
    public class OrderDetail
    {
        public int Id;
        public Order Order;
        public Product Product;
        public int Quantity;
    }
}
