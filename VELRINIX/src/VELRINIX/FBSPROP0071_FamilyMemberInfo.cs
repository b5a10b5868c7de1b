/*
 * Shows one family member's details read-only and hosts file boxes for a personal-number file, a
 * growing stack of identity files and a relation-file box. The constructor wires the child events
 * and seeds m_lstIdentityFile with the designer's identity box. SetConnectSettings then passes the
 * session and terminal IDs to the personal-number box and to every identity box in the list.
 * SetEdit fills the labels and boxes from a CEmployeeFamily, and calls AddIdentityFile for each
 * identity file after the first. When an identity box is added or the relation box reports a
 * layout change, Height is recomputed and Layout is raised. Preview and link-click events from the
 * children are re-raised to the owner with the child as sender.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Message;
using Bratadex.Ctrl;
using Bratadex.Delegate;

namespace VELRINIX
{
    /// <summary>
    /// 家族情報入力タブ
    /// </summary>
    public partial class FBSPROP0071_FamilyMemberInfo : UserControl
    {
        #region フィールド定義

        /// <summary>インデックス</summary>
        private Int32 m_nIndex;

        /// <summary>身元確認ファイルコントロールリスト</summary>
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;

        /// <summary>セッションID</summary>
        private String m_strSessionId;

        /// <summary>端末認証ID</summary>
        private String m_strTerminalAuthId;

        /// <summary>状態</summary>
        private FileImageBoxMode m_enumMode;

        #endregion

        #region パブリックメソッド宣言

        /// <summary>
        /// サーバ接続情報を設定
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <returns>true - 成功、false - 失敗</returns>
        public Boolean SetConnectSettings(String strSessionId, String strTerminalAuthId)
        {
            Int32 i;
            FBSPROP0070_FileImageBox fib = null;

            // A null or empty session ID returns false and changes nothing; the terminal auth ID
            // is not checked and may be null.
            if (String.IsNullOrEmpty(strSessionId))
            {
                return (false);
            }

            // Both IDs are kept in fields so that identity boxes created later by AddIdentityFile
            // receive the same values.
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            this.fibMyNumberFile.SessionId = m_strSessionId;
            this.fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;

            // The list includes the designer's fibIdentityFile, added in the constructor, so that
            // box is updated here as well.
            if (m_lstIdentityFile != null)
            {
                for (i = 0; i < m_lstIdentityFile.Count; i++)
                {
                    fib = m_lstIdentityFile[i];
                    fib.SessionId = m_strSessionId;
                    fib.TerminalAuthId = m_strTerminalAuthId;
                }
            }

            return (true);
        }

        /// <summary>
        /// 編集状態をセットする
        /// </summary>
        /// <param name="Family">情報</param>
        /// <returns>true - 成功、false - 失敗</returns>
        public Boolean SetEdit(CEmployeeFamily Family)
        {
            Int32 i;
            CEmployeeFile Identity = null;
            CEmployeeRelationFile rel = null;

            // A null family returns false before any control has been changed.
            if (Family == null)
            {
                return (false);
            }

            // The parts are joined with one space; string concatenation treats a null part as
            // empty, so two null parts give " ".
            this.txtFullName.Text = Family.LastName + " " + Family.FirstName;
            this.txtFullNameKana.Text = Family.LastNameKana + " " + Family.FirstNameKana;

            // The number itself is never displayed. An unsaved edit shows asterisks, or blank if
            // the new number is empty. Otherwise a stored number shows "登録済み", and an empty one
            // shows blank.
            if (Family.MyNumberDirty == true)
            {
                if (String.IsNullOrEmpty(Family.NewMyNumber))
                {
                    this.lblMyNumberValue.Text = "";
                }
                else
                {
                    this.lblMyNumberValue.Text = "************";
                }
            }
            else if (String.IsNullOrEmpty(Family.MyNumber))
            {
                this.lblMyNumberValue.Text = "";
            }
            else
            {
                this.lblMyNumberValue.Text = "登録済み";
            }

            this.lblBirthdayValue.Text = Family.Birthday;

            // Mode and Type are set before Initialize so that the box initializes with the
            // control's current mode.
            this.fibMyNumberFile.Mode = m_enumMode;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.Initialize();

            // Dirty is copied before SetSource. A SetSource failure returns false, and the name,
            // number and birthday fields set above stay filled.
            if (Family.MyNumberFile != null)
            {
                this.fibMyNumberFile.Dirty = Family.MyNumberFile.Dirty;
                if (this.fibMyNumberFile.SetSource(Family.MyNumberFile) == false)
                {
                    return (false);
                }
            }

            this.fibIdentityFile.Mode = m_enumMode;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.Initialize();

            // The first identity file goes into the designer box and each later one into a new box
            // from AddIdentityFile. For example, on a fresh control three files leave three boxes
            // stacked in m_lstIdentityFile.
            if (Family.IdentityFileList != null)
            {
                for (i = 0; i < Family.IdentityFileList.Count; i++)
                {
                    Identity = Family.IdentityFileList[i];

                    if (i == 0)
                    {
                        this.fibIdentityFile.Dirty = Identity.Dirty;
                        if (this.fibIdentityFile.SetSource(Identity) == false)
                        {
                            return (false);
                        }
                    }
                    else
                    {
                        if (AddIdentityFile(Identity) == false)
                        {
                            return (false);
                        }
                    }
                }
            }

            // Relation files are handed to the relation box in list order; the first AddFile
            // failure stops the loop and returns false.
            if (Family.RelationFileList != null)
            {
                for (i = 0; i < Family.RelationFileList.Count; i++)
                {
                    rel = Family.RelationFileList[i];

                    if (this.rfbRelationFile.AddFile(rel) == false)
                    {
                        return (false);
                    }
                }
            }

            return (true);
        }

        /// <summary>
        /// ファイルイメージボックスの状態を変更する
        /// </summary>
        public void UpdateFileImageBoxMode()
        {
            Int32 i;
            FBSPROP0070_FileImageBox fib = null;

            // Initialize is called again after each Mode change so that the box picks up the new
            // mode; the loop also covers the designer's identity box.
            this.fibMyNumberFile.Mode = m_enumMode;
            this.fibMyNumberFile.Initialize();

            for (i = 0; i < m_lstIdentityFile.Count; i++)
            {
                fib = m_lstIdentityFile[i];
                fib.Mode = m_enumMode;
                fib.Initialize();
            }
        }

        /// <summary>
        /// 身元確認を設定する
        /// </summary>
        /// <param name="IdentityFile">既存情報（null可）</param>
        /// <returns>true - 成功、false - 失敗</returns>
        public Boolean AddIdentityFile(CEmployeeFile IdentityFile)
        {
            FBSPROP0070_FileImageBox fibLast = null;
            FBSPROP0070_FileImageBox fibNew = null;
            FBSPROP0070_FileImageBox fibAdded = null;
            Int32 nLastControl;
            Int32 nBottom;

            fibNew = null;
            fibAdded = null;
            // The list is never empty because the constructor seeds it with fibIdentityFile, so
            // index nLastControl - 1 is at least 0.
            nLastControl = m_lstIdentityFile.Count;
            fibLast = m_lstIdentityFile[nLastControl - 1];

            // The new box is placed in Controls and in the list before it is configured, so it
            // becomes the last entry that later height checks read.
            fibNew = new FBSPROP0070_FileImageBox();
            this.Controls.Add(fibNew);
            m_lstIdentityFile.Add(fibNew);

            nLastControl = m_lstIdentityFile.Count;

            fibNew.Mode = m_enumMode;
            fibNew.Type = FileImageBoxType.IdentityFile;
            fibNew.SessionId = m_strSessionId;
            fibNew.TerminalAuthId = m_strTerminalAuthId;

            // Boxes stack without a gap: the designer box spans 224 to 362 (top 224, height 138),
            // so the first added box starts at Top 362.
            fibNew.Left = this.fibIdentityFile.Left;
            fibNew.Top = fibLast.Bottom;
            // Added boxes share the designer box's preview handler, so their previews reach the
            // owner through PreviewFile.
            fibNew.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

            if (IdentityFile != null)
            {
                fibNew.Dirty = IdentityFile.Dirty;

                if (fibNew.SetSource(IdentityFile) == false)
                {
                    return (false);
                }
            }

            // Height becomes the larger of the relation box's bottom and the new last identity
            // box's bottom. Layout is then raised so the parent can reposition whatever follows
            // this control.
            nBottom = rfbRelationFile.Bottom;
            nLastControl = m_lstIdentityFile.Count;
            fibAdded = m_lstIdentityFile[nLastControl - 1];

            if (nBottom < fibAdded.Bottom)
            {
                nBottom = fibAdded.Bottom;
            }

            this.Height = nBottom;
            raise_Layout(this, new System.EventArgs());

            return (true);
        }

        #endregion

        #region カスタムイベントの定義

        /// <summary>コントロールのレイアウトが変更されたことを知らせます。</summary>
        public event EventHandler Layout;

        /// <summary>
        /// コントロールのレイアウトが変更されたことを知らせます。
        /// </summary>
        /// <param name="value0">イベントを発生させたコントロールを指定してください。</param>
        /// <param name="value1">イベント発生時にイベントハンドラに渡すデータ</param>
        /// <returns></returns>
        protected void raise_Layout(object value0, EventArgs value1)
        {
            // Each raise helper does nothing when no handler is attached.
            if (Layout != null)
            {
                Layout(value0, value1);
            }
        }

        /// <summary>コントロールのレイアウトが変更されたことを知らせます。</summary>
        public event EventHandler Remove;

        /// <summary>
        /// コントロールのレイアウトが変更されたことを知らせます。
        /// </summary>
        /// <param name="value0">イベントを発生させたコントロールを指定してください。</param>
        /// <param name="value1">イベント発生時にイベントハンドラに渡すデータ</param>
        /// <returns></returns>
        protected void raise_Remove(object value0, EventArgs value1)
        {
            if (Remove != null)
            {
                Remove(value0, value1);
            }
        }

        /// <summary>編集データが変更された事を知らせます。</summary>
        public event EventHandler EditChanged;

        /// <summary>
        /// 編集データが変更された事を知らせます。
        /// </summary>
        /// <param name="value0">イベントを発生させたコントロールを指定してください。</param>
        /// <param name="value1">イベント発生時にイベントハンドラに渡すデータ</param>
        /// <returns></returns>
        protected void raise_EditChanged(object value0, EventArgs value1)
        {
            if (EditChanged != null)
            {
                EditChanged(value0, value1);
            }
        }

        /// <summary>メッセージを表示する必要がある場合に発生します。</summary>
        public event VELRINIXMessageHandler VELRINIXMessage;

        /// <summary>
        /// メッセージを表示する必要がある場合に発生します。
        /// </summary>
        /// <param name="value0">イベントを発生させたコントロールを指定してください。</param>
        /// <param name="value1">イベント発生時にイベントハンドラに渡すデータ</param>
        /// <returns></returns>
        protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1)
        {
            if (VELRINIXMessage != null)
            {
                VELRINIXMessage(value0, value1);
            }
        }

        /// <summary>ファイルリンクがクリックされたことを知らせます。</summary>
        public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

        /// <summary>
        /// 「ファイルリンクがクリックされたことを知らせます。」を発生させる。
        /// </summary>
        /// <param name="value0">イベントを発生させたコントロールを指定してください。</param>
        /// <param name="value1">イベント発生時にイベントハンドラに渡すデータ</param>
        /// <returns></returns>
        protected void raise_VELRINIXFileLinkClicked(object value0, CFBSFileLinkClickedEventArgs value1)
        {
            // Raised only from the relation box's link-click handler, passing the relation box's
            // own sender and arguments through.
            if (VELRINIXFileLinkClicked != null)
            {
                VELRINIXFileLinkClicked(value0, value1);
            }
        }

        /// <summary>ファイルプレビューが通知されます。</summary>
        public event PreviewFileHandler PreviewFile;

        /// <summary>
        /// 「ファイルプレビューが通知されます。」を発生させる。
        /// </summary>
        /// <param name="value0">イベントを発生させたコントロールを指定してください。</param>
        /// <param name="value1">イベント発生時にイベントハンドラに渡すデータ</param>
        /// <returns></returns>
        protected void raise_PreviewFile(object value0, CPreviewFileEventArgs value1)
        {
            // Raised from both preview handlers, with the child file box as sender rather than
            // this control.
            if (PreviewFile != null)
            {
                PreviewFile(value0, value1);
            }
        }

        #endregion

        #region イベントハンドラ定義

        /// <summary>
        /// Subscribed in the constructor to the relation box's Layout event, so a change in the
        /// relation box's size resizes this control.
        /// </summary>
        public void rfbRelationFile_OnLayout(object sender, EventArgs e)
        {
            Int32 nBottom;
            Int32 nLastControl;
            FBSPROP0070_FileImageBox fib = null;

            nBottom = rfbRelationFile.Bottom;

            // Example with no added identity boxes: the relation box bottom is 174 + 54 = 228 and
            // the designer identity box bottom is 224 + 138 = 362, so Height becomes 362.
            nLastControl = m_lstIdentityFile.Count;
            fib = m_lstIdentityFile[nLastControl - 1];

            if (nBottom < fib.Bottom)
            {
                nBottom = fib.Bottom;
            }

            this.Height = nBottom;
            raise_Layout(this, new System.EventArgs());
        }

        /// <summary>
        /// Forwards the original sender and arguments unchanged.
        /// </summary>
        public void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            raise_VELRINIXFileLinkClicked(sender, e);
        }

        public void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        public void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        #endregion

        #region プロパティ定義

        /// <summary>
        /// プロパティ　　テキスト取得/設定
        /// </summary>
        public String Title
        {
            get
            {
                // Title reads and writes lblTitle directly; no separate copy is kept.
                String ret = lblTitle.Text;
                return (ret);
            }
            set
            {
                lblTitle.Text = value;
            }
        }

        /// <summary>
        /// 状態
        /// </summary>
        public FileImageBoxMode Mode
        {
            get
            {
                return (m_enumMode);
            }
            set
            {
                // The field is stored first because UpdateFileImageBoxMode reads m_enumMode when
                // it re-initializes every box.
                m_enumMode = value;

                UpdateFileImageBoxMode();
            }
        }

        #endregion

        #region コンストラクタ定義

        public FBSPROP0071_FamilyMemberInfo()
        {
            // bSuccess stays false if any step throws, so the finally block disposes the control
            // before the exception propagates.
            Boolean bSuccess = false;

            try
            {
                // Control rejects a transparent BackColor unless SupportsTransparentBackColor is
                // set, and the designer code assigns Color.Transparent.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                // Both fields must exist before InitializeComponent, which assigns m_enumMode to
                // the file boxes' Mode; boxes start in Confirmation mode.
                this.m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();
                this.m_enumMode = FileImageBoxMode.Confirmation;

                InitializeComponent();

                this.rfbRelationFile.Layout += new EventHandler(rfbRelationFile_OnLayout);
                this.rfbRelationFile.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(rfbRelationFile_OnVELRINIXFileLinkClicked);
                this.fibMyNumberFile.PreviewFile += new PreviewFileHandler(fibMyNumberFile_OnPreviewFile);
                this.fibIdentityFile.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

                // Seeding the list keeps it non-empty, which AddIdentityFile and
                // rfbRelationFile_OnLayout rely on when they read its last entry.
                this.m_lstIdentityFile.Add(this.fibIdentityFile);

                // The relation box is made read-only here, matching the read-only name fields.
                this.rfbRelationFile.SetEditable(false);

                bSuccess = true;
            }
            finally
            {
                if (bSuccess == false)
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion
    }
}
