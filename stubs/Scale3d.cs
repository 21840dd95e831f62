// Stand-in for the CAD system's Autodesk.AutoCAD.Geometry.Scale3d, which no package registry serves.
namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// The scale factors of a block reference along X, Y and Z.
    /// </summary>
    public readonly struct Scale3d
    {
        public Scale3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}
