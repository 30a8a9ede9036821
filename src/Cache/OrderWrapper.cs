/*
 * Wraps one jobcard, collects its undeleted jobs from a supplied table or the global cache, then
 * loads stock rows for those jobs from the database. The constructor must run setJobs first,
 * because the stock query's id list is built from the Jobs table it fills. Jobs and stock are both
 * keyed by job id, holding JobsWrapper and stock_as_is values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections;
using RaldeVik.Qservice;
using System.Drawing;

namespace RaldeVik.Cache
{
    [Serializable]
    class OrderWrapper
    {
        public RaldeVik.Qservice.Jobcard order;
        public Hashtable Jobs = new Hashtable();
        public Hashtable RepairJobcards = new Hashtable();
        public Hashtable stock = new Hashtable();
        public OrderWrapper(RaldeVik.Qservice.Jobcard order, Hashtable jobsTable)
        {
            this.order = order;
            setJobs(jobsTable);

            string ids = "";
            foreach (JobsWrapper x in Jobs.Values)
            {
                ids += x.job.id.ToString() + ",";
            }
            // The trailing -1 keeps the IN list valid when there are no jobs; jobs 4 and 7 give
            // "4,7,-1".
            ids += "-1";
            ArrayList stocks = RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id in ( " + ids + ")");
            if (stocks.Count > 0)
            {
                List<RaldeVik.Qservice.stock_as_is> li = stocks.Cast<RaldeVik.Qservice.stock_as_is>().ToList();
                System.Threading.Tasks.Parallel.ForEach(li, st =>
                {
                    // Hashtable writes need the lock under Parallel.ForEach; a second stock row
                    // with the same job id makes Add throw and is dropped, so whichever row lands
                    // first is kept.
                    try
                    {
                        lock (stock)
                        {
                            stock.Add(st.job_id, st);
                        }
                    }
                    catch
                    {
                    }
                }
                );
            }
           

        }
        private void setJobs(Hashtable jobsTable)
        {
            // A null table means the jobs are taken from the global cache wrapper instead.
            if (jobsTable == null)
            {
                foreach (JobsWrapper x in RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Values)
                {
                    if (x.job.order == order.id)
                    {
                        // Add throws if the id is already present.
                        if (x.job.deleted == "no")
                            Jobs.Add(x.job.id, x);
                        else
                            Jobs.Remove(x.job.id);

                    }
                }
            }
            else
            {
               
                foreach (JobsWrapper x in jobsTable.Values)
                {
                    if (x.job.order == order.id)
                    {
                        if (x.job.deleted == "no")
                            this.Jobs.Add(x.job.id, x);
                        else
                            this.Jobs.Remove(x.job.id);

                    }
                }
            }
           
        }

        public static Brush[] RES_COM_BRUSH = new Brush[] { null, Brushes.LightBlue, Brushes.Beige };
        public static Brush[] STOCK_ORDER_BRUSH = new Brush[] { null, Brushes.LimeGreen, Brushes.Tomato , Brushes.Purple };
        public static Brush[] SEAL_BRUSH = new Brush[] { null, Brushes.Purple, Brushes.LimeGreen };
    }
}
