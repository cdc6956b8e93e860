// Stand-in for the NavigationHelper of the FlawlessCode.Navigation Silverlight library, which
// can't be had. The application registers its root container and its pages by number once;
// Navigate then shows the asked page in that container through a transition.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FlawlessCode.Navigation.Transitions;

namespace FlawlessCode.Navigation
{
    public static class NavigationHelper
    {
        private static Panel _Root;
        private static IDictionary<int, UIElement> _Pages;

        /// <summary>
        /// Called once by the application: root is the container the pages are shown in, pages
        /// maps each view number to its page. The dictionary is kept, not copied, so pages added
        /// to it later can be navigated to as well.
        /// </summary>
        public static void Register(Panel root, IDictionary<int, UIElement> pages)
        {
            _Root = root;
            _Pages = pages;
        }

        /// <summary>
        /// Shows the page registered for toView in place of the one registered for fromView, and
        /// calls the shown page's Activate once the transition has ended.
        /// </summary>
        public static void Navigate(FadeTransition transition, int toView, int fromView)
        {
            UIElement fromPage;
            _Pages.TryGetValue(fromView, out fromPage);
            UIElement toPage = _Pages[toView];

            transition.Run(_Root, fromPage, toPage, delegate
            {
                ITransition page = toPage as ITransition;
                if (null != page)
                {
                    page.Activate();
                }
            });
        }
    }
}
