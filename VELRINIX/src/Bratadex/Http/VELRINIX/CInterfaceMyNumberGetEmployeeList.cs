using System;
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// マイナンバー 管理台帳 社員名簿一覧取得のデータインターフェースクラスです。(旧)社員一覧取得
	/// </summary>
	public class CInterfaceMyNumberGetEmployeeList : CAsyncHttp
	{
		//  属性

		private OrderBy				m_enumOrderBy;					// 昇降順
		private SortBy				m_enumSortBy;					// ソートキー
		private int					m_nLimit;						// 取得制限数
		private int					m_nOffset;						// 取得開始行
		private int					m_nControlType;					// 管理種別
		private string				m_strControlNumber;				// 管理番号
		private string				m_strDepartment;				// 部署
		private string				m_strLastName;					// 姓
		private string				m_strFirstName;					// 名
		private string				m_strLastNameKana;				// 姓(カナ)
		private string				m_strFirstNameKana;				// 名(カナ)
		private string				m_strAddress;					// 住所
		private int					m_nMyNumberStatus;				// マイナンバー提出ステータス
		private int					m_nMyNumberFileStatus;			// マイナンバー本人確認書類登録状態
		private int					m_nIdentityFileStatus;			// 身元確認書類登録状態
		private string				m_strFromDate;					// 抽出対象期間Fromの日付
		private string				m_strToDate;					// 抽出対象期間Toの日付
		private int					m_nMyNumberDisable;				// マイナンバー情報破棄フラグ(スキーマのみ利用可能)
		private int					m_nFamilyMyNumberDisable;		// 扶養者マイナンバー情報破棄フラグ(スキーマのみ利用可能)
		private int					m_nListDisable;					// 一覧情報破棄フラグ(スキーマのみ利用可能)


		private string				m_strSessionId;					// セッションID
		private string				m_strTerminalAuthId;			// 端末連携ID

		private System.Collections.Generic.List<Bratadex.Data.CEmployee> m_lstPersonalInfo;	// 読取った社員名簿
		private int					m_nTotalCount;					// 該当件数


		//	コンストラクタ

		/// <summary>
		/// メンバの初期化を行います。
		/// </summary>
		public CInterfaceMyNumberGetEmployeeList() : base()
		{
			// Asc is sent as order_by=asc. Only OrderBy.Default leaves the parameter out.
			m_enumOrderBy = OrderBy.Asc;							// ソート順序は昇順
			m_enumSortBy = SortBy.ControlType;						// ソートキーは管理種別
			// 100 is the value OnRequest treats as "not specified", so keep the two in step.
			m_nLimit = 100;											// 取得数はデフォルト値
			m_nOffset = 0;											// 開始行は先頭行

			// -1 means no filter and is never sent. The same holds for the three status fields
			// below.
			m_nControlType = -1;									// 管理種別はすべて
			m_strControlNumber = null;								// 管理番号
			m_strDepartment = null;									// 部署
			m_strLastName = null;									// 姓
			m_strFirstName = null;									// 名
			m_strLastNameKana = null;								// 姓(カナ)
			m_strFirstNameKana = null;								// 名(カナ)
			m_strAddress = null;									// 住所
			m_nMyNumberStatus = -1;									// マイナンバー提出ステータスはすべて
			m_nMyNumberFileStatus = -1;								// 本人確認書類はすべて
			m_nIdentityFileStatus = -1;								// 身元確認書類はすべて
			m_strFromDate = null;									// Fromの日付
			m_strToDate = null;										// Toの日付
			// 0 means the flag is off and it is not sent. Only non-zero values go into the query.
			m_nMyNumberDisable = 0;									// マイナンバー情報破棄フラグ
			m_nFamilyMyNumberDisable = 0;							// 扶養者マイナンバー情報破棄フラグ
			m_nListDisable = 0;										// 一覧情報破棄フラグ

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
		/// 管理種別を取得・設定します。
		/// </summary>
		public int ControlType
		{
			get { return this.m_nControlType; }
			set { this.m_nControlType = value; }
		}

		/// <summary>
		/// 管理番号を取得・設定します。
		/// </summary>
		public string ControlNumber
		{
			get { return this.m_strControlNumber; }
			set { this.m_strControlNumber = value; }
		}

		/// <summary>
		/// 部署を取得・設定します。
		/// </summary>
		public string Department
		{
			get { return this.m_strDepartment; }
			set { this.m_strDepartment = value; }
		}

		/// <summary>
		/// 姓を取得・設定します。
		/// </summary>
		public string LastName
		{
			get { return this.m_strLastName; }
			set { this.m_strLastName = value; }
		}

		/// <summary>
		/// 名を取得・設定します。
		/// </summary>
		public string FirstName
		{
			get { return this.m_strFirstName; }
			set { this.m_strFirstName = value; }
		}

		/// <summary>
		/// 姓(カナ)を取得・設定します。
		/// </summary>
		public string LastNameKana
		{
			get { return this.m_strLastNameKana; }
			set { this.m_strLastNameKana = value; }
		}

		/// <summary>
		/// 名(カナ)を取得・設定します。
		/// </summary>
		public string FirstNameKana
		{
			get { return this.m_strFirstNameKana; }
			set { this.m_strFirstNameKana = value; }
		}

		/// <summary>
		/// 住所を取得・設定します。
		/// </summary>
		public string Address
		{
			get { return this.m_strAddress; }
			set { this.m_strAddress = value; }
		}

		/// <summary>
		/// マイナンバー提出ステータスを取得・設定します。
		/// </summary>
		public int MyNumberStatus
		{
			get { return this.m_nMyNumberStatus; }
			set { this.m_nMyNumberStatus = value; }
		}

		/// <summary>
		/// マイナンバー本人確認書類登録状態を取得・設定します。
		/// </summary>
		public int MyNumberFileStatus
		{
			get { return this.m_nMyNumberFileStatus; }
			set { this.m_nMyNumberFileStatus = value; }
		}

		/// <summary>
		/// 身元確認書類登録状態を取得・設定します。
		/// </summary>
		public int IdentityFileStatus
		{
			get { return this.m_nIdentityFileStatus; }
			set { this.m_nIdentityFileStatus = value; }
		}

		/// <summary>
		/// 抽出対象期間Fromを取得・設定します。
		/// </summary>
		public string FromDate
		{
			get { return this.m_strFromDate; }
			set { this.m_strFromDate = value; }
		}

		/// <summary>
		/// 抽出対象期間Toを取得・設定します。
		/// </summary>
		public string ToDate
		{
			get { return this.m_strToDate; }
			set { this.m_strToDate = value; }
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
		/// 一覧情報破棄フラグを取得・設定します。
		/// </summary>
		public int ListDisable
		{
			get { return this.m_nListDisable; }
			set { this.m_nListDisable = value; }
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

		/// <summary>
		/// ReadPersonalInfo で読取った社員名簿(社員と家族の行)を取得します。
		/// </summary>
		public System.Collections.Generic.List<Bratadex.Data.CEmployee> PersonalInfoList
		{
			get { return this.m_lstPersonalInfo; }
		}

		/// <summary>
		/// ReadPersonalInfo で読取った該当件数を取得します。
		/// </summary>
		public int TotalCount
		{
			get { return this.m_nTotalCount; }
		}

		//	メソッド

		/// <summary>
		/// 応答の文字列から社員名簿と該当件数を読取ります。
		/// </summary>
		/// <param name="strMessage">応答の文字列</param>
		public void ReadPersonalInfo(string strMessage)
		{
			CMyNumberEmployeeListRoot xmlRoot = (CMyNumberEmployeeListRoot)new System.Xml.Serialization.XmlSerializer(typeof(CMyNumberEmployeeListRoot)).Deserialize(new System.IO.StringReader(strMessage));

			this.m_lstPersonalInfo = new System.Collections.Generic.List<Bratadex.Data.CEmployee>();
			this.m_nTotalCount = 0;
			if (xmlRoot.Employees == null) return;

			this.m_nTotalCount = decimal.ToInt32(xmlRoot.Employees.Total);
			if (xmlRoot.Employees.Employee == null) return;
			foreach (CMyNumberEmployee xmlEmployee in xmlRoot.Employees.Employee)
			{
				this.m_lstPersonalInfo.Add(new Bratadex.Data.CEmployee(xmlEmployee));
			}
		}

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
			string			strOrderBy		= null;			// 昇降順
			string			strSortBy		= null;			// ソートキー
			string			strLimit		= null;			// 取得限度数
			string			strOffset		= null;			// 開始行
			string			strControlType	= null;			// 管理種別
			string			strControlNumber= null;			// 管理番号
			string			strDepartment	= null;			// 部署
			string			strLastName		= null;			// 姓
			string			strFirstName	= null;			// 名
			string			strLastNameKana	= null;			// 姓(カナ)
			string			strFirstNameKana= null;			// 名(カナ)
			string			strAddress		= null;			// 住所
			string			strMyNumberStatus	= null;		// マイナンバー提出ステータス
			string			strMyNumberFileStatus= null;	// マイナンバー本人確認書類登録状態
			string			strIdentityFileStatus= null;	// 身元確認書類登録状態
			string			strFromDate		= null;			// 抽出対象期間From
			string			strToDate		= null;			// 抽出対象期間To
			string			strMyNumberDisable			= null;	// マイナンバー情報破棄フラグ(スキーマのみ利用可能)
			string			strFamilyMyNumberDisable	= null;	// 扶養者マイナンバー情報破棄フラグ(スキーマのみ利用可能)
			string			strListDisable				= null;	// 一覧情報破棄フラグ(スキーマのみ利用可能)


			// The base class must succeed first. Otherwise none of the parameters below are set.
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

			this.m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/list";		// URIを指定
			this.m_RequestParam.RequestMethod = RequestMethod.GET;					// HTTPメソッドは GET
			this.m_RequestParam.ResponseDataType = typeof(CMyNumberEmployeeListRoot);		// 返却構造体情報を取得

			//	クエリ文字列

			//	ソート順序

			if(this.m_enumOrderBy != OrderBy.Default)
			{	// ソート順序が指定されている場合
				strOrderBy = null;																	// クエリ文字列の設定値をクリア

				switch(this.m_enumOrderBy)
				{
				case OrderBy.Asc:																	// 昇順
					strOrderBy = "asc";															// クエリ文字列の設定値は 'asc'
					break;

				case OrderBy.Desc:																	// 降順
					strOrderBy = "desc";														// クエリ文字列の設定値は 'desc'
					break;
				}

				this.m_RequestParam.AddQuery("order_by", strOrderBy);								// ソート順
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
					strSortBy = "last_name_kana";												// クエリ文字列の設定値は 'last_name_kana'
					break;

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

			//	管理種別

			if(this.m_nControlType != -1)
			{	// 管理種別が指定されている場合
				strControlType = Convert.ToString(this.m_nControlType);								// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("control_type", strControlType);						// 管理種別
			}

			//	管理番号

			if(!string.IsNullOrEmpty(this.m_strControlNumber))
			{	// 管理番号が指定されている場合
				strControlNumber = this.m_strControlNumber;											// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("control_number", strControlNumber);					// 管理番号
			}

			//	部署

			if(!string.IsNullOrEmpty(this.m_strDepartment))
			{	// 部署が指定されている場合
				strDepartment = this.m_strDepartment;												// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("department", strDepartment);							// 部署
			}

			//	姓

			if(!string.IsNullOrEmpty(this.m_strLastName))
			{	// 姓が指定されている場合
				strLastName = this.m_strLastName;													// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("last_name", strLastName);								// 姓
			}

			//	名

			if(!string.IsNullOrEmpty(this.m_strFirstName))
			{	// 名が指定されている場合
				strFirstName = this.m_strFirstName;													// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("first_name", strFirstName);							// 名
			}

			//	姓(カナ)

			if(!string.IsNullOrEmpty(this.m_strLastNameKana))
			{	// 姓(カナ)が指定されている場合
				strLastNameKana = this.m_strLastNameKana;											// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("last_name_kana", strLastNameKana);					// 姓(カナ)
			}

			//	名(カナ)

			if(!string.IsNullOrEmpty(this.m_strFirstNameKana))
			{	// 名(カナ)が指定されている場合
				strFirstNameKana = this.m_strFirstNameKana;											// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("first_name_kana", strFirstNameKana);					// 名(カナ)
			}

			//	住所

			if(!string.IsNullOrEmpty(this.m_strAddress))
			{	// 住所が指定されている場合
				strAddress = this.m_strAddress;														// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("address", strAddress);								// 住所
			}

			//	マイナンバー提出ステータス

			if(this.m_nMyNumberStatus != -1)
			{	// マイナンバー提出ステータスが指定されている場合
				strMyNumberStatus = Convert.ToString(this.m_nMyNumberStatus);						// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("mynumber_status", strMyNumberStatus);					// マイナンバー提出ステータス
			}

			//	マイナンバー本人確認書類登録状態

			if(this.m_nMyNumberFileStatus != -1)
			{	// マイナンバー本人確認書類登録状態が指定されている場合
				strMyNumberFileStatus = Convert.ToString(this.m_nMyNumberFileStatus);						// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("mynumber_file_status", strMyNumberFileStatus);					// マイナンバー本人確認書類登録状態
			}

			//	身元確認書類登録状態

			if(this.m_nIdentityFileStatus != -1)
			{	// 身元確認書類登録状態が指定されている場合
				strIdentityFileStatus = Convert.ToString(this.m_nIdentityFileStatus);						// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("identity_file_status", strIdentityFileStatus);					// 身元確認書類登録状態
			}

			//	抽出対象期間From

			if(!string.IsNullOrEmpty(this.m_strFromDate))
			{	// 抽出対象期間From
				strFromDate = this.m_strFromDate;													// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("from_date", strFromDate);								// 抽出対象期間From
			}

			//	抽出対象期間To

			if(!string.IsNullOrEmpty(this.m_strToDate))
			{	// 抽出対象期間To
				strToDate = this.m_strToDate;														// クエリ文字列の設定値
				this.m_RequestParam.AddQuery("to_date", strToDate);									// 抽出対象期間To
			}

			//	マイナンバー情報破棄フラグ

			if(this.m_nMyNumberDisable != 0)
			{	// マイナンバー情報破棄フラグが指定されている場合
				strMyNumberDisable = Convert.ToString(this.m_nMyNumberDisable);						// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("mynumber_disable", strMyNumberDisable);				// マイナンバー情報破棄フラグ
			}

			//	扶養者マイナンバー情報破棄フラグ

			if(this.m_nFamilyMyNumberDisable != 0)
			{	// 扶養者マイナンバー情報破棄フラグが指定されている場合
				strFamilyMyNumberDisable = Convert.ToString(this.m_nFamilyMyNumberDisable);					// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("family_mynumber_disable", strFamilyMyNumberDisable);			// 扶養者マイナンバー情報破棄フラグ
			}

			//	一覧情報破棄フラグ

			if(this.m_nListDisable != 0)
			{	// 一覧情報破棄フラグが指定されている場合
				strListDisable = Convert.ToString(this.m_nListDisable);						// クエリ文字列の設定値を int から string に変換
				this.m_RequestParam.AddQuery("list_disable", strListDisable);					// 一覧情報破棄フラグ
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
