namespace EltaVik.UCDraw.Custom
{
    /// <summary>Element data grid: keeps the property order the objects give (PropertySorter) inside each category.</summary>
    public class DrawerPropertyGrid : PropertyGrid
    {
        public DrawerPropertyGrid()
        {
            PropertySort = PropertySort.Categorized;
        }
    }
}
