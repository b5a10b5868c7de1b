/*
 * A borderless 320x320 notification form that polls the server until an auto-delete settings CSV
 * save finishes, then pops up in the bottom-right corner with the outcome. WaitForUpdate builds
 * the request object from CParam's session and terminal IDs, hides the form and starts a
 * one-minute timer; each tick sends an async request unless the form is already visible or a
 * request is still in flight. The result handler reads the first returned entry's status: 1 or 2
 * shows the message through Notify, while any other status turns the timer back on. Each instance
 * registers in a static list when constructed and leaves it on dispose, so ReleaseCsvUpdateList
 * can stop all of them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using System.Runtime.CompilerServices;
using System;
using Microsoft.VisualBasic;
using Bratadex;
using Bratadex.VELRINIX;

namespace VELRINIX
{
	public partial class FBSPROG0280 : Form
	{
		public System.Windows.Forms.Label lblMessageTitle;
		public System.Windows.Forms.PictureBox picBorderTTxt;
		public System.Windows.Forms.PictureBox picBorderBTxt;
		public System.Windows.Forms.TextBox txtContents;
		public System.Windows.Forms.Timer tmrNotify;
		public VELRINIXImageButton btnOk;

		private string m_strSaveFilePath;
		private string m_strFileName;
        private CInterfaceAutoDeleteCsvUpdate m_AutoDeleteCsvUpdate;

        /// <summary>
        /// Live instances: added in the constructor and removed in uninitializeComponent0001.
        /// </summary>
        private static List<FBSPROG0280> lstCsvUpdate = new List<FBSPROG0280>();

        /// <summary>
        /// Notify picks title 0 with content 0 for success, and title 1 with content 1 for the
        /// storage error or with content 2 for the generic error.
        /// </summary>
        private static String[] arTitle = { "自動削除設定状況CSV保存完了通知", "自動削除設定状況CSV保存完了通知（エラー）" };
        private static String[] arContents = { "自動削除設定状況CSVファイルの保存が完了しました。",
                                    "自動削除設定状況CSVファイルの保存が失敗しました。（ストレージ容量不足）",
                                    "自動削除設定状況CSVファイルの保存が失敗しました。大変申し訳ございませんが、時間をおいて再度お試しください。" };

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Both pass-through properties throw NullReferenceException until WaitForUpdate has
		/// created the request object.
		/// </summary>
		public String SessionId {
			get { return m_AutoDeleteCsvUpdate.SessionId; }
		}

		public String TerminalAuthId {
			get { return m_AutoDeleteCsvUpdate.TerminalAuthId; }
		}

        public event EventHandler NotifyAutoDeleteCsvUpdated;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread cannot
        /// turn it null between the check and the call.
        /// </summary>
        protected void raise_NotifyAutoDeleteCsvUpdated(Object value0, EventArgs value1)
        {
            EventHandler handler = null;
            handler = this.NotifyAutoDeleteCsvUpdated;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }
		private void Form_OnLoad(Object sender, EventArgs e)
		{
		}

		#region イベントハンドラ

		// ［OK］ボタン
		private void btnOk_OnClick(Object sender, EventArgs e)
		{
			// Closing a form opened with Show disposes it, which also removes it from
			// lstCsvUpdate.
			Close();
		}
		#endregion

		private void tmrNotify_OnTick(Object sender, EventArgs e)
		{
			// Once Notify has shown the form, ticks send nothing more.
			if (Visible)
			{
				return;
			}

			// 未準備または通信中
			if (m_AutoDeleteCsvUpdate == null || m_AutoDeleteCsvUpdate.IsAsyncBusy())
			{
				return;
			}

			// 通信開始
			m_AutoDeleteCsvUpdate.AsyncRequest();
		}

		/// <summary>
		/// Runs when an async request completes. The timer is stopped first, so polling only
		/// resumes if the status branch below turns it back on; missing XML, zero requests, an
		/// unknown error status, HTTP errors and failed requests all leave polling stopped.
		/// </summary>
		private void AutoDeleteCsvUpdate_OnAsyncRequestResultRetrieved(Object sender, CRequestResultRetrievedEventArgs e)
		{
			const Int32 NoResult = 0;

			String strText = null;
			CRequestResult objRequestResult = null;
			CAutoDeleteCsvUpdateRoot objXmlData;
			UpdateStatus eWavView = UpdateStatus.Ok;

			String strStatus;
			String strErrorStatus;

			strText = null;

			strStatus = null;
			strErrorStatus = null;


            Int32 iStatusCode;
            Int32 iErrorCode;
            VELRINIXMessageCode errMessageCode;


			objXmlData = null;


            // A result can arrive after the form has been closed; returning here avoids touching
            // the timer and controls of a disposed form.
            if (this.IsDisposed)
            {
                return;
            }

			this.tmrNotify.Enabled = false;

			objRequestResult = e.RequestResult;

            switch (objRequestResult.RequestStatus)
            {
            case RequestStatus.Success:
                switch (objRequestResult.ResponseStatusCode)
                {
                case 200:
                	{
                		objXmlData = objRequestResult.XmlData as CAutoDeleteCsvUpdateRoot;
                		if (objXmlData == null)
                		{
                			break;
                		}

                		if (objXmlData.Requests == null)
                		{
                			break;
                		}

                        // リクエスト数が 0
                        // エラーを表示せず、処理を終了する。
                        if (objXmlData.Requests.Count == NoResult)
                        {
                            break;
                        }

                        // Requests.Count was checked above, but the Request list itself can still
                        // be empty; only its first entry is examined, even when there are several.
                        var new_count = objXmlData.Requests.Request.Count;

                        if (new_count > 0)
                        {
                            strStatus = objXmlData.Requests.Request[0].Status;
                            strErrorStatus = objXmlData.Requests.Request[0].ErrorStatus;
                            if (strStatus == "1")
                            {
                                // 更新完了
                                eWavView = UpdateStatus.Ok;
                            }
                            else if (strStatus == "2")
                            {
                                // エラー
                                if (strErrorStatus == "0")
                                {
                                    // 保存容量OverFlowエラー
                                    eWavView = UpdateStatus.NoLimitError;
                                }
                                else if (strErrorStatus == "1")
                                {
                                    // その他エラー
                                    eWavView = UpdateStatus.GenericError;
                                }
                                else
                                {
                                    // An unrecognised error status leaves the timer off and shows
                                    // nothing.
                                    break;
                                }
                            }
                            else
                            {
                                // ステータスが1,2以外
                                // タイマーを開始して、TRUSTのステータスを監視を続ける
                                this.tmrNotify.Enabled = true;
                                break;
                            }

                            // 通知の表示
                            Notify(eWavView);
                        }

                		break;
                	}

                // Any HTTP code other than 200: the error code from the response header is
                // converted to a message code, and if that conversion yields 0, the fixed code
                // 1106 is passed instead; ExceptionVelrinix then receives the file name, function
                // name, a fixed number and that code.
                default:
                    iStatusCode = 0;
                    iErrorCode = GetResponseErrorCode(objRequestResult.ResponseHeader);
                    errMessageCode = VELRINIXMessage.GetConvertResponseStatusCode(objRequestResult.ResponseStatusCode, iErrorCode);
                    if ((errMessageCode != 0))
                    {
                        // エラーコード変換
                        iStatusCode = VELRINIXMessage.GetConvertResponseErrorStatusCode(objRequestResult.ResponseStatusCode, iErrorCode);
                    }
                    else
                    {
                        // 内部エラー(致命的)
                        iStatusCode = 1106;
                    }

                    strText = "FBSPROG0280.cpp";
                    ExceptionVelrinix(strText, "VELRINIX::FBSPROG0280::AutoDeleteCsvUpdate_OnAsyncRequestResultRetrieved", 164, iStatusCode);

                	break;
                }


            	break;

            // The request itself failed: only a 401 whose status description is exactly "Trust
            // Failure" (case-sensitive) is reported; any other failure returns without a message
            // and with the timer off.
            default:
                if (objRequestResult.ResponseStatusCode == 401 &&
                    string.Compare(objRequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    strText = "FBSPROG0280.cpp";
                    ExceptionVelrinix(strText, "VELRINIX::FBSPROG0280::AutoDeleteCsvUpdate_OnAsyncRequestResultRetrieved", 141, 1299);
                }
            	break;
            }

        }

        /// <summary>
        /// Works from the last entry down, so if StopWaiting's Close removes a form from
        /// lstCsvUpdate, the indexes still to be visited stay valid.
        /// </summary>
        public static void ReleaseCsvUpdateList()
        {
            //CSVバックアップ設定通知の表示のEVENT解除
            int count = lstCsvUpdate.Count;
            while (count > 0)
            {
                lstCsvUpdate[count - 1].StopWaiting();
                count = count - 1;
            }

        }

		/// <summary>
		/// CParam.SetParam must have stored the login and connection pointers, since both are
		/// dereferenced here; the session and terminal IDs are copied into managed strings at this
		/// point. Show followed by Hide creates the window without leaving it on screen, and the
		/// first request goes out only on the first tick, one minute later.
		/// </summary>
		public unsafe void WaitForUpdate(String strSaveFilePath, String strFileName, String strRequestId)
		{
			m_strSaveFilePath = strSaveFilePath;
			m_strFileName = strFileName;

			// 通信開始
			this.m_AutoDeleteCsvUpdate = new CInterfaceAutoDeleteCsvUpdate();
			this.m_AutoDeleteCsvUpdate.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.AutoDeleteCsvUpdate_OnAsyncRequestResultRetrieved);
			m_AutoDeleteCsvUpdate.SessionId = new string(Bratadex.VELRINIX.CParam.m_p_cLoginData->strSessionId);
			m_AutoDeleteCsvUpdate.TerminalAuthId = new string(Bratadex.VELRINIX.CParam.m_p_cConnectSettings->strTerminalAuthID);
			m_AutoDeleteCsvUpdate.RequestId = strRequestId;

            this.Show();
            this.Hide();

            // 1分間隔
			tmrNotify.Interval = 1 * 60 * 1000;
			tmrNotify.Enabled = true;

		}

        /// <summary>
        /// Cancels a request in flight, stops polling and closes the form unless it is already
        /// disposed; ReleaseCsvUpdateList calls this for every live instance.
        /// </summary>
        public void StopWaiting()
        {
            if (m_AutoDeleteCsvUpdate != null)
            {
                if (m_AutoDeleteCsvUpdate.IsAsyncBusy())
                {
                    m_AutoDeleteCsvUpdate.AsyncCancel();
                }
            }

            if (tmrNotify.Enabled)
            {
                tmrNotify.Enabled = false;
            }
            if (this.IsDisposed == false)
            {
                Close();
            }
        }
		/// <summary>
		/// Any status other than the three handled here returns without showing anything. The body
		/// is the chosen message followed by the save folder and file name given to WaitForUpdate,
		/// each under its own heading.
		/// </summary>
		public void Notify(UpdateStatus eUpdateStatus)
		{
			String strTitle;
            String strContents;

            strTitle = null;
			strContents = null;

			if (eUpdateStatus == UpdateStatus.Ok)
			{
				strTitle = arTitle[0];
				strContents = arContents[0];
			}
			else if (eUpdateStatus == UpdateStatus.NoLimitError)
			{
				strTitle = arTitle[1];
				strContents = arContents[1];
			}
			else if (eUpdateStatus == UpdateStatus.GenericError)
			{
				strTitle = arTitle[1];
				strContents = arContents[2];
			}
			else
			{
				return;
			}

			lblMessageTitle.Text = strTitle;
            txtContents.Text = String.Format("{0}\r\n\r\n<保存場所>\r\n{1}\r\n\r\n<CSVファイル名>\r\n{2}", strContents, m_strSaveFilePath, m_strFileName);

			// Form最前ページへ表示
			TopMost = true;

			// ウィンドウを右下に移動
			Point ptLocation;
			// The working area excludes the taskbar; subtracting the form's size from its right
			// and bottom edges puts the form flush in the corner, e.g. a 1920x1040 area and a
			// 320x320 form give location (1600, 720).
			var objScreen = Screen.GetWorkingArea(this);
			ptLocation = new Point(objScreen.Right - Width, objScreen.Bottom - Height);
			Location = ptLocation;

            Show();
        }

		/// <summary>
		/// disposable_flag is set only after every step succeeds; if InitializeComponent,
		/// additionalComponent or the list add throws, the finally block disposes the base form
		/// before the exception propagates.
		/// </summary>
		public FBSPROG0280()
		{
            bool disposable_flag = false;

            try
            {
                InitializeComponent();
    		    additionalComponent();

			    m_AutoDeleteCsvUpdate = null;
                
                lstCsvUpdate.Add(this);
                disposable_flag = true;
            }
            finally
            {
                if (!disposable_flag)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// When disposing, removes the instance from lstCsvUpdate and disposes the component
        /// container, which owns tmrNotify, before the base form; the finalizer path only calls the
        /// base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.uninitializeComponent0001();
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
        private void uninitializeComponent0001()
        {
            lstCsvUpdate.Remove(this);

            if ((components != null))
            {
                components.Dispose();
            }
        }
        /// <summary>
        /// Builds a borderless form that is left out of the taskbar; tmrNotify is added to
        /// components so it is disposed with them, and its interval is set later by WaitForUpdate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROG0280));
            this.lblMessageTitle = new Label();
            this.picBorderTTxt = new PictureBox();
            this.picBorderBTxt = new PictureBox();
            this.txtContents = new TextBox();
            this.btnOk = new VELRINIXImageButton();

			this.tmrNotify = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)this.picBorderTTxt).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picBorderBTxt).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessageTitle
            // 
            this.lblMessageTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblMessageTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessageTitle.ForeColor = System.Drawing.Color.White;
            this.lblMessageTitle.Location = new System.Drawing.Point(8, 8);
            this.lblMessageTitle.Name = "lblMessageTitle";
            this.lblMessageTitle.Size = new System.Drawing.Size(304, 30);
            this.lblMessageTitle.TabIndex = 0;
            this.lblMessageTitle.Text = "自動削除設定状況CSV保存完了通知";
            this.lblMessageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBorderTTxt
            // 
			this.picBorderTTxt.BackColor = System.Drawing.Color.Transparent;
			this.picBorderTTxt.Image = ((System.Drawing.Image)(resources.GetObject("picBorderTTxt.Image")));
            this.picBorderTTxt.Location = new System.Drawing.Point(9, 54);
            this.picBorderTTxt.Name = "picBorderTTxt";
			this.picBorderTTxt.Size = new System.Drawing.Size(300, 7);
            this.picBorderTTxt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBorderTTxt.TabIndex = 0;
            this.picBorderTTxt.TabStop = false;
            // 
            // picBorderBTxt
            // 
			this.picBorderBTxt.BackColor = System.Drawing.Color.Transparent;
			this.picBorderBTxt.Image = ((System.Drawing.Image)(resources.GetObject("picBorderBTxt.Image")));
            this.picBorderBTxt.Location = new System.Drawing.Point(10, 247);
            this.picBorderBTxt.Name = "picBorderBTxt";
			this.picBorderBTxt.Size = new System.Drawing.Size(300, 7);
            this.picBorderBTxt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBorderBTxt.TabIndex = 0;
            this.picBorderBTxt.TabStop = false;
            // 
            // txtContents
            // 
			this.txtContents.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.txtContents.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtContents.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtContents.Location = new System.Drawing.Point(9, 61);
            this.txtContents.Multiline = true;
            this.txtContents.Name = "txtContents";
            this.txtContents.ReadOnly = true;
            this.txtContents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtContents.Size = new System.Drawing.Size(302, 186);
            this.txtContents.TabIndex = 0;
            this.txtContents.TabStop = false;
            this.txtContents.Text = "自動削除設定状況CSVファイルの保存が完了しました。";
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.ImageHover")));
            this.btnOk.ImageInvalid = null;
            this.btnOk.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.ImageNormal")));
            this.btnOk.Location = new System.Drawing.Point(122, 284);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(82, 34);
            this.btnOk.TabIndex = 11;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_OnClick);
            // 
            // tmrNotify
            // 
			this.tmrNotify.Tick += new System.EventHandler(this.tmrNotify_OnTick);
            // 
            // FBSPROG0280
            // 
			this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(320, 320);
            this.Controls.Add(this.lblMessageTitle);
            this.Controls.Add(this.txtContents);
            this.Controls.Add(this.picBorderTTxt);
            this.Controls.Add(this.picBorderBTxt);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FBSPROG0280";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_OnLoad);
			((System.ComponentModel.ISupportInitialize)this.picBorderTTxt).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picBorderBTxt).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Sets the window icon only when getIconOfWindow reports success, otherwise the default
        /// icon stays; ResumeLayout is in finally so layout resumes even if the lookup throws.
        /// </summary>
        private void additionalComponent()
        {
            Icon objIcon;


            objIcon = null;


            SuspendLayout();

            try
            {
                if ((VELRINIXCommon.getIconOfWindow(ref objIcon)))
                {
                    Icon = objIcon;
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }
    }
}
