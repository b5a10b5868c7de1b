using System.Configuration;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// Sets the CInterface statics from the program's config file (appSettings): ServiceDomain is
    /// the storage service's base address, UserAgent the User-Agent sent, InternetProtocol the
    /// Protocol character ('1' uses ProxyName, '2' no proxy) and ProxyName the proxy.
    /// </summary>
    public static class CInterfaceConnectionSettings
    {
        public static void ApplyAppSettings()
        {
            CInterface.Domain = ConfigurationManager.AppSettings["ServiceDomain"];
            CInterface.UserAgent = ConfigurationManager.AppSettings["UserAgent"];
            string strProtocol = ConfigurationManager.AppSettings["InternetProtocol"];
            CInterface.Protocol = string.IsNullOrEmpty(strProtocol) ? '\0' : strProtocol[0];
            CInterface.ProxyName = ConfigurationManager.AppSettings["ProxyName"];
        }
    }
}
