namespace CodingClient
{
    /// <summary>
    /// What an element of the questionnaire is, as QuestionConverters reads it from the service's
    /// XML. The commands write it back as the member's name in lower case.
    /// </summary>
    public enum ElementType
    {
        Unspecified,
        Chapter,
        Question,
        Loop,
    }
}
