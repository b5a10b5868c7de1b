/*
 * Holds the inputs for a sync folder (name, capacity limit, member list, message) and keeps them
 * in one CSyncFolderInfo stored in m_SyncFolderInfo, which every other method reads. InitInfo
 * starts a new one for the logged-in user, or SetInfo loads an existing one; one of them must run
 * before GetInfo, AddMember, the buttons or the grid events are used. The member grid always has
 * one row more than Members: its first row is the login user, and OnGridRowLayouted fills and
 * colors each row after ComposeRows and Layout. Edits in the name box and capacity box are passed
 * on through ValueChanged. CheckValidation trims and checks the inputs, and GetInfo then copies
 * the control values back into the stored object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.VELRINIX;

namespace VELRINIX
{
    public partial class FBSPROM0000_FolderInfoInput : UserControl
    {
        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        //  　機　能    ： Initialize
        //  　説　明    ： 入力モードに応じた初期化
        //　　引　数    ： eMode - 同期フォルダ情報入力モード
        //　　戻り値    ： なし
        //　　機能説明  ： なし
        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        public void Initialize(Sync.FolderInfoInputMode eMode)
        {
            //容量の上限設定オブジェクトの初期化
            clbCapacityLimit.Layout1();

            //参加者設定モードが追加モードの場合
            if (eMode == Sync.FolderInfoInputMode.Add)
            {
                //追加ボタンイメージの設定
                btnAdd.Image = this.iAddMember.Images[0];
                // Add mode takes images 0 and 1 from iAddMember, with 1 as the hover image. Image
                // and ImageNormal both get 0, so the button starts in its normal look.
                btnAdd.ImageHover = this.iAddMember.Images[1];
                btnAdd.ImageNormal = this.iAddMember.Images[0];
            }
            //参加者設定モードが編集モードの場合
            else if (eMode == Sync.FolderInfoInputMode.Edit)
            {
                //追加ボタンイメージの設定
                btnAdd.Image = this.iAddMember.Images[2];
                // Edit mode takes images 2 and 3 instead. Any other mode keeps the images that
                // InitializeComponent loaded from resources.
                btnAdd.ImageHover = this.iAddMember.Images[3];
                btnAdd.ImageNormal = this.iAddMember.Images[2];
            }
        }

        // *============================================================================*
        // *  機  能   ： 同期フォルダ情報表示初期化
        // *  説  明   ： ログインユーザーを初期メンバーとして設定
        // *      引数 ： なし
        // *   戻り値  ： TRUE - 正常時
        // *  機能説明 ： なし
        // *============================================================================*
        public unsafe bool InitInfo()
        {
            //ローカルオブジェクトを宣言
            bool retInit = false;

            //同期フォルダ情報を生成
            this.m_SyncFolderInfo = new CSyncFolderInfo();

            //初期入力メンバー
            this.m_SyncFolderInfo.LoginId = new string(CParam.m_p_cLoginData->szVELRINIXLoginID);
            // new string(char*) copies characters up to the first null character, so both login
            // fields must be null-terminated. These two values fill the grid's first row and are
            // not stored in Members.
            this.m_SyncFolderInfo.Email = new string(CParam.m_p_cLoginData->szVELRINIXLoginMailAddress);

            //値の変更を通知する
            raise_ValueChanged(this, new EventArgs());

            //グリッドの行を合成
            grdSyncMember.GridCtrl.ComposeRows(1);
            // Only one row is composed here, the login user's row. Its text comes from
            // OnGridRowLayouted when realRow is -1.
            grdSyncMember.GridCtrl.Layout();

            //戻り値にTRUEを設定
            retInit = true;

            // Always true, because no step here reports a failure.
            return retInit;
        }

        // *============================================================================*
        // *  機  能   ： 同期フォルダ情報入力処理
        // *  説  明   ： 同期フォルダ情報を画面に表示
        // *      引数 ： SyncFolderInfo - 同期フォルダ情報
        // *   戻り値  ： TRUE - 正常時
        // *  機能説明 ： なし
        // *============================================================================*
        public bool SetInfo(CSyncFolderInfo SyncFolderInfo)
        {
            //ローカルオブジェクトを宣言
            bool retSet = false;

            //引数が存在しない場合
            if (SyncFolderInfo == null)
            {
                //戻り値にFALSEを設定
                retSet = false;
                //引数が存在する場合
            }
            else
            {
                //同期フォルダ情報を格納
                this.m_SyncFolderInfo = SyncFolderInfo;

                //同期フォルダ名の表示
                txtFolderName.Text = SyncFolderInfo.FolderName;

                //容量上限制限を設定する場合
                clbCapacityLimit.LimitCapacity = SyncFolderInfo.LimitCapacity == 1;

                //引数の容量上限制限がONの場合
                if (clbCapacityLimit.LimitCapacity)
                {
                    //容量上限設定を転送
                    decimal UsedCapacity = SyncFolderInfo.UsedCapacity;

                    //使用容量の表示
                    clbCapacityLimit.UsedCapacity = Convert.ToString(UsedCapacity);
                }
                // メッセージの表示
                txtMessage.Text = SyncFolderInfo.Message;

                //グリッドの行を合成
                grdSyncMember.GridCtrl.ComposeRows(this.m_SyncFolderInfo.Members.Count + 1);
                // Count + 1 rows, where the extra first row is the login user. For example, 3
                // members give 4 rows: RealRow 0 shows the login user and RealRow 1 to 3 show
                // Members[0] to Members[2].
                grdSyncMember.GridCtrl.Layout();

                //戻り値にTRUEを設定
                retSet = true;
            }

            // False only for a null argument, and then the stored info and controls stay as they
            // were. When the limit flag is not 1, clbCapacityLimit.UsedCapacity keeps the text it
            // already had, and ValueChanged is not raised on this path.
            return retSet;
        }

        // *============================================================================*
        // *  機  能   ： 同期フォルダ情報入力値取得
        // *  説  明   ： 入力値を同期フォルダ情報に設定
        // *      引数 ： なし
        // *   戻り値  ： 同期フォルダ情報
        // *  機能説明 ： なし
        // *============================================================================*
        public CSyncFolderInfo GetInfo()
        {
            //ローカルオブジェクトを宣言
            CSyncFolderInfo retInfo = null;

            //同期フォルダ名の取得
            this.m_SyncFolderInfo.FolderName = this.txtFolderName.Text;

            //容量上限制限の取得
            this.m_SyncFolderInfo.LimitCapacity = (this.clbCapacityLimit.LimitCapacity == true) ? 1 : 0;

            //容量上限制限のONチェックボックスが有効の場合
            if (this.clbCapacityLimit.LimitCapacity == true)
            {
                //容量上限設定の転送
                String strCapa = this.clbCapacityLimit.UsedCapacity;
                // Runs only with the limit on. It relies on CheckValidation having accepted the
                // text, because Convert.ToDecimal throws on text that is not a number. With the
                // limit off, the stored UsedCapacity is left as it was.
                this.m_SyncFolderInfo.UsedCapacity = System.Convert.ToDecimal(strCapa);
            }

            //メッセージの取得
            this.m_SyncFolderInfo.Message = this.txtMessage.Text;

            //同期フォルダ情報を取得
            retInfo = this.m_SyncFolderInfo;

            // Returns the object held in m_SyncFolderInfo itself, so later edits in this control
            // change it too. InitInfo or SetInfo must have run first, or the first line of this
            // method fails on a null field.
            return retInfo;
        }

        // *============================================================================*
        // *  機  能   ： 参加者追加処理
        // *  説  明   ： チェックされたメンバーを追加
        // *      引数 ： SyncFolderMemberList - チェックオンの同期フォルダメンバーリスト
        // *   戻り値  ： TRUE - 正常時
        // *  機能説明 ： なし
        // *============================================================================*
        public bool AddMember(List<CSyncFolderMember> SyncFolderMemberList)
        {
            //ローカルオブジェクトを宣言
            bool retAddMember = false;
            // Collects checked entries whose AccountId is neither the folder's own AccountId nor
            // one already in Members. Nothing is added until the whole batch passes the limit
            // check.
            List<CSyncFolderMember> SyncFolderMemberListWithoutAcnt = null;

            //追加対象メンバーリストを初期化
            SyncFolderMemberListWithoutAcnt = new List<CSyncFolderMember>();
            CSyncFolderMember SyncFolderMemberReq = null;
            // Unchecked entries are skipped entirely and keep all their flags.
            for (int Index1 = 0; Index1 < SyncFolderMemberList.Count; Index1++)
            {
                SyncFolderMemberReq = SyncFolderMemberList[Index1];

                //同期フォルダメンバー取得のFlagを確認する
                if (SyncFolderMemberReq.Checked)
                {
                    //同期フォルダメンバー取得のFlagがTrueの場合
                    //同期フォルダメンバーが重複するのかを確認する
                    //重複するFlagをFalseを設定する
                    bool FlgDuplicated = false;

                    //アカウントIDが同期フォルダメンバーに存在するかを確認する
                    if (this.m_SyncFolderInfo.AccountId == SyncFolderMemberReq.AccountId)
                    {
                        //同期フォルダメンバーにアカウントIDが存在の場合
                        FlgDuplicated = true;
                    }
                    else
                    {
                        // ＦＯＲループ文('同期フォルダメンバー数)
                        for (int Index2 = 0; Index2 < this.m_SyncFolderInfo.Members.Count; Index2++)
                        {
                            //一件ずつ追加するのアカウントIDが既に選択したアカウントIDと重複する場合
                            if (this.m_SyncFolderInfo.Members[Index2].AccountId == SyncFolderMemberReq.AccountId)
                            {
                                // The first matching AccountId is enough to mark the entry as a
                                // duplicate, so the scan stops there.
                                FlgDuplicated = true;
                                break;
                            }
                        }
                    }

                    //重複するFalseが新規同期フォルダメンバー
                    if (FlgDuplicated == false)
                    {
                        // Kept for the later add. Duplicates are dropped silently and are not
                        // reported to the user.
                        SyncFolderMemberListWithoutAcnt.Add(SyncFolderMemberReq);
                    }
                }
            }

            //同期フォルダ上限が5000を超えた場合
            if ((this.m_SyncFolderInfo.Members.Count + 1 + SyncFolderMemberListWithoutAcnt.Count) > 5000)
            {
                //最大人数エラーMEPCM005を通知  
                VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM005, null);
                // The total counts existing members, the login user's row and the new entries. For
                // example, 4990 + 1 + 10 = 5001 is over 5000, so the whole batch is refused and
                // Members is unchanged; with 9 new entries the total is 5000, which passes.
                retAddMember = false;
            }
            //受容範囲内する場合
            else
            {
                // Each accepted entry is unchecked and marked IsAddMember before it is added.
                // OnGridRowLayouted then paints it with bgColorAddMember instead of
                // bgColorChecked.
                for (int Index = 0; Index < SyncFolderMemberListWithoutAcnt.Count; Index++)
                {
                    //チェックFlagをFalseに設定する
                    SyncFolderMemberListWithoutAcnt[Index].Checked = false;

                    //IsAddMemberFlagをTrueに設定する
                    SyncFolderMemberListWithoutAcnt[Index].IsAddMember = true;

                    //メンバー追加
                    this.m_SyncFolderInfo.Members.Add(SyncFolderMemberListWithoutAcnt[Index]);
                }

                //グリッドの行を合成
                grdSyncMember.GridCtrl.ComposeRows(this.m_SyncFolderInfo.Members.Count + 1);
                // Rows are recomposed once for the whole batch, as Members.Count plus the login
                // user's row.
                grdSyncMember.GridCtrl.Layout();

                //戻り値にTRUEを設定
                retAddMember = true;
            }

            // False only when the limit is exceeded. A list whose entries are all unchecked or
            // already present still returns true and recomposes the grid.
            return retAddMember;
        }

        // *============================================================================*
        // *  機  能   ： 参加者追加処理
        // *  説  明   ： メンバーを一件追加
        // *      引数 ： SyncFolderMember - 同期フォルダメンバー
        // *   戻り値  ： TRUE - 正常時
        // *  機能説明 ： なし
        // *============================================================================*
        public bool AddMember(CSyncFolderMember SyncFolderMember)
        {
            //ローカルオブジェクトを宣言
            bool retAddMember = false;

            //同期フォルダメンバーにアカウントIDが存在するかを確認する
            if (this.m_SyncFolderInfo.AccountId == SyncFolderMember.AccountId)
            {
                //同期フォルダメンバーにアカウントIDが存在の場合
                retAddMember = true;
                //同期フォルダメンバーにアカウントIDが存在しない場合
            }
            else
            {
                //ＦＯＲループ文(既に選択したアカウントIDを確認する)
                for (int Index2 = 0; Index2 < this.m_SyncFolderInfo.Members.Count; Index2++)
                {
                    //一件ずつ追加するのアカウントIDが既に選択したアカウントIDと重複の場合
                    if (this.m_SyncFolderInfo.Members[Index2].AccountId == SyncFolderMember.AccountId)
                    {
                        // A duplicate returns true without adding, the same as a match with the
                        // folder's own AccountId. The result therefore does not tell a skipped
                        // entry from an added one.
                        retAddMember = true;
                        return retAddMember;
                    }
                }
                //同期フォルダ上限が5000を超えた場合
                if ((this.m_SyncFolderInfo.Members.Count + 1) >= 5000)
                {
                    //最大人数エラーMEPCM005を通知  
                    VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM005, null);
                    // The test here is >= 5000 on Members.Count + 1. With 4999 members, 4999 + 1 =
                    // 5000 and the add is refused, so this path accepts at most 4998 existing
                    // members before adding.
                    retAddMember = false;
                    //受容範囲内する場合
                }
                else
                {
                    //IsAddMemberFlagをTrueに設定する
                    SyncFolderMember.IsAddMember = true;

                    //メンバー追加
                    this.m_SyncFolderInfo.Members.Add(SyncFolderMember);

                    //グリッドの行を合成
                    grdSyncMember.GridCtrl.ComposeRows(this.m_SyncFolderInfo.Members.Count + 1);
                    // Rows are recomposed only after a real add. The member's Checked flag is left
                    // as it was passed in.
                    grdSyncMember.GridCtrl.Layout();

                    //戻り値にTRUEを設定
                    retAddMember = true;
                }
            }

            // True when the member was added or was already present; false only at the limit.
            return retAddMember;
        }

        // *============================================================================*
        // *  機  能   ：チェックバリデーション
        // *  説  明   ：   
        // *      引数 ： なし
        // *   戻り値  ： TRUE - 正常時
        // *  機能説明 ： なし
        // *============================================================================*
        public bool CheckValidation()
        {
            //ローカルオブジェクトを宣言
            bool retSet = false;

            //メッセージ引数のリストを準備
            List<string> lstValue = null;
            // Holds the arguments for the message shown on failure. The later branches clear it
            // before filling it.
            lstValue = new List<string>();

            //同期フォルダ名の未入力を確認する
            char[] charsToTrimFolderName = { ' ' };
            // Only the ASCII space is trimmed, so tabs and full-width spaces stay. Writing the
            // trimmed text back changes the box when spaces were removed, which raises TextChanged
            // and so ValueChanged.
            this.txtFolderName.Text = txtFolderName.Text.Trim(charsToTrimFolderName);

            // The checks run in order, and the first failure decides the result. An empty name
            // returns false without showing any message.
            if (txtFolderName.TextLength == 0)
            {
                //同期フォルダ名の未入力の場合
                retSet = false;
                //同期フォルダ名に使用不可文字が存在するかを確認する
            }
            else if (Regex.IsMatch(txtFolderName.Text, @"[\\/:*?""<>|]"))
            {
                //同期フォルダ名に使用不可文字「 \/:*?""<>| 」の場合

                lstValue.Add(@"同期フォルダ名");
                // This second argument lists the forbidden characters for display, matching the
                // regex character class above.
                lstValue.Add(@"「 \ / : * ? "" < > | 」");
                VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM006, lstValue);

                //戻り値にFALSEを設定
                retSet = false;
                //同期フォルダ名の先頭に使用不可文字が存在するかを確認する
            }
            else if (Regex.IsMatch(this.txtFolderName.Text, @"^[.]"))
            {
                //同期フォルダ名の先頭に使用不可文字「 . 」の場合

                lstValue.Clear();
                // Only a leading dot is refused: ".data" fails, while "a.b" passes this check.
                lstValue.Add(@"同期フォルダ名の先頭");
                lstValue.Add(@"「 . 」");

                VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM006, lstValue);

                //戻り値にFALSEを設定
                retSet = false;
                //同期フォルダ名が255文字を超えたを確認する
            }
            else if (this.txtFolderName.TextLength > 255)
            {
                //同期フォルダ名が255文字を超えた場合

                lstValue.Clear();

                //同期フォルダ名と255を設定する
                lstValue.Add(@"同期フォルダ名");
                // The field name and the maximum length go to MEPCM007. A 256-character name is
                // refused and exactly 255 passes, counted as string characters after trimming.
                lstValue.Add(@"255");

                VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM007, lstValue);

                //戻り値にFALSEを設定

                retSet = false;
                //容量上限が有効場合
            }
            else
            {
                //容量の上限設定が有効場合
                if (clbCapacityLimit.LimitCapacity)
                {
                    //空白を削除する
                    char[] charsToTrimUsedCapa = { ' ' };
                    // The capacity text is trimmed and written back before it is parsed, so " 10 "
                    // becomes "10" in the box as well.
                    this.clbCapacityLimit.UsedCapacity = this.clbCapacityLimit.UsedCapacity.Trim(charsToTrimUsedCapa);

                    //容量の上限設定する値が存在しないを確認する
                    if (clbCapacityLimit.UsedCapacity.Length == 0)
                    {
                        // An empty capacity returns false without showing a message, the same as
                        // an empty name.
                        retSet = false;
                    }
                    else
                    {
                        //容量の上限設定する値が整数であることを確認する
                        int valueUsedCapa = 0;
                        // int.TryParse refuses decimals and values outside int range, such as
                        // "1.5" or "3000000000". "-1" parses and is caught by the next branch.
                        if (!int.TryParse(clbCapacityLimit.UsedCapacity, out valueUsedCapa))
                        {
                            //容量の上限設定することは整数入力でない場合
                            lstValue.Clear();

                            //容量の上限設定を設定する
                            lstValue.Add(@"容量の上限設定");

                            // Text that is not an integer shows MEPCM008 with only the field name
                            // as its argument.
                            VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM008, lstValue);

                            //戻り値にFALSEを設定する
                            retSet = false;
                        }
                        //容量の上限設定することが0以上の数値であることを確認する
                        else if (valueUsedCapa < 0)
                        {
                            //容量の上限設定することが0以上の数値でない場合
                            lstValue.Clear();

                            //容量の上限設定を設定する
                            lstValue.Add(@"容量の上限設定");

                            // A negative value gets the same message as text that is not an
                            // integer; 0 is accepted.
                            VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM008, lstValue);

                            //戻り値にFALSEを設定する
                            retSet = false;
                        }
                        else
                        {
                            //容量の上限設定が正しい場合
                            retSet = true;
                        }
                    }

                    // Any capacity failure returns here, so the message is neither trimmed nor
                    // checked.
                    if (retSet == false)
                    {
                        //戻値を返す
                        return retSet;
                    }
                }

                /*
                 * メッセージを確認する未入力
                 */
                //空白を削除する
                char[] charsToTrimMsg = { ' ' };
                // The message is trimmed only after the name and capacity pass. As with the name,
                // only ASCII spaces are removed.
                this.txtMessage.Text = this.txtMessage.Text.Trim(charsToTrimMsg);

                //メッセージが200字を超えることを確認する
                if (txtMessage.TextLength > 200)
                {
                    //メッセージが200字を超えた場合

                    lstValue.Clear();

                    //メッセージと200を設定する
                    lstValue.Add(@"メッセージ");
                    // A 201-character message is refused with MEPCM007, the field name and 200;
                    // exactly 200 passes.
                    lstValue.Add(@"200");

                    VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM007, lstValue);

                    //戻り値にFALSEを設定

                    retSet = false;
                }
                else
                {
                    //戻り値にTRUEを設定
                    retSet = true;
                }
            }

            // True only when every check passed. With the limit off, the capacity box is not
            // checked at all.
            return retSet;
        }

        // *============================================================================*
        // *  機  能   ：行背景色変更
        // *  説  明   ：   
        // *      引数 ：Cell - セル
        // *             bgColor - 色
        // *   戻り値  ： なし
        // *  機能説明 ： なし
        // *============================================================================*
        private void SetCellBackColor(CGridCell Cell, Color bgColor)
        {
            //ローカルオブジェクトを宣言
            CGridCellTextBox CellTextBox = null;

            // Assumes each cell's control is a CGridCellTextBox, because the as cast gives null
            // for any other type.
            CellTextBox = Cell.Ctrl as CGridCellTextBox;

            CellTextBox.BackColor = bgColor;
        }

        // *============================================================================*
        // *  機  能   ：値が変更した時に発生するイベント
        // *  説  明   ：   
        // *      引数 ：
        // *   戻り値  ： なし
        // *  機能説明 ： なし
        // *============================================================================*
        public event EventHandler ValueChanged;

        // *============================================================================*
        // *  機  能   ：値変更イベントの発生
        // *  説  明   ：   
        // *      引数 ：value0 - イベント発火のオブジェクト
        // *             value1 - EventArgs
        // *   戻り値  ： なし
        // *  機能説明 ： なし
        // *============================================================================*
        protected void raise_ValueChanged(object value0, EventArgs value1)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // handler list, even if a subscriber is removed between them.
            EventHandler handler = this.ValueChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        #region "参加者追加処理"

        // *============================================================================*
        // *  機  能   ： 参加者追加処理
        // *  説  明   ： 参加者追加Commandメソッド
        // *      引数 ： sender - イベント発火のオブジェクト
        // *             e - CButtonCommandEventArgs
        // *   戻り値  ：  
        // *  機能説明 ： なし
        // *============================================================================*
        private void btnAdd_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            //ローカルオブジェクトを宣言
            FBSPROM0200 FBSPROM0200Dlg = null;
            // Opening the dialog is refused at the same limit as the single-member AddMember: 4999
            // members plus the login row reaches 5000.
            VELRINIXExForm exForm = null;

            //同期フォルダ上限が5000を超えた場合
            if ((this.m_SyncFolderInfo.Members.Count + 1) >= 5000)
            {

                //最大人数エラーMEPCM005を通知  
                VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM005, null);
            }
            //参加者追加画面がオープンした場合
            else
            {
                //フォーム（FBSPROM0200）を呼び出し
                exForm = this.ParentForm as VELRINIXExForm;
                // ParentForm is cast with as, so exForm is null when the host form is not a
                // VELRINIXExForm. The dialog is then shown through ShowDialog1 with that owner.
                FBSPROM0200Dlg = new FBSPROM0200();
                FBSPROM0200Dlg.ShowDialog1(exForm);
            }
        }

        #endregion
        #region "参加者履歴追加処理"

        // *============================================================================*
        // *  機  能   ： 参加者履歴追加処理
        // *  説  明   ： 参加者履歴追加Commandメソッド
        // *      引数 ： sender - イベント発火のオブジェクト
        // *             e - CButtonCommandEventArgs
        // *   戻り値  ：  
        // *  機能説明 ： なし
        // *============================================================================*
        private void btnHistory_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            //ローカルオブジェクトを宣言
            FBSPROM0210 FBSPROM0210Dlg = null;
            // Uses the same limit and owner handling as btnAdd_OnCommand, but opens FBSPROM0210
            // instead.
            VELRINIXExForm exForm = null;

            //同期フォルダ上限が5000を超えた場合
            if ((this.m_SyncFolderInfo.Members.Count + 1) >= 5000)
            {

                //最大人数エラーMEPCM005を通知  
                VELRINIXUtil.Show(VELRINIXMessageCode.MEPCM005, null);
            }
            else
            {
                //フォーム（FBSPROM0210）を呼び出し
                exForm = this.ParentForm as VELRINIXExForm;
                FBSPROM0210Dlg = new FBSPROM0210();
                FBSPROM0210Dlg.ShowDialog1(exForm);
            }
        }

        #endregion
        #region "参加者削除処理"

        // *============================================================================*
        // *  機  能   ： 参加者削除処理
        // *  説  明   ： 参加者削除Commandメソッド
        // *      引数 ： sender - イベント発火のオブジェクト
        // *             e - CButtonCommandEventArgs
        // *   戻り値  ：  
        // *  機能説明 ： なし
        // *============================================================================*
        private void btnDel_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            //メンバーデータループ
            for (int Index = this.m_SyncFolderInfo.Members.Count - 1; Index >= 0; Index--)
            {
                //選択した同期フォルダメンバーを取得する
                if (this.m_SyncFolderInfo.Members[Index].Checked == true)
                {
                    // Walking from the end keeps the indices still to visit valid. For example,
                    // removing index 3 of 5 shifts only index 4, which has already been checked.
                    this.m_SyncFolderInfo.Members.RemoveAt(Index);
                }
            }

            //参加者削除ボタンを変更する
            this.btnDel.Enabled = false;

            //グリッドの行を合成
            grdSyncMember.GridCtrl.ComposeRows(this.m_SyncFolderInfo.Members.Count + 1);
            // btnDel is disabled above because no checked member remains after removal. Rows are
            // recomposed to Members.Count + 1 so the grid drops the removed members.
            grdSyncMember.GridCtrl.Layout();

        }

        #endregion
        #region "制御レイアウト処理"

        // *============================================================================*
        // *  機  能   ： 制御レイアウト処理
        // *  説  明   ： 制限レイアウト処理
        // *      引数 ： sender - イベント発火のオブジェクト
        // *             e - EventArgs
        // *   戻り値  ：  
        // *  機能説明 ： なし
        // *============================================================================*
        private void clbCapacityLimit_OnLayout(object sender, EventArgs e)
        {
            // Stacks the lower controls below the capacity box. With the designer values (top 78,
            // height 80), Bottom is 158, so lblMember.Top becomes 164.
            lblMember.Top = clbCapacityLimit.Bottom + 6;
            // The message label sits a fixed 230 below the member label, at 394 in the designer
            // case, leaving room for the grid and the delete button.
            lblMessage.Top = lblMember.Top + 230;
            txtMessage.Top = lblMessage.Top;
            imgRequired3.Top = lblMember.Top + 2;
            // Uses txtMessage.Bottom, so it must come after the line that moves txtMessage.
            lblSupplement4.Top = txtMessage.Bottom + 2;
            // The grid sits 26 below the member label, at 190 in the designer case.
            grdSyncMember.Top = lblMember.Top + 26;
            // Both buttons sit 6 above the member label, at 158 in the designer case.
            btnAdd.Top = lblMember.Top - 6;
            btnHistory.Top = lblMember.Top - 6;
            // Reads grdSyncMember.Bottom after the grid was moved: 190 + 166 + 2 = 358 with the
            // designer sizes.
            btnDel.Top = grdSyncMember.Bottom + 2;
        }

        #endregion
        #region "値変更イベント処理"

        // *============================================================================*
        // *  機  能   ： 値変更イベント処理
        // *  説  明   ： 値変更イベントメソッド
        // *      引数 ： sender - イベント発火のオブジェクト
        // *             e - EventArgs
        // *   戻り値  ：  
        // *  機能説明 ： なし
        // *============================================================================*
        private void Controls_OnChanged(object sender, EventArgs e)
        {
            //値の変更を通知する
            raise_ValueChanged(this, new EventArgs());
        }

        #endregion
        #region "グリッド行レイアウト処理"

        // *============================================================================*
        // *  機  能   ： グリッド行レイアウト処理
        // *  説  明   ： グリッド行レイアウトメソッド
        // *      引数 ： sender - イベント発火のオブジェクト
        // *             e - CGridRowLayoutedEventArgs
        // *   戻り値  ：  
        // *  機能説明 ： なし
        // *============================================================================*
        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            //同期フォルダメンバー取得するグリッドのROW
            CGridRow GridRow = e.RowLayouted;

            //リアルROW
            int realRow = (GridRow.RealRow - 1);
            //同期メンバー
            int MemberCount = m_SyncFolderInfo.Members.Count;

            //第１行目する場合
            if (realRow < 0)
            {
                // realRow -1 (RealRow 0) is the login user's row. It is filled from LoginId and
                // Email instead of Members and is always painted bgColorNormal.
                GridRow.Cell[0].Ctrl.Text = this.m_SyncFolderInfo.LoginId;
                GridRow.Cell[1].Ctrl.Text = this.m_SyncFolderInfo.Email;

                this.SetCellBackColor(GridRow.Cell[0], bgColorNormal);
                this.SetCellBackColor(GridRow.Cell[1], bgColorNormal);
            }
            else if (0 <= realRow && realRow < MemberCount)
            {
                // RealRow 1 maps to Members[0]. Rows at or beyond Members.Count are left
                // untouched.
                CSyncFolderMember SyncFolderMember = this.m_SyncFolderInfo.Members[realRow];

                GridRow.Cell[0].Ctrl.Text = SyncFolderMember.LoginId;
                GridRow.Cell[1].Ctrl.Text = SyncFolderMember.Email;

                // Checked takes priority over IsAddMember, so a newly added member that is checked
                // shows bgColorChecked.
                if (SyncFolderMember.Checked)
                {
                    this.SetCellBackColor(GridRow.Cell[0], bgColorChecked);
                    this.SetCellBackColor(GridRow.Cell[1], bgColorChecked);
                }
                else if (SyncFolderMember.IsAddMember)
                {
                    this.SetCellBackColor(GridRow.Cell[0], bgColorAddMember);
                    this.SetCellBackColor(GridRow.Cell[1], bgColorAddMember);
                }
                else
                {
                    this.SetCellBackColor(GridRow.Cell[0], bgColorNormal);
                    this.SetCellBackColor(GridRow.Cell[1], bgColorNormal);
                }
            }
        }

        #endregion
        #region "グリッド行コマンド処理"

        // *============================================================================*
        // *  機  能   ： グリッド行コマンド処理
        // *  説  明   ： グリッド行コマンドメソッド
        // *      引数 ： sender - イベント発火のオブジェクト
        // *             e - CGridRowCommandedEventArgs
        // *   戻り値  ：  
        // *  機能説明 ： なし
        // *============================================================================*
        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            //同期フォルダメンバー取得するグリッドのROW
            CGridRow GridRow = e.RowCommanded;

            //リアルROW
            int realRow = (GridRow.RealRow - 1);

            //同期メンバー
            int MemberCount = this.m_SyncFolderInfo.Members.Count;

            //第２行目以降、且つコマンドがマウスクリックに該当の場合
            if ((0 <= realRow && realRow < MemberCount)
                && (e.Command == GridRowCommand.CellClicked))
            {
                //CHECKCHANGEDのFlagを更新する
                CSyncFolderMember SyncFolderMember = this.m_SyncFolderInfo.Members[realRow];
                // Only a cell click on a member row reaches here, so clicks on the login user's
                // row do nothing. The click toggles Checked.
                SyncFolderMember.Checked = (SyncFolderMember.Checked ? false : true);

                Boolean btnDelApperance = false;

                // Scans for any checked member, and the first one found enables btnDel. With none
                // checked, btnDel is disabled.
                for (int Index = 0; Index < this.m_SyncFolderInfo.Members.Count; Index++)
                {
                    //同期フォルダメンバーのチェック状態
                    if (this.m_SyncFolderInfo.Members[Index].Checked == true)
                    {
                        btnDelApperance = true;
                        break;
                    }
                }

                this.btnDel.Enabled = btnDelApperance;

                // Only this row is repainted, using the same color rule as OnGridRowLayouted,
                // instead of recomposing the whole grid.
                if (SyncFolderMember.Checked)
                {
                    this.SetCellBackColor(GridRow.Cell[0], bgColorChecked);
                    this.SetCellBackColor(GridRow.Cell[1], bgColorChecked);
                }
                else if (SyncFolderMember.IsAddMember)
                {
                    this.SetCellBackColor(GridRow.Cell[0], bgColorAddMember);
                    this.SetCellBackColor(GridRow.Cell[1], bgColorAddMember);
                }
                else
                {
                    this.SetCellBackColor(GridRow.Cell[0], bgColorNormal);
                    this.SetCellBackColor(GridRow.Cell[1], bgColorNormal);
                }
            }
        }

        #endregion

        #region ""宣言
        //同期フォルダ情報
        private CSyncFolderInfo m_SyncFolderInfo;

        //行背景色変更変更
        private static System.Drawing.Color bgColorNormal = System.Drawing.Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Used for members that have IsAddMember set and are not checked.
        /// </summary>
        private static System.Drawing.Color bgColorAddMember = System.Drawing.Color.FromArgb(237, 247, 248);
        /// <summary>
        /// Used for checked member rows, and it wins over the other two colors.
        /// </summary>
        private static System.Drawing.Color bgColorChecked = System.Drawing.Color.FromArgb(255, 234, 234);

        #endregion

        #region "Public Attribute"

        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        //  　機　能    ： FolderName
        //  　説　明    ： 同期フォルダ名の取得
        //　　引　数    ： FolderName - 同期フォルダ名
        //　　戻り値    ： 同期フォルダ名
        //　　機能説明  ： なし
        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        public string FolderName
        {
            get
            {
                //ローカルオブジェクトを宣言
                string retFolderName = "";

                // Reads the text box directly, so before CheckValidation runs the value may still
                // have leading or trailing spaces.
                retFolderName = this.txtFolderName.Text;

                return retFolderName;
            }
        }

        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        //  　機　能    ： LimitCapacity
        //  　説　明    ： 容量上限制限の取得
        //　　引　数    ： LimitCapacity - 容量上限制限
        //　　戻り値    ： 容量上限制限
        //　　機能説明  ： なし
        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        public bool LimitCapacity
        {
            get
            {
                //ローカルオブジェクトを宣言
                bool retLimitCapacity = false;

                // Reads the capacity box directly rather than m_SyncFolderInfo, so it reflects
                // edits that GetInfo has not yet copied.
                retLimitCapacity = this.clbCapacityLimit.LimitCapacity;

                return retLimitCapacity;
            }
        }
        public string UsedCapacity
        {
            get
            {
                string retUsedCapacity = "";

                // Raw text from the capacity box. It is trimmed only by CheckValidation and is not
                // parsed here.
                retUsedCapacity = this.clbCapacityLimit.UsedCapacity;

                return retUsedCapacity;
            }
        }

        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        //  　機　能    ： Message
        //  　説　明    ： メッセージの取得
        //　　引　数    ： Message - メッセージ
        //　　戻り値    ： メッセージ
        //　　機能説明  ： なし
        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        public string Message
        {
            get
            {
                //ローカルオブジェクトを宣言
                string retMessage = "";

                // Text from the message box as shown. It is trimmed only once CheckValidation has
                // run.
                retMessage = this.txtMessage.Text;

                return retMessage;
            }
        }

        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        //  　機　能    ： SyncFolderInfo
        //  　説　明    ： 同期フォルダ情報の取得
        //　　引　数    ： SyncFolderInfo - 同期フォルダ情報
        //　　戻り値    ： 同期フォルダ情報
        //　　機能説明  ： なし
        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        public CSyncFolderInfo SyncFolderInfo
        {
            get
            {
                //ローカルオブジェクトを宣言
                CSyncFolderInfo retSyncFolderInfo = null;

                //同期フォルダ情報を取得
                retSyncFolderInfo = this.m_SyncFolderInfo;

                // Returns the stored object itself, which is null until InitInfo or SetInfo has
                // run.
                return retSyncFolderInfo;
            }
        }

        #endregion
    }
}
