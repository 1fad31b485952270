/*
 * Immutable integer width and height; Empty uses -1 for both, so a zero size stays a valid value
 * distinct from Empty.
 */
namespace Shared
{
    public struct Size
    {
        public readonly int Width;
        public readonly int Height;

        public Size(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public static readonly Size Empty = new Size(-1, -1);
    }
}
