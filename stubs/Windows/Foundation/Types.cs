// Stand-in for the phone platform: Windows.Foundation value types and delegates.
namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X;
        public double Y;
    }

    public struct Size
    {
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width;
        public double Height;
    }

    public struct Rect
    {
        /// <summary>
        /// Negative sizes are kept here, whereas the platform's Rect constructor throws on them.
        /// </summary>
        public Rect(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public double X;
        public double Y;
        public double Width;
        public double Height;
    }
}
