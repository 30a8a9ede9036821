/*
 * Holds one process-wide instance, through which the wrapper, connection, employee and service are
 * shared. getCache always returns that same instance.
 */
namespace RaldeVik.Cache
{
    class RaldeVikCache
    {
        private static RaldeVikCache cache = new RaldeVikCache();
        public RaldeVikWrapper RaldeVikWrapper;
        public RaldeVik.MYSQL.MYSQL_connect connect;
        public RaldeVik.Qservice.Employee employee;
        public RaldeVik.Qservice.Service service;

        public static RaldeVikCache getCache()
        {
            return cache;
        }
    }
}
