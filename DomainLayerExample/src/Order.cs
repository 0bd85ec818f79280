/*
 * Order record linking a customer, a handling employee and a mutable list of detail lines, which
 * starts empty.
 */
using System;
using System.Collections.Generic;

namespace DomainLayerExample
{
    public class Order
    {
        public int Id;
        public Customer Customer;
        public Employee Employee;
        /// <summary>
        /// Set to local time when the Order object is constructed, not when it is saved.
        /// </summary>
        public DateTime CreateTimespamp = DateTime.Now;
        public IList<OrderDetail> Details = new List<OrderDetail>();
    }
}
