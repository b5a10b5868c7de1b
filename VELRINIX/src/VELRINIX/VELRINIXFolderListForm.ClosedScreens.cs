/*
 * Handles the FormClosed events of the child dialogs that the folder-list form opens, and adds
 * plain accessors for a compressor and a PC-sleep object. Every handler first returns if the list
 * form is already disposed, then stores the child's position in the shared m_pointLocation and
 * reads the flags it needs from the child. Depending on those flags, a handler either closes the
 * list form through closeSelf or re-activates it, possibly starting an asynchronous Office file
 * edit, a file-list reload or another screen. Most handlers release the child by moving its field
 * into a local, nulling the field and calling Dispose. updateSyncFolderList reads the
 * folder-selection dialog's results, so it has to be called while m_p_cProM0000 is still set.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
	{
        ///
        /// ファイル一覧画面を再表示します。
        /// <summary>
        public override void closedOfficeExclusiveControlScreen(object sender, FormClosedEventArgs e)
        {
            // Once this list form is disposed, the handler returns before reading or disposing the
            // child, so m_p_cOfficeExclusiveControlScreen is left untouched.
            if (this.IsDisposed)
            {
                return;
            }

            //screen排他制御の画面を削除
            VELRINIXOfficeExclusiveControlForm cOfficeExclusiveControlScreen = default(VELRINIXOfficeExclusiveControlForm);

            
            int fwork = 0;
            //削除する前に、画面位置を保管する(開きなおす時に同一位置に表示するため)
            System.Drawing.Point p = m_p_cOfficeExclusiveControlScreen.getLocation();
            // Each close handler in this file writes m_pointLocation, so after any of them it
            // holds the position of the child that just closed.
            m_pointLocation = p;

            //親画面を同時に閉じるかどうかチェック
            if (m_p_cOfficeExclusiveControlScreen.getParentClose() == true && m_p_cOfficeExclusiveControlScreen.getOpenFormId() != 0)
            {
                //親画面を閉じる
                closeSelf(true, m_p_cOfficeExclusiveControlScreen.getOpenFormId());

            }
            else
            {
                //親画面に自分を再度アクティベートさせる
                activateSelf();

                //コピーするか？
                if (m_p_cOfficeExclusiveControlScreen.getOpenCopyFlg() == true)
                {
                    //Officeファイルコピー処理を非同期で始める(非同期にしないと操作が固まるため)
                    asyncOfficeFileEdit(m_p_cOfficeExclusiveControlScreen.getFileId(), "1");
                }
            }

            fwork = 0;
            // This release runs in both branches, after closeSelf as well. The field is cleared
            // before Dispose, so m_p_cOfficeExclusiveControlScreen never points at a disposed
            // form.
            cOfficeExclusiveControlScreen = m_p_cOfficeExclusiveControlScreen;
            m_p_cOfficeExclusiveControlScreen = null;
            if ((cOfficeExclusiveControlScreen != null)) {
                System.IDisposable dtemp = cOfficeExclusiveControlScreen;

                if (dtemp != null) {
                    dtemp.Dispose();
                    fwork = 0;
                } else {
                    fwork = 0;
                }
                cOfficeExclusiveControlScreen = null;
            }
        }

        ///
        /// 目的とファイルパスを入力する画面を閉じて、
        /// ファイル一覧画面を再表示します。
        /// <summary>
        public override void closedVELRINIXProp0010Screen(object sender, FormClosedEventArgs e)
        {
            // arg_reloadFlg is fixed at true, so the later comparison with ClosedFlg passes only
            // when the child reported getParentClose() as true.
            bool arg_reloadFlg = true;

            if (this.IsDisposed)
            {
                return;
            }

            int retstring = 0;

            int fwork = 0;

            int OpenFormId = 0;

            retstring = 0;

            //削除する前に、画面位置を保管する(開きなおす時に同一位置に表示するため)
            System.Drawing.Point p = m_p_cProp0010.getLocation();
            m_pointLocation = p;
            //親画面を同時に閉じるかどうかチェック
            bool ClosedFlg = m_p_cProp0010.getParentClose();
            //子画面はどちらか
            OpenFormId = m_p_cProp0010.getOpenFormId();

            //親画面を同時に閉じるかどうかチェック
            if (m_p_cProp0010.getParentClose() == true && m_p_cProp0010.getOpenFormId() != 0)
            {
                //親画面を同時に閉じる
                //親画面を閉じる
                closeSelf(true, OpenFormId);

            }
            else
            {
                // Disposal comes after ClosedFlg and OpenFormId were copied into locals. From here
                // on m_p_cProp0010 is null, and the reload check below uses only those locals.
                if ((m_p_cProp0010 != null))
                {
                    //自分自身（子画面）を削除
                    System.IDisposable dtemp = m_p_cProp0010;

                    if (dtemp != null)
                    {
                        dtemp.Dispose();
                        fwork = 0;
                    }
                    else
                    {
                        fwork = 0;
                    }
                    m_p_cProp0010 = null;
                }

                //親画面に自分を再度アクティベートさせる
                activateSelf();

                // The test needs ClosedFlg true and OpenFormId exactly 45. The result of
                // openMyNumberProp0010Screen goes into retstring, which nothing here reads again.
                if (arg_reloadFlg == ClosedFlg && OpenFormId == 45)
                {
                    //ファイル一覧以外から開いた場合はファイル一覧を更新する
                    retstring = openMyNumberProp0010Screen();
                }
            }
        }

        ///
        /// 目的とファイルパスを入力する画面を閉じて、ファイル一覧画面を再表示します。
        /// <summary>
        public override void closedVELRINIXProp0030Screen(object sender, FormClosedEventArgs e)
        {
            bool arg_reloadFlg = true;

            if (this.IsDisposed)
            {
                return;
            }

            int retstring = 0;

            int fwork = 0;

            int OpenFormId = 0;

            retstring = 0;
            //削除する前に、画面位置を保管する(開きなおす時に同一位置に表示するため)
            System.Drawing.Point p = m_p_cProp0030.getLocation();
            m_pointLocation = p;
            //親画面を同時に閉じるかどうかチェック
            bool ClosedFlg = m_p_cProp0030.getParentClose();
            //子画面はどちらか
            OpenFormId = m_p_cProp0030.getOpenFormId();


            // Unlike the Prop0010 handler, there is no closeSelf path here. The child is disposed
            // and the list form re-activated whatever the flags say.
            if ((m_p_cProp0030 != null))
            {
                //自分自身（子画面）を削除
                System.IDisposable dtemp = m_p_cProp0030;

                if (dtemp != null)
                {
                    dtemp.Dispose();
                    fwork = 0;
                }
                else
                {
                    fwork = 0;
                }
                m_p_cProp0030 = null;
            }

            //親画面に自分を再度アクティベートさせる
            activateSelf();

            // Example: with getParentClose() true and getOpenFormId() 49,
            // openMyNumberProp0030Screen runs after re-activation. With parent-close false, or any
            // other id such as 45, nothing further happens.
            if (arg_reloadFlg == ClosedFlg && OpenFormId == 49)
            {
                //ファイル一覧以外から開いた場合はファイル一覧を更新する
                retstring = openMyNumberProp0030Screen();
            }
        }

        ///
        /// ローカルフォルダ選択画面を閉じて、
        /// ファイル一覧画面を再表示します。
        /// <summary>
        public override void closedVELRINIXProM0000Screen(object sender, FormClosedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            //ローカルフォルダ選択フォームを閉じる
            FBSPROM0000 cVELRINIXProM0000 = default(FBSPROM0000);

            int fwork = 0;

            int OpenFormId = 0;

            System.Drawing.Point p = m_p_cProM0000.getLocation();
            // The position is taken before the field is cleared below, since getLocation cannot be
            // called on m_p_cProM0000 afterwards.
            m_pointLocation = p;
            //親画面を同時に閉じるかどうかチェック
            bool ClosedFlg = m_p_cProM0000.getParentClose();
            //子画面はどちらか
            OpenFormId = m_p_cProM0000.getOpenFormId();
            //親画面に自分を再度アクティベートさせる
            activateSelf();

            fwork = 0;
            // The dialog is released only after activateSelf. Any sync data still wanted from it
            // must have been read by updateSyncFolderList before this line clears the field.
            cVELRINIXProM0000 = m_p_cProM0000;
            m_p_cProM0000 = null;
            if ((cVELRINIXProM0000 != null))
            {
                System.IDisposable dtemp = cVELRINIXProM0000;

                if (dtemp != null)
                {
                    dtemp.Dispose();
                    fwork = 0;
                }
                else
                {
                    fwork = 0;
                }
                cVELRINIXProM0000 = null;
            }
        }

        ///
        /// 更新したLocalフォルダリストを取得してsyncFolder情報を更新する
        /// <summary>
        public unsafe void updateSyncFolderList()
        {
            // Sync data is read from the folder-selection dialog, so this must run before
            // closedVELRINIXProM0000Screen nulls m_p_cProM0000; afterwards it returns without
            // doing anything.
            if (m_p_cProM0000 == null || m_p_cProM0000.IsDisposed)
            {
                // The IsDisposed check also covers a dialog that was disposed while the field
                // still refers to it.
                return;
            }

            // With UpdateType 0 nothing is started. Any other value is cast to int and passed on,
            // together with this form's m_p_cFileListFileData and the dialog's FileId, FolderName
            // and Item.
            if (m_p_cProM0000.UpdateType != 0)
            {
                //非同期でsyncFolder情報を更新する
                asyncUpdateSyncFolderList((int)m_p_cProM0000.UpdateType, m_p_cFileListFileData
                                            , m_p_cProM0000.FileId, m_p_cProM0000.FolderName, m_p_cProM0000.Item);
            }


        }

        ///
        /// ファイル名変更画面を閉じて、最新ファイル一覧を取得する
        /// <summary>
        public override void closedVELRINIXProN0160Screen(object sender, FormClosedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            //ファイル名変更フォームを閉じる
            FBSPRON0160 VELRINIXProN0160 = default(FBSPRON0160);

            int fwork = 0;

            int retstring = 0;

            System.Drawing.Point p = m_p_cProN0160.getLocation();
            m_pointLocation = p;

            // reloadFileList runs before activateSelf, so the list is refreshed before the form is
            // re-activated. When Edited is false, the current list is kept and only the dialog is
            // released.
            if (m_p_cProN0160.Edited)
            {
                //ファイル名が変更された場合は、ファイル一覧データを更新する
                retstring = reloadFileList();
            }
            

            //親画面に自分を再度アクティベートさせる
            activateSelf();

            fwork = 0;
            // Same release order as the other handlers: take the dialog into a local, clear
            // m_p_cProN0160, then Dispose.
            VELRINIXProN0160 = m_p_cProN0160;
            m_p_cProN0160 = null;
            if ((VELRINIXProN0160 != null))
            {
                System.IDisposable dtemp = VELRINIXProN0160;

                if (dtemp != null)
                {
                    dtemp.Dispose();
                    fwork = 0;
                }
                else
                {
                    fwork = 0;
                }
                VELRINIXProN0160 = null;
            }
        }

        ///
        /// 確認画面を閉じる
        /// <summary>
        public override void closedVELRINIXProN0200Screen(object sender, FormClosedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            //確認フォームを閉じる
            FBSPRON0200 VELRINIXProN0200 = default(FBSPRON0200);

            int fwork = 0;

            // This handler reads no result flags from the confirmation dialog. It only records the
            // position, re-activates the list form and releases the dialog.
            System.Drawing.Point p = m_p_cProN0200.getLocation();
            m_pointLocation = p;

            //親画面に自分を再度アクティベートさせる
            activateSelf();

            fwork = 0;
            VELRINIXProN0200 = m_p_cProN0200;
            m_p_cProN0200 = null;
            if ((VELRINIXProN0200 != null))
            {
                System.IDisposable dtemp = VELRINIXProN0200;

                if (dtemp != null)
                {
                    dtemp.Dispose();
                    fwork = 0;
                }
                else
                {
                    fwork = 0;
                }
                VELRINIXProN0200 = null;
            }

        }

        ///
        /// GetZipThread
        /// <summary>
        /// 
        public Bratadex.Zip.VELRINIXCompressor GetZipThread()
        {
            // Returns the instance last stored by SetZipThread; no copy is made and no lock is
            // taken.
            Bratadex.Zip.VELRINIXCompressor ZipThread = m_AfxZipThread;
            return ZipThread;
        }

        ///
        /// SetZipThread
        /// <summary>
        /// 
        public void SetZipThread(Bratadex.Zip.VELRINIXCompressor ZipThread)
        {
            // Replaces the stored reference only. The previous compressor is neither stopped nor
            // disposed here.
            m_AfxZipThread = ZipThread;
        }

        ///
        /// GetPcSleep
        /// <summary>
        /// 
        public CAfxPcSleep GetPcSleep()
        {
            // Returns the instance last stored by SetPcSleep, without copying it.
            CAfxPcSleep PcSleep = m_AfxPcSleep;
            return PcSleep;
        }

        ///
        /// SetPcSleep
        /// <summary>
        /// 
        public void SetPcSleep(CAfxPcSleep PcSleep)
        {
            // Overwrites m_AfxPcSleep. The previously held object is not released by this method.
            m_AfxPcSleep = PcSleep;
        }

    }
}
