namespace CodingClient
{
    /// <summary>
    /// The role of an agent on a coding project, read as a number from the projects' XML (the role
    /// attribute of a Role). A supervisor sees the coding history of every agent of the project.
    /// </summary>
    public enum AgentProjectRoles
    {
        eAgent = 0,
        eSupervisor = 1,
    }
}
