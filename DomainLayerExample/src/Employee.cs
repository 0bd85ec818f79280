/*
 * Employee record holding an integer Id plus separate first and last names, with no methods or
 * checks.
 */
namespace DomainLayerExample
{
    public class Employee
    {
        public int Id;
        public string Firstname;
        public string Lastname;
    }
}
