/*
 * Declares the handler type that matches the signature of
 * InterfaceThread_OnRequestResultRetrieved.
 */
namespace Bratadex.Http.Thread
{
    public delegate void RequestResultRetrievedHandler(object sender, CRequestResultRetrievedEventArgs e);
}
