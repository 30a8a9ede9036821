/*
 * Serializable holder for one stock record. The wrapper's Stock values are read as these holders.
 */
using System;

namespace RaldeVik.Cache
{
    [Serializable]
    class StockWrapper
    {
        public RaldeVik.Qservice.Stock stock;

        public StockWrapper(RaldeVik.Qservice.Stock stock)
        {
            this.stock = stock;
        }
    }
}
