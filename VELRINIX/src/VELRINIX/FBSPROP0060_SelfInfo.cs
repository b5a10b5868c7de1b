/*
 * Shows one employee's details in a read-only panel and lets the user reveal a masked MyNumber
 * value by fetching it from the server on demand. A host first calls SetConnectSettings to store
 * the session and terminal IDs and pass them to the file image boxes. It then calls SetEdit, which
 * fills the labels, the text boxes, the MyNumber and identity image boxes and the relation-file
 * box from a CEmployee. The reveal button calls GetMyNumber; the reply arrives later in
 * MyNumberMyNumber_OnAsyncRequestResultRetrieved, which updates the label and m_enumShowMyNumber.
 * Extra identity files stack new image boxes downward, and each height change sets Height and
 * raises Layout so the host can reflow, while file-link, preview and message events are passed on
 * to the host's own events.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

using Bratadex;
using Bratadex.Data;
using Bratadex.Ctrl;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;
using Bratadex.Http.ResponseData;
using Bratadex.Message;
using Bratadex.EventArgs;
using Bratadex.Delegate;

namespace VELRINIX
{
    /// <summary>
    /// Every child position is an absolute pixel value set in InitializeComponent and moved again
    /// in LayoutDisp, and no Dock or Anchor is used, so moving a row means editing both places.
    /// </summary>
    public class FBSPROP0060_SelfInfo : UserControl
    {
        #region コントロール
        private Label lblTitle;
        private PictureBox picLine1;
        private Label lblControlType;
        private Label lblControlTypeValue;
        private Label lblControlNumber;
        /// <summary>
        /// The value fields are CDragableTextBox rather than Label; InitializeComponent makes them
        /// ReadOnly and borderless, and SetEdit casts each to TextBox to set its Text.
        /// </summary>
        private CDragableTextBox txtControlNumber;
        private Label lblDepartment;
        private CDragableTextBox txtDepartment;
        private Label lblFullName;
        private CDragableTextBox txtFullName;
        private Label lblFullNameKana;
        private CDragableTextBox txtFullNameKana;
        private Label lblMyNumber;
        /// <summary>
        /// Holds twelve asterisks, an empty string or the fetched number; m_enumShowMyNumber must
        /// stay in step with what this label shows.
        /// </summary>
        private Label lblMyNumberValue;
        private Label lblEmail;
        private CDragableTextBox txtEmail;
        private Label lblAddress;
        private CDragableTextBox txtAddress;
        private Label lblBirthday;
        /// <summary>
        /// Shows Employee.Birthday exactly as the string it is given, with no date formatting.
        /// </summary>
        private Label lblBirthdayValue;
        private PictureBox picLine2;
        private Label lblRelationFile;
        /// <summary>
        /// Set to non-editable in the constructor; its Layout event drives this panel's height
        /// through rfbRelationFile_OnLayout.
        /// </summary>
        private FBSPROP0070_RelationFileBox rfbRelationFile;
        private Label lblMyNumberFile;
        private FBSPROP0070_FileImageBox fibMyNumberFile;
        private Label lblIdentityFile;
        private FBSPROP0070_FileImageBox fibIdentityFile;
        private FBSPROP0050_ImageButton btnShowMyNumber;
        /// <summary>
        /// Entries 0 and 1 dress the button while the number is masked, and 2 and 3 while it is
        /// shown; in each pair the odd index goes to Image and ImageHover and the even one to
        /// ImageNormal.
        /// </summary>
        private ImageList ilShowMyNumber;
        /// <summary>
        /// Owns ilShowMyNumber, so Dispose releases the image list through this container.
        /// </summary>
        private IContainer components;
        #endregion

        #region メンバ変数
        // 本人情報.身元確認用ファイル
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;
        // 本人情報.セッションID
        private string m_strSessionId;
        // 本人情報.端末認証ID
        private string m_strTerminalAuthId;
        // 本人情報.社員ID
        private string m_strEmployeeId;
        // 本人情報.個人番号表示区分
        private DispType m_enumShowMyNumber;
        // 本人情報.個人番号トークン
        private CInterfaceMyNumberMyNumber m_MyNumberMyNumber;

        // 本人情報.レイアウト
        public event EventHandler Layout;
        // 本人情報.メッセージ
        public event VELRINIXMessageHandler VELRINIXMessage;
        // 本人情報.ファイルリンククリック
        public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
        // 本人情報.ファイルプレビュー
        public event PreviewFileHandler PreviewFile;
        #endregion

        #region イベントハンドラ
        // 関連ファイル／フォルダ.レイアウト
        private void rfbRelationFile_OnLayout(object sender, EventArgs e)
        {
            // Runs when the relation-file box raises its own Layout event; Expand and
            // AddIdentityFile apply the same height rule, so a change to the rule belongs in all
            // three.
            int nHeight;
            FBSPROP0070_FileImageBox fibFileImageBox;

            // 高さ計算
            nHeight = this.rfbRelationFile.Bottom;
            // m_lstIdentityFile always holds at least fibIdentityFile (added in the constructor),
            // so Count - 1 is never negative. The panel height is the lower of the relation-file
            // box and the last identity image, e.g. bottoms 386 and 365 give 386.
            fibFileImageBox = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
            nHeight = Math.Max(nHeight, fibFileImageBox.Bottom);

            // Heightを設定
            this.Height = nHeight;

            // レイアウト通知
            this.Layout?.Invoke(this, new EventArgs());
        }

        // 関連ファイル／フォルダ.ファイルリンククリック
        private void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            // ファイルリンククリック通知
            this.VELRINIXFileLinkClicked?.Invoke(sender, e);
        }

        // 個人番号.コマンド
        private void btnShowMyNumber_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // m_enumShowMyNumber names the action the next press performs, not what is on screen:
            // Show means the number is masked and a press fetches it, Hide means it is visible and
            // a press masks it again. SetEdit resets it to Show whenever a new employee is loaded.
            switch (m_enumShowMyNumber)
            {
                case DispType.Show:
                    // A press while a fetch is still running is ignored, so repeated clicks never
                    // queue a second request. GetMyNumber's false return (no session or employee
                    // ID) is dropped, so the button then simply does nothing.
                    if (m_MyNumberMyNumber.IsAsyncBusy() == false)
                    {
                        // 個人番号取得
                        GetMyNumber();
                    }
                    break;

                // Masking needs no server call; the revealed number is only overwritten in the
                // label, and the state flips back so the next press fetches again.
                case DispType.Hide:
                    // 画像設定
                    this.btnShowMyNumber.Image = this.ilShowMyNumber.Images[1];
                    // Puts back the masked-state pair, entries 0 and 1, so the button again offers
                    // to reveal.
                    this.btnShowMyNumber.ImageHover = this.ilShowMyNumber.Images[1];
                    this.btnShowMyNumber.ImageNormal = this.ilShowMyNumber.Images[0];

                    // 個人番号を非表示
                    this.lblMyNumberValue.Text = "************";
                    m_enumShowMyNumber = DispType.Show;
                    break;
            }
        }

        // 本人情報個人番号.応答受信
        private void MyNumberMyNumber_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Runs when m_MyNumberMyNumber finishes the request started in GetMyNumber, and sorts
            // the result three ways: an unsuccessful request, a 200 response, or any other status
            // on a successful request.
            CRequestResult requestResult = null;                        // リクエスト結果
            CMyNumberMyNumberRoot myNumberMyNumberRoot;                 // 個人番号.本人個人番号.root
            // Filled only on the non-200 branch, where it is passed together with the status code.
            int nErrorDetail;                                           // ResonseHeader.エラー詳細情報
            string strMyNumber;                                         // 個人番号.本人
            CFBSMessageEventArgs cVELRINIXMessageInfo = null;                // メッセージ
            CFBSMessageEventArgs cVELRINIXMessageExcep = null;               // メッセージ

            myNumberMyNumberRoot = null;
            strMyNumber = null;

            // RequestResult取得
            requestResult = e.RequestResult;

            // リクエストステータスによる応答解析
            if (requestResult.RequestStatus != RequestStatus.Success)
            {
                // 認証エラーの場合 401,Trust Failure
                if ((requestResult.ResponseStatusCode == 401)
                    && (string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0))
                {
                    // エラー表示
                    cVELRINIXMessageExcep = new CFBSMessageEventArgs("FBSPROP0060_SelfInfo.cpp", 344, VELRINIXMessageCode.MEPCZ126, null);
                    // A 401 whose status description exactly matches "Trust Failure"
                    // (case-sensitive) gets its own message code; every other failed request gets
                    // MEPCZ903.
                    this.VELRINIXMessage?.Invoke(this, cVELRINIXMessageExcep);
                }
                else
                {
                    // エラー表示
                    cVELRINIXMessageInfo = new CFBSMessageEventArgs("FBSPROP0060_SelfInfo.cpp", 353, VELRINIXMessageCode.MEPCZ903, null);
                    this.VELRINIXMessage?.Invoke(this, cVELRINIXMessageInfo);
                }
            }
            else
            {
                // Only a 200 with parsed XmlData reveals the number. Any other status on a
                // successful request goes through the HTTP error mapping below, and the display
                // and state stay unchanged.
                if (requestResult.ResponseStatusCode == 200)
                {
                    // A 200 without XmlData only writes the raw XmlString to debug output; the
                    // user sees no message and the number stays masked.
                    if (requestResult.XmlData != null)
                    {
                        // XmlDataにキャスト
                        myNumberMyNumberRoot = requestResult.XmlData as CMyNumberMyNumberRoot;
                        // The as-cast yields null if XmlData is another type, and ToString here
                        // would then throw, so XmlData must be a CMyNumberMyNumberRoot for this
                        // response.
                        Debug.WriteLine(string.Format("マイナンバー個人番号取得:\n{0}\n", myNumberMyNumberRoot.ToString()));

                        // 個人番号 取得
                        strMyNumber = myNumberMyNumberRoot.MyNumber;

                        // 画像設定
                        this.btnShowMyNumber.Image = this.ilShowMyNumber.Images[3];
                        // Switches to the shown-state pair, entries 2 and 3, so the button now
                        // offers to hide.
                        this.btnShowMyNumber.ImageHover = this.ilShowMyNumber.Images[3];
                        this.btnShowMyNumber.ImageNormal = this.ilShowMyNumber.Images[2];

                        // 個人番号を表示
                        this.lblMyNumberValue.Text = strMyNumber;
                        // Set only after the label shows the number, so the next press masks it;
                        // on every failure path the state stays Show and the user can retry.
                        m_enumShowMyNumber = DispType.Hide;
                    }
                    else
                    {
                        // 参照エラー
                        Debug.WriteLine(requestResult.XmlString);
                    }
                }
                else
                {
                    // Reads a detail code from the response header; GetHttpErrorMessageID combines
                    // it with the status code to pick a message code.
                    nErrorDetail = VELRINIXHttpUtil.GetResponseHeaderErrorDetail(requestResult.ResponseHeader);
                    VELRINIXMessageCode enumVELRINIXMessageID = VELRINIXHttpUtil.GetHttpErrorMessageID(requestResult.ResponseStatusCode
                                                                                        , nErrorDetail);

                    // Reaching here means the status was not 200, so a NOMESSAGE result is the
                    // only one passed over; any mapped code goes to DebugAssert rather than being
                    // raised through VELRINIXMessage.
                    if (enumVELRINIXMessageID != VELRINIXMessageCode.NOMESSAGE)
                    {
                        DebugAssert.GetHttpErrorMessageIDFailure("FBSPROP0060_SelfInfo.cpp"
                                                                 , "VELRINIX::FBSPROP0060_SelfInfo::MyNumberMyNumber_OnAsyncRequestResultRetrieved"
                                                                 , 365
                                                                 , requestResult.ResponseStatusCode
                                                                 , nErrorDetail);
                    }
                }
            }
        }

        // 身元確認用ファイル.プレビュー
        private void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // プレビューファイル通知
            this.PreviewFile?.Invoke(sender, e);
        }

        // マイナンバーファイル.プレビュー
        private void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // プレビューファイル通知
            this.PreviewFile?.Invoke(sender, e);
        }
        #endregion

        #region パブリックメソッド
        //-------------------------------------------------------------------------
        // 機能     ：コンストラクタ
        // 返却値   ：なし
        // 引数     ：なし
        // 備考     ：なし
        //-------------------------------------------------------------------------

        public FBSPROP0060_SelfInfo()
            : base()
        {
            // Handlers and the list entry are attached only after InitializeComponent, because the
            // child controls they refer to are null until it has run.
            bool blnResult = false;         // 結果

            // If anything throws before blnResult is set, the finally disposes the half-built
            // control so its child controls and ImageList are released; the exception still
            // propagates to the caller.
            try
            {
                // スタイルをセット
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // UserPaint with SupportsTransparentBackColor lets the control take
                // Color.Transparent as its BackColor, as InitializeComponent sets, and
                // ResizeRedraw repaints the whole control whenever the layout methods change
                // Height.
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);

                // ***** メンバ変数初期化 *****
                m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();

                // 個人番号クラス作成
                m_MyNumberMyNumber = new CInterfaceMyNumberMyNumber();

                // ***** コンポーネント初期化 *****
                InitializeComponent();

                // 関連ファイル／フォルダ
                this.rfbRelationFile.Layout += new EventHandler(rfbRelationFile_OnLayout);
                this.rfbRelationFile.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(rfbRelationFile_OnVELRINIXFileLinkClicked);

                // 本人情報
                this.btnShowMyNumber.Command += new ButtonCommandHandler(btnShowMyNumber_OnCommand);
                // The reply arrives on the request object's event, not as a return value of
                // AsyncRequest, so the reveal completes in
                // MyNumberMyNumber_OnAsyncRequestResultRetrieved.
                this.m_MyNumberMyNumber.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberMyNumber_OnAsyncRequestResultRetrieved);

                // マイナンバーファイル
                this.fibMyNumberFile.PreviewFile += new PreviewFileHandler(fibMyNumberFile_OnPreviewFile);

                // 身元確認用ファイル
                this.fibIdentityFile.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

                // 身元確認用ファイルリストに最初の身元確認用ファイルを入れる
                m_lstIdentityFile.Add(this.fibIdentityFile);

                // 関連ファイル／フォルダを編集不可に設定
                this.rfbRelationFile.SetEditable(false);

                // Reached only when every step above has completed, so the finally block leaves
                // the control alive.
                blnResult = true;
            }
            finally
            {
                // 失敗時
                if (blnResult == false)
                {
                    base.Dispose(true);
                }
            }
        }

        //-------------------------------------------------------------------------
        // 機能     ：コネクト設定
        // 返却値   ：成功:true、失敗:false
        // 引数     ：strSessionId         セッションID
        //          　strTerminalAuthId    端末認証ID
        // 備考     ：なし
        //-------------------------------------------------------------------------
        public bool SetConnectSettings(string strSessionId
                                       , string strTerminalAuthId)
        {
            // Must succeed before GetMyNumber, which refuses to send a request without a session
            // ID; IDs stored here also reach identity boxes created later by AddIdentityFile.
            int nIndex = 0;                                 // インデックス
            FBSPROP0070_FileImageBox fibFileImageBox;       // FileImageBoxコントロール

            // 事前条件
            if (string.IsNullOrEmpty(strSessionId))
            {
                // A null or empty session ID returns before any assignment, so the IDs stored
                // earlier stay in place.
                return false;
            }
            m_strSessionId = strSessionId;
            // The terminal auth ID is not checked and may be null or empty.
            m_strTerminalAuthId = strTerminalAuthId;

            // マイナンバーファイルにセッションID、端末認証IDを設定
            this.fibMyNumberFile.SessionId = m_strSessionId;
            this.fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;

            // 身元確認用ファイルの数だけ繰返す
            if (m_lstIdentityFile != null)
            {
                // Only boxes already in the list get the new IDs; boxes added later take
                // m_strSessionId and m_strTerminalAuthId in AddIdentityFile, so the two paths must
                // stay in step.
                for (nIndex = 0; nIndex < m_lstIdentityFile.Count; ++nIndex)
                {
                    fibFileImageBox = m_lstIdentityFile[nIndex];

                    // 身元確認用ファイルにセッションID、端末認証IDを設定
                    fibFileImageBox.SessionId = m_strSessionId;
                    fibFileImageBox.TerminalAuthId = m_strTerminalAuthId;
                }
            }

            return true;
        }

        //-------------------------------------------------------------------------
        // 機能     ：社員情報を設定
        // 返却値   ：成功:true、失敗:false
        // 引数     ：Employee    社員情報
        // 備考     ：なし
        //-------------------------------------------------------------------------
        public bool SetEdit(CEmployee Employee)
        {
            // Fills every field from Employee in one pass and resets what the previous employee
            // left behind: the reveal state, the extra identity boxes and the relation files.
            int nIndex;                                     // インデックス
            int nCount;                                     // 要素数
            CEmployeeFile employeeFile = null;              // 登録ファイル
            string strControlType;                          // 区分(社員/個人事業主)
            CEmployeeRelationFile employeeRelationFile;     // 社員関連ファイル

            // 事前条件
            if (Employee == null)
            {
                // A null Employee leaves everything on screen unchanged.
                return false;
            }

            // 表示のレイアウト切替
            LayoutDisp(Employee.ControlType);

            // 表示区分設定
            m_enumShowMyNumber = DispType.Show;

            // 社員ID設定
            m_strEmployeeId = Employee.EmployeeId;

            // 区分値
            if (Employee.ControlType == 0)
            {
                // 従業員
                strControlType = "従業員";
            }
            else
            {
                // 個人事業主
                strControlType = "個人事業主";
            }
            // ControlType 0 shows 従業員 and any other value shows 個人事業主, which matches LayoutDisp
            // treating only 0 as the layout with a department row.
            this.lblControlTypeValue.Text = strControlType;

            // 社員コード
            ((TextBox)this.txtControlNumber).Text = Employee.ControlNumber;

            // 部署
            ((TextBox)this.txtDepartment).Text = Employee.Department;

            // 氏名
            ((TextBox)this.txtFullName).Text = Employee.LastName + " " + Employee.FirstName;

            // 氏名カナ
            ((TextBox)this.txtFullNameKana).Text = Employee.LastNameKana + " " + Employee.FirstNameKana;

            // 個人番号
            if (string.IsNullOrEmpty(Employee.MyNumber))
            {
                // Without a stored MyNumber there is nothing to reveal, so the label is emptied
                // and the button hidden; otherwise twelve asterisks mask the value whatever its
                // length, and the button lets GetMyNumber fetch it.
                this.lblMyNumberValue.Text = "";
                // 個人番号表示ボタン非表示
                this.btnShowMyNumber.Visible = false;
            }
            else
            {
                this.lblMyNumberValue.Text = "************";
                // 個人番号表示ボタン表示
                this.btnShowMyNumber.Visible = true;
            }

            // メールアドレス
            ((TextBox)this.txtEmail).Text = Employee.Email;

            // 住所
            ((TextBox)this.txtAddress).Text = Employee.Address;

            // 生年月日
            this.lblBirthdayValue.Text = Employee.Birthday;

            // マイナンバーファイルを初期化
            this.fibMyNumberFile.Mode = FileImageBoxMode.Detail;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            // Both image boxes are reset before new sources are set, so an employee without files
            // does not keep the previous employee's images.
            this.fibMyNumberFile.Initialize();

            // マイナンバーファイルが登録された
            if (Employee.MyNumberFile != null)
            {
                employeeFile = Employee.MyNumberFile;

                if (this.fibMyNumberFile.SetSource(employeeFile) == false)
                {
                    // An early false return leaves the panel partly filled: fields set so far stay
                    // as they are, and later files are not loaded.
                    return false;
                }
            }

            // 身元確認用ファイルを初期化
            this.fibIdentityFile.Mode = FileImageBoxMode.Detail;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.Initialize();

            // 前回追加した身元確認用ファイルを削除
            while (m_lstIdentityFile.Count > 1)
            {
                // Removes boxes from the end so index 0, the designer box, always survives; each
                // removed box is taken out of Controls and disposed, e.g. four boxes take three
                // passes and leave only fibIdentityFile.
                FBSPROP0070_FileImageBox fibExtra = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
                m_lstIdentityFile.RemoveAt(m_lstIdentityFile.Count - 1);
                this.Controls.Remove(fibExtra);
                fibExtra.Dispose();
            }

            // 社員が保持する身元確認用ファイル回数分繰返し
            if (Employee.IdentityFileList != null)
            {
                // The first file reuses the designer box; each later one creates a new box below
                // the last. Boxes added for an earlier employee were removed above, so new boxes
                // start below the designer box.
                for (nIndex = 0; nIndex < Employee.IdentityFileList.Count; ++nIndex)
                {
                    employeeFile = Employee.IdentityFileList[nIndex];

                    // 1つめ
                    if (nIndex == 0)
                    {
                        // 登録されたファイルデータを表示
                        if (this.fibIdentityFile.SetSource(employeeFile) == false)
                        {
                            return false;
                        }
                    }

                    // 2つめ以降
                    else
                    {
                        // 身元確認用ファイルを追加
                        if (AddIdentityFile(employeeFile) == false)
                        {
                            // AddIdentityFile also sets Height and raises Layout once for each box
                            // it adds.
                            return false;
                        }
                    }
                }
            }

            // 前回追加した社員関連ファイルを削除
            this.rfbRelationFile.RemoveAllFiles();

            // 社員関連ファイルが登録された
            if (Employee.RelationFileList != null)
            {
                nCount = Employee.RelationFileList.Count;

                for (nIndex = 0; nIndex < nCount; ++nIndex)
                {
                    employeeRelationFile = Employee.RelationFileList[nIndex];

                    // 社員関連ファイルリストに追加
                    if (this.rfbRelationFile.AddFile(employeeRelationFile) == false)
                    {
                        // The relation-file box was already cleared, so a failure here leaves only
                        // the files added before it.
                        return false;
                    }
                }
            }

            // SetEdit never sets Height itself; the height changes only through AddIdentityFile or
            // the relation box's Layout event.
            return true;
        }

        //-------------------------------------------------------------------------
        // 機能     ：展開
        // 返却値   ：なし
        // 引数     ：なし
        // 備考     ：なし
        //-------------------------------------------------------------------------
        public void Expand()
        {
            // Uses the same height rule as rfbRelationFile_OnLayout, so the host can resize the
            // panel without waiting for a child event; it then raises Layout so the host reflows.
            int nHeight;
            FBSPROP0070_FileImageBox fibFileImageBox;

            // 高さ計算
            nHeight = this.rfbRelationFile.Bottom;
            fibFileImageBox = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
            nHeight = Math.Max(nHeight, fibFileImageBox.Bottom);

            // Heightを設定
            this.Height = nHeight;

            // レイアウト通知
            this.Layout?.Invoke(this, new EventArgs());
        }

        //-------------------------------------------------------------------------
        // 機能     ：身元確認用ファイルを追加
        // 返却値   ：成功:true、失敗:false
        // 引数     ：IdentityFile    本人情報-身元確認用ファイル
        // 備考     ：なし
        //-------------------------------------------------------------------------
        public bool AddIdentityFile(CEmployeeFile IdentityFile)
        {
            // Stacks a new image box right under the last one, at the same Left as
            // fibIdentityFile, gives it the stored IDs and the shared preview handler, loads the
            // file and then grows the panel; a null IdentityFile adds an empty box and still
            // resizes.
            FBSPROP0070_FileImageBox fibFileImageBox = null;        // FileImageBoxコントロール
            int nHeight;                                            // 高さ
            FBSPROP0070_FileImageBox fibLastFileImageBox = null;    // 最後のFileImageBoxコントロール

            // 最後の身元確認用ファイル
            fibLastFileImageBox = m_lstIdentityFile[m_lstIdentityFile.Count - 1];

            // FileImageBox要素作成
            fibFileImageBox = new FBSPROP0070_FileImageBox();
            // The box joins Controls and m_lstIdentityFile before SetSource runs, so it stays in
            // both even if loading fails, until the next SetEdit removes it.
            this.Controls.Add(fibFileImageBox);

            // 本人情報.身元確認用ファイルリストに追加
            m_lstIdentityFile.Add(fibFileImageBox);

            // 本人情報-身元確認用ファイルのインスタンスを作成する
            fibFileImageBox.Mode = FileImageBoxMode.Detail;
            fibFileImageBox.Type = FileImageBoxType.IdentityFile;
            fibFileImageBox.SessionId = m_strSessionId;
            fibFileImageBox.TerminalAuthId = m_strTerminalAuthId;
            fibFileImageBox.Left = this.fibIdentityFile.Left;
            // Boxes touch with no gap: the designer box has Top 227 and Height 138, so the first
            // added box gets Top 365.
            fibFileImageBox.Top = fibLastFileImageBox.Bottom;
            // Reuses the designer box's preview handler, so previews from any identity box reach
            // PreviewFile in the same way.
            fibFileImageBox.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

            // 登録されたファイルデータを表示
            if (IdentityFile != null)
            {
                if (fibFileImageBox.SetSource(IdentityFile) == false)
                {
                    // Returning here skips the height update, so Height keeps its old value and
                    // Layout is not raised.
                    return false;
                }
            }

            // 高さ計算
            nHeight = this.rfbRelationFile.Bottom;
            // After the Add above this is the box just created, so the height accounts for it.
            fibFileImageBox = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
            // E.g. a relation box whose Bottom is 386 and a new box whose Bottom is 503 give
            // Height 503.
            nHeight = Math.Max(nHeight, fibFileImageBox.Bottom);

            // Heightを設定
            this.Height = nHeight;

            // レイアウト通知
            this.Layout?.Invoke(this, new EventArgs());

            return true;
        }

        //-------------------------------------------------------------------------
        // 機能     ：個人番号を取得する
        // 返却値   ：成功:true、失敗:false
        // 引数     ：なし
        // 備考     ：なし
        //-------------------------------------------------------------------------
        public bool GetMyNumber()
        {
            // 事前条件
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                // No session ID means SetConnectSettings has not yet succeeded.
                return false;
            }
            // Empty when no employee has been loaded by SetEdit, or when the loaded employee had
            // no EmployeeId.
            if (string.IsNullOrEmpty(m_strEmployeeId))
            {
                return false;
            }

            // Each call copies every request property from the stored fields, so IDs changed by
            // SetConnectSettings or SetEdit apply to the next request.
            m_MyNumberMyNumber.SessionId = m_strSessionId;
            m_MyNumberMyNumber.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberMyNumber.Id = m_strEmployeeId;
            // IdType 1 marks Id as an employee ID, as the trailing comment says.
            m_MyNumberMyNumber.IdType = 1;        // 社員ID
            // リクエスト実行
            m_MyNumberMyNumber.AsyncRequest();

            // True only means the request was started; the number itself arrives later in the
            // result handler.
            return true;
        }
        #endregion

        #region プライベートメソッド
        // 情報表示切替
        public void LayoutDisp(int nControlType)
        {
            // Type 0 shows the department row and puts the name row at 142; any other type hides
            // it and moves the name row up to 112. The rows below follow 30 pixels apart, and the
            // type 0 tops match InitializeComponent, so switching back restores the designer
            // layout.
            if (nControlType == 0)
            {
                // 部署表示
                this.lblDepartment.Visible = true;
                this.txtDepartment.Visible = true;

                // 氏名
                this.lblFullName.Top = 142;
                this.txtFullName.Top = 142;

                // 氏名カナ
                this.lblFullNameKana.Top = 172;
                this.txtFullNameKana.Top = 172;

                // 個人番号
                this.lblMyNumber.Top = 202;
                this.lblMyNumberValue.Top = 202;
                // The button is 30 pixels tall, so placing it 10 above its 12-pixel label roughly
                // centres it on that row.
                this.btnShowMyNumber.Top = 192;

                // メールアドレス
                this.lblEmail.Top = 232;
                this.txtEmail.Top = 232;

                // 住所
                this.lblAddress.Top = 262;
                this.txtAddress.Top = 262;

                // 生年月日
                this.lblBirthday.Top = 292;
                this.lblBirthdayValue.Top = 292;
            }
            else
            {
                // 部署非表示
                this.lblDepartment.Visible = false;
                this.txtDepartment.Visible = false;

                // 氏名
                this.lblFullName.Top = 112;
                this.txtFullName.Top = 112;

                // 氏名カナ
                this.lblFullNameKana.Top = 142;
                this.txtFullNameKana.Top = 142;

                // 個人番号
                this.lblMyNumber.Top = 172;
                this.lblMyNumberValue.Top = 172;
                this.btnShowMyNumber.Top = 162;

                // メールアドレス
                this.lblEmail.Top = 202;
                this.txtEmail.Top = 202;

                // 住所
                this.lblAddress.Top = 232;
                this.txtAddress.Top = 232;

                // 生年月日
                this.lblBirthday.Top = 262;
                this.lblBirthdayValue.Top = 262;
            }
        }

        //-------------------------------------------------------------------------
        // 機能     ：コンポーネント初期化
        // 返却値   ：なし
        // 引数     ：なし
        // 備考     ：なし
        //-------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0060_SelfInfo));
            this.lblTitle = new Label();
            this.picLine1 = new PictureBox();
            this.lblControlType = new Label();
            this.lblControlTypeValue = new Label();
            this.lblControlNumber = new Label();
            this.lblDepartment = new Label();
            this.lblFullName = new Label();
            this.lblFullNameKana = new Label();
            this.lblMyNumber = new Label();
            this.lblMyNumberValue = new Label();
            this.lblEmail = new Label();
            this.lblAddress = new Label();
            this.lblBirthday = new Label();
            this.lblBirthdayValue = new Label();
            this.picLine2 = new PictureBox();
            this.lblRelationFile = new Label();
            this.lblMyNumberFile = new Label();
            this.lblIdentityFile = new Label();
            this.ilShowMyNumber = new ImageList(this.components);
            this.btnShowMyNumber = new FBSPROP0050_ImageButton();
            this.txtAddress = new CDragableTextBox();
            this.txtEmail = new CDragableTextBox();
            this.txtFullNameKana = new CDragableTextBox();
            this.txtFullName = new CDragableTextBox();
            this.txtDepartment = new CDragableTextBox();
            this.txtControlNumber = new CDragableTextBox();
            this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
            this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
            this.fibIdentityFile = new FBSPROP0070_FileImageBox();
            ((ISupportInitialize)this.picLine1).BeginInit();
            ((ISupportInitialize)this.picLine2).BeginInit();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(57, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "本人情報";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            //
            // picLine1
            //
            this.picLine1.Image = ((Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new Point(10, 36);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new Size(750, 2);
            this.picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 265;
            this.picLine1.TabStop = false;
            //
            // lblControlType
            //
            this.lblControlType.AutoSize = true;
            this.lblControlType.BackColor = Color.Transparent;
            this.lblControlType.Location = new Point(257, 52);
            this.lblControlType.Name = "lblControlType";
            this.lblControlType.Size = new Size(29, 12);
            this.lblControlType.TabIndex = 1;
            this.lblControlType.Text = "区分";
            this.lblControlType.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblControlTypeValue
            //
            this.lblControlTypeValue.AutoSize = true;
            this.lblControlTypeValue.BackColor = Color.Transparent;
            this.lblControlTypeValue.Location = new Point(380, 52);
            this.lblControlTypeValue.Name = "lblControlTypeValue";
            this.lblControlTypeValue.Size = new Size(53, 12);
            this.lblControlTypeValue.TabIndex = 2;
            this.lblControlTypeValue.Text = "区分表示";
            this.lblControlTypeValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblControlNumber
            //
            this.lblControlNumber.AutoSize = true;
            this.lblControlNumber.BackColor = Color.Transparent;
            this.lblControlNumber.Location = new Point(257, 82);
            this.lblControlNumber.Name = "lblControlNumber";
            this.lblControlNumber.Size = new Size(83, 12);
            this.lblControlNumber.TabIndex = 3;
            this.lblControlNumber.Text = "社員・管理番号";
            this.lblControlNumber.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblDepartment
            //
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = Color.Transparent;
            this.lblDepartment.Location = new Point(257, 112);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new Size(29, 12);
            this.lblDepartment.TabIndex = 5;
            this.lblDepartment.Text = "部署";
            this.lblDepartment.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblFullName
            //
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = Color.Transparent;
            this.lblFullName.Location = new Point(257, 142);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new Size(29, 12);
            this.lblFullName.TabIndex = 7;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblFullNameKana
            //
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = Color.Transparent;
            this.lblFullNameKana.Location = new Point(257, 172);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new Size(48, 12);
            this.lblFullNameKana.TabIndex = 9;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblMyNumber
            //
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = Color.Transparent;
            this.lblMyNumber.Location = new Point(257, 202);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new Size(53, 12);
            this.lblMyNumber.TabIndex = 11;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblMyNumberValue
            //
            this.lblMyNumberValue.AutoSize = true;
            this.lblMyNumberValue.BackColor = Color.Transparent;
            this.lblMyNumberValue.Location = new Point(380, 202);
            this.lblMyNumberValue.Name = "lblMyNumberValue";
            this.lblMyNumberValue.Size = new Size(77, 12);
            this.lblMyNumberValue.TabIndex = 12;
            this.lblMyNumberValue.Text = "個人番号表示";
            this.lblMyNumberValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblEmail
            //
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = Color.Transparent;
            this.lblEmail.Location = new Point(257, 232);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(69, 12);
            this.lblEmail.TabIndex = 13;
            this.lblEmail.Text = "メールアドレス";
            this.lblEmail.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblAddress
            //
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = Color.Transparent;
            this.lblAddress.Location = new Point(257, 262);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(29, 12);
            this.lblAddress.TabIndex = 15;
            this.lblAddress.Text = "住所";
            this.lblAddress.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblBirthday
            //
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = Color.Transparent;
            this.lblBirthday.Location = new Point(257, 292);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new Size(53, 12);
            this.lblBirthday.TabIndex = 17;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblBirthdayValue
            //
            this.lblBirthdayValue.AutoSize = true;
            this.lblBirthdayValue.BackColor = Color.Transparent;
            this.lblBirthdayValue.Location = new Point(380, 292);
            this.lblBirthdayValue.Name = "lblBirthdayValue";
            this.lblBirthdayValue.Size = new Size(77, 12);
            this.lblBirthdayValue.TabIndex = 18;
            this.lblBirthdayValue.Text = "生年月日表示";
            this.lblBirthdayValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // picLine2
            //
            this.picLine2.Image = ((Image)(resources.GetObject("picLine2.Image")));
            this.picLine2.Location = new Point(255, 322);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new Size(505, 2);
            this.picLine2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLine2.TabIndex = 277;
            this.picLine2.TabStop = false;
            //
            // lblRelationFile
            //
            this.lblRelationFile.AutoSize = true;
            this.lblRelationFile.BackColor = Color.Transparent;
            this.lblRelationFile.Location = new Point(257, 340);
            this.lblRelationFile.Name = "lblRelationFile";
            this.lblRelationFile.Size = new Size(110, 12);
            this.lblRelationFile.TabIndex = 19;
            this.lblRelationFile.Text = "関連ファイル／フォルダ";
            this.lblRelationFile.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblMyNumberFile
            //
            this.lblMyNumberFile.AutoSize = true;
            this.lblMyNumberFile.BackColor = Color.Transparent;
            this.lblMyNumberFile.Location = new Point(28, 59);
            this.lblMyNumberFile.Name = "lblMyNumberFile";
            this.lblMyNumberFile.Size = new Size(123, 12);
            this.lblMyNumberFile.TabIndex = 21;
            this.lblMyNumberFile.Text = "個人番号確認用ファイル";
            this.lblMyNumberFile.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblIdentityFile
            //
            this.lblIdentityFile.AutoSize = true;
            this.lblIdentityFile.BackColor = Color.Transparent;
            this.lblIdentityFile.Location = new Point(28, 217);
            this.lblIdentityFile.Name = "lblIdentityFile";
            this.lblIdentityFile.Size = new Size(99, 12);
            this.lblIdentityFile.TabIndex = 23;
            this.lblIdentityFile.Text = "身元確認用ファイル";
            this.lblIdentityFile.TextAlign = ContentAlignment.MiddleLeft;
            //
            // ilShowMyNumber
            //
            this.ilShowMyNumber.ImageStream = ((ImageListStreamer)(resources.GetObject("ilShowMyNumber.ImageStream")));
            this.ilShowMyNumber.TransparentColor = Color.Transparent;
            this.ilShowMyNumber.Images.SetKeyName(0, "imgBtnMyNoDisp.png");
            this.ilShowMyNumber.Images.SetKeyName(1, "imgBtnMyNoDispOv.png");
            this.ilShowMyNumber.Images.SetKeyName(2, "imgBtnMyNoHd.png");
            this.ilShowMyNumber.Images.SetKeyName(3, "imgBtnMyNoHdOv.png");
            //
            // btnShowMyNumber
            //
            this.btnShowMyNumber.BackColor = Color.Transparent;
            this.btnShowMyNumber.Image = ((Image)(resources.GetObject("btnShowMyNumber.Image")));
            this.btnShowMyNumber.ImageHover = ((Image)(resources.GetObject("btnShowMyNumber.ImageHover")));
            this.btnShowMyNumber.ImageNormal = ((Image)(resources.GetObject("btnShowMyNumber.ImageNormal")));
            this.btnShowMyNumber.Location = new Point(550, 192);
            this.btnShowMyNumber.Margin = new Padding(0);
            this.btnShowMyNumber.Name = "btnShowMyNumber";
            this.btnShowMyNumber.Size = new Size(72, 30);
            this.btnShowMyNumber.TabIndex = 13;
            //
            // txtAddress
            //
            ((TextBoxBase)this.txtAddress).BackColor = Color.Transparent;
            this.txtAddress.BorderStyle = BorderStyle.None;
            this.txtAddress.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtAddress.Location = new Point(380, 262);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new Size(300, 12);
            this.txtAddress.TabIndex = 16;
            this.txtAddress.TabStop = false;
            ((TextBox)this.txtAddress).Text = "住所表示";
            //
            // txtEmail
            //
            ((TextBoxBase)this.txtEmail).BackColor = Color.Transparent;
            this.txtEmail.BorderStyle = BorderStyle.None;
            this.txtEmail.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtEmail.Location = new Point(380, 232);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new Size(300, 12);
            this.txtEmail.TabIndex = 14;
            this.txtEmail.TabStop = false;
            ((TextBox)this.txtEmail).Text = "メールアドレス表示";
            //
            // txtFullNameKana
            //
            ((TextBoxBase)this.txtFullNameKana).BackColor = Color.Transparent;
            this.txtFullNameKana.BorderStyle = BorderStyle.None;
            this.txtFullNameKana.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullNameKana.Location = new Point(380, 172);
            this.txtFullNameKana.Name = "txtFullNameKana";
            this.txtFullNameKana.ReadOnly = true;
            this.txtFullNameKana.Size = new Size(300, 12);
            this.txtFullNameKana.TabIndex = 10;
            this.txtFullNameKana.TabStop = false;
            ((TextBox)this.txtFullNameKana).Text = "氏名カナ表示";
            //
            // txtFullName
            //
            ((TextBoxBase)this.txtFullName).BackColor = Color.Transparent;
            this.txtFullName.BorderStyle = BorderStyle.None;
            this.txtFullName.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullName.Location = new Point(380, 142);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new Size(300, 12);
            this.txtFullName.TabIndex = 8;
            this.txtFullName.TabStop = false;
            ((TextBox)this.txtFullName).Text = "氏名表示";
            //
            // txtDepartment
            //
            ((TextBoxBase)this.txtDepartment).BackColor = Color.Transparent;
            this.txtDepartment.BorderStyle = BorderStyle.None;
            this.txtDepartment.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtDepartment.Location = new Point(380, 112);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new Size(300, 12);
            this.txtDepartment.TabIndex = 6;
            this.txtDepartment.TabStop = false;
            ((TextBox)this.txtDepartment).Text = "部署表示";
            //
            // txtControlNumber
            //
            ((TextBoxBase)this.txtControlNumber).BackColor = Color.Transparent;
            this.txtControlNumber.BorderStyle = BorderStyle.None;
            this.txtControlNumber.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtControlNumber.Location = new Point(380, 82);
            this.txtControlNumber.Name = "txtControlNumber";
            this.txtControlNumber.ReadOnly = true;
            this.txtControlNumber.Size = new Size(300, 12);
            this.txtControlNumber.TabIndex = 4;
            this.txtControlNumber.TabStop = false;
            ((TextBox)this.txtControlNumber).Text = "社員・管理番号表示";
            //
            // rfbRelationFile
            //
            this.rfbRelationFile.Location = new Point(328, 332);
            this.rfbRelationFile.Name = "rfbRelationFile";
            this.rfbRelationFile.SessionId = null;
            this.rfbRelationFile.Size = new Size(428, 54);
            this.rfbRelationFile.TabIndex = 20;
            this.rfbRelationFile.TerminalAuthId = null;
            //
            // fibMyNumberFile
            //
            this.fibMyNumberFile.BackColor = Color.Transparent;
            this.fibMyNumberFile.Dirty = false;
            this.fibMyNumberFile.DispType = DispType.Show;
            this.fibMyNumberFile.DispVisible = false;
            this.fibMyNumberFile.ExpandVisible = false;
            this.fibMyNumberFile.FileId = null;
            this.fibMyNumberFile.FilePath = null;
            this.fibMyNumberFile.LocalFileData = null;
            this.fibMyNumberFile.Location = new Point(5, 69);
            this.fibMyNumberFile.Mode = FileImageBoxMode.Detail;
            this.fibMyNumberFile.Name = "fibMyNumberFile";
            this.fibMyNumberFile.PreviewSupport = false;
            this.fibMyNumberFile.SessionId = null;
            this.fibMyNumberFile.Size = new Size(225, 138);
            this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
            this.fibMyNumberFile.TabIndex = 22;
            this.fibMyNumberFile.TerminalAuthId = null;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.XVisible = false;
            //
            // fibIdentityFile
            //
            this.fibIdentityFile.BackColor = Color.Transparent;
            this.fibIdentityFile.Dirty = false;
            this.fibIdentityFile.DispType = DispType.Show;
            this.fibIdentityFile.DispVisible = false;
            this.fibIdentityFile.ExpandVisible = false;
            this.fibIdentityFile.FileId = null;
            this.fibIdentityFile.FilePath = null;
            this.fibIdentityFile.LocalFileData = null;
            this.fibIdentityFile.Location = new Point(5, 227);
            this.fibIdentityFile.Mode = FileImageBoxMode.Detail;
            this.fibIdentityFile.Name = "fibIdentityFile";
            this.fibIdentityFile.PreviewSupport = false;
            this.fibIdentityFile.SessionId = null;
            this.fibIdentityFile.Size = new Size(225, 138);
            this.fibIdentityFile.SourceLocation = SourceLocation.Default;
            this.fibIdentityFile.TabIndex = 24;
            this.fibIdentityFile.TerminalAuthId = null;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.XVisible = false;
            //
            // FBSPROP0060_SelfInfo
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.btnShowMyNumber);
            this.Controls.Add(this.lblBirthdayValue);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblMyNumberValue);
            this.Controls.Add(this.txtFullNameKana);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.txtControlNumber);
            this.Controls.Add(this.lblControlTypeValue);
            this.Controls.Add(this.lblRelationFile);
            this.Controls.Add(this.picLine2);
            this.Controls.Add(this.lblIdentityFile);
            this.Controls.Add(this.lblMyNumberFile);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.lblControlNumber);
            this.Controls.Add(this.lblControlType);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rfbRelationFile);
            this.Controls.Add(this.fibMyNumberFile);
            this.Controls.Add(this.fibIdentityFile);
            this.Name = "FBSPROP0060_SelfInfo";
            this.Size = new Size(770, 394);
            ((ISupportInitialize)this.picLine1).EndInit();
            ((ISupportInitialize)this.picLine2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //-------------------------------------------------------------------------
        // 機能     ：破棄処理を行う
        // 返却値   ：なし
        // 引数     ：disposing    true:マネージ＆アンマネージリソース 破棄、false:アンマネージリソース 破棄
        // 備考     ：なし
        //-------------------------------------------------------------------------
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in finally so the control's own handles are released even if
            // disposing the components throws.
            try
            {
                // Managed resources are released only when disposing is true; components holds
                // ilShowMyNumber, and base.Dispose disposes the child controls in Controls,
                // including identity boxes added at run time.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
