/*
 * Immutable integer coordinate pair whose readonly fields are set only by the constructor.
 */
namespace Shared
{
    public struct Point
    {
        public readonly int X;
        public readonly int Y;

        public Point(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
