/*
 * Configures a GET to the question list endpoint with no headers or query of its own, expects a
 * CQuestionRoot response, and leaves result checks to the base class.
 */
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      質問情報一覧取得(GET)
        /service/velrinix/question/list

    ******************************************************/

    public class CInterfaceGetQuestionList : CInterface
    {
	    public	CInterfaceGetQuestionList()
        {
	    }



	    protected override bool OnRequest()
        {
    	    if(!base.OnRequest()) return false;

            // This call needs no session or parameters; only the base class checks apply.
            this.m_RequestParam.InterfaceUri		= "/service/velrinix/question/list";
	        this.m_RequestParam.RequestMethod		= RequestMethod.GET;
	        // The response is typed as CQuestionRoot, whereas the binary download sets this to
	        // null.
	        this.m_RequestParam.ResponseDataType	= typeof(CQuestionRoot);
            return true;
        }

	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        // Only the base check can reject the result; no status code is checked here.
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
