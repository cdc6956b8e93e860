/*
 * Exposes CodingSettings.Current through an instance property that reads it again on each access.
 */
namespace CodingClient
{
    public class CodingSettingsWrapper
    {
        public CodingSettingsWrapper() { }

        public CodingSettings CodingSettingsRef
        {
            get { return CodingSettings.Current; }
        }
    }
}
