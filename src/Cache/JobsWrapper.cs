/*
 * Holds one serializable job record, which order wrappers group by its order id.
 */
using System;
using RaldeVik;

namespace RaldeVik.Cache
{
    [Serializable]
    class JobsWrapper
    {
        public RaldeVik.Qservice.Jobs job;
        public JobsWrapper(RaldeVik.Qservice.Jobs job)
        {
            this.job = job;
        }
    }
}
