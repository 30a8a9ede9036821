/*
 * Serializable holder that keeps one stock type record in a public field set at construction.
 */
using System;

namespace RaldeVik.Cache
{
    [Serializable]
    class StockTypeWrapper
    {
        public RaldeVik.Qservice.Stock_Type stockType;

        public StockTypeWrapper(RaldeVik.Qservice.Stock_Type stockType)
        {
            this.stockType = stockType;
        }
    }
}
