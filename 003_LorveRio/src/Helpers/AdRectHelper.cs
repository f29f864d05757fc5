/*
 * A single predicate tests whether one rectangle lies roughly inside another.
 */
using Windows.Foundation;

namespace LorveRio.Helpers
{
    static class AdRectHelper
    {
        public static bool IsRectInsideRectApprox(Rect outerRectangle, Rect innerRectangle)
        {
            // Each inner edge may overhang by less than a tenth of the inner size, so an inner
            // rectangle of width 50 at X -4 still passes against an outer X of 0.
            return outerRectangle.X < innerRectangle.X + innerRectangle.Width * 0.1 &&
                outerRectangle.Y < innerRectangle.Y + innerRectangle.Height * 0.1 &&
                outerRectangle.X + outerRectangle.Width + innerRectangle.Width * 0.1 > innerRectangle.X + innerRectangle.Width &&
                outerRectangle.Y + outerRectangle.Height + innerRectangle.Height * 0.1 > innerRectangle.Y + innerRectangle.Height;
        }
    }
}
