/*
 * Holds the outcome of one request: a status, the response URI, status code and description,
 * response headers, and the body as an XML string, an XML object or a byte list. It also holds any
 * exception that was recorded. Every property has a public setter, so the result is filled in
 * field by field after construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Bratadex.Http
{
  /// <summary>
  /// リクエスト結果を格納するクラス
  /// </summary>
  public class CRequestResult
  {
    protected RequestStatus m_RequestStatus;
    protected string m_strResponseUri;
    /// <summary>
    /// Stays 0 until a code is assigned, so 0 means no response status was recorded.
    /// </summary>
    protected int m_nResponseStatusCode;
    protected string m_strResponseStatusDescription;
    protected Hashtable m_htResponseHeader;
    protected string m_strXmlString;
    protected object m_objXmlData;
    /// <summary>
    /// Only one body form may be filled, depending on how the response was read; the others keep
    /// their null starting value.
    /// </summary>
    protected List<byte> m_lstByteData;
    /// <summary>
    /// Null unless an exception has been assigned.
    /// </summary>
    protected Exception m_expCatched;

    #region "■プロパティ群"

    /// <summary>
    /// リクエストの実行結果を取得する
    /// </summary>
    public RequestStatus RequestStatus
    {
      get { return m_RequestStatus; }
      set { m_RequestStatus = value; }
    }

    /// <summary>
    /// レスポンスURIを取得する
    /// </summary>
    public string ResponseUri
    {
      get { return m_strResponseUri; }
      set { m_strResponseUri = value; }
    }

    /// <summary>
    /// レスポンスが返ってきた場合にステータスコードを取得する
    /// </summary>
    public int ResponseStatusCode
    {
      get { return m_nResponseStatusCode; }
      set { m_nResponseStatusCode = value; }
    }

    /// <summary>
    /// レスポンスが返ってきた場合にステータスディスクリプションを取得する
    /// </summary>
    public string ResponseStatusDescription
    {
      get { return m_strResponseStatusDescription; }
      set { m_strResponseStatusDescription = value; }
    }

    /// <summary>
    /// レスポンスが返ってきた場合、ヘッダ情報を取得する
    /// </summary>
    public Hashtable ResponseHeader
    {
      get { return m_htResponseHeader; }
      set { m_htResponseHeader = value; }
    }

    /// <summary>
    /// レスポンスが返ってきた場合、取得したXML文字列を取得する
    /// </summary>
    public string XmlString
    {
      get { return m_strXmlString; }
      set { m_strXmlString = value; }
    }

    /// <summary>
    /// レスポンスが返ってきた場合、XMLオブジェクトを取得する
    /// </summary>
    public object XmlData
    {
      get { return m_objXmlData; }
      set { m_objXmlData = value; }
    }

    /// <summary>
    /// レスポンスが返ってきた場合、バイナリデータを取得する
    /// </summary>
    public List<byte> ByteData
    {
      get { return m_lstByteData; }
      set { m_lstByteData = value; }
    }

    /// <summary>
    /// リクエスト内部で例外が発生した場合、捕捉した例外を取得する
    /// </summary>
    public Exception CatchedException
    {
      get { return m_expCatched; }
      set { m_expCatched = value; }
    }

    #endregion  //  "■プロパティ群"

    /// <summary>
    /// Starts every field empty: status Default, code 0 and every reference null, so a reader can
    /// tell which parts were filled in.
    /// </summary>
    public CRequestResult()
      : base()
    {
      m_RequestStatus = RequestStatus.Default;
      m_strResponseUri = null;
      m_nResponseStatusCode = 0;
      m_strResponseStatusDescription = null;
      m_htResponseHeader = null;
      m_strXmlString = null;
      m_objXmlData = null;
      m_lstByteData = null;
      m_expCatched = null;
    }
  }
}
