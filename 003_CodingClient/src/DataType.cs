namespace CodingClient
{
    /// <summary>
    /// The kind of answer a coding command changes. The commands send it to the service as a number
    /// (their DataType element) and the coding history brings it back as one (its DataType
    /// attribute), so the numbers are part of the exchange with the service.
    /// </summary>
    public enum DataType
    {
        QT_OPEN = 1,
        QT_CLOSED = 2,
        QT_NUMERIC = 3,
        QT_DATE = 4,
    }
}
