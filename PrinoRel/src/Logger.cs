namespace PrinoRel
{
    /// <summary>
    /// The log that Form1 is handed at construction. Program passes null and Form1 only keeps it,
    /// so the class carries no members of its own.
    /// </summary>
    public class Logger
    {
    }
}
