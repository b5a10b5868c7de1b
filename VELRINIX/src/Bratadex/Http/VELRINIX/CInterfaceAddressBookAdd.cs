/*
 * Sends a new address book entry to /service/velrinix/adr as a POST. The body is the string
 * produced by the assigned CAddressBookAddRoot's ToString, sent with an application/xml content
 * type. OnRequest refuses to build the request unless both a session id and an AddressBook object
 * are set. No response data type is named, unlike the GET interfaces.
 */
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      アドレス帳情報登録(POST)
        /service/velrinix/adr

    ******************************************************/

    public class CInterfaceAddressBookAdd : CInterface
    {
	    private	string          m_strSessionId;
	    private	string          m_strTerminalAuthId;

	    /// <summary>
	    /// Payload for the POST. It must be non-null by the time OnRequest runs.
	    /// </summary>
	    private	CAddressBookAddRoot m_AddressBook;


        public CInterfaceAddressBookAdd()
        {
		    m_strSessionId		= null;
		    m_strTerminalAuthId	= null;

		    m_AddressBook		= null;
	    }



        public	string          SessionId
        {
            get{return this.m_strSessionId;}
            set{this.m_strSessionId = value;}
        }
        public	string          TerminalAuthId
        {
            get { return this.m_strTerminalAuthId; }
            set { this.m_strTerminalAuthId = value; }
        }

        public CAddressBookAddRoot AddressBook
        {
            get { return this.m_AddressBook; }
            set { this.m_AddressBook = value; }
        }



	    protected override bool OnRequest()
        {
    	    if(!base.OnRequest()) return false;

            if (string.IsNullOrEmpty(this.m_strSessionId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            // A missing payload is rejected with the same InvalidArgment status as a missing
            // session id.
            if(this.m_AddressBook == null){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            this.m_RequestParam.InterfaceUri		= "/service/velrinix/adr";
	        this.m_RequestParam.RequestMethod		= RequestMethod.POST;
            // UploadString mode pairs with RequestBodyString below: the body is sent as one
            // prepared string rather than as form fields.
            this.m_RequestParam.RequestBodyMode		= RequestBodyMode.UploadString;
	        // Null here, where the GET interfaces name a root class such as CAddressBookRoot to
	        // read the reply into.
	        this.m_RequestParam.ResponseDataType	= null;

            this.m_RequestParam.AddRequestHeader("content-type", "application/xml");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
	        if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}

            // The body is taken from ToString at request time, so changes made to AddressBook
            // after it is assigned are still included.
            string strUploadBody = this.m_AddressBook.ToString();
	        this.m_RequestParam.RequestBodyString = strUploadBody;

            return true;
        }

	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
