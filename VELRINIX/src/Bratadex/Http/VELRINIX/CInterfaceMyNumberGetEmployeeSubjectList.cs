using System;
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// マイナンバー 管理台帳 社員一覧調査のデータインターフェースクラスです。
	/// </summary>
	public class CInterfaceMyNumberGetEmployeeSubjectList : CInterface
	{
		//  属性

		private OrderBy				m_enumOrderBy;					// 昇降順
		private SortBy				m_enumSortBy;					// ソートキー
		private int					m_nLimit;						// 取得制限数
		private int					m_nOffset;						// 取得開始行
		private string				m_strSessionId;					// セッションID
		private string				m_strTerminalAuthId;			// 端末連携ID


		//	コンストラクタ

		/// <summary>
		/// メンバの初期化を行います。
		/// </summary>
		public CInterfaceMyNumberGetEmployeeSubjectList() : base()
		{
			// The default is Asc, and OnRequest only sends order_by when Desc is chosen, so
			// ascending goes out as no parameter at all.
			m_enumOrderBy = OrderBy.Asc;							// ソート順序は昇順
			// The default sort key is ControlType rather than SortBy.Default, so unless the caller
			// changes it, every request carries sort_by=control_type.
			m_enumSortBy = SortBy.ControlType;						// ソートキーは管理種別
			// 100 is the value OnRequest treats as "not specified". If this default changes, the
			// comparison in OnRequest must change with it.
			m_nLimit = 100;											// 取得数はデフォルト値
			m_nOffset = 0;											// 開始行は先頭行
			m_strSessionId = null;									// セッションIDは不明
			m_strTerminalAuthId = null;								// 端末連携ID
		}


		//	プロパティ

		/// <summary>
		/// ソート順を取得・設定します。
		/// </summary>
		public Bratadex.Http.VELRINIX.OrderBy OrderBy
		{
			get { return this.m_enumOrderBy; }
			set { this.m_enumOrderBy = value; }
		}

		/// <summary>
		/// ソートキーを取得・設定します。
		/// </summary>
		public Bratadex.Http.VELRINIX.SortBy SortBy
		{
			get { return this.m_enumSortBy; }
			set { this.m_enumSortBy = value; }
		}

		/// <summary>
		/// 取得数を取得・設定します。
		/// </summary>
		public int Limit
		{
			get { return this.m_nLimit; }
			set { this.m_nLimit = value; }
		}

		/// <summary>
		/// 取得開始行を取得・設定します。
		/// </summary>
		public int Offset
		{
			get { return this.m_nOffset; }
			set { this.m_nOffset = value; }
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
			string			strSortBy		= null;			// ソートキー
			string			strLimit		= null;			// 取得限度数
			string			strOffset		= null;			// 開始行

			// The base class runs first. If it fails, nothing here is filled in and the request is
			// not sent.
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

			//	UriとHTTPメソッド

			this.m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/subject/list";		// URIを指定
			this.m_RequestParam.RequestMethod = RequestMethod.GET;									// HTTPメソッドは GET
			this.m_RequestParam.ResponseDataType = typeof(CMyNumberEmployeeSubjectListRoot);		// 返却構造体情報を取得

			//	クエリ文字列

			//	ソート

			if(this.m_enumOrderBy == OrderBy.Desc)
			{	// 降順が指定されている場合
				strSortBy = "desc";																	// クエリ文字列の設定値は 'desc'
				this.m_RequestParam.AddQuery("order_by", strSortBy);									// ソート
			}

			//	ソートキー

			if(this.m_enumSortBy != SortBy.Default)
			{	// 登録日時以外が指定されている場合
				strSortBy = null;																	// クエリ文字列の設定値をクリア

				switch(this.m_enumSortBy)
				{
				case SortBy.ControlNumber:															// 管理番号
					strSortBy = "control_number";												// クエリ文字列の設定値は 'control_number'
					break;

				case SortBy.ControlType:															// 管理種別
					strSortBy = "control_type";													// クエリ文字列の設定値は 'control_type'
					break;

				case SortBy.Department:																// 部署
					strSortBy = "department";													// クエリ文字列の設定値は 'department'
					break;

				case SortBy.FirstNameKana:															// 名(カナ)
					strSortBy = "first_name_kana";												// クエリ文字列の設定値は 'first_name_kana'
					break;

				case SortBy.LastNameKana:															// 姓(カナ)
					strSortBy = "last_name_kana";													// クエリ文字列の設定値は 'last_name_kana'
					break;

				// Any SortBy value not listed here also sends no sort_by, so a new enum member
				// needs its own case.
				default:																			// 上記以外
					strSortBy = null;															// クエリ文字列の設定値をクリア
					break;
				}

				if(strSortBy != null)
				{	// ソートキーが指定されている場合
					this.m_RequestParam.AddQuery("sort_by", strSortBy);								// ソートキー
				}
			}

			//	取得限度数

			if(this.m_nLimit != 100)
			{	// 取得限度数が指定されている場合
				strLimit = Convert.ToString(this.m_nLimit);											// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("limit", strLimit);										// 取得限度数
			}

			//	取得開始行

			if(this.m_nOffset != 0)
			{	// 取得開始行が指定されている場合
				strOffset = Convert.ToString(this.m_nOffset);										// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("offset", strOffset);									// 取得開始行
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
			// This adds nothing to the base handling. The result is passed through unchanged.
			if(!base.OnRequestResultRetrieved(rr))
			{	// 基底クラスがエラーの場合
				return false;
			}

			return true;
		}
	}
}
