using System;
using ZALTALIO.DataAccess;

namespace ZALTALIO.Shipper
{
    /// <summary>
    /// The program that RunApp starts: prints the newest orders of the databases that
    /// shipper.exe.config names, each with its items.
    /// </summary>
    public class Program
    {
        private static void Main(string[] args)
        {
            foreach (OrderInfo order in new Order().GetList(20, 1, 1))
            {
                Console.WriteLine("Order {0} {1}: {2} items, total {3}", order.OrderID, order.OrderCode, order.Quantity, order.TotalPrice);
                foreach (OrderDetailInfo item in order.AttachedOrderItems)
                {
                    Console.WriteLine("  Item {0} x {1} at {2}", item.ProductCode, item.Quantity, item.SalePrice);
                }
            }
        }
    }
}
