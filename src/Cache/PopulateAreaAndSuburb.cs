/*
 * Loads all areas and the non-deleted suburbs, each ordered by name, into two public lists. Both
 * lists stay empty until createAreaAndSuburb runs, and each call replaces them.
 */
using System.Collections;
using RaldeVik.Qservice;

namespace RaldeVik.Cache
{
    class PopulateAreaAndSuburb
    {
        public ArrayList arealist = new ArrayList();
        public ArrayList suburblist = new ArrayList();

        public void createAreaAndSuburb()
        {
            arealist = RaldeVikCache.getCache().connect.retrieveAll(new Area(), "ORDER BY name");
            suburblist = RaldeVikCache.getCache().connect.retrieveAll(new Suburb(), "WHERE deleted = 'no' ORDER BY name");
        }
    }
}
