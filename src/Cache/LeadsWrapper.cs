/*
 * Holds one serializable lead record, plus shared brush tables indexed by small integer codes.
 */
using System;
using System.Drawing;

namespace RaldeVik.Cache
{
    [Serializable]
    class LeadsWrapper
    {
        public RaldeVik.Qservice.Leads leads;

        public LeadsWrapper(RaldeVik.Qservice.Leads leads)
        {
            this.leads = leads;
        }

        /// <summary>
        /// Index 0 holds null, so callers must handle the no-brush case; valid indexes run 0 to 6.
        /// </summary>
        public static Brush[] STAUTS_BRUSH = new Brush[] { null, Brushes.LimeGreen, Brushes.Tomato, Brushes.Yellow, Brushes.Purple, Brushes.Blue, Brushes.SlateBlue };
        public static Brush[] VO_BRUSH = new Brush[] { null, Brushes.Orange };
    }
}
