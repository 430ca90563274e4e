/*
 * Reads and writes rows of the Orders table in the SQLite database named by the "Orders"
 * connection string. Each public method gets a fresh open connection from Open and disposes it
 * when done, so calls share no connection or transaction. Reads turn each row into an OrdersDto,
 * and writes pass values as named parameters.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Mono.Data.Sqlite;
using DTO;

namespace DataLayer
{
    public class OrdersRepository
    {
        private SqliteConnection Open()
        {
            // A missing "Orders" entry makes the indexer return null, so this line throws before
            // any connection exists.
            var connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["Orders"].ConnectionString);
            connection.Open();
            return connection;
        }

        public List<OrdersDto> getOrderTable()
        {
            var orders = new List<OrdersDto>();
            using (var connection = Open())
            using (var reader = new SqliteCommand("SELECT OrderID, OrderDate, CustomerID, ShipName FROM Orders", connection).ExecuteReader())
            {
                while (reader.Read())
                {
                    // Ordinals follow the SELECT column order, and the ShipName column fills the
                    // ShipTo property.
                    orders.Add(new OrdersDto { OrderID = reader.GetInt32(0), OrderDate = reader.GetDateTime(1), CustomerID = reader.GetString(2), ShipTo = reader.GetString(3) });
                }
            }
            return orders;
        }

        public OrdersDto getSingleOrder(int orderID)
        {
            // Loads the whole table and searches it in memory, returning the first match, or null
            // when no order has this ID.
            return getOrderTable().Find(order => order.OrderID == orderID);
        }

        public void Delete(int orderID)
        {
            using (var connection = Open())
            {
                var command = new SqliteCommand("DELETE FROM Orders WHERE OrderID = @id", connection);
                command.Parameters.AddWithValue("@id", orderID);
                // The affected-row count is ignored, so an unknown ID deletes nothing and raises
                // no error.
                command.ExecuteNonQuery();
            }
        }

        public void Update(int orderID, string customerID, DateTime orderDate, string shipTo)
        {
            using (var connection = Open())
            {
                // All three fields are overwritten, so callers must pass current values for any
                // they keep.
                var command = new SqliteCommand("UPDATE Orders SET OrderDate = @date, CustomerID = @customer, ShipName = @ship WHERE OrderID = @id", connection);
                command.Parameters.AddWithValue("@id", orderID);
                command.Parameters.AddWithValue("@date", orderDate);
                command.Parameters.AddWithValue("@customer", customerID);
                command.Parameters.AddWithValue("@ship", shipTo);
                command.ExecuteNonQuery();
            }
        }

        public void Insert(string customerID, DateTime orderDate, string shipTo)
        {
            using (var connection = Open())
            {
                // OrderID is left out of the column list, so its value comes from the table
                // itself.
                var command = new SqliteCommand("INSERT INTO Orders (OrderDate, CustomerID, ShipName) VALUES (@date, @customer, @ship)", connection);
                command.Parameters.AddWithValue("@date", orderDate);
                command.Parameters.AddWithValue("@customer", customerID);
                command.Parameters.AddWithValue("@ship", shipTo);
                command.ExecuteNonQuery();
            }
        }
    }
}
