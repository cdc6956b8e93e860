namespace CodingClient
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A coding session of an agent, as the history lists it (Session, and SessionVM which wraps one).
    /// </summary>
    public interface ISession
    {
        long SessionID { get; set; }
        long AgentID { get; set; }
        Agent Agent { get; set; }
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        bool TimedOut { get; set; }

        List<Command> Commands { get; }
    }
}
