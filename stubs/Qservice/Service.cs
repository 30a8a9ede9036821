// Stand-in for the Qservice web service (its proxy class and its server are not in the
// source). It runs each call that MYSQL_connect makes against MariaDB through MySql.Data,
// in process: one table per bean class (lower-case class name), one column per public
// bean property. The connection string is the "RaldeVik" entry of App.config.
// The service key is not checked.
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace RaldeVik.Qservice
{
    class Service
    {
        private string connectionString;

        public Service()
        {
            connectionString = ConfigurationManager.ConnectionStrings["RaldeVik"].ConnectionString;
        }

        private MySqlConnection open()
        {
            MySqlConnection connection = new MySqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static string table(object obj)
        {
            return "`" + obj.GetType().Name.ToLower() + "`";
        }

        private object scalar(string query)
        {
            using (MySqlConnection connection = open())
            {
                return new MySqlCommand(query, connection).ExecuteScalar();
            }
        }

        private object[] select(Type type, string query)
        {
            ArrayList list = new ArrayList();
            using (MySqlConnection connection = open())
            using (MySqlDataReader reader = new MySqlCommand(query, connection).ExecuteReader())
            {
                while (reader.Read())
                {
                    object bean = Activator.CreateInstance(type);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo p = type.GetProperty(reader.GetName(i));
                        if (p == null || reader.IsDBNull(i))
                            continue;
                        object value = reader.GetValue(i);
                        p.SetValue(bean, p.PropertyType == typeof(byte[]) ? value : Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture));
                    }
                    list.Add(bean);
                }
            }
            return list.ToArray();
        }

        public object[] retrieveAll(object obj, string where, string key)
        {
            return select(obj.GetType(), "SELECT * FROM " + table(obj) + " " + where);
        }

        public object save(object obj, string key)
        {
            Type type = obj.GetType();
            long stamp = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            bool insert = (int)type.GetProperty("id").GetValue(obj) == 0;
            if (insert)
                type.GetProperty("created").SetValue(obj, stamp);
            type.GetProperty("modified").SetValue(obj, stamp);
            using (MySqlConnection connection = open())
            {
                MySqlCommand command = new MySqlCommand();
                command.Connection = connection;
                string columns = "", values = "", sets = "";
                foreach (PropertyInfo p in type.GetProperties())
                {
                    if (p.Name == "id")
                        continue;
                    object value = p.GetValue(obj);
                    if (value == null && p.PropertyType == typeof(string))
                        p.SetValue(obj, value = "");    // the bean comes back as its row is stored
                    command.Parameters.AddWithValue("@" + p.Name, value);
                    columns += (columns == "" ? "" : ", ") + "`" + p.Name + "`";
                    values += (values == "" ? "" : ", ") + "@" + p.Name;
                    sets += (sets == "" ? "" : ", ") + "`" + p.Name + "` = @" + p.Name;
                }
                if (insert)
                {
                    command.CommandText = "INSERT INTO " + table(obj) + " (" + columns + ") VALUES (" + values + ")";
                    command.ExecuteNonQuery();
                    type.GetProperty("id").SetValue(obj, (int)command.LastInsertedId);
                }
                else
                {
                    command.CommandText = "UPDATE " + table(obj) + " SET " + sets + " WHERE `id` = " + type.GetProperty("id").GetValue(obj);
                    command.ExecuteNonQuery();
                }
            }
            return obj;
        }

        public int getCountOforders(object obj, string where, string key)
        {
            return Convert.ToInt32(scalar("SELECT COUNT(*) FROM " + table(obj) + " " + where));
        }

        public double getSumOfMetres(object obj, string where, int call, string key)
        {
            string column = call == 1 ? "salvage_metres" : call == 1000 ? "actual_metres" : "contract_price";
            return getSUMGeneric(obj, where, call, column, key);
        }

        public double getSUMGeneric(object obj, string where, int call, string what, string key)
        {
            object sum = scalar("SELECT SUM(`" + what + "`) FROM " + table(obj) + " " + where);
            return sum is DBNull ? 0 : Convert.ToDouble(sum);
        }

        public object[] retrieveAllJobsJustCartage(object obj, string where, string key)
        {
            return retrieveAll(obj, where, key);
        }

        public object[] retrieveOutstandingStockOrders(object obj, string where, string key)
        {
            return retrieveAll(obj, where, key);
        }

        public object[] returnStockHistory(int stockId, string from, string to, string area, string key)
        {
            string query = "SELECT c.`id`, CONCAT(c.`first_names`, ' ', c.`surname`) AS `client`, c.`contract_price` AS `contract`, "
                + "c.`payment_due` AS `outstanding`, j.`total_price` AS `price`, c.`allocated_to` AS `sales_rep` "
                + "FROM `jobs` j JOIN `jobcard` c ON c.`id` = j.`order` "
                + "WHERE j.`stock` = " + stockId + " AND j.`deleted` = 'no' AND c.`deleted` = 'no' "
                + "AND c.`created` BETWEEN " + long.Parse(from.Substring(0, 10).Replace("-", "")) + "000000000 AND " + long.Parse(to.Substring(0, 10).Replace("-", "")) + "235959999";
            if (!string.IsNullOrEmpty(area))
                query += " AND (c.`suburb` LIKE '%" + MySqlHelper.EscapeString(area) + "%' OR c.`town` LIKE '%" + MySqlHelper.EscapeString(area) + "%')";
            return select(typeof(Stock_History_Report), query);
        }

        public object[] retrieveAllFunds(string where, string key)
        {
            return retrieveAll(new Funds(), where, key);
        }

        public object[] retrieveEfile(object obj, string where, string key)
        {
            return retrieveAll(obj, where, key);
        }

        public object[] retrieveAllJobsGrossProfit(object obj, string where, string key)
        {
            return retrieveAll(obj, where, key);
        }

        public object[] retrieveAllGrossProfit(object obj, string where, string key)
        {
            return retrieveAll(obj, where, key);
        }

        public object[] retrieveAllSuppliers(object obj, string where, string key)
        {
            return retrieveAll(obj, where, key);
        }

        public object[] retrieveAllStock(object obj, string where, string key)
        {
            return retrieveAll(obj, where, key);
        }

        public bool CheckTrue(object obj, string where, string key)
        {
            return getCountOforders(obj, where, key) > 0;
        }

        public object write(object obj, string key)
        {
            obj.GetType().GetProperty("id").SetValue(obj, 0);
            return obj.GetType().GetProperty("id").GetValue(save(obj, key));
        }

        public void update(object obj, string key)
        {
            save(obj, key);
        }

        public int AmIAlive(string query, string key)
        {
            return testConnection() ? 1 : 0;
        }

        public bool testConnection()
        {
            using (MySqlConnection connection = open())
            {
                return connection.Ping();
            }
        }
    }

    // MariaDB 10.10 and later list collations without an id, which MySql.Data 6.9 cannot read
    // when it loads them on connecting: it is handed only the collations that have one.
    public class CollationInterceptor : BaseCommandInterceptor
    {
        public override bool ExecuteReader(string sql, CommandBehavior behavior, ref MySqlDataReader returnValue)
        {
            if (sql != "SHOW COLLATION")
                return false;
            returnValue = new MySqlCommand("SHOW COLLATION WHERE `Id` IS NOT NULL", ActiveConnection).ExecuteReader(behavior);
            return true;
        }
    }
}
