/*
 * Serializable holder that keeps one supplier record in a public field set by the constructor.
 */
using System;

namespace RaldeVik.Cache
{
    [Serializable]
    class SupplierWrapper
    {
        public RaldeVik.Qservice.Supplier supplier;

        public SupplierWrapper(RaldeVik.Qservice.Supplier supplier)
        {
            this.supplier = supplier;
        }
    }
}
