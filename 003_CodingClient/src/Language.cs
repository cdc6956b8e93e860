/*
 * Plain record of one language: its ID, name, abbreviation and whether it is the default.
 */
namespace CodingClient
{
    public class Language
    {
        public long LanguageID { get; set; }
        public string LanguageName { get; set; }
        public string Abbreviation { get; set; }
        public bool IsDefault { get; set; }
    }
}
