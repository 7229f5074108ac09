/*
 * Plain integer triples and pairs, printed as comma-separated values.
 */
namespace Detria
{
    public struct Triangle
    {
        public int x, y, z;

        public override string ToString()
        {
            // x=1, y=2, z=3 gives "1,2,3", with no spaces.
            return (x.ToString() + "," + y.ToString() + "," + z.ToString());
        }
    }

    struct Edge
    {
        public int x, y;

        public override string ToString()
        {
            return (x.ToString() + "," + y.ToString());
        }
    }
}
