// Stand-in for the Countriess library (country table); the editor only creates a CountryTable.
namespace Countriess
{
    public class CountryTable
    {
    }
}
