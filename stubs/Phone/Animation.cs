// A plain stand-in of the phone's System.Windows.Media.Animation on virtual time: a begun storyboard
// moves its DoubleAnimations' target properties a step each frame of 1/30 s.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System.Windows.Media.Animation
{
    public enum ClockState { Active, Filling, Stopped }

    public struct RepeatBehavior
    {
        public bool HasForever { get; private set; }

        public static RepeatBehavior Forever { get { return new RepeatBehavior { HasForever = true }; } }
    }

    public class Timeline
    {
        internal string TargetName, TargetProperty;
        internal FrameworkElement Scope;

        /// <summary>
        /// A nullable TimeSpan here, where Silverlight's Timeline.Duration is the Duration struct;
        /// null stands for an unset duration.
        /// </summary>
        public TimeSpan? Duration { get; set; }
        public RepeatBehavior RepeatBehavior { get; set; }
        public event EventHandler Completed;

        internal void RaiseCompleted()
        {
            if (Completed != null) Completed(this, EventArgs.Empty);
        }
    }

    public class DoubleAnimation : Timeline
    {
        object target;
        PropertyInfo property;
        double before, from, to;

        public double? From { get; set; }
        public double? To { get; set; }
        public double? By { get; set; }

        internal void Start(string storyboardTarget)
        {
            target = Scope.FindName(TargetName ?? storyboardTarget);
            property = target.GetType().GetProperty(TargetProperty);
            before = (double)property.GetValue(target);
            from = From ?? before;
            to = To ?? from + (By ?? 0);
        }

        internal void Step(double seconds, bool forever)
        {
            double length = Duration.Value.TotalSeconds;
            double progress = forever ? seconds % length / length : Math.Min(1, seconds / length);
            property.SetValue(target, from + (to - from) * progress);
        }

        internal void Restore() { property.SetValue(target, before); }
    }

    public class Storyboard : Timeline
    {
        static readonly List<Storyboard> running = new List<Storyboard>();
        ClockState state = ClockState.Stopped;
        int frames;

        public List<Timeline> Children { get; } = new List<Timeline>();

        IEnumerable<DoubleAnimation> Animations { get { return Children.OfType<DoubleAnimation>(); } }

        internal static bool AnyEnding { get { return running.Any(s => !s.RepeatBehavior.HasForever); } }

        public static void SetTargetName(Timeline element, string name) { element.TargetName = name; }

        public static void SetTargetProperty(Timeline element, string path) { element.TargetProperty = path; }

        public ClockState GetCurrentState() { return state; }

        public void Begin()
        {
            foreach (DoubleAnimation animation in Animations) animation.Start(TargetName);
            frames = 0;
            state = ClockState.Active;
            if (!running.Contains(this)) running.Add(this);
        }

        /// <summary>Puts the values back as they were before Begin.</summary>
        public void Stop()
        {
            if (state == ClockState.Stopped) return;
            foreach (DoubleAnimation animation in Animations) animation.Restore();
            state = ClockState.Stopped;
            running.Remove(this);
        }

        internal static void StepAll()
        {
            foreach (Storyboard storyboard in running.ToArray()) storyboard.Step();
        }

        void Step()
        {
            // Time here is frames counted at 30 per second, each frame added when the host calls
            // CompositionTarget.RaiseFrame, not the wall clock that the phone's animations follow.
            double seconds = ++frames / 30.0;
            double end = (Duration ?? Animations.Max(a => a.Duration.Value)).TotalSeconds;
            bool forever = RepeatBehavior.HasForever;
            foreach (DoubleAnimation animation in Animations) animation.Step(seconds, forever);
            if (forever || seconds < end - 1e-9) return;
            // at its end the values hold
            state = ClockState.Filling;
            running.Remove(this);
            RaiseCompleted();
        }
    }
}
