// Stand-in for the phone platform: shapes, brushes, geometry and storyboards. Nothing is drawn: a
// storyboard ends at once, leaves its key-frame animations' targets at their last key frame's
// values and raises Completed.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Media.Animation
{
    public enum ClockState
    {
        Active = 0,
        Filling = 1,
        Stopped = 2,
    }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; }
        public TimeSpan TimeSpan;
    }

    /// <summary>
    /// Unlike the platform, which moves the target property from From to To over Duration, this
    /// stub's DoubleAnimation sets nothing: it keeps the base EndValue of null, so a storyboard
    /// leaves its target unchanged.
    /// </summary>
    public sealed class DoubleAnimation : Timeline
    {
        public Duration Duration { get; set; }
        public double? From { get; set; }
        public double? To { get; set; }
    }

    public class ObjectKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }
        public object Value { get; set; }
    }

    public sealed class DiscreteObjectKeyFrame : ObjectKeyFrame { }

    public sealed class ObjectAnimationUsingKeyFrames : Timeline
    {
        public IList<ObjectKeyFrame> KeyFrames { get; } = new List<ObjectKeyFrame>();

        internal override object EndValue
        {
            get { return KeyFrames.Count == 0 ? null : KeyFrames[KeyFrames.Count - 1].Value; }
        }
    }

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

        internal DependencyObject Target { get; set; }
        internal string TargetProperty { get; set; }

        /// <summary>The value a key-frame animation leaves its target's property at: its last key frame's.</summary>
        internal virtual object EndValue
        {
            get { return null; }
        }

        internal void RaiseCompleted()
        {
            Completed?.Invoke(this, null);
        }
    }

    public sealed class DoubleAnimationUsingKeyFrames : Timeline
    {
        public IList<DoubleKeyFrame> KeyFrames { get; } = new List<DoubleKeyFrame>();

        internal override object EndValue
        {
            get { return KeyFrames.Count == 0 ? null : (object)KeyFrames[KeyFrames.Count - 1].Value; }
        }
    }

    [Markup.ContentProperty(Name = "Children")]
    public sealed class Storyboard : Timeline
    {
        public IList<Timeline> Children { get; } = new List<Timeline>();

        public static void SetTarget(Timeline timeline, DependencyObject target)
        {
            timeline.Target = target;
        }

        public static void SetTargetProperty(Timeline element, string path)
        {
            element.TargetProperty = path;
        }

        private ClockState state = ClockState.Stopped;

        /// <summary>Nothing is drawn: the storyboard ends at once (after the current UI work) and holds its end.</summary>
        public void Begin()
        {
            state = ClockState.Active;
            Core.CoreDispatcher.Current.RunAsync(Core.CoreDispatcherPriority.Normal, () =>
            {
                if (state == ClockState.Active)
                {
                    state = ClockState.Filling;
                    foreach (var animation in Children)
                    {
                        ApplyEndValue(animation);
                    }
                    RaiseCompleted();
                }
            });
        }

        /// <summary>A key-frame animation sets its target's property (a path such as "(UIElement.Visibility)") to its end value.</summary>
        private void ApplyEndValue(Timeline animation)
        {
            object target = animation.Target ?? Target;
            // Only parenthesised Owner.Property steps are read, so
            // "(UIElement.RenderTransform).(CompositeTransform.TranslateY)" gives RenderTransform,
            // then TranslateY; other path forms, such as indexers, are skipped, and a property
            // that reflection cannot find is passed over silently, where the platform raises an
            // error.
            var steps = Regex.Matches(animation.TargetProperty ?? TargetProperty ?? "", @"\(\w+\.(\w+)\)");
            var value = animation.EndValue;
            for (var i = 0; value != null && target != null && i < steps.Count; i++)
            {
                var property = target.GetType().GetProperty(steps[i].Groups[1].Value);
                if (i == steps.Count - 1)
                {
                    property?.SetValue(target, value);
                }
                target = property?.GetValue(target);
            }
        }

        /// <summary>
        /// Unlike the platform, where stopping returns animated properties to their base values,
        /// this only marks the state: end values already applied stay, though a Stop before the
        /// queued work runs keeps Begin from applying them or raising Completed.
        /// </summary>
        public void Stop()
        {
            state = ClockState.Stopped;
        }

        public ClockState GetCurrentState()
        {
            return state;
        }
    }
}

namespace Windows.UI.Xaml.Media
{
    public class Geometry : DependencyObject { }

    /// <summary>Path markup is kept as written; nothing is drawn.</summary>
    public sealed class PathGeometry : Geometry
    {
        internal string Markup { get; set; }
    }

    public sealed class GradientStop : DependencyObject
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    public sealed class LinearGradientBrush : Brush
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public IList<GradientStop> GradientStops { get; } = new List<GradientStop>();
    }

    public sealed class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
    }

    public sealed class CompositeTransform : Transform
    {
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
            // Completes at once and captures nothing, unlike the platform, which renders the
            // element into the bitmap.
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}

namespace Windows.UI.Xaml.Shapes
{
    public class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
        public double StrokeThickness { get; set; }
        public Stretch Stretch { get; set; }
    }

    public sealed class Rectangle : Shape { }

    public sealed class Path : Shape
    {
        public Geometry Data { get; set; }
    }
}
