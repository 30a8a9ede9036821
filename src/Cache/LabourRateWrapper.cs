/*
 * Holds one labour rate record from the service in a public field.
 */
namespace RaldeVik.Cache
{
    class LabourRateWrapper
    {
        public RaldeVik.Qservice.Labour_Rate labourRate;

        public LabourRateWrapper(RaldeVik.Qservice.Labour_Rate labourRate)
        {
            this.labourRate = labourRate;
        }
    }
}
