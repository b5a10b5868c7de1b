// Event delegates that the callers name and no file declared, each in the namespace its callers
// use, with the event data class its raise method passes.
namespace Bratadex.Delegate
{
    /// <summary>
    /// Each event data type is written from global:: so that it resolves from the root namespace,
    /// and a name such as EventArgs can't be taken for the namespace of the same name that sits
    /// beside this delegate.
    /// </summary>
    public delegate void ButtonCommandHandler(object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e);
    /// <summary>
    /// Both page delegates take the same event data, but they are separate delegate types, so a
    /// handler instance of one can't be assigned to an event of the other without wrapping it.
    /// </summary>
    public delegate void CurrPageChangedHandler(object sender, global::Bratadex.EventArgs.CPageChangedEventArgs e);
    public delegate void LastPageChangedHandler(object sender, global::Bratadex.EventArgs.CPageChangedEventArgs e);
    public delegate void MenuButtonCommandHandler(object sender, global::Bratadex.EventArgs.CMenuButtonCommandEventArgs e);
    public delegate void PreviewFileHandler(object sender, global::Bratadex.EventArgs.CPreviewFileEventArgs e);
    public delegate void SearchEmployeeHandler(object sender, global::Bratadex.EventArgs.CSearchEmployeeEventArgs e);
    public delegate void ThumbnailSelectedHandler(object sender, global::Bratadex.EventArgs.CThumbnailSelectedEventArgs e);
    /// <summary>
    /// Afx.Delegate declares another VELRINIXErrorHandler that takes a message code and a parameter
    /// instead of a sender and event data, so a file that imports both namespaces must qualify the
    /// name.
    /// </summary>
    public delegate void VELRINIXErrorHandler(object sender, global::Bratadex.EventArgs.CFBSErrorEventArgs e);
    public delegate void VELRINIXFileLinkClickedHandler(object sender, global::Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e);
}

namespace Bratadex
{
    /// <summary>
    /// This file has no using directives, so these unqualified event data types must lie in
    /// Bratadex or in the global namespace.
    /// </summary>
    public delegate void GridRowLayoutedHandler(object sender, CGridRowLayoutedEventArgs e);
    public delegate void GridRowCommandedHandler(object sender, CGridRowCommandedEventArgs e);
}

namespace Bratadex.Message
{
    public delegate void VELRINIXMessageHandler(object sender, CFBSMessageEventArgs e);
}

namespace Bratadex.VELRINIXCopy
{
    public delegate void CCopyFilesEventHandler(object sender, CCopyFilesEventArgs e);
}

namespace Bratadex.VELRINIXEventHandler
{
    public delegate void RegistrationCompletedHandler(object sender, global::Bratadex.VELRINIXEventArgs.CRegistrationCompletedEventArgs e);
}

namespace Bratadex.VELRINIX
{
    public delegate void HostsUpdaterEventHandler(object sender, global::Bratadex.VELRINIX.Event.HostsUpdaterEventArgs e);
}

namespace VELRINIX
{
    public delegate void CTabButtonClickHandler(object sender, CTabButtonClickEventArgs e);
    public delegate void DeleteStateServiceEventHandler();
    public delegate void VELRINIXDeleteStateFormRenderHandler(int iPageOffset);
    public delegate void AccountDictionaryEventHandler(object sender, AccountDictionaryEventArgs e);
    /// <summary>
    /// The pointer parameter means this delegate can only be invoked from unsafe code, and
    /// LoginData must be an unmanaged type.
    /// </summary>
    public unsafe delegate void VELRINIXActionFormSuccessHandler(LoginData* loginData);
    public delegate void VELRINIXActionFormFailureHandler();
    public delegate void FBSPROP0230_GetFoldersEventHandler(object sender, FBSPROP0230_GetFoldersEventArgs e);
    public delegate void FBSPROP0231_GetManualbackupFolderEventHandler(object sender, FBSPROP0231_GetManualbackupFolderEventArgs e);

    /// <summary>Tab click of the address book: carries the filter of the clicked tab.</summary>
    public class CTabButtonClickEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Only the constructor sets this field and Filter has no setter, so the filter stays fixed
        /// for the life of the event.
        /// </summary>
        private global::Bratadex.Http.VELRINIX.AddressBookFilter m_enumFilter;

        public CTabButtonClickEventArgs(global::Bratadex.Http.VELRINIX.AddressBookFilter enumFilter)
        {
            m_enumFilter = enumFilter;
        }

        public global::Bratadex.Http.VELRINIX.AddressBookFilter Filter
        {
            get { return m_enumFilter; }
        }
    }
}

namespace Afx.Delegate
{
    /// <summary>
    /// Unlike Bratadex.Http.Thread.RequestResultRetrievedHandler, this delegate types its sender as
    /// CAsyncHttp, which raises it with RequestResultRetrievedEventArgs.
    /// </summary>
    public delegate void RequestResultRetrievedHandler(global::Bratadex.Http.VELRINIX.CAsyncHttp sAsyncHttp, global::Bratadex.Http.Thread.RequestResultRetrievedEventArgs e);
    public delegate void VELRINIXErrorHandler(int nMessageCode, string strParam);
}
