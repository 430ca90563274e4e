/*
 * Serves the order list, edit, insert and delete pages. Each action creates its own
 * OrdersRepository. Reads are turned from OrdersDto into OrderInfo through the AutoMapper map set
 * up at application start. Posts that succeed redirect to Index with a status message, which Index
 * places in ViewData for the view.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using AutoMapper;
using DataLayer;
using DTO;
using MVC_and_ADO.NET.Models;

namespace MVC_and_ADO.NET.Controllers
{
    public class HomeController : Controller
    {
        public ViewResult Index(string message)
        {
            ViewData["message"] = message;
            OrdersRepository repos = new OrdersRepository();
            // Maps the whole DTO list in one call, relying on the OrdersDto-to-OrderInfo map
            // registered by StartupConfiguration.SetupAutoMapper.
            var Orders = Mapper.Map<List<OrdersDto>, List<OrderInfo>>
                                            (repos.getOrderTable());
            return View(Orders);
        }

        public ViewResult Edit(int orderID)
        {
            OrdersRepository repos = new OrdersRepository();
            OrderInfo item = Mapper.Map<OrdersDto, OrderInfo>
                                                (repos.getSingleOrder(orderID));           

            return View(item);
        }

        public ViewResult Insert()
        {
            return View();
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Delete(int orderID)
        {
            OrdersRepository repos = new OrdersRepository();
            repos.Delete(orderID);
            // Redirecting after the post means a browser refresh repeats the GET of Index, not the
            // delete; the anonymous object becomes the message value that Index receives.
            return RedirectToAction("Index", new
                                { message = String.Format("Item {0} was deleted.", orderID.ToString()) });
        }

        [HttpPost, ActionName("Edit")]
        public ActionResult SaveEdit(OrderInfo item)
        {
            // OrderID is nullable and has no Required attribute, so this is the only check for a
            // missing id; the error is added before IsValid is read, so it blocks the update.
            if (item.OrderID == null)
            {
                ModelState.AddModelError("orderID", "Order ID cannot be empty");
            }
            if (ModelState.IsValid)
            {
                OrdersRepository repos = new OrdersRepository();
                // The cast cannot meet null here, because a null OrderID already made ModelState
                // invalid above.
                repos.Update((int)item.OrderID, item.CustomerID,
                                                    item.OrderDate, item.ShipTo);

                return RedirectToAction("Index", new
                         { message = String.Format("Item {0} was saved.", item.OrderID.ToString()) });
            }
            else
            {
                // Redisplays the form with the posted values and their validation messages.
                return View(item);
            }
        }
        [HttpPost, ActionName("Insert")]
        public ActionResult SaveInsert(OrderInfo item)
        {
            // Validity here rests only on the Required attributes of OrderInfo; OrderID is not
            // checked or passed, since Insert takes no id.
            if (ModelState.IsValid)
            {
                OrdersRepository repos = new OrdersRepository();
                repos.Insert(item.CustomerID,
                                                    item.OrderDate, item.ShipTo);

                return RedirectToAction("Index", new { message = "Inserted" });
            }
            else
            {
                return View(item);
            }
        }
    }
}
