/*
 * A modal tag-selection form. ShowDialog1 stores the session and terminal ids and shows the form.
 * On Load, the comma-separated tags given to SetInputTagList are split and trimmed, a tag-list
 * request is sent through CInterfaceGetTag and waited on, and its completion handler stores the
 * XML result in xmlTagList. Each returned tag becomes a check box, pre-checked when it matches an
 * input tag. The decide button joins the unmatched input tags and the checked boxes into a string
 * that GetInputTagList returns. Error responses go through Prop0232Error_Common1, which may close
 * the form.
 */
using Bratadex;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using VELRINIX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class FBSPROP0232 : VELRINIXExForm
    {
        /// <summary>
        /// Set by ShowDialog1 and copied into the tag request on Load.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        #region FBSコントロールの宣言
        private VELRINIX.VELRINIXImageButton btnBack;
        private VELRINIX.VELRINIXImageButton btnAddTag;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlTagList;
        #endregion

        private System.ComponentModel.Container components;

        private Bratadex.CGridSingle gsTagList;
        private CInterfaceGetTag m_GetTagList;
        private CTagRoot xmlTagList;
        /// <summary>
        /// One check box per tag returned by the server, in response order. It is set on Load, read
        /// by the decide button and disposed in ReleaseResources.
        /// </summary>
        private CheckBox[] a_chkSelectTagList;

        /// <summary>
        /// Raw comma-separated input from SetInputTagList; Load splits it into m_InputTagList.
        /// </summary>
        private string m_StrInputTag;
        /// <summary>
        /// Result built by the decide button; Load resets it to null.
        /// </summary>
        private string m_StrOutputTag;
        /// <summary>
        /// Trimmed input tags. Load sets an entry to null once a server tag matches it, so that tag
        /// is output only through its check box.
        /// </summary>
        private string[] m_InputTagList;

        /// <summary>
        /// True while the processing screen shown by Load is up; Prop0232Error_Common1 uses it to
        /// hide that screen only once.
        /// </summary>
        private bool bReFreshFlg;

        #region public 関数
        /// <summary>
        /// FBSPROP0232 ダイアログの表示(呼び出し用interface)
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <returns>true:OK/false:NG</returns>
        public bool ShowDialog1(string strSessionId, string strTerminalAuthId)
        {
            // パラメータチェック
            if (string.IsNullOrEmpty(strSessionId))
                return (false);

            // Only a null or empty session id is rejected; the terminal auth id is stored as
            // given, even when it is null.
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            // ダイアログを表示する。
            ShowDialog();

            // Returns true after ShowDialog returns, whichever button closed the form; callers
            // must read GetInputTagList to learn what was chosen.
            return (true);
        }

        // コンストラクタ
        public FBSPROP0232()
        {
            bool bFormInitSucceed = false;

            // If any step throws, bFormInitSucceed is still false, and the finally block disposes
            // the base form before the exception leaves the constructor.
            try
            {
                InitializeComponent();

                this.bReFreshFlg = false;

                this.gsTagList = null;
                this.m_GetTagList = null;
                this.xmlTagList = null;
                this.a_chkSelectTagList = null;

                this.m_StrInputTag = null;
                this.m_StrOutputTag = null;
                this.m_InputTagList = null;

                // 戻るボタン設定
                this.btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                // GetManifestResourceStream returns null for a missing resource name, and new
                // Bitmap then throws, which the finally block answers by disposing the form.
                this.btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

                // 決定ボタン設定
                this.btnAddTag.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTag.png"));
                this.btnAddTag.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTagOver.png"));

                this.gsTagList = new Bratadex.CGridSingle();

                // InterfaceクラスインスタンスのAsyncRequestRetrievedイベントハンドラを定義する。
                this.m_GetTagList = new CInterfaceGetTag();
                if (null == this.m_GetTagList)
                {
                    bFormInitSucceed = true;
                    return;
                }
                // The handler is attached once per form, before Load sends the request, so the
                // result can reach xmlTagList.
                this.m_GetTagList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(Prop0232GetTagList_AsyncRequestRetrieved);


                bFormInitSucceed = true;
            }
            finally
            {
                if (bFormInitSucceed == false)
                {
                    // This calls the base implementation directly, so ReleaseResources is skipped
                    // for a half-built form.
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region protected 関数
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block ensures the base form is disposed even if releasing the check
                // boxes throws.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion 

        private void ReleaseResources()
        {
            System.IDisposable obj = null;

            if (null != this.m_InputTagList)
            {
                this.m_InputTagList = null;
            }

            if (null != this.a_chkSelectTagList)
            {
                int i;
                CheckBox c = null;

                // Each check box is disposed here and null entries are skipped; the array is then
                // dropped so a second Dispose does not touch it.
                for (i = 0; i < a_chkSelectTagList.Length; i++)
                {
                    c = this.a_chkSelectTagList[i];
                    if (null != c)
                    {
                        obj = (System.IDisposable)c;
                        if (obj != null)
                        {
                            obj.Dispose();
                        }

                        c = null;
                    }
                }
                this.a_chkSelectTagList = null;
            }

            if (components != null)
            {
                obj = components;
                if (obj != null)
                {
                    obj.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds the fixed layout: the back and decide buttons sit below a 460x330 panel that
        /// holds the title label and the scrolling tag-list panel. The hover and normal images set
        /// to null here are replaced by the constructor after this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0232));
            this.btnBack = new VELRINIX.VELRINIXImageButton();
            this.btnAddTag = new VELRINIX.VELRINIXImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTagList = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(253, 452);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 0;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnAddTag
            // 
            this.btnAddTag.AutoSize = true;
            this.btnAddTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddTag.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddTag.FlatAppearance.BorderSize = 0;
            this.btnAddTag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddTag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddTag.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTag.Image")));
            this.btnAddTag.ImageHover = null;
            this.btnAddTag.ImageInvalid = null;
            this.btnAddTag.ImageNormal = null;
            this.btnAddTag.Location = new System.Drawing.Point(505, 452);
            this.btnAddTag.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddTag.Name = "btnAddTag";
            this.btnAddTag.Size = new System.Drawing.Size(208, 43);
            this.btnAddTag.TabIndex = 1;
            this.btnAddTag.UseVisualStyleBackColor = false;
            this.btnAddTag.Click += new System.EventHandler(this.btnAddTag_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.pnlTagList);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Location = new System.Drawing.Point(253, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 330);
            this.panel1.TabIndex = 2;
            // 
            // pnlTagList
            // 
            this.pnlTagList.AutoScroll = true;
            this.pnlTagList.BackColor = System.Drawing.Color.White;
            this.pnlTagList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTagList.Location = new System.Drawing.Point(33, 63);
            this.pnlTagList.Name = "pnlTagList";
            this.pnlTagList.Size = new System.Drawing.Size(400, 240);
            this.pnlTagList.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(24, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(60, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "タグ選択";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBSPROP0232
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnAddTag);
            this.Name = "FBSPROP0232";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.VELRINIXProp0232Form_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Must be called before the dialog is shown, because Load reads this string; a null or
        /// empty value means no tags are preset.
        /// </summary>
        public void SetInputTagList(string SetInputTag)
        {
            this.m_StrInputTag = SetInputTag;
        }
        /// <summary>
        /// Returns the string built by the decide button. It is null when the form was closed with
        /// back, or when no tag was kept, because Load resets it.
        /// </summary>
        public string GetInputTagList()
        {
            return (m_StrOutputTag);
        }
        // 戻るボタン
        private void btnBack_Click(object sender, EventArgs e)
        {
            // 機能IDを指定して画面を閉じる。
            closeVELRINIXProp0232(false, 76);
        }

        // 決定ボタン
        private void btnAddTag_Click(object sender, EventArgs e)
        {
            bool bCheck = true;
            int i = 0;
            int nCount = 0;

            //登録済みタグ
            nCount = m_InputTagList.Length;
            for (i = 0; i < nCount; i++)
            {
                if (m_InputTagList[i] != null)
                {
                    // A null result means nothing has been added yet, so the first tag is stored
                    // without a leading comma.
                    if (m_StrOutputTag == null)
                    {
                        m_StrOutputTag = m_InputTagList[i];
                    }
                    else
                    {
                        m_StrOutputTag = m_StrOutputTag + "," + m_InputTagList[i];
                    }
                }
            }
            //タグ一覧選択されたもの
            nCount = a_chkSelectTagList.Length;
            for (i = 0; i < nCount; i++)
            {
                // Every server tag that is checked is appended, including those pre-checked from
                // the input.
                if (a_chkSelectTagList[i].Checked == bCheck)
                {
                    if (m_StrOutputTag == null)
                    {
                        m_StrOutputTag = a_chkSelectTagList[i].Text;
                    }
                    else
                    {
                        m_StrOutputTag = m_StrOutputTag + "," + a_chkSelectTagList[i].Text;
                    }
                }
            }

            // 機能IDを指定して画面を閉じる。
            closeVELRINIXProp0232(true, 76);
        }

        /// <summary>
        /// 画面遷移
        /// </summary>
        /// <param name="bClickFlg">ボタンタップフラグ(true:決定ボタン false:戻るボタン)</param>
        /// <param name="lNextDispId">次の機能ID</param>
        private void closeVELRINIXProp0232(bool bClickFlg, int lNextDispId)
        {
            // Both buttons pass function id 76 and false as the third argument; only the first
            // flag tells decide from back.
            closeSelf(bClickFlg, lNextDispId, false);
        }


        /// <summary>
        /// エラー共通処理1
        /// </summary>
        /// <param name="lErrorCode">エラーコード</param>
        private unsafe void Prop0232Error_Common1(int lErrorCode)
        {
            // The processing screen is hidden only while bReFreshFlg is true. The flag is then
            // cleared, so a later call does not hide the screen again.
            bool bReFreshFlgTrue = true;
            if (bReFreshFlgTrue == this.bReFreshFlg)
            {
                hideProcessingScreen();

                this.bReFreshFlg = false;   // フラグ初期化
            }

            // セッションエラー(強制ログアウト)以外は、共通エラー表示
            if (true != (9006 == lErrorCode && 1 == *(byte*)m_p_bForceLogout))
            {
                // エラー表示
                VELRINIXCommon.displayError(lErrorCode);
            }

            // Codes 9006, 1132 and 1133 close the form with function id 5; any other code leaves
            // it open after the message. For 9006, when the byte behind m_p_bForceLogout is 1, no
            // message is shown first.
            if (9006 == lErrorCode)
            {
                this.closeSelf(true, 5);

            }
            else if (1132 == lErrorCode)
            {
                // 機能IDを指定して画面を閉じる。
                this.closeSelf(true, 5);
            }
            else if (1133 == lErrorCode)
            {
                // 機能IDを指定して画面を閉じる。
                this.closeSelf(true, 5);

            }
            return;
        }


        #region Prop0232GetTagList
        /// <summary>
        /// タグ一覧取得 非同期処理後の実行処理
        /// </summary>
        /// <param name="sender">イベント発生する呼び出し元(object型)</param>
        /// <param name="e">非同期処理結果（CRequestResultRetrievedEventArgs型）</param>
        private void Prop0232GetTagList_AsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            int lResult = 0;
            int lErrorCode;
            CRequestResult objResult = null;

            VELRINIXMessageCode msgErrorCode;

            objResult = null;
            // Clearing xmlTagList first means every path that does not store a result leaves it
            // null, which Load treats as having no tags.
            xmlTagList = null;

            objResult = e.RequestResult;
            lResult = objResult.ResponseStatusCode;

            // A failed request is only logged, with status and code 0. The error routine is not
            // called, and Load later hides the processing screen.
            if (RequestStatus.Success != objResult.RequestStatus)
            {
                // リクエストが成功していないので、ログを保存する。
                LogSaveApplicationException("FBSPROP0232.cpp", "VELRINIX::FBSPROP0232::Prop0232GetTagList_AsyncRequestRetrieved", 830, 0, 0);
                return;
            }
            else if (200 != lResult)
            {
                // HTTP通信でステータスコードが'200'以外の場合
                lErrorCode = Bratadex.VELRINIXNetConnect.VELRINIXNetConnectCB.VELRINIXGetResponseHeader(objResult.ResponseHeader);

                // ステータスコードとレスポンスヘッダの値からエラーコードを求める。
                msgErrorCode = CFBSCommon.ChangeErrorCode(objResult.ResponseStatusCode, lErrorCode);
                    

                // A mapped error code is logged, passed to the common error routine, and the
                // method returns. An undefined code falls
                // through with xmlTagList still null.
                if (msgErrorCode != VELRINIXMessageCode._undefined)
                {
                    // ログを保存する。
                    LogSaveApplicationException("FBSPROP0232.cpp", "VELRINIX::FBSPROP0232::Prop0232GetTagList_AsyncRequestRetrieved", 849, objResult.ResponseStatusCode, lErrorCode);
                    // The message id comes from Module1.GetResponseMessageId; msgErrorCode only
                    // decides whether this branch runs.
                    Prop0232Error_Common1(Module1.GetResponseMessageId(objResult.ResponseStatusCode, lErrorCode));
                    return;
                }
            }
            else
            {
                // HTTP通信で処理終了
                if (null != objResult.XmlData)
                {
                    // The as cast gives null when XmlData is not a CTagRoot, so an unexpected
                    // response type also ends as an empty list.
                    xmlTagList = objResult.XmlData as CTagRoot;
                }
                else
                {
                    xmlTagList = null;
                }
            }           

            return;
        }
        #endregion

        /// <summary>
        /// Lists the tags of the account as check boxes. Tags already typed on the search screen
        /// start checked (and are handed back once, as checked tags); typed ones the account does
        /// not hold are handed back as they were.
        /// </summary>
        private void VELRINIXProp0232Form_Load(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> lstInput = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<CheckBox> lstCheck = new System.Collections.Generic.List<CheckBox>();
            // Check boxes are stacked from y=4 in steps of 24: the first sits at 4, the second at
            // 28 and the third at 52.
            int nTop = 4;

            if (!string.IsNullOrEmpty(this.m_StrInputTag))
            {
                // Splitting on commas and trimming only spaces turns " a,,b " into "a" and "b".
                // Empty pieces are dropped, but tabs and duplicate tags are kept.
                foreach (string strTag in this.m_StrInputTag.Split(','))
                {
                    if (strTag.Trim(' ').Length > 0) lstInput.Add(strTag.Trim(' '));
                }
            }
            // The new array replaces any earlier list, and the output is reset, so each showing
            // starts fresh.
            this.m_InputTagList = lstInput.ToArray();
            this.m_StrOutputTag = null;

            // The flag is set before the processing screen appears, so Prop0232Error_Common1 knows
            // to hide it if it runs during the request.
            this.bReFreshFlg = true;
            this.dispProcessingScreen("取得中", true);
            this.m_GetTagList.SessionId = this.m_strSessionId;
            this.m_GetTagList.TerminalAuthId = this.m_strTerminalAuthId;
            this.m_GetTagList.AsyncRequest();
            // xmlTagList is read right after WaitForAsyncCompleted returns, so it relies on the
            // completion handler having set it by then; otherwise the list comes out empty.
            this.m_GetTagList.WaitForAsyncCompleted();

            // If the root, Tags or Tag is missing, no check boxes are made, and a_chkSelectTagList
            // becomes an empty array rather than null, which the decide button's Length read
            // depends on.
            if (this.xmlTagList != null && this.xmlTagList.Tags != null && this.xmlTagList.Tags.Tag != null)
            {
                foreach (CTag xmlTag in this.xmlTagList.Tags.Tag)
                {
                    CheckBox chkTag = new CheckBox();
                    chkTag.AutoSize = true;
                    chkTag.Location = new Point(8, nTop);
                    chkTag.Text = xmlTag.TagId;
                    // IndexOf finds only the first input entry that matches exactly, with case
                    // counted. Nulling that entry stops the tag from being output twice, but a tag
                    // typed twice keeps its second copy, which is still output.
                    int nInput = Array.IndexOf(this.m_InputTagList, xmlTag.TagId);
                    if (nInput >= 0)
                    {
                        chkTag.Checked = true;
                        this.m_InputTagList[nInput] = null;
                    }
                    this.pnlTagList.Controls.Add(chkTag);
                    lstCheck.Add(chkTag);
                    nTop += 24;
                }
            }
            // The array is rebuilt from this load's check boxes only, in the same order as on
            // screen.
            this.a_chkSelectTagList = lstCheck.ToArray();
            this.hideProcessingScreen();
            // Cleared after the screen is hidden, so a later error call does not try to hide it
            // again.
            this.bReFreshFlg = false;
        }

        /// <summary>Writes a failed tag request to the log: source, function, line, HTTP status and error code.</summary>
        private void LogSaveApplicationException(string strFile, string strFunction, int iLine, int iStatusCode, int iErrorCode)
        {
            // The status and code go into one message, for example "HTTP 404 error code 3"; for a
            // failed request both values are 0.
            Module1.WriteLog(strFile, strFunction, iLine, string.Format("HTTP {0} error code {1}", iStatusCode, iErrorCode));
        }
    }
}
