namespace CodingClient
{
    /// <summary>
    /// The type of a question, as QuestionConverters reads it from the service's XML. The commands
    /// write it back as the member's name in lower case, so the names are part of the exchange.
    /// </summary>
    public enum QuestionType
    {
        Unspecified,
        Open,
        Closed,
        Numeric,
        DateTime,
        Probability,
        Table,
        Iteration,
        Preliminary,
        NumericLoop,
    }
}
