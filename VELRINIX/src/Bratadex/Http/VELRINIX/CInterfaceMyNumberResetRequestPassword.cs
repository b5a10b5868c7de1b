using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// マイナンバー 管理台帳 依頼書パスワードの再設定のデータインターフェースクラスです。
	/// </summary>
	public class CInterfaceMyNumberResetRequestPassword : CInterface
	{
		//  属性

		private string				m_strRequestId;					// 依頼ID
		private string				m_strEmployeeId;				// 従業員ID
		private string				m_strSessionId;					// セッションID
		private string				m_strTerminalAuthId;			// 端末連携ID


		//	コンストラクタ

		/// <summary>
		/// メンバの初期化を行います。
		/// </summary>
		public CInterfaceMyNumberResetRequestPassword() : base()
		{
			m_strRequestId = null;									// 依頼IDは不明
			m_strEmployeeId = null;									// 従業員IDは不明
			m_strSessionId = null;									// セッションIDは不明
			m_strTerminalAuthId = null;								// 端末連携IDは不明

		}


		//	プロパティ

		/// <summary>
		/// 依頼IDを取得・設定します。
		/// </summary>
		public string RequestId
		{
			get { return this.m_strRequestId; }
			set { this.m_strRequestId = value; }
		}

		/// <summary>
		/// 従業員IDを取得・設定します。
		/// </summary>
		public string EmployeeId
		{
			get { return this.m_strEmployeeId; }
			set { this.m_strEmployeeId = value; }
		}

		/// <summary>
		/// セッションIDを取得・設定します。
		/// </summary>
		public string SessionId
		{
			get { return this.m_strSessionId; }
			set { this.m_strSessionId = value; }
		}

		/// <summary>
		/// 端末連携IDを取得・設定します。
		/// </summary>
		public string TerminalAuthId
		{
			get { return this.m_strTerminalAuthId; }
			set { this.m_strTerminalAuthId = value; }
		}


		//	メソッド

		/// <summary>
		/// リクエストの実行前に呼出されます。
		/// リクエストパラメータを設定します。
		/// </summary>
		/// <returns>
		/// リクエストを実行する場合に true を、
		/// 実行しない場合は false を返します。
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool OnRequest()
		{
			// The base class must succeed first. Otherwise the request is skipped.
			if(!base.OnRequest())
			{	// 基底クラスがエラーの場合
				return false;
			}

			//	引数の検査

			if(string.IsNullOrEmpty(this.m_strRequestId))
			{	// 依頼IDが指定されていない
				this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			if(string.IsNullOrEmpty(this.m_strEmployeeId))
			{	// 従業員IDが指定されていない
				this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			if(string.IsNullOrEmpty(this.m_strSessionId))
			{	// セッションIDIDが指定されていない
				this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			//	UriとHTTPメソッド

			this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/request/reset/{0}/{1}", this.m_strRequestId, this.m_strEmployeeId);	// URIを指定
			this.m_RequestParam.RequestMethod = RequestMethod.POST;							// HTTPメソッドは POST
			// No response type is set, so no body structure is expected back from this POST.
			this.m_RequestParam.ResponseDataType = null;									// 返却構造体情報はなし

			// HTTPヘッダ

			//	セッションID

			this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);

			//	端末連携ID

			if(Bratadex.Http.VELRINIX.CInterface.Protocol == '1')
			{	// 第一世代の場合

				if(!string.IsNullOrEmpty(this.m_strTerminalAuthId))
				{	// 端末連携IDが指定されている場合
					this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
				}
			}

			return true;
		}

		/// <summary>
		/// リクエスト結果を受取ったときに呼出されます。
		/// 派生クラスでこの振舞いをオーバライドすることで受取ったときの処理を追加できます。
		/// </summary>
		/// <param name="rr">
		/// リクエスト結果オブジェクトを指定します。
		/// </param>
		/// <returns>
		/// 処理成功の場合に true、失敗の場合は false を返します。
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			if(!base.OnRequestResultRetrieved(rr))
			{	// 基底クラスがエラーの場合
				return false;
			}

			return true;
		}
	}
}
