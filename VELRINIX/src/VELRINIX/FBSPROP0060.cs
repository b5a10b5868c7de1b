/*
 * Shows one employee's record within a request and lets the user approve or reject it, moving the
 * employee panel to make room for an attention banner when it is shown. GetEmployee and Approve
 * each copy the shared session, terminal, employee and request ids onto a request object, show a
 * processing screen and start an asynchronous request. The matching result handler hides that
 * screen, checks success, then either fills the panel or returns to the calling screen.
 */
#pragma warning disable 1591

namespace VELRINIX
{
	public partial class FBSPROP0060 : VELRINIX.VELRINIXExForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		public void HideAttention()
		{
			picAttention.Visible = false;
			lblAttention1.Visible = false;
			lblAttention2.Visible = false;
			lblAttention3.Visible = false;

			// The panel's bottom edge stays at 525 in both layouts (70 + 455 here, 119 + 406 in
			// ShowAttention), so the banner takes the top 49 pixels.
			EmployeeInfo.Top    = 70;
			EmployeeInfo.Height = 455;
		}

		public void ShowAttention()
		{
			picAttention.Visible = true;
			lblAttention1.Visible = true;
			lblAttention2.Visible = true;
			lblAttention3.Visible = true;

			EmployeeInfo.Top    = 119;
			EmployeeInfo.Height = 406;
		}

		/// <summary>
		/// 社員の承認状態を設定
		/// </summary>
		/// <param name="nAuthentication">承認区分(1:承認済み、2:拒否)</param>
		/// <returns>成功：true</returns>
		public bool Approve(int nAuthentication)
		{
			// Without a session or an employee id, false is returned before any processing screen
			// is shown.
			if (string.IsNullOrEmpty(m_strSessionId) == true)
			{
				return false;
			}
			if (string.IsNullOrEmpty(m_strEmployeeId) == true)
			{
				return false;
			}

			//処理中画面を表示
			dispProcessingScreen("処理中", true);

			m_MyNumberEmployee.SessionId      = m_strSessionId;
			m_MyNumberEmployee.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberEmployee.EmployeeId     = m_strEmployeeId;
			m_MyNumberEmployee.RequestId      = m_strRequestId;
			m_MyNumberEmployee.Authentication = nAuthentication;

			// True only means the request was sent; the decision's outcome arrives in
			// MyNumberEmployee_OnAsyncRequestResultRetrieved.
			m_MyNumberEmployee.AsyncRequest();

			return true;
		}

		/// <summary>
		/// 社員情報を取得
		/// </summary>
		/// <returns>成功：true</returns>
		public bool GetEmployee()
		{
			if (string.IsNullOrEmpty(m_strSessionId) == true)
			{
				return false;
			}
			if (string.IsNullOrEmpty(m_strEmployeeId) == true)
			{
				return false;
			}

			//取得中画面を表示
			dispProcessingScreen("取得中", true);

			m_MyNumberGetEmployee.EmployeeId     = m_strEmployeeId;
			m_MyNumberGetEmployee.SessionId      = m_strSessionId;
			m_MyNumberGetEmployee.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetEmployee.RequestId      = m_strRequestId;

			m_MyNumberGetEmployee.AsyncRequest();
			// Unlike Approve, this blocks until the request completes, though true still does not
			// mean the record loaded.
			m_MyNumberGetEmployee.WaitForAsyncCompleted();

			return true;
		}

		/// <summary>
		/// 社員情報取得の結果: the record is shown; an error leaves the screen empty.
		/// </summary>
		private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			Bratadex.Http.ResponseData.CMyNumberEmployeeRoot xmlRoot = null;

			// The screen is hidden first so that it closes on failure too.
			hideProcessingScreen();
			if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0060.cs", "MyNumberGetEmployee_OnAsyncRequestResultRetrieved"))
			{
				return;
			}
			// A result of any other type leaves the panel as it was.
			xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberEmployeeRoot;
			if (xmlRoot == null)
			{
				return;
			}
			m_Employee = new Bratadex.Data.CEmployee(xmlRoot);
			// False from SetEdit shows error MEPCZ903 but keeps m_Employee set.
			if (EmployeeInfo.SetEdit(m_Employee) == false)
			{
				CommonUtils.ShowErrorMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
			}
		}

		/// <summary>
		/// 承認・拒否の結果: on success the screen returns to the request's progress, which is read again.
		/// </summary>
		private void MyNumberEmployee_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			hideProcessingScreen();
			if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0060.cs", "MyNumberEmployee_OnAsyncRequestResultRetrieved"))
			{
				return;
			}
			btnBack_OnCommand(this, null);
		}

		/// <summary>
		/// Back to the calling screen as the back button does; FBSPROP0270 returns through it after a send-back.
		/// </summary>
		internal void Back()
		{
			btnBack_OnCommand(this, null);
		}

		private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			// The link opens with the form's own session and terminal ids.
			MyNumberFileLink.Open(m_strSessionId, m_strTerminalAuthId, e, this);
		}
	}
}

#pragma warning restore 1591
