/*
 * A point value type. The two-argument constructor sets Z to 0 and fills only X and Y.
 */
namespace OBVIZA
{
    /// <summary>
    /// 平面点（包络线的 Te、Tc，单位 K）
    /// </summary>
    public struct XYZ
    {
        public double X;
        public double Y;
        public double Z;

        public XYZ(double x, double y)
        {
            X = x;
            Y = y;
            Z = 0;
        }
    }
}
