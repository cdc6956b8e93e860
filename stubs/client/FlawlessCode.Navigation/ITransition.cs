// Stand-in for the ITransition interface of the FlawlessCode.Navigation Silverlight library,
// which can't be had. Every page that NavigationHelper shows implements it; Activate is called
// once the page is shown.
namespace FlawlessCode.Navigation
{
    public interface ITransition
    {
        void Activate();
    }
}
