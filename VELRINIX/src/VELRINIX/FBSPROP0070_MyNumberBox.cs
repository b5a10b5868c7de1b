/*
 * Shows whether a personal number is stored, lets the user reveal it through a server lookup, and
 * offers a masked input box for entering a new one. The host sets SessionId, TerminalAuthId, Id
 * and IdType first, then assigns MyNumber, whose setter runs Initialize to choose the layout,
 * resize the control and raise Layout. Pressing the show button starts an asynchronous request,
 * and MyNumberMyNumber_OnAsyncRequestResultRetrieved stores and displays the returned number or
 * raises VELRINIXMessage on failure. IsDirty and NewMyNumber let the host read back a pending
 * change.
 */
using Bratadex;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Message;
using System;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class FBSPROP0070_MyNumberBox : UserControl
	{
		/// <summary>
		/// Stored number; null or empty selects the unset layout in Initialize, and a successful
		/// lookup overwrites it.
		/// </summary>
		private string m_strMyNumber;

		/// <summary>
		/// Show means the input box is masked and the button offers to unmask; Hide means typed
		/// text is shown plainly.
		/// </summary>
		private DispType m_enumVisibleInput;

		/// <summary>
		/// Show means the value label is masked and a press fetches the number; Hide means the
		/// fetched number is on screen.
		/// </summary>
		private DispType m_enumShowMyNumber;

		/// <summary>
		/// Created once in the constructor, which also wires its result event to the handler below.
		/// </summary>
		private CInterfaceMyNumberMyNumber m_MyNumberMyNumber;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		private string m_strId;

		/// <summary>
		/// Zero counts as unset and stops GetMyNumber from sending a request.
		/// </summary>
		private int m_nIdType;

		public event EventHandler ValueChanged;

		/// <summary>
		/// Hides Control.Layout with `new`; it is raised after this control changes its own Height
		/// so the container can move the controls around it.
		/// </summary>
		public new event EventHandler Layout;

		public event VELRINIXMessageHandler VELRINIXMessage;

		protected void RaiseValueChanged(object sender, System.EventArgs e)
		{
			// Copying to a local first means a handler removed between the null check and the call
			// cannot cause a null invocation.
			EventHandler handler = this.ValueChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		protected void RaiseLayout(object sender, System.EventArgs e)
		{
			EventHandler handler = this.Layout;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		protected void RaiseVELRINIXMessage(object sender, CFBSMessageEventArgs e)
		{
			VELRINIXMessageHandler handler = this.VELRINIXMessage;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Both display states go back to Show, then one of two layouts is built and Height is set
		/// to the last visible control's bottom plus 8.
		/// </summary>
		public void Initialize()
		{
			this.m_enumShowMyNumber = DispType.Show;
			this.m_enumVisibleInput = DispType.Show;
			if (string.IsNullOrEmpty(this.m_strMyNumber))
			{
				// Clearing this keeps IsDirty from reporting a change that the hidden radio pair
				// can no longer show.
				this.rdoChange1.Checked = false;
				this.lblMyNumber.Text = "未設定";
				this.lblMyNumberValue.Text = "";
				this.btnShowMyNumber.Visible = false;
				this.rdoChange1.Visible = false;
				this.rdoChange2.Visible = false;
				this.txtMyNumber.Visible = true;
				this.lblMyNumberComment.Visible = true;
				this.btnVisibleInput.Visible = true;
				this.txtMyNumber.Top = this.lblMyNumber.Bottom + 8;
				// Centres the row on the box; with the designer heights of 19 and 30, the button
				// top is txtMyNumber.Top + (19 - 30) / 2 = Top - 5, since integer division
				// truncates toward zero.
				this.lblMyNumberComment.Top = this.txtMyNumber.Top + (this.txtMyNumber.Height - this.lblMyNumberComment.Height) / 2;
				this.btnVisibleInput.Top = this.txtMyNumber.Top + (this.txtMyNumber.Height - this.btnVisibleInput.Height) / 2;
				this.Height = this.btnVisibleInput.Bottom + 8;
				this.RaiseLayout(this, new System.EventArgs());
				return;
			}
			// Number stored: show the masked value and the show button, select the no-change
			// radio, and hide the input row.
			this.lblMyNumber.Text = "設定中の個人番号";
			this.lblMyNumberValue.Text = "************";
			this.btnShowMyNumber.Visible = true;
			this.btnShowMyNumber.Image = this.ilShowMyNumber.Images[0];
			this.btnShowMyNumber.ImageHover = this.ilShowMyNumber.Images[1];
			this.btnShowMyNumber.ImageNormal = this.ilShowMyNumber.Images[0];
			this.rdoChange1.Visible = true;
			this.rdoChange2.Visible = true;
			this.rdoChange2.Checked = true;
			this.txtMyNumber.Visible = false;
			this.lblMyNumberComment.Visible = false;
			this.btnVisibleInput.Visible = false;
			this.Height = this.rdoChange1.Bottom + 8;
			this.RaiseLayout(this, new System.EventArgs());
		}

		/// <summary>
		/// True when the change radio is selected, or when nothing is stored and the box holds more
		/// than ASCII spaces; "   " gives false.
		/// </summary>
		public bool IsDirty()
		{
			return this.rdoChange1.Checked || (string.IsNullOrEmpty(this.m_strMyNumber) && !string.IsNullOrEmpty(this.txtMyNumber.Text.Trim(new char[]
			{
				' '
			})));
		}

		/// <summary>
		/// Returns false without sending anything when the session id or id is empty or IdType is
		/// 0; TerminalAuthId is not checked. True only means a request was started, and the result
		/// arrives through the handler.
		/// </summary>
		public bool GetMyNumber()
		{
			bool result;
			if (string.IsNullOrEmpty(this.m_strSessionId))
			{
				result = false;
			}
			else if (string.IsNullOrEmpty(this.m_strId))
			{
				result = false;
			}
			else if (this.m_nIdType == 0)
			{
				result = false;
			}
			else
			{
				this.m_MyNumberMyNumber.SessionId = this.m_strSessionId;
				this.m_MyNumberMyNumber.TerminalAuthId = this.m_strTerminalAuthId;
				this.m_MyNumberMyNumber.Id = this.m_strId;
				this.m_MyNumberMyNumber.IdType = this.m_nIdType;
				this.m_MyNumberMyNumber.AsyncRequest();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// In Show state a press fetches only when no request is in flight, so repeated clicks do
		/// not stack requests, and the display changes only when the reply arrives. In Hide state
		/// it masks the label again, while m_strMyNumber keeps the value.
		/// </summary>
		public void btnShowMyNumber_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			DispType enumShowMyNumber = this.m_enumShowMyNumber;
			if (enumShowMyNumber != DispType.Show)
			{
				if (enumShowMyNumber == DispType.Hide)
				{
					this.btnShowMyNumber.Image = this.ilShowMyNumber.Images[1];
					this.btnShowMyNumber.ImageHover = this.ilShowMyNumber.Images[1];
					this.btnShowMyNumber.ImageNormal = this.ilShowMyNumber.Images[0];
					this.lblMyNumberValue.Text = "************";
					this.m_enumShowMyNumber = DispType.Show;
				}
			}
			else if (!this.m_MyNumberMyNumber.IsAsyncBusy())
			{
				this.GetMyNumber();
			}
		}

		/// <summary>
		/// Toggles masking of the input box; image indices 0 and 1 are the unmask faces and 2 and 3
		/// the mask faces.
		/// </summary>
		public void btnVisibleInput_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			DispType enumVisibleInput = this.m_enumVisibleInput;
			if (enumVisibleInput != DispType.Show)
			{
				if (enumVisibleInput == DispType.Hide)
				{
					this.btnVisibleInput.Image = this.ilVisibleInput.Images[1];
					this.btnVisibleInput.ImageHover = this.ilVisibleInput.Images[1];
					this.btnVisibleInput.ImageNormal = this.ilVisibleInput.Images[0];
					this.txtMyNumber.PasswordChar = '*';
					this.m_enumVisibleInput = DispType.Show;
				}
			}
			else
			{
				this.btnVisibleInput.Image = this.ilVisibleInput.Images[3];
				this.btnVisibleInput.ImageHover = this.ilVisibleInput.Images[3];
				this.btnVisibleInput.ImageNormal = this.ilVisibleInput.Images[2];
				this.txtMyNumber.PasswordChar = '\0';
				this.m_enumVisibleInput = DispType.Hide;
			}
		}

		/// <summary>
		/// Checked puts the input row 8 pixels below the radios and grows the control; unchecked
		/// shrinks it back to the radio row. The typed text is not cleared either way.
		/// </summary>
		public void rdoChange1_OnCheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rdoChange1.Checked)
			{
				this.m_enumVisibleInput = DispType.Show;
				this.txtMyNumber.Visible = true;
				this.lblMyNumberComment.Visible = true;
				this.btnVisibleInput.Visible = true;
				this.txtMyNumber.Top = this.rdoChange1.Bottom + 8;
				this.lblMyNumberComment.Top = this.txtMyNumber.Top + (this.txtMyNumber.Height - this.lblMyNumberComment.Height) / 2;
				this.btnVisibleInput.Top = this.txtMyNumber.Top + (this.txtMyNumber.Height - this.btnVisibleInput.Height) / 2;
				this.Height = this.btnVisibleInput.Bottom + 8;
				this.RaiseLayout(this, new System.EventArgs());
				return;
			}
			this.m_enumVisibleInput = DispType.Show;
			this.txtMyNumber.Visible = false;
			this.lblMyNumberComment.Visible = false;
			this.btnVisibleInput.Visible = false;
			this.Height = this.rdoChange1.Bottom + 8;
			this.RaiseLayout(this, new System.EventArgs());
		}

		/// <summary>
		/// Every edit of the box is passed on as ValueChanged, with this control as sender.
		/// </summary>
		public void txtMyNumber_OnTextChanged(object sender, System.EventArgs e)
		{
			this.RaiseValueChanged(this, new System.EventArgs());
		}

		public void MyNumberMyNumber_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			CRequestResult requestResult = e.RequestResult;
			CFBSMessageEventArgs errorArgs = null;
			CMyNumberMyNumberRoot cMyNumberMyNumberRoot = null;
			CFBSMessageEventArgs trustFailureArgs;
			// Transport failure: a 401 whose description matches "Trust Failure" exactly
			// (case-sensitive) raises MEPCZ126, and anything else raises MEPCZ903.
			if (requestResult.RequestStatus != RequestStatus.Success)
			{
				if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
				{
					trustFailureArgs = new CFBSMessageEventArgs("FBSPROP0070_MyNumberBox.cpp", 219, VELRINIXMessageCode.MEPCZ126, null);
					this.RaiseVELRINIXMessage(this, trustFailureArgs);
				}
				else
				{
					errorArgs = new CFBSMessageEventArgs("FBSPROP0070_MyNumberBox.cpp", 228, VELRINIXMessageCode.MEPCZ903, null);
					this.RaiseVELRINIXMessage(this, errorArgs);
				}
			}
			else if (requestResult.ResponseStatusCode != 200)
			{
				// Non-200 reply: the error code read from the headers is mapped to a message code,
				// and it is logged only when that mapping is non-default. No message is raised.
				int velriNixErrorCode = Module1.getVELRINIXErrorCode(requestResult.ResponseHeader);
				VELRINIXMessageCode velriNixMessageCode = Module1.getVELRINIXMessageCode(requestResult.ResponseStatusCode, velriNixErrorCode);
				if (velriNixMessageCode != default(VELRINIXMessageCode))
				{
					Module1.writeHttpErrorLog("FBSPROP0070_MyNumberBox.cpp", "VELRINIX::FBSPROP0070_MyNumberBox::MyNumberMyNumber_OnAsyncRequestResultRetrieved", 240, requestResult.ResponseStatusCode, velriNixErrorCode);
				}
			}
			else if (requestResult.XmlData != null)
			{
				// A 200 reply with data stores the number, shows it in the label, switches to the
				// hide faces and enters Hide state.
				cMyNumberMyNumberRoot = (requestResult.XmlData as CMyNumberMyNumberRoot);
				this.m_strMyNumber = cMyNumberMyNumberRoot.MyNumber;
				this.btnShowMyNumber.Image = this.ilShowMyNumber.Images[3];
				this.btnShowMyNumber.ImageHover = this.ilShowMyNumber.Images[3];
				this.btnShowMyNumber.ImageNormal = this.ilShowMyNumber.Images[2];
				this.lblMyNumberValue.Text = this.m_strMyNumber;
				this.m_enumShowMyNumber = DispType.Hide;
			}
			else
			{
				Debug.WriteLine(requestResult.XmlString);
			}
		}

		public string MyNumber
		{
			get
			{
				return this.m_strMyNumber;
			}
			set
			{
				// Assigning runs Initialize, which resets the radios, masks the value, rebuilds
				// the layout and raises Layout.
				this.m_strMyNumber = value;
				this.Initialize();
			}
		}

		public string NewMyNumber
		{
			get
			{
				// Returns the raw box text; unlike IsDirty, it does not trim spaces.
				return this.txtMyNumber.Text;
			}
			set
			{
				// Setting the text raises ValueChanged through TextChanged before Initialize
				// rebuilds the layout.
				this.txtMyNumber.Text = value;
				this.Initialize();
			}
		}

		/// <summary>
		/// Plain storage, read only when GetMyNumber runs, so it must be set before the show button
		/// is pressed.
		/// </summary>
		public string SessionId
		{
			get
			{
				return this.m_strSessionId;
			}
			set
			{
				this.m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return this.m_strTerminalAuthId;
			}
			set
			{
				this.m_strTerminalAuthId = value;
			}
		}

		public string Id
		{
			get
			{
				return this.m_strId;
			}
			set
			{
				this.m_strId = value;
			}
		}

		public int IdType
		{
			get
			{
				return this.m_nIdType;
			}
			set
			{
				this.m_nIdType = value;
			}
		}

		public FBSPROP0070_MyNumberBox()
		{
			// Stays false if any step throws, so the finally block disposes the half-built control
			// before the exception propagates.
			bool flag = false;
			try
			{
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				this.m_enumShowMyNumber = DispType.Show;
				this.m_enumVisibleInput = DispType.Show;
				this.InitializeComponent();
				// Masking the input from the start matches the Show state set above.
				this.txtMyNumber.PasswordChar = '*';
				this.m_MyNumberMyNumber = new CInterfaceMyNumberMyNumber();
				this.m_strSessionId = null;
				this.m_strTerminalAuthId = null;
				this.m_strId = null;
				this.m_nIdType = 0;
				// Handlers are attached after InitializeComponent because the controls exist only
				// from then on.
				this.btnShowMyNumber.Command += new ButtonCommandHandler(this.btnShowMyNumber_OnCommand);
				this.btnVisibleInput.Command += new ButtonCommandHandler(this.btnVisibleInput_OnCommand);
				this.rdoChange1.CheckedChanged += new EventHandler(this.rdoChange1_OnCheckedChanged);
				this.txtMyNumber.TextChanged += new EventHandler(this.txtMyNumber_OnTextChanged);
				this.m_MyNumberMyNumber.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberMyNumber_OnAsyncRequestResultRetrieved);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// When disposing, releases the components container (which owns both image lists) and then
		/// calls the base in a finally block, so the base runs even if that release throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						IDisposable disposable;
						if ((disposable = this.components) != null)
						{
							disposable.Dispose();
						}
					}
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
	}
}
