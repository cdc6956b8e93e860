namespace CodingClient
{
    /// <summary>
    /// Where BusyWaitControl's animation stands; it is Stopped until it is begun.
    /// </summary>
    public enum AnimationState
    {
        Stopped,
        Playing,
        Paused,
    }
}
