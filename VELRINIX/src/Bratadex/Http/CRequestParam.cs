/*
 * Collects the settings for one HTTP request and describes how its response should be received. It
 * holds the domain and interface path, method, query pairs, headers, body parts or body file,
 * timeout and chunk size, plus which response headers to capture, the response body mode, and the
 * stream or byte list for the body. Collections start out null: each Add method creates its list
 * or table on first use, while the Init methods only clear what already exists. IsAvailable checks
 * the minimum fields a request needs. The class only holds values and opens no connections or
 * files itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Bratadex.Http
{
  /// <summary>
  /// リクエストで使用する内容の設定や管理を行うためのクラス
  /// </summary>
  public class CRequestParam : IDisposable
  {
    protected object m_objSender;
    protected string m_strUserAgent;
    
    protected string m_strProxyName;
    protected string m_strDomain;
    protected string m_strInterfaceUri;
    protected RequestMethod m_enumRequestMethod;
    /// <summary>
    /// Each entry is one finished "key=value" string whose value AddQuery has already escaped.
    /// </summary>
    protected List<string> m_lstQuery;
    /// <summary>
    /// Maps header names to values; Hashtable rejects a duplicate name, so each header can be added
    /// once unless the table is cleared.
    /// </summary>
    protected Hashtable m_htRequestHeader;
    protected RequestBodyMode m_enumRequestBodyMode;
    /// <summary>
    /// Holds mixed element types: plain "key=..." strings from the string overload, and multipart
    /// file or string objects from the other overloads.
    /// </summary>
    protected List<object> m_lstRequestBody;
    protected List<string> m_lstTag;
    protected string m_strRequestBodyFilePath;
    protected FileStream m_fsRequestBody;
    protected string m_strRequestBody;
    protected int m_nFileSizePerRequest;
    protected int m_nTimeoutMilliSec;
    protected List<string> m_lstResponseHeaderKey;
    protected ResponseBodyMode m_enumResponseBodyMode;
    protected Type m_typResponseData;
    protected System.Text.Encoding m_encResponseString;
    protected FileStream m_fsResponseBody;
    protected List<byte> m_lstResponseBody;
    
    public object Sender
    {
      get { return m_objSender; }
      set { m_objSender = value; }
    }

    public string UserAgent
    {
      get { return m_strUserAgent; }
      set { m_strUserAgent = value; }
    }
    
    public string ProxyName
    {
      get { return m_strProxyName; }
      set { m_strProxyName = value; }
    }
    
    /// <summary>
    /// リクエストで使用するドメインを設定する
    /// </summary>
    public string Domain
    {
      get { return m_strDomain; }
      set { m_strDomain = value; }
    }
    
    /// <summary>
    /// リクエストで使用するIFのURIを設定する
    /// （【例】/fuga）
    /// </summary>
    public string InterfaceUri
    {
      get { return m_strInterfaceUri; }
      set { m_strInterfaceUri = value; }
    }
    
    /// <summary>
    /// リクエストで使用するメソッドを取得する
    /// </summary>
    public RequestMethod RequestMethod
    {
      get { return m_enumRequestMethod; }
      set { m_enumRequestMethod = value; }
    }
    
    /// <summary>
    /// リクエストで使用するクエリ情報リスト
    /// </summary>
    public List<string> Query
    {
      get { return m_lstQuery; }
      set { m_lstQuery = value; }
    }
    
    /// <summary>
    /// リクエストで使用するヘッダ情報
    /// </summary>
    public Hashtable RequestHeader
    {
      get { return m_htRequestHeader; }
      set { m_htRequestHeader = value; }
    }
    
    /// <summary>
    /// リクエストで使用するボディ情報のモード
    /// </summary>
    public RequestBodyMode RequestBodyMode
    {
      get { return m_enumRequestBodyMode; }
      set { m_enumRequestBodyMode = value; }
    }
    
    /// <summary>
    /// リクエストで使用するボディ情報リスト
    /// </summary>
    public List<object> RequestBody
    {
      get { return m_lstRequestBody; }
      set { m_lstRequestBody = value; }
    }

    /// <summary>
    /// リクエストで使用するタグリスト
    /// </summary>
    public List<string> Tag
    {
      get { return m_lstTag; }
      set { m_lstTag = value; }
    }
    
    /// <summary>
    /// リクエストで使用するボディ情報ファイルのパス
    /// ※RequestBodyModeがBodyDataの場合のみ有効
    /// </summary>
    public string RequestBodyFilePath
    {
      get { return m_strRequestBodyFilePath; }
      set { m_strRequestBodyFilePath = value; }
    }

    /// <summary>
    /// リクエストで使用するボディ情報ファイルのストリーム
    /// ※RequestBodyModeがBodyDataの場合のみ有効
    /// </summary>
    public System.IO.FileStream RequestBodyFileStream
    {
      get { return m_fsRequestBody; }
      set { m_fsRequestBody = value; }
    }
    
       
    /// <summary>
    /// リクエストで使用するボディ情報文字列
    /// ※RequestBodyModeがBodyStringの場合のみ有効
    /// </summary>
    public string RequestBodyString
    {
      get { return m_strRequestBody; }
      set { m_strRequestBody = value; }
    }

    /// <summary>
    /// リクエストで使用する、ボディ部を送信する際のファイルサイズ単位［デフォルト値：2 M（バイト）］
    /// </summary>
    public int FileSizePerRequest
    {
      get { return m_nFileSizePerRequest; }
      set { m_nFileSizePerRequest = value; }
    }
    
    /// <summary>
    /// レスポンスを受信するタイムアウト時間（ミリ秒単位） ［デフォルト値：120秒］
    /// </summary>
    public int TimeoutMilliSec
    {
      get { return m_nTimeoutMilliSec; }
      set { m_nTimeoutMilliSec = value; }
    }
    
    /// <summary>
    /// レスポンスヘッダで取得する情報のキーリスト
    /// </summary>
    public List<string> ResponseHeaderKey
    {
      get { return m_lstResponseHeaderKey; }
      set { m_lstResponseHeaderKey = value; }
    }
    
    /// <summary>
    /// レスポンスボディのデータモード
    /// </summary>
    public ResponseBodyMode ResponseBodyMode
    {
      get { return m_enumResponseBodyMode; }
      set { m_enumResponseBodyMode = value; }
    }

    public Type ResponseDataType
    {
      get { return m_typResponseData; }
      set { m_typResponseData = value; }
    }

    /// <summary>
    /// レスポンスボディの文字列型データのエンコーディング
    /// </summary>
    public System.Text.Encoding ResponseStringEncoding
    {
      get { return m_encResponseString; }
      set { m_encResponseString = value; }
    }

    /// <summary>
    /// レスポンスボディの、ファイルデータモード時の出力先ファイルストリーム
    /// </summary>
    public System.IO.FileStream ResponseBodyFileStream
    {
      get { return m_fsResponseBody; }
      set { m_fsResponseBody = value; }
    }

    /// <summary>
    /// レスポンスボディの、バイトリスト型データ格納リスト
    /// </summary>
    public List<byte> ResponseBodyByteList
    {
      get { return m_lstResponseBody; }
      set { m_lstResponseBody = value; }
    }

    
    private void ReleaseManagedResources()
    {
    }
    
    /// <summary>
    /// Sender, UserAgent and ProxyName are not set here and stay null.
    /// </summary>
    public CRequestParam()
      : base()
    {
      m_strDomain = null;
      m_strInterfaceUri = null;
      m_enumRequestMethod = RequestMethod.Default;
      m_lstQuery = null;
      m_htRequestHeader = null;
      m_enumRequestBodyMode = RequestBodyMode.SendParam;
      m_lstRequestBody = null;
      m_lstTag = null;
      m_strRequestBodyFilePath = null;
      m_fsRequestBody = null;
      // 2097152 bytes = 2 × 1024 × 1024, the 2 MB default chunk size for sending the body.
      m_nFileSizePerRequest = 2097152;
      // 120000 ms = 120 seconds.
      m_nTimeoutMilliSec = 120000;
      m_lstResponseHeaderKey = null;
      m_enumResponseBodyMode = ResponseBodyMode.XmlData;
      m_typResponseData = null;
      // String data in the response is decoded as UTF-8 unless this is changed.
      m_encResponseString = System.Text.Encoding.UTF8;
      m_fsResponseBody = null;
      m_lstResponseBody = null;
    }

    /// <summary>
    /// 全パラメータが正常であるかチェックする
    /// </summary>
    /// <returns>チェック結果</returns>
    public bool IsAvailable()
    {
      bool bRet = false;
      // do/while(false) runs once, and each failed check breaks out with bRet still false, so the
      // first missing field decides the result. A freshly constructed instance fails at the domain
      // check.
      do
      {
        if (String.IsNullOrEmpty(m_strDomain)) break;
        if (String.IsNullOrEmpty(m_strInterfaceUri)) break;
        if (m_enumRequestMethod == RequestMethod.Default) break;
        // At least one header is required; the query, body and response settings are not checked.
        if (m_htRequestHeader == null || m_htRequestHeader.Count == 0) break;
        // A zero or negative timeout is rejected; the chunk size is not checked.
        if (m_nTimeoutMilliSec < 1) break;
        bRet = true;
      } while (false);
      return bRet;
    }
    
    /// <summary>
    /// クエリ情報を初期化する
    /// </summary>
    public void InitQuery()
    {
      // A null list stays null rather than being created, so after an Init call a property may
      // still be null and callers must handle both null and empty.
      if (m_lstQuery == null) return;
      m_lstQuery.Clear();
    }
    
    /// <summary>
    /// リクエストヘッダ情報を初期化する 
    /// </summary>
    public void InitRequestHeader()
    {
      if (m_htRequestHeader == null) return;
      m_htRequestHeader.Clear();
    }

    /// <summary>
    /// ボディ情報を初期化する
    /// </summary>
    public void InitRequestBody()
    {
      if (m_lstRequestBody == null) return;
      m_lstRequestBody.Clear();
    }
    
    /// <summary>
    /// レスポンスヘッダ情報格納用リストを初期化する
    /// </summary>
    public void InitResponseHeaderKey()
    {
      if (m_lstResponseHeaderKey == null) return;
      m_lstResponseHeaderKey.Clear();
    }

    /// <summary>
    /// クエリ情報を追加する
    /// </summary>
    /// <param name="strKey">キー文字列</param>
    /// <param name="strValue">値文字列</param>
    public void AddQuery(string strKey, string strValue)
    {
      string strKeyValue = null;

      string strVal = null;
      if (m_lstQuery == null)
      {
        m_lstQuery = new List<string>();
      }

      // Only the value is escaped; the key goes in as given, so it must already be URL-safe.
      strVal = CBratadexUrlEncode.EscapeDataString(strValue);

      // For example, AddQuery("page", "2") adds "page=" followed by the escaped "2". Entries keep
      // call order, and duplicates are kept.
      strKeyValue = strKey + "=" + strVal;

      m_lstQuery.Add(strKeyValue);
    }

    /// <summary>
    /// リクエストヘッダ情報を追加する
    /// </summary>
    /// <param name="strKey">キー</param>
    /// <param name="strValue">値</param>
    public void AddRequestHeader(string strKey, string strValue)
    {
      if (m_htRequestHeader == null)
      {
        m_htRequestHeader = new Hashtable();
      }
      // Hashtable.Add throws ArgumentException for a name already present and
      // ArgumentNullException for a null name.
      m_htRequestHeader.Add(strKey, strValue);
    }

    /// <summary>
    /// ボディ情報を追加する（マルチパートフォームファイル形式）
    /// </summary>
    /// <param name="mfdFile">マルチパートフォームファイル形式のファイル情報</param>
    public void AddRequestBody(CMultipartFormDataFile mfdFile)
    {
      // A null part is ignored without error.
      if (mfdFile == null) return;

      if (m_lstRequestBody == null)
      {
        m_lstRequestBody = new List<object>();
      }
      m_lstRequestBody.Add(mfdFile);
    }

    /// <summary>
    /// ボディ情報を追加する（マルチパートフォームファイル形式）
    /// </summary>
    /// <param name="mfdString">マルチパートフォームファイル形式の文字列情報</param>
    public void AddRequestBody(CMultipartFormDataString mfdString)
    {
      if (mfdString == null) return;

      if (m_lstRequestBody == null)
      {
        m_lstRequestBody = new List<object>();
      }
      m_lstRequestBody.Add(mfdString);
    }

    /// <summary>
    /// ボディ情報を追加する
    /// </summary>
    /// <param name="strKey">キー</param>
    /// <param name="strSubscript">添字</param>
    /// <param name="strValue">値</param>
    /// <param name="bUrlEncode">値格納ストリングをURLエンコードするかどうか</param>
    public void AddRequestBody(string strKey, string strSubscript, string strValue, bool bUrlEncode = true)
    {
      string strRequestKeyValue, strSubscriptBuf, strValueBuf;
      strSubscriptBuf = null;
      strValueBuf = null;
      strRequestKeyValue = null;

      // A null or empty key adds nothing.
      if (String.IsNullOrEmpty(strKey)) return;

      if (m_lstRequestBody == null)
      {
        m_lstRequestBody = new List<object>();
      }

      strSubscriptBuf = null;
      strValueBuf = null;

      // Encoding covers the subscript and the value but never the key; pass false when they are
      // already encoded.
      if (bUrlEncode)
      {
        strSubscriptBuf = CBratadexUrlEncode.EscapeDataString(strSubscript);
        strValueBuf = CBratadexUrlEncode.EscapeDataString(strValue);
      }
      else
      {
        strSubscriptBuf = strSubscript;
        strValueBuf = strValue;
      }

      strRequestKeyValue = strKey + "=";

      // With bUrlEncode false, ("id", "2", "x") gives "id=2,x", ("id", null, "x") gives "id=x",
      // and ("id", "2", null) gives "id=2,". With both subscript and value empty, the entry is
      // just "id=".
      if (!String.IsNullOrEmpty(strSubscriptBuf))
      {
        strRequestKeyValue += strSubscriptBuf + ",";
      }

      if (!String.IsNullOrEmpty(strValueBuf))
      {
        strRequestKeyValue += strValueBuf;
      }
      
      m_lstRequestBody.Add(strRequestKeyValue);
    }

    /// <summary>
    /// レスポンスヘッダ情報格納用のキーを追加する
    /// </summary>
    /// <param name="strKey">キー</param>
    public void AddResponseHeaderKey(string strKey)
    {
      if (m_lstResponseHeaderKey == null)
      {
        m_lstResponseHeaderKey = new List<string>();
      }

      // Duplicates and null keys are accepted and kept in call order.
      m_lstResponseHeaderKey.Add(strKey);
    }
    
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // ReleaseManagedResources is empty, so disposal does not close the streams held in
        // RequestBodyFileStream or ResponseBodyFileStream.
        this.ReleaseManagedResources();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
