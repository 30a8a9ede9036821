/*
 * Serializable holder that keeps one repair job record in a public field set by the constructor.
 */
using System;

namespace RaldeVik.Cache
{
    [Serializable]
    class RepairJobsWrapper
    {
        public RaldeVik.Qservice.Repair_Jobs Repairjob;

        public RepairJobsWrapper(RaldeVik.Qservice.Repair_Jobs Repairjob)
        {
            this.Repairjob = Repairjob;
        }
    }
}
