// Stand-in for the Internet Explorer automation library (SHDocVw), which exists only on Windows.
// It declares the one member the program reads of a browser window; nothing here drives a browser.
namespace SHDocVw
{
    /// <summary>An Internet Explorer window, as the browser-launch code casts its event sender to it.</summary>
    public interface InternetExplorer
    {
        /// <summary>The address the window is showing.</summary>
        string LocationURL { get; }
    }
}
