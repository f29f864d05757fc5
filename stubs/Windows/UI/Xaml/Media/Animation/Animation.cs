// Stand-in for the phone platform: shapes, brushes, geometry and storyboards. Nothing is drawn: a
// storyboard ends at once and raises Completed.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Media.Animation
{
    public enum EasingMode
    {
        EaseOut = 0,
        EaseIn = 1,
        EaseInOut = 2,
    }

    public class EasingFunctionBase : DependencyObject
    {
        public EasingMode EasingMode { get; set; }
    }

    public sealed class BackEase : EasingFunctionBase { }

    public struct KeyTime
    {
        public TimeSpan TimeSpan;

        public static KeyTime FromTimeSpan(TimeSpan timeSpan)
        {
            return new KeyTime { TimeSpan = timeSpan };
        }
    }

    public class DoubleKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }
        public double Value { get; set; }
    }

    public sealed class EasingDoubleKeyFrame : DoubleKeyFrame
    {
        public EasingFunctionBase EasingFunction { get; set; }
    }

    public class Timeline : DependencyObject
    {
        public event EventHandler<object> Completed;

        internal void RaiseCompleted()
        {
            Completed?.Invoke(this, null);
        }
    }

    public sealed class DoubleAnimationUsingKeyFrames : Timeline
    {
        public IList<DoubleKeyFrame> KeyFrames { get; } = new List<DoubleKeyFrame>();
    }

    [Markup.ContentProperty(Name = "Children")]
    public sealed class Storyboard : Timeline
    {
        public IList<Timeline> Children { get; } = new List<Timeline>();

        public static void SetTarget(Timeline timeline, DependencyObject target) { }

        public static void SetTargetProperty(Timeline element, string path) { }

        /// <summary>Nothing is drawn: the storyboard ends at once, on the UI thread.</summary>
        public void Begin()
        {
            Core.CoreDispatcher.Current.RunAsync(Core.CoreDispatcherPriority.Normal, RaiseCompleted);
        }

        public void Stop() { }
    }
}

namespace Windows.UI.Xaml.Media
{
    public class Geometry : DependencyObject { }

    public sealed class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
    }

    public sealed class CompositeTransform : Transform
    {
        public double TranslateX { get; set; }
        public double TranslateY { get; set; }
    }

    public class TileBrush : Brush { }

    public sealed class ImageBrush : TileBrush
    {
        public ImageSource ImageSource { get; set; }
    }
}

namespace Windows.UI.Xaml.Media.Imaging
{
    public sealed class RenderTargetBitmap : ImageSource
    {
        public IAsyncAction RenderAsync(UIElement element)
        {
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}

namespace Windows.UI.Xaml.Shapes
{
    public class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }

    public sealed class Rectangle : Shape { }
}
