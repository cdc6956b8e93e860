/*
 * Shows an animated busy indicator whose parts come from its control template: a looping
 * storyboard of color animations, a fade storyboard and a root grid. OnApplyTemplate looks up
 * those parts, recolors the loading animation's three-keyframe color animations with
 * RectNormalFill and RectPeakFill, and starts the loop when AutoPlay is set. Begin, Pause, Resume
 * and Stop drive that storyboard and keep AnimationState in step. FadeIn and FadeOut reuse one
 * fade storyboard by changing its target opacity. Each of these methods does nothing until the
 * template has supplied the part it uses.
 */
namespace CodingClient
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// These names must match the x:Name values in the control template, because OnApplyTemplate
    /// fetches the parts by these strings.
    /// </summary>
    [TemplatePartAttribute(Name = "loadingAnimation", Type = typeof(Storyboard))]
    [TemplatePartAttribute(Name = "fadeAnimation", Type = typeof(Storyboard))]
    [TemplatePartAttribute(Name = "layoutRoot", Type = typeof(Grid))]
    public class BusyWaitControl : ContentControl
    {
        /// <summary>
        /// Stays null until OnApplyTemplate finds a "loadingAnimation" part; every playback method
        /// checks for null first.
        /// </summary>
        private Storyboard loadingAnimation;
        private Grid layoutRoot;

        private Storyboard fadeAnimation;

        /// <summary>
        /// Changes only through this control's methods, so it does not reflect a storyboard that
        /// was started or stopped by any other means.
        /// </summary>
        private AnimationState animationState;

        /// <summary>
        /// Read only in OnApplyTemplate, so setting it after the template has been applied does not
        /// start the animation.
        /// </summary>
        private bool autoPlay;

        // using a DependencyProperty as the backing store for RectPeakFill.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RectPeakFillProperty =
            DependencyProperty.Register("RectPeakFill", typeof(Brush), typeof(BusyWaitControl), null);

        // using a DependencyProperty as the backing store for RectNormalFill.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RectNormalFillProperty =
            DependencyProperty.Register("RectNormalFill", typeof(Brush), typeof(BusyWaitControl), null);

        // using a DependencyProperty as the backing store for RectStroke.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RectStrokeProperty =
            DependencyProperty.Register("RectStroke", typeof(Brush), typeof(BusyWaitControl), null);

        // using a DependencyProperty as the backing store for RectStrokeThickness.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RectStrokeThicknessProperty =
            DependencyProperty.Register("RectStrokeThickness", typeof(int), typeof(BusyWaitControl), null);

        /// <summary>
        /// Makes the control take its style and template from the theme resource keyed by this
        /// type.
        /// </summary>
        public BusyWaitControl()
        {
            this.DefaultStyleKey = typeof(BusyWaitControl);
        }

        [Category("Loading Animation Properties")]
        [Description("The peak fill for the little rects.")]
        public Brush RectPeakFill
        {
            get { return (Brush)this.GetValue(RectPeakFillProperty); }
            set { this.SetValue(RectPeakFillProperty, value); }
        }

        [Category("Loading Animation Properties")]
        [Description("The normal fill for the little rects.")]
        public Brush RectNormalFill
        {
            get { return (Brush)this.GetValue(RectNormalFillProperty); }
            set { this.SetValue(RectNormalFillProperty, value); }
        }

        [Category("Loading Animation Properties")]
        [Description("The stroke for the little rects.")]
        public Brush RectStroke
        {
            get { return (Brush)this.GetValue(RectStrokeProperty); }
            set { this.SetValue(RectStrokeProperty, value); }
        }

        [Category("Loading Animation Properties")]
        [Description("The stroke thickness for the little rects.")]
        public int RectStrokeThickness
        {
            get { return (int) this.GetValue(RectStrokeThicknessProperty); }
            set { this.SetValue(RectStrokeThicknessProperty, value); }
        }

        [Category("Loading Animation Properties")]
        [Description("Whether the animation auto plays.")]
        public bool AutoPlay
        {
            // This is a plain field with no dependency property, so it cannot be bound or styled.
            get { return this.autoPlay; }
            set { this.autoPlay = value; }
        }

        public AnimationState AnimationState
        {
            get { return this.animationState; }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // GetTemplateChild gives null when the part is missing; the cast then yields null, but
            // a part of another type throws.
            this.loadingAnimation = (Storyboard)GetTemplateChild("loadingAnimation");

            if (this.loadingAnimation != null)
            {
                // Each color animation with exactly three keyframes pulses normal, peak, normal.
                // Both fills must be SolidColorBrush instances, because a null fill throws on
                // .Color and any other brush type throws on the cast.
                foreach (Timeline sb in from x in this.loadingAnimation.Children orderby x.BeginTime ascending select x)
                {
                    ColorAnimationUsingKeyFrames ck = sb as ColorAnimationUsingKeyFrames;
                    if (ck != null && 3 == ck.KeyFrames.Count)
                    {
                        ck.KeyFrames[0].Value = ((SolidColorBrush)this.RectNormalFill).Color;
                        ck.KeyFrames[1].Value = ((SolidColorBrush)this.RectPeakFill).Color;
                        ck.KeyFrames[2].Value = ((SolidColorBrush)this.RectNormalFill).Color;
                    }
                }

                // Autoplay starts the storyboard as Begin does, and AnimationState says so.
                if (this.autoPlay)
                {
                    this.animationState = AnimationState.Playing;
                    this.loadingAnimation.Begin();
                }
            }

            // The fade storyboard is looked up after the loading logic, so FadeIn and FadeOut work
            // even when the template has no loading animation.
            this.layoutRoot = (Grid)GetTemplateChild("layoutRoot");
            this.fadeAnimation = (Storyboard)GetTemplateChild("fadeAnimation");
        }

        /// <summary>
        /// The fade storyboard's first child must be a DoubleAnimation; its target value is set to
        /// 0 before the storyboard starts.
        /// </summary>
        public void FadeOut()
        {
            if (this.fadeAnimation != null)
            {
                ((DoubleAnimation)this.fadeAnimation.Children[0]).To = 0;
                this.fadeAnimation.Begin();
            }
        }

        /// <summary>
        /// Mirrors FadeOut with a target value of 1.
        /// </summary>
        public void FadeIn() 
        {
            if (this.fadeAnimation != null)
            {
                ((DoubleAnimation)this.fadeAnimation.Children[0]).To = 1;
                this.fadeAnimation.Begin();
            }
        }

        /// <summary>
        /// The state changes only when the storyboard exists, so before the template is applied
        /// AnimationState keeps its previous value.
        /// </summary>
        public void Begin()
        {
            if (this.loadingAnimation != null)
            {
                this.animationState = AnimationState.Playing;
                this.loadingAnimation.Begin();
            }
        }

        /// <summary>
        /// Pause and Resume only set the state and forward the call to the storyboard; neither
        /// checks the current state first.
        /// </summary>
        public void Pause()
        {
            if (this.loadingAnimation != null)
            {
                this.animationState = AnimationState.Paused;
                this.loadingAnimation.Pause();
            }
        }

        public void Resume()
        {
            if (this.loadingAnimation != null)
            {
                this.animationState = AnimationState.Playing;
                this.loadingAnimation.Resume();
            }
        }

        /// <summary>
        /// Stop sets the state to Stopped and stops the storyboard.
        /// </summary>
        public void Stop()
        {
            if (this.loadingAnimation != null)
            {
                this.animationState = AnimationState.Stopped;
                this.loadingAnimation.Stop();
            }
        }
    }
}
