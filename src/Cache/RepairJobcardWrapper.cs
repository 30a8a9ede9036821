/*
 * Serializable holder for one repair job card. The constructor stores the card and ignores its
 * jobs table argument.
 */
using System;
using System.Collections;

namespace RaldeVik.Cache
{
    [Serializable]
    class RepairJobcardWrapper
    {
        public RaldeVik.Qservice.Repair_Jobcard repairorder;

        public RepairJobcardWrapper(RaldeVik.Qservice.Repair_Jobcard repairorder, Hashtable jobsTable)
        {
            this.repairorder = repairorder;
        }
    }
}
