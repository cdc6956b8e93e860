namespace CodingClient
{
    /// <summary>
    /// Why a click on a category was refused (App.AreWeIgnoring); GridCodingView shows the matching
    /// message.
    /// </summary>
    public enum IgnoredClickReason
    {
        UNSPECIFIED,
        BAD_SELECTION,
        MAX_RESPONSES,
        UNSAVED_DDL,
        ALREADY_SELECTED,
    }
}
