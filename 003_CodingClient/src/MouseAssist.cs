using System.Windows;
using System.Windows.Input;

namespace CodingClient
{
    /// <summary>
    /// Remembers where the mouse last moved over an element, in the coordinates of the
    /// application's root visual, so a message can be shown there when nothing has the focus.
    /// </summary>
    public class MouseAssist
    {
        protected Point m_Current = new Point(0, 0);

        public MouseAssist(UIElement element)
        {
            element.MouseMove += new MouseEventHandler(element_MouseMove);
        }

        public Point Current
        {
            get { return m_Current; }
        }

        private void element_MouseMove(object sender, MouseEventArgs e)
        {
            // Null asks for the position relative to the root of the application's content.
            m_Current = e.GetPosition(null);
        }
    }
}
