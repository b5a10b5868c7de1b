using System.Collections;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// Reads values the My Number CSV interfaces need from a reply's collected headers.
    /// </summary>
    public static class CCommon
    {
        /// <summary>
        /// The export warning code of a CSV export reply, carried in X-VELRINIX-Error-Code (the
        /// only code header the request collects); 0 when there is none.
        /// </summary>
        public static int MyNumberEmployeeCsvExportWarning(Hashtable htResponseHeader)
        {
            return global::VELRINIX.Module1.GetResponseMessageCode(htResponseHeader);
        }
    }
}
