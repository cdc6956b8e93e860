// Stand-in for the LoadingAnimation control of the Blacklight.Controls Silverlight library,
// which can't be had: a ring of dots that turns from Begin until Stop.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Blacklight.Controls
{
    public class LoadingAnimation : UserControl
    {
        private const int DOT_COUNT = 8;
        private const double RING_SIZE = 40;
        private const double DOT_SIZE = 8;

        private readonly Storyboard _Spin = new Storyboard();

        public LoadingAnimation()
        {
            // The dots lie on a circle, each one darker than the one before, so that turning the
            // ring shows a running trail.
            Canvas ring = new Canvas();
            ring.Width = RING_SIZE;
            ring.Height = RING_SIZE;
            double radius = (RING_SIZE - DOT_SIZE) / 2;
            for (int i = 0; i < DOT_COUNT; i++)
            {
                double angle = 2 * Math.PI * i / DOT_COUNT;
                Ellipse dot = new Ellipse();
                dot.Width = DOT_SIZE;
                dot.Height = DOT_SIZE;
                dot.Fill = new SolidColorBrush(Colors.Gray);
                dot.Opacity = (i + 1.0) / DOT_COUNT;
                Canvas.SetLeft(dot, radius + radius * Math.Cos(angle));
                Canvas.SetTop(dot, radius + radius * Math.Sin(angle));
                ring.Children.Add(dot);
            }

            RotateTransform rotation = new RotateTransform();
            rotation.CenterX = RING_SIZE / 2;
            rotation.CenterY = RING_SIZE / 2;
            ring.RenderTransform = rotation;

            DoubleAnimation turn = new DoubleAnimation();
            turn.From = 0;
            turn.To = 360;
            turn.Duration = new Duration(TimeSpan.FromSeconds(1));
            turn.RepeatBehavior = RepeatBehavior.Forever;
            Storyboard.SetTarget(turn, rotation);
            Storyboard.SetTargetProperty(turn, new PropertyPath("Angle"));
            _Spin.Children.Add(turn);

            Content = ring;
        }

        public void Begin()
        {
            _Spin.Begin();
        }

        public void Stop()
        {
            _Spin.Stop();
        }
    }
}
