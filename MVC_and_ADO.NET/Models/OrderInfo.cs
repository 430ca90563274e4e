/*
 * View model for one order, bound from posted forms and mapped from OrdersDto; its Required
 * attributes feed ModelState checks in the controller's save actions.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace MVC_and_ADO.NET.Models
{
    public class OrderInfo
    {
        public int? OrderID { get; set; }
        [Required(ErrorMessage = "Order Date is a required field")]
        public DateTime OrderDate { get; set; }
        [Required(ErrorMessage = "Customer is a required field")]
        public string CustomerID { get; set; }
        [Required(ErrorMessage = "Ship Name is a required field")]
        public String ShipTo { get; set; }

    }
}
