/*
 * Holds the text, sender and settings pointer for a notification mail.
 */
namespace VELRINIX
{
    public class NotifyMailParam
    {
        public string subject;
        public string body;
        public string mailFrom;
        public unsafe NotifyMailSettings* settings;
    }
}
