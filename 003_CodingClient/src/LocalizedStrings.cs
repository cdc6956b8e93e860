using CodingClient.Resources;

namespace CodingClient
{
    /// <summary>
    /// Gives XAML bindings the client's strings, for example
    /// {Binding Strings.ui_FromDateLabel, Source={StaticResource LocalResources}}. All instances
    /// share one Res, so Res.Refresh updates every binding after a change of culture.
    /// </summary>
    public class LocalizedStrings
    {
        private static readonly Res _Strings = new Res();

        public Res Strings
        {
            get { return _Strings; }
        }
    }
}
