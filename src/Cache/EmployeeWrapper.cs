/*
 * Holds one employee record from the service in a public field.
 */
namespace RaldeVik.Cache
{
    class EmployeeWrapper
    {
        public RaldeVik.Qservice.Employee employee;

        public EmployeeWrapper(RaldeVik.Qservice.Employee employee)
        {
            this.employee = employee;
        }
    }
}
