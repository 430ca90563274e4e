/*
 * Registers the one AutoMapper map, OrdersDto to OrderInfo, that HomeController's read actions
 * depend on.
 */
using System.Web;
using DataLayer;
using DTO;
using MVC_and_ADO.NET.Controllers;
using MVC_and_ADO.NET.Models;

namespace MVC_and_ADO.NET
{
    public class StartupConfiguration
    {
        public static void SetupAutoMapper()
        {
            AutoMapper.Mapper.Initialize(cfg => cfg.CreateMap<OrdersDto, OrderInfo>());
        }
    }
}
