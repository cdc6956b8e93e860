/*
 * Declares what a category exposes: its question and order, the codes typed to pick it, exclusive
 * and deleted flags, and captions looked up by language ID.
 */
namespace CodingClient
{
    /// <summary>
    /// A category of a question's code frame (Modality, and TargetModality which forwards to one).
    /// </summary>
    public interface IModality
    {
        long QuestionID { get; set; }
        Question Question { get; set; }
        long ModalityID { get; set; }
        int Order { get; set; }

        string EntryCode { get; set; }
        string ImplicitEntryCode { get; set; }
        /// <summary>
        /// Getter only, unlike the two entry codes above, so callers can only read it through this
        /// interface.
        /// </summary>
        string PresentableEntryCode { get; }

        bool IsExclusive { get; set; }
        bool IsDeleted { get; set; }

        string LocalisedShortCaption { get; }
        void AddCaption(ModalityCaption caption);
        bool ContainsLocalisedCaption(long languageID);
        bool TryGetLocalisedCaption(long languageID, out ModalityCaption caption);
        ModalityCaption GetLocalisedCaption(long languageID);
        string GetLocalisedShortCaption(long languageID);
    }
}
