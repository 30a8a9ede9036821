/*
 * Routes each database request of the client through the service object reached by
 * RaldeVikCache.getCache(), passing the stored key as the last argument of every call except
 * testConnection. Each public method makes one service call inside a try block and returns its
 * result, copying list results into a fresh ArrayList. Any exception is shown to the user in a
 * modal message box and replaced by a fixed fallback value, so callers never see the exception and
 * must treat an empty list, 0, 0.0, false or null as possibly meaning failure. No shown method
 * changes state between calls, so they can be called in any order.
 */
using System;
using MySql.Data.MySqlClient;
using System.Collections;
using System.Windows.Forms;
using System.IO.Compression;

namespace RaldeVik.MYSQL
{
    class MYSQL_connect
    {
        MySqlCommand command = null;
        MySqlConnection connection = null;
        MySqlDataReader Reader = null;
        public ArrayList Bean = new ArrayList();
        /// <summary>
        /// Credential appended to the service calls below; it is only read here, never changed.
        /// </summary>
        String key = "<SERVICE_KEY>";

        public MYSQL_connect()
        {
        }


        /// <summary>
        /// Fetches the rows matching queryString for the entity type of obj. The ArrayList
        /// constructor copies the returned collection into a new list; if the service returns null,
        /// that constructor throws, which lands in the catch and yields an empty list just as a
        /// query or network failure would.
        /// </summary>
        public ArrayList retrieveAll(Object obj, String queryString)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveAll(obj, queryString, key));
                return objectCollection;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        

        /// <summary>
        /// Same pattern as retrieveAll with the service's cartage-job query; an empty list comes
        /// back both when nothing matches and when the call fails.
        /// </summary>
        public ArrayList retrieveAllJobsJustCartage(Object obj, String queryString)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveAllJobsJustCartage(obj, queryString, key));
                return objectCollection;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        /// <summary>
        /// Takes no entity object, only the query text and key; a failure gives an empty list.
        /// </summary>
        public ArrayList retrieveAllFunds(String queryString)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveAllFunds(queryString, key));
                return objectCollection;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        public ArrayList retrieveEfile(Object obj, string queryString)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveEfile(obj, queryString, key));
                return objectCollection;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        public ArrayList retrieveOutstandingStockOrders(Object obj, string queryString)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveOutstandingStockOrders(obj,queryString, key));
                return objectCollection;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        /// <summary>
        /// Returns the service's order count, or 0 after a failure, so a zero here can't be told
        /// apart from a real empty result except by the message box the user saw.
        /// </summary>
        public int getCountOforders(Object obj, String queryString)
        {
            try
            {
                int count = RaldeVik.Cache.RaldeVikCache.getCache().service.getCountOforders(obj, queryString, key);

                return count;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return 0;


        }

        /// <summary>
        /// call is forwarded unchanged and its meaning is decided by the service; on failure the
        /// result is 0.0, the same as a genuine zero sum.
        /// </summary>
        public double getSumOfMetres(Object obj, String queryString, int call)
        {
            try
            {
                double count = RaldeVik.Cache.RaldeVikCache.getCache().service.getSumOfMetres(obj, queryString, call, key);

                return count;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return 0.0;
        }

        /// <summary>
        /// Like getSumOfMetres, with what also forwarded so the service chooses which quantity to
        /// total; returns 0.0 on failure.
        /// </summary>
        public double getSUMGeneric(Object obj, String queryString, int call, String what)
        {
            try
            {
                double count = RaldeVik.Cache.RaldeVikCache.getCache().service.getSUMGeneric(obj, queryString, call, what, key);

                return count;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return 0.0;
        }

        /// <summary>
        /// Gross-profit job query with the same copy-into-new-list and empty-on-failure behaviour.
        /// </summary>
        public ArrayList retrieveAllJobsGrossProfit(Object obj, string queryString)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveAllJobsGrossProfit(obj, queryString, key));
                return objectCollection;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }
        public ArrayList retrieveAllGrossProfit(Object obj, string queryString)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveAllGrossProfit(obj, queryString, key));
                return objectCollection;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        public ArrayList retrieveAllSuppliers(Object obj, String queryString)
        {

            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveAllSuppliers(obj, queryString, key));
                return objectCollection;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        public ArrayList retrieveAllStock(Object obj, String queryString)
        {

            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.retrieveAllStock(obj, queryString, key));
                return objectCollection;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }

        /// <summary>
        /// Returns the service's result for the saved object; on failure it returns the very object
        /// it was given, so a caller that replaces its reference with the return value keeps the
        /// unsaved original.
        /// </summary>
        public object save(Object obj)
        {
            try
            {
                return RaldeVik.Cache.RaldeVikCache.getCache().service.save(obj, key);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return obj;
        }

        /// <summary>
        /// Any exception makes the answer false, so a failed check reads the same as a negative
        /// one.
        /// </summary>
        public Boolean CheckTrue(Object obj, String call)
        {
            try
            {
                return RaldeVik.Cache.RaldeVikCache.getCache().service.CheckTrue(obj, call, key);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns whatever the service gives back for the written record; on failure the caller
        /// gets null and must test for it before use.
        /// </summary>
        public Object write(Object obj)
        {
            try
            {
                Object id = null;
                id = RaldeVik.Cache.RaldeVikCache.getCache().service.write(obj, key);
                return id;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Nothing is returned, so the message box is the only sign that an update failed; the
        /// caller carries on either way.
        /// </summary>
        public void update(Object obj)
        {
            try
            {
                RaldeVik.Cache.RaldeVikCache.getCache().service.update(obj, key);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
        }



        /// <summary>
        /// Forwards the query text with the key and returns the service's integer, or 0 if the call
        /// throws.
        /// </summary>
        public int AmIAlive(String queryString)
        {
            try
            {
                return RaldeVik.Cache.RaldeVikCache.getCache().service.AmIAlive(queryString, key);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// The only forwarding call made without the key. Any exception, including one raised while
        /// getCache() or service is reached, becomes false after the message box.
        /// </summary>
        public bool testConnection()
        {
            try
            {
                return RaldeVik.Cache.RaldeVikCache.getCache().service.testConnection();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Sends the stock id, date bounds and area exactly as the caller formatted them;
        /// StockSaleReport passes dates as yyyy-MM-dd HH:mm:ss strings and the area as typed. A
        /// failure gives an empty list, which the report prints as a sheet with no sale rows.
        /// </summary>
        public ArrayList returnStockHistory(int StockCode, String fromdate, String todate, String area)
        {
            try
            {
                ArrayList objectCollection = new ArrayList(RaldeVik.Cache.RaldeVikCache.getCache().service.returnStockHistory(StockCode,fromdate,todate,area, key));
                return objectCollection;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occured: " + ex.Message);
            }
            return new ArrayList();
        }


        public void RunUpdates(ArrayList lines) 
        {
        }
    }
}
