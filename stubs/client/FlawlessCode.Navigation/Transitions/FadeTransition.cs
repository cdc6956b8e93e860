// Stand-in for the FadeTransition of the FlawlessCode.Navigation Silverlight library, which
// can't be had: the page being left fades out while the page being shown fades in.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace FlawlessCode.Navigation.Transitions
{
    public class FadeTransition
    {
        private readonly TimeSpan _Duration;

        public FadeTransition(TimeSpan duration)
        {
            _Duration = duration;
        }

        /// <summary>
        /// Adds toPage to root and fades it in; fromPage, when root holds it, fades out and is
        /// removed from root. completed runs when both fades have ended.
        /// </summary>
        internal void Run(Panel root, UIElement fromPage, UIElement toPage, Action completed)
        {
            Storyboard fade = new Storyboard();
            bool isLeaving = null != fromPage && fromPage != toPage && root.Children.Contains(fromPage);
            if (isLeaving)
            {
                fade.Children.Add(FadeTo(fromPage, 0));
            }
            if (!root.Children.Contains(toPage))
            {
                toPage.Opacity = 0;
                root.Children.Add(toPage);
            }
            fade.Children.Add(FadeTo(toPage, 1));

            fade.Completed += delegate
            {
                if (isLeaving)
                {
                    root.Children.Remove(fromPage);
                }
                completed();
            };
            fade.Begin();
        }

        private DoubleAnimation FadeTo(UIElement page, double opacity)
        {
            DoubleAnimation animation = new DoubleAnimation();
            animation.To = opacity;
            animation.Duration = new Duration(_Duration);
            Storyboard.SetTarget(animation, page);
            Storyboard.SetTargetProperty(animation, new PropertyPath("Opacity"));
            return animation;
        }
    }
}
