namespace Bratadex.Http
{
    /// <summary>
    /// HTTP method of a request; Default means none is set, and CRequestParam.IsAvailable refuses it.
    /// </summary>
    public enum RequestMethod
    {
        Default,
        GET,
        POST,
        PUT,
        DELETE_,
    }

    /// <summary>
    /// How the request body is sent: SendParam is the form string from RequestBody, UploadString
    /// the RequestBodyString, UploadData the multipart parts of RequestBody, UploadFile one
    /// multipart chunk read from RequestBodyFileStream.
    /// </summary>
    public enum RequestBodyMode
    {
        SendParam,
        UploadString,
        UploadData,
        UploadFile,
    }

    /// <summary>
    /// How the response body is read: XmlData deserializes it, BinaryData keeps the bytes.
    /// </summary>
    public enum ResponseBodyMode
    {
        XmlData,
        BinaryData,
    }

    /// <summary>
    /// Outcome of the transport: Success means a reply came back, whatever its HTTP status.
    /// </summary>
    public enum RequestStatus
    {
        Default,
        Success,
        InvalidArgment,
        ExtraException,
    }
}
