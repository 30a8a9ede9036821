/*
 * Delegate for histogram click handlers, which receive one int index.
 */
namespace SELTEZA.Histogram
{
    public delegate void HistogramClickEventHandler(int index);
}
