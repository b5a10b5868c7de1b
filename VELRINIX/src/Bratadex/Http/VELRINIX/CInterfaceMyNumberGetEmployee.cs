using System;
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// マイナンバー 管理台帳 社員情報のデータインターフェースクラスです。(旧)社員詳細取得
	/// </summary>
	public class CInterfaceMyNumberGetEmployee : CInterface
	{
		//  属性

		private string				m_strEmployeeId;				// 従業員ID
		private int					m_nMyNumberDisable;				// マイナンバー情報破棄フラグ(スキーマのみ利用可能)
		private int					m_nFamilyMyNumberDisable;		// 扶養者マイナンバー情報破棄フラグ(スキーマのみ利用可能)

		private string				m_strRequestId;					// 依頼ID
		private string				m_strSessionId;					// セッションID
		private string				m_strTerminalAuthId;			// 端末連携ID


		//	コンストラクタ

		/// <summary>
		/// メンバの初期化を行います。
		/// </summary>
		public CInterfaceMyNumberGetEmployee() : base()
		{
			m_strEmployeeId = null;									// 従業員IDは不明
			m_nMyNumberDisable = 0;									// マイナンバー情報破棄フラグ
			m_nFamilyMyNumberDisable = 0;							// 扶養者マイナンバー情報破棄フラグ

			m_strRequestId = null;									// 依頼IDは不明
			m_strSessionId = null;									// セッションIDは不明
			m_strTerminalAuthId = null;								// 端末連携ID

		}


		//	プロパティ

		/// <summary>
		/// 従業員IDを取得・設定します。
		/// </summary>
		public string EmployeeId
		{
			get { return this.m_strEmployeeId; }
			set { this.m_strEmployeeId = value; }
		}

		/// <summary>
		/// マイナンバー情報破棄フラグを取得・設定します。
		/// </summary>
		public int MyNumberDisable
		{
			get { return this.m_nMyNumberDisable; }
			set { this.m_nMyNumberDisable = value; }
		}

		/// <summary>
		/// 扶養者マイナンバー情報破棄フラグを取得・設定します。
		/// </summary>
		public int FamilyMyNumberDisable
		{
			get { return this.m_nFamilyMyNumberDisable; }
			set { this.m_nFamilyMyNumberDisable = value; }
		}

		/// <summary>
		/// 依頼IDを取得・設定します。
		/// </summary>
		public string RequestId
		{
			get { return this.m_strRequestId; }
			set { this.m_strRequestId = value; }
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
			string			strMyNumberDisable			= null;		// マイナンバー情報破棄フラグ(スキーマのみ利用可能)
			string			strFamilyMyNumberDisable	= null;		// 扶養者マイナンバー情報破棄フラグ(スキーマのみ利用可能)
			string			strRequestId				= null;		// 依頼ID

			// The base class must succeed first. Otherwise the request is skipped.
			if(!base.OnRequest())
			{	// 基底クラスがエラーの場合
				return false;
			}

			//	引数の検査

			if(string.IsNullOrEmpty(this.m_strSessionId))
			{	// セッションIDIDが指定されていない
				this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			if(string.IsNullOrEmpty(this.m_strEmployeeId))
			{	// 従業員IDが指定されていない
				this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			//	UriとHTTPメソッド

			this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/employee/{0}", this.m_strEmployeeId);		// URIを指定
			this.m_RequestParam.RequestMethod = RequestMethod.GET;					// HTTPメソッドは GET
			this.m_RequestParam.ResponseDataType = typeof(CMyNumberEmployeeRoot);			// 返却構造体情報を取得

			//	クエリ文字列

			//	マイナンバー情報破棄フラグ

			if(this.m_nMyNumberDisable != 0)
			{	// マイナンバー情報破棄フラグが指定されている場合
				strMyNumberDisable = Convert.ToString(this.m_nMyNumberDisable);						// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("mynumber_disable", strMyNumberDisable);				// マイナンバー情報破棄フラグ
			}

			//	扶養者マイナンバー情報破棄フラグ

			if(this.m_nFamilyMyNumberDisable != 0)
			{	// 扶養者マイナンバー情報破棄フラグが指定されている場合
				strFamilyMyNumberDisable = Convert.ToString(this.m_nFamilyMyNumberDisable);				// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("family_mynumber_disable", strFamilyMyNumberDisable);		// 扶養者マイナンバー情報破棄フラグ
			}

			//	依頼ID

			if(!string.IsNullOrEmpty(this.m_strRequestId))
			{	// 依頼IDが指定されている場合
				strRequestId = this.m_strRequestId;							// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("request_id", strRequestId);		// 依頼ID
			}

			//	HTTPヘッダ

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
