/*
 * Carries one order's ID, date, customer ID and ship-to text as settable properties with no logic.
 */
using System;
 
namespace DTO
{
    public class OrdersDto
    {
        /// <summary>
        /// Null when unset, whereas an unset OrderDate holds DateTime.MinValue.
        /// </summary>
        public Nullable<int> OrderID
        {
            get; set;
        }
        public DateTime OrderDate
        {
            get; set;
        }
        public string CustomerID
        {
            get; set;
        }
        public string ShipTo
        {
            get; set;
        }

    }
}
