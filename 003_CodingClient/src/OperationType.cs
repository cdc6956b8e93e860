namespace CodingClient
{
    /// <summary>
    /// The operation a command of the coding history recorded (its Type attribute). The client
    /// names none of the service's values: it keeps the number as it came.
    /// </summary>
    public enum OperationType
    {
    }
}
