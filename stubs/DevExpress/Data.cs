// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. DevExpress.Data.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
