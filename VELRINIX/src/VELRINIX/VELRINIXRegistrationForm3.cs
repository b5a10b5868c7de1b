/*
 * Shows a read-only confirmation of the registration data held in a shared CRegistration object,
 * as one step between a previous step form (m_frm2) and a next step form (m_frm4). Back clears the
 * previous step's confirmation text, shows it and hides this form. Register hands the data to a
 * background registration thread whose completion is reported through OnRegistrationCompleted.
 * openRegistrationForm4 passes this form's settings and the same CRegistration to the next step.
 * When that step closes, this form either shows itself again or closes, with or without quitting.
 * Closing this form quits the application unless m_bAppExit was cleared first, and asks before
 * cancelling a busy compressor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Bratadex.VELRINIXData;

namespace VELRINIX
{
  public partial class VELRINIXRegistrationForm3 : VELRINIXExForm
  {
    /// <summary>
    /// InitializeComponent creates and lays out these controls. UpdateCtrlValue overwrites only the
    /// Value labels.
    /// </summary>
    private System.Windows.Forms.PictureBox picBack;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblNotice;
    private VELRINIXImageButton btnBack;
    private VELRINIXImageButton btnRegister;
    private System.Windows.Forms.Panel pnlConfirmation;
    private VELRINIXLabel lblAnswer2Value;
    private System.Windows.Forms.Label lblAnswer2;
    private VELRINIXLabel lblHint2Value;
    private System.Windows.Forms.Label lblHint2;
    private System.Windows.Forms.PictureBox picLine5;
    private VELRINIXLabel lblAnswer1Value;
    private System.Windows.Forms.Label lblAnswer1;
    private VELRINIXLabel lblHint1Value;
    private System.Windows.Forms.Label lblHint1;
    private System.Windows.Forms.PictureBox picLine4;
    private VELRINIXLabel lblMailAddressValue;
    private System.Windows.Forms.Label lblMailAddress;
    private System.Windows.Forms.PictureBox picLine3;
    private VELRINIXLabel lblNewPasswordValue;
    private System.Windows.Forms.Label lblNewPassword;
    private System.Windows.Forms.PictureBox picLine2;
    private VELRINIXLabel lblNewLoginIdValue;
    private System.Windows.Forms.Label lblNewLoginId;
    private System.Windows.Forms.PictureBox picLine1;

    /// <summary>
    /// When non-null, FormClosing casts this to VELRINIXApp to quit, so any other
    /// ApplicationContext subtype fails that cast.
    /// </summary>
    public System.Windows.Forms.ApplicationContext m_ac;
    /// <summary>
    /// This compressor is consulted only while closing. A busy one needs the user's confirmation
    /// before it is cancelled.
    /// </summary>
    public Bratadex.Zip.VELRINIXCompressor m_AfxZipThread;
    /// <summary>
    /// UpdateCtrlValue displays this object, btnRegister_Click sends it, and openRegistrationForm4
    /// shares the same reference with the next step.
    /// </summary>
    public CRegistration m_Registration;
    /// <summary>
    /// The thread object is created once in the constructor and reused for every Register click.
    /// </summary>
    public Bratadex.VELRINIXThread.CRegistrationThread m_RegistrationThread;
    /// <summary>
    /// Back casts this to VELRINIXRegistrationForm2, so it must hold that type before Back is
    /// pressed.
    /// </summary>
    public VELRINIXExForm m_frm2;
    /// <summary>
    /// openRegistrationForm4 creates this on demand, and closedRegistrationForm4 disposes it and
    /// sets it back to null.
    /// </summary>
    public VELRINIXExForm m_frm4;
    public bool m_bAppExit;

    private System.ComponentModel.Container components = null;

    public VELRINIXRegistrationForm3()
    {
      bool fInitializeCompleted = false;

      try
      {
        // This call is required by the Windows Form Designer.
        InitializeComponent();
        
        // 戻る
        this.btnBack.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
        // Each assignment builds its own Bitmap from a fresh resource stream, so Image and
        // ImageNormal are separate instances of the same picture. A missing resource gives a null
        // stream, the Bitmap constructor throws, and the finally block disposes the form.
        this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
        this.btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));

        // 登録する
        this.btnRegister.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
        this.btnRegister.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
        this.btnRegister.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));

        // The field stays null until the Registration property is set; until then UpdateCtrlValue
        // blanks every value.
        m_Registration = null;
		    
		    m_RegistrationThread = new Bratadex.VELRINIXThread.CRegistrationThread();

		    m_frm2 = null;
		    m_frm4 = null;
		    // Defaults to true so that closing this step quits the application;
		    // closedRegistrationForm4 clears it before closing this form on a child's request, so
		    // that path does not also run the quit logic.
		    m_bAppExit = true;

		    
		    // Event登録
		    this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
		    this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXRegistrationForm3_FormClosing);
        this.Shown += new System.EventHandler(this.VELRINIXRegistrationForm3_Shown);
      		
		    // The completion handler is attached once, here, so each AsyncDo reports back through
		    // OnRegistrationCompleted without registering it again on every click.
		    m_RegistrationThread.OnRegistrationCompleted += new Bratadex.VELRINIXEventHandler.RegistrationCompletedHandler(this.OnRegistrationCompleted);	
		    // The flag is set only after every step above has succeeded.
		    fInitializeCompleted = true;
      }
		  finally
		  {
		    // If anything in the constructor throws, the partly built form is disposed before the
		    // exception propagates, so a half-initialized window never holds handles or bitmaps.
		    if(!fInitializeCompleted)
		    {
          base.Dispose(true);
		    }
		  }
    }	

		// プロパティ ====================================
		public ApplicationContext ApplicationContext
		{
		  get
		  {
		    return m_ac;
		  }
		  set
		  {
				m_ac = value;
		  }
		}
		
		public Bratadex.Zip.VELRINIXCompressor ZipThread
		{
		  get
		  {
		    return m_AfxZipThread;
		  }
		  set
		  {
				 m_AfxZipThread = value;
		  }
		}

		/// <summary>
		/// Like the other properties, this is a plain wrapper over a public field. Setting it does
		/// not refresh the labels, so UpdateCtrlValue must be called afterwards.
		/// </summary>
		public CRegistration Registration 
		{
		  get
		  {
		    return m_Registration;
		  }
		  set
		  {
				m_Registration = value;
		  }
		}
		
		public VELRINIXExForm Form2 
		{
		  get
		  {
		    return m_frm2;
		  }
		  set
		  {
				m_frm2 = value;
		  }
		}

		public VELRINIXExForm Form4 
		{
		  get
		  {
		    return m_frm4;
		  }
		  set
		  {
				m_frm4 = value;
		  }
		}
		

	// publicメソッド  ====================================
		public void UpdateCtrlValue()
		{
			// The labels are filled field by field. A missing question leaves its hint empty
			// instead of failing, while answers are copied as they are, including null.
			string strTmp = null;

			if(Registration == null)
			{	
			  lblNewLoginIdValue.Text = "";
			  lblNewPasswordValue.Text = "";
			  lblMailAddressValue.Text = "";
			  lblHint1Value.Text = "";
			  lblAnswer1Value.Text = "";
			  lblHint2Value.Text = "";
			  lblAnswer2Value.Text = "";
			}
			else
			{
			  lblNewLoginIdValue.Text = Registration.NewLoginId; 
 			  // Each character of the password becomes one '*', so only the length shows; a
 			  // 6-character password displays as "******". A null NewPassword would throw here,
 			  // because only Registration itself is checked for null.
 			  strTmp = "".PadLeft(Registration.NewPassword.Length, '*');
			  // Only the masked string reaches this label; no path in this form puts the password
			  // text itself on screen.
			  lblNewPasswordValue.Text = strTmp; 
			  lblMailAddressValue.Text = Registration.MailAddress; 
			  if(Registration.Question1 != null)
			  {
			    lblHint1Value.Text = Registration.Question1.Title; 
			  }
			  else
			  {
			    lblHint1Value.Text = "";
			  }
			  // Unlike the password, the answers are shown unmasked.
			  lblAnswer1Value.Text = Registration.Answer1; 
			  if(Registration.Question2 != null)
			  {
			    lblHint2Value.Text = Registration.Question2.Title; 
			  }
			  else
			  {
			    lblHint2Value.Text = "";
			  }
			  lblAnswer2Value.Text = Registration.Answer2; 
			}
		}
		
	// フォームを開く(public) ====================================
		public unsafe void openRegistrationForm4()
		{
		  // Both locals end up referring to m_frm4; frm4TMp is only used when a new form is built.
		  VELRINIXRegistrationForm4 frm4 = null;
		  VELRINIXRegistrationForm4 frm4TMp = null;
		                      
  		frm4 = null;
		  // The next step is created only on first use and kept in m_frm4 until its FormClosed
		  // handler disposes it and resets the field to null.
		  if(m_frm4 == null)
		  {
  		  frm4TMp = new VELRINIXRegistrationForm4();
  		  m_frm4 = frm4TMp;
		  }
		  // The cast assumes m_frm4 holds a VELRINIXRegistrationForm4, so anything else assigned
		  // through Form4 fails here.
		  frm4 = (VELRINIXRegistrationForm4)m_frm4;
			// The handler is attached on every call, so showing a reused m_frm4 more than once
			// before it closes would run closedRegistrationForm4 once per attachment.
			frm4.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedRegistrationForm4);
		  // Copying Location places the next step exactly where this form sits, and
		  // closedRegistrationForm4 copies the child's position back.
		  frm4.setLocation(Location);
		  frm4.setLoginSettings(m_p_cLoginSettings);
		  frm4.setLoginData(m_p_cLoginData);
		  frm4.setBackupSettings(m_p_cBackupSettings);
		  frm4.setWidgetSettings(m_p_cWidgetSettings);
		  frm4.setNoticeSettings(m_p_cNoticeSettings);
		  frm4.setConnectSettings(m_p_cConnectSettings);
      frm4.setClientData(m_p_cClientData);
      frm4.setForceLogout(m_p_bForceLogout);
      
      // The next step receives the same CRegistration instance, so changes it makes are seen here
      // as well.
      frm4.Registration = m_Registration;
      // This back-reference lets the child reach this form while it is open.
      frm4.Form3 = this;
		  frm4.showSelf();
		  // The values are filled in after showSelf, once the child is displayed.
		  frm4.UpdateCtrlValue();
    }

	// イベントハンドラ  ====================================
		// フォームを開いた後で発生するイベント
		protected void VELRINIXRegistrationForm3_Shown(object sender, System.EventArgs e)
		{
		}
		
    // -----------------------
    protected unsafe void VELRINIXRegistrationForm3_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      VELRINIXApp cTmpApp = null;
      
      cTmpApp = null;
      // False means this close was requested by the next step, and the application must keep
      // running.
      if(m_bAppExit == false)
      {
        // 何もしない
      }
      else
      {
        if(m_AfxZipThread != null)
        {
				  // A running compression is only cancelled after the user confirms; if they
				  // decline, the close is cancelled and the handler returns without quitting.
				  if(m_AfxZipThread.IsBusy() == true)
          {
            string strTmp = new string(Module1.ahwp(3103));
				    if(VELRINIXCommon.displayWarningConfirm(strTmp) == false)
            {
              e.Cancel = true;
              return;
            }
            else
            {
              // After cancelling the compression, control falls through to the exit logic below.
              m_AfxZipThread.Cancel();
				    }		
        } 
        }
        // When an application context is set, it is expected to be an VELRINIXApp and is told to exit;
        // otherwise the form's own exitApplication is used.
        if(m_ac != null)
        {
          cTmpApp = (VELRINIXApp)m_ac;
          cTmpApp.exitApplication();
        }
        else
        {
          exitApplication();
        }
      }
    }
    
    // 戻るボタン押下
	     protected void btnBack_Click(object sender, System.EventArgs e)
	     {
	        // The cast below throws for a null reference or a form of another type.
	        VELRINIXRegistrationForm2 frm2 = null;
	        
	        // m_frm2 must be set to an VELRINIXRegistrationForm2 before Back is pressed; a null
	        // reference or another type fails here.
	        frm2 = (VELRINIXRegistrationForm2)m_frm2;
	        // Form2をインスタンス化した際クリアかとも思ったが。。
	        // webserviceコール処理を行うとなるとNGなので
	        // ここで行う。
	        frm2.EraseConfirmationText();
	        // The previous step is shown first, then this form is hidden. m_Registration and
	        // m_frm4 are left untouched.
	        frm2.showSelf();
	        hideSelf();
	     }

	// 登録ボタン押下
	     protected unsafe void btnRegister_Click(object sender, System.EventArgs e)
	     {
	  
		      // Registration runs in the background; the next step is opened from the completion
		      // handler, not here.
		      m_RegistrationThread.AsyncDo(m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData, m_Registration);
	     }
	     
	// closed Event
	     protected void closedRegistrationForm4(object sender, System.Windows.Forms.FormClosedEventArgs e)
	     {
      // Once this form has been disposed, the child's close event must not touch it.
      if(IsDisposed == true)
      { 
			  return;
      }

	      // The child's final position is copied back so that this form reappears where the user
	      // left the wizard.
	      Location = m_frm4.getLocation();

	      // 子画面の終了要求が親画面終了か、それ以外かをチェック
	      if(m_frm4.getParentClose() == true)
        {
          // 親画面を閉じる場合の処理
          m_bAppExit = false;
          // A non-zero open-form id tells this form to close without quitting and to open that
          // form instead; with none, it closes with quit.
          if(m_frm4.getOpenFormId() != E_OPEN_FORM_ID.OPEN_FORM_NONE)
          {
              // The child's requested form id is passed through unchanged, so this form closes and
              // that form opens instead.
              closeSelf(false, m_frm4.getOpenFormId());
          }
          else
          {
          // Closing without a form id quits. m_bAppExit was already cleared above, so FormClosing
          // skips its own quit branch.
          closeSelf(true);
        }
        }
        else
        {
          // When the child closed without asking its parent to close, this form is shown again, at
          // the position copied above.
          showSelf();
		}
		  // The child is disposed and forgotten after every close, so the next
		  // openRegistrationForm4 builds a fresh one.
		  if(null != m_frm4)
		  {
			  // Disposal comes after the getters above have read the child's final state, so those
			  // reads happen on a closed but not yet disposed form.
			  m_frm4.Dispose(); 
			  m_frm4 = null;
		  }
	  }

    /// <summary>
    /// Managed components are released only when disposing is true. The finalizer path passes false
    /// straight to the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        try
        {
          if(components != null)
          {
            components.Dispose();
          }
        }
        finally
        {
          // Disposal runs even if disposing the components throws.
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    /// <summary>
    /// The layout is designer-generated: the panel stacks label and value pairs, first 36 then 22
    /// pixels apart, separated by 2-pixel grey lines. The constructor replaces the button images
    /// set here, and UpdateCtrlValue overwrites the xxxxxxxxxxxxx placeholders.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRegistrationForm3));
      this.picBack = new System.Windows.Forms.PictureBox();
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblNotice = new System.Windows.Forms.Label();
      this.btnBack = new VELRINIXImageButton();
      this.btnRegister = new VELRINIXImageButton();
      this.pnlConfirmation = new System.Windows.Forms.Panel();
      this.lblAnswer2Value = new VELRINIXLabel();
      this.lblAnswer2 = new System.Windows.Forms.Label();
      this.lblHint2Value = new VELRINIXLabel();
      this.lblHint2 = new System.Windows.Forms.Label();
      this.picLine5 = new System.Windows.Forms.PictureBox();
      this.lblAnswer1Value = new VELRINIXLabel();
      this.lblAnswer1 = new System.Windows.Forms.Label();
      this.lblHint1Value = new VELRINIXLabel();
      this.lblHint1 = new System.Windows.Forms.Label();
      this.picLine4 = new System.Windows.Forms.PictureBox();
      this.lblMailAddressValue = new VELRINIXLabel();
      this.lblMailAddress = new System.Windows.Forms.Label();
      this.picLine3 = new System.Windows.Forms.PictureBox();
      this.lblNewPasswordValue = new VELRINIXLabel();
      this.lblNewPassword = new System.Windows.Forms.Label();
      this.picLine2 = new System.Windows.Forms.PictureBox();
      this.lblNewLoginIdValue = new VELRINIXLabel();
      this.lblNewLoginId = new System.Windows.Forms.Label();
      this.picLine1 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
      this.pnlConfirmation.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLine5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
      this.SuspendLayout();
      // 
      // picBack
      // 
      this.picBack.BackColor = System.Drawing.Color.Transparent;
      this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
      this.picBack.Location = new System.Drawing.Point(64, 70);
      this.picBack.Name = "picBack";
      this.picBack.Size = new System.Drawing.Size(550, 370);
      this.picBack.TabIndex = 0;
      this.picBack.TabStop = false;
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.BackColor = System.Drawing.Color.White;
      this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblTitle.Location = new System.Drawing.Point(90, 90);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(173, 16);
      this.lblTitle.TabIndex = 1;
      this.lblTitle.Text = "本登録\u3000登録内容確認";
      // 
      // lblNotice
      // 
      this.lblNotice.AutoSize = true;
      this.lblNotice.BackColor = System.Drawing.Color.White;
      this.lblNotice.Location = new System.Drawing.Point(110, 120);
      this.lblNotice.Name = "lblNotice";
      this.lblNotice.Size = new System.Drawing.Size(243, 24);
      this.lblNotice.TabIndex = 2;
      this.lblNotice.Text = "以下の内容で基本情報を登録します。\r\nよろしければ「登録する」ボタンをクリックしてください。";
      // 
      // btnBack
      // 
      this.btnBack.AutoSize = true;
      this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnBack.BackColor = System.Drawing.Color.Transparent;
      this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnBack.FlatAppearance.BorderSize = 0;
      this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
      this.btnBack.ImageHover = null;
      this.btnBack.ImageInvalid = null;
      this.btnBack.ImageNormal = null;
      this.btnBack.Location = new System.Drawing.Point(60, 445);
      this.btnBack.Margin = new System.Windows.Forms.Padding(0);
      this.btnBack.Name = "btnBack";
      this.btnBack.Size = new System.Drawing.Size(138, 43);
      this.btnBack.TabIndex = 3;
      this.btnBack.UseVisualStyleBackColor = true;
      // 
      // btnRegister
      // 
      this.btnRegister.AutoSize = true;
      this.btnRegister.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnRegister.BackColor = System.Drawing.Color.Transparent;
      this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnRegister.FlatAppearance.BorderSize = 0;
      this.btnRegister.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.btnRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnRegister.Image = ((System.Drawing.Image)(resources.GetObject("btnRegister.Image")));
      this.btnRegister.ImageHover = null;
      this.btnRegister.ImageInvalid = null;
      this.btnRegister.ImageNormal = null;
      this.btnRegister.Location = new System.Drawing.Point(478, 445);
      this.btnRegister.Margin = new System.Windows.Forms.Padding(0);
      this.btnRegister.Name = "btnRegister";
      this.btnRegister.Size = new System.Drawing.Size(138, 43);
      this.btnRegister.TabIndex = 4;
      this.btnRegister.UseVisualStyleBackColor = true;
      // 
      // pnlConfirmation
      // 
      this.pnlConfirmation.BackColor = System.Drawing.Color.White;
      this.pnlConfirmation.Controls.Add(this.lblAnswer2Value);
      this.pnlConfirmation.Controls.Add(this.lblAnswer2);
      this.pnlConfirmation.Controls.Add(this.lblHint2Value);
      this.pnlConfirmation.Controls.Add(this.lblHint2);
      this.pnlConfirmation.Controls.Add(this.picLine5);
      this.pnlConfirmation.Controls.Add(this.lblAnswer1Value);
      this.pnlConfirmation.Controls.Add(this.lblAnswer1);
      this.pnlConfirmation.Controls.Add(this.lblHint1Value);
      this.pnlConfirmation.Controls.Add(this.lblHint1);
      this.pnlConfirmation.Controls.Add(this.picLine4);
      this.pnlConfirmation.Controls.Add(this.lblMailAddressValue);
      this.pnlConfirmation.Controls.Add(this.lblMailAddress);
      this.pnlConfirmation.Controls.Add(this.picLine3);
      this.pnlConfirmation.Controls.Add(this.lblNewPasswordValue);
      this.pnlConfirmation.Controls.Add(this.lblNewPassword);
      this.pnlConfirmation.Controls.Add(this.picLine2);
      this.pnlConfirmation.Controls.Add(this.lblNewLoginIdValue);
      this.pnlConfirmation.Controls.Add(this.lblNewLoginId);
      this.pnlConfirmation.Controls.Add(this.picLine1);
      this.pnlConfirmation.Location = new System.Drawing.Point(125, 163);
      this.pnlConfirmation.Name = "pnlConfirmation";
      this.pnlConfirmation.Size = new System.Drawing.Size(428, 265);
      this.pnlConfirmation.TabIndex = 5;
      // 
      // lblAnswer2Value
      // 
      this.lblAnswer2Value.BackColor = System.Drawing.Color.Transparent;
      this.lblAnswer2Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblAnswer2Value.Location = new System.Drawing.Point(156, 212);
      this.lblAnswer2Value.Name = "lblAnswer2Value";
      this.lblAnswer2Value.ReadOnly = true;
      this.lblAnswer2Value.Size = new System.Drawing.Size(240, 12);
      this.lblAnswer2Value.TabIndex = 13;
      this.lblAnswer2Value.TabStop = false;
      this.lblAnswer2Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblAnswer2
      // 
      this.lblAnswer2.AutoSize = true;
      this.lblAnswer2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblAnswer2.Location = new System.Drawing.Point(26, 212);
      this.lblAnswer2.Name = "lblAnswer2";
      this.lblAnswer2.Size = new System.Drawing.Size(26, 12);
      this.lblAnswer2.TabIndex = 12;
      this.lblAnswer2.Text = "答え";
      // 
      // lblHint2Value
      // 
      this.lblHint2Value.BackColor = System.Drawing.Color.Transparent;
      this.lblHint2Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblHint2Value.Location = new System.Drawing.Point(156, 190);
      this.lblHint2Value.Name = "lblHint2Value";
      this.lblHint2Value.ReadOnly = true;
      this.lblHint2Value.Size = new System.Drawing.Size(240, 12);
      this.lblHint2Value.TabIndex = 11;
      this.lblHint2Value.TabStop = false;
      this.lblHint2Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblHint2
      // 
      this.lblHint2.AutoSize = true;
      this.lblHint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblHint2.Location = new System.Drawing.Point(26, 190);
      this.lblHint2.Name = "lblHint2";
      this.lblHint2.Size = new System.Drawing.Size(70, 12);
      this.lblHint2.TabIndex = 10;
      this.lblHint2.Text = "秘密のヒント2";
      // 
      // picLine5
      // 
      this.picLine5.BackColor = System.Drawing.Color.LightGray;
      this.picLine5.Image = ((System.Drawing.Image)(resources.GetObject("picLine5.Image")));
      this.picLine5.Location = new System.Drawing.Point(20, 234);
      this.picLine5.Name = "picLine5";
      this.picLine5.Size = new System.Drawing.Size(376, 2);
      this.picLine5.TabIndex = 14;
      this.picLine5.TabStop = false;
      // 
      // lblAnswer1Value
      // 
      this.lblAnswer1Value.BackColor = System.Drawing.Color.Transparent;
      this.lblAnswer1Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblAnswer1Value.Location = new System.Drawing.Point(156, 154);
      this.lblAnswer1Value.Name = "lblAnswer1Value";
      this.lblAnswer1Value.ReadOnly = true;
      this.lblAnswer1Value.Size = new System.Drawing.Size(240, 12);
      this.lblAnswer1Value.TabIndex = 9;
      this.lblAnswer1Value.TabStop = false;
      this.lblAnswer1Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblAnswer1
      // 
      this.lblAnswer1.AutoSize = true;
      this.lblAnswer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblAnswer1.Location = new System.Drawing.Point(26, 154);
      this.lblAnswer1.Name = "lblAnswer1";
      this.lblAnswer1.Size = new System.Drawing.Size(26, 12);
      this.lblAnswer1.TabIndex = 8;
      this.lblAnswer1.Text = "答え";
      // 
      // lblHint1Value
      // 
      this.lblHint1Value.BackColor = System.Drawing.Color.Transparent;
      this.lblHint1Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblHint1Value.Location = new System.Drawing.Point(156, 132);
      this.lblHint1Value.Name = "lblHint1Value";
      this.lblHint1Value.ReadOnly = true;
      this.lblHint1Value.Size = new System.Drawing.Size(240, 12);
      this.lblHint1Value.TabIndex = 7;
      this.lblHint1Value.TabStop = false;
      this.lblHint1Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblHint1
      // 
      this.lblHint1.AutoSize = true;
      this.lblHint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblHint1.Location = new System.Drawing.Point(26, 132);
      this.lblHint1.Name = "lblHint1";
      this.lblHint1.Size = new System.Drawing.Size(70, 12);
      this.lblHint1.TabIndex = 6;
      this.lblHint1.Text = "秘密のヒント1";
      // 
      // picLine4
      // 
      this.picLine4.BackColor = System.Drawing.Color.LightGray;
      this.picLine4.Image = ((System.Drawing.Image)(resources.GetObject("picLine4.Image")));
      this.picLine4.Location = new System.Drawing.Point(20, 176);
      this.picLine4.Name = "picLine4";
      this.picLine4.Size = new System.Drawing.Size(376, 2);
      this.picLine4.TabIndex = 9;
      this.picLine4.TabStop = false;
      // 
      // lblMailAddressValue
      // 
      this.lblMailAddressValue.BackColor = System.Drawing.Color.Transparent;
      this.lblMailAddressValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblMailAddressValue.Location = new System.Drawing.Point(156, 96);
      this.lblMailAddressValue.Name = "lblMailAddressValue";
      this.lblMailAddressValue.ReadOnly = true;
      this.lblMailAddressValue.Size = new System.Drawing.Size(240, 12);
      this.lblMailAddressValue.TabIndex = 5;
      this.lblMailAddressValue.TabStop = false;
      this.lblMailAddressValue.Text = "xxxxxxxxxxxxx";
      // 
      // lblMailAddress
      // 
      this.lblMailAddress.AutoSize = true;
      this.lblMailAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblMailAddress.Location = new System.Drawing.Point(26, 96);
      this.lblMailAddress.Name = "lblMailAddress";
      this.lblMailAddress.Size = new System.Drawing.Size(69, 12);
      this.lblMailAddress.TabIndex = 4;
      this.lblMailAddress.Text = "メールアドレス";
      // 
      // picLine3
      // 
      this.picLine3.BackColor = System.Drawing.Color.LightGray;
      this.picLine3.Image = ((System.Drawing.Image)(resources.GetObject("picLine3.Image")));
      this.picLine3.Location = new System.Drawing.Point(20, 118);
      this.picLine3.Name = "picLine3";
      this.picLine3.Size = new System.Drawing.Size(376, 2);
      this.picLine3.TabIndex = 6;
      this.picLine3.TabStop = false;
      // 
      // lblNewPasswordValue
      // 
      this.lblNewPasswordValue.BackColor = System.Drawing.Color.Transparent;
      this.lblNewPasswordValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblNewPasswordValue.Location = new System.Drawing.Point(156, 60);
      this.lblNewPasswordValue.Name = "lblNewPasswordValue";
      this.lblNewPasswordValue.ReadOnly = true;
      this.lblNewPasswordValue.Size = new System.Drawing.Size(240, 12);
      this.lblNewPasswordValue.TabIndex = 3;
      this.lblNewPasswordValue.TabStop = false;
      this.lblNewPasswordValue.Text = "xxxxxxxxxxxxx";
      // 
      // lblNewPassword
      // 
      this.lblNewPassword.AutoSize = true;
      this.lblNewPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblNewPassword.Location = new System.Drawing.Point(26, 60);
      this.lblNewPassword.Name = "lblNewPassword";
      this.lblNewPassword.Size = new System.Drawing.Size(83, 12);
      this.lblNewPassword.TabIndex = 2;
      this.lblNewPassword.Text = "新しいパスワード";
      // 
      // picLine2
      // 
      this.picLine2.BackColor = System.Drawing.Color.LightGray;
      this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
      this.picLine2.Location = new System.Drawing.Point(20, 82);
      this.picLine2.Name = "picLine2";
      this.picLine2.Size = new System.Drawing.Size(376, 2);
      this.picLine2.TabIndex = 3;
      this.picLine2.TabStop = false;
      // 
      // lblNewLoginIdValue
      // 
      this.lblNewLoginIdValue.BackColor = System.Drawing.Color.Transparent;
      this.lblNewLoginIdValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblNewLoginIdValue.Location = new System.Drawing.Point(156, 24);
      this.lblNewLoginIdValue.Name = "lblNewLoginIdValue";
      this.lblNewLoginIdValue.ReadOnly = true;
      this.lblNewLoginIdValue.Size = new System.Drawing.Size(240, 12);
      this.lblNewLoginIdValue.TabIndex = 1;
      this.lblNewLoginIdValue.TabStop = false;
      this.lblNewLoginIdValue.Text = "xxxxxxxxxxxxx";
      // 
      // lblNewLoginId
      // 
      this.lblNewLoginId.AutoSize = true;
      this.lblNewLoginId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblNewLoginId.Location = new System.Drawing.Point(26, 24);
      this.lblNewLoginId.Name = "lblNewLoginId";
      this.lblNewLoginId.Size = new System.Drawing.Size(83, 12);
      this.lblNewLoginId.TabIndex = 0;
      this.lblNewLoginId.Text = "新しいログインID";
      // 
      // picLine1
      // 
      this.picLine1.BackColor = System.Drawing.Color.LightGray;
      this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
      this.picLine1.Location = new System.Drawing.Point(20, 46);
      this.picLine1.Name = "picLine1";
      this.picLine1.Size = new System.Drawing.Size(376, 2);
      this.picLine1.TabIndex = 0;
      this.picLine1.TabStop = false;
      // 
      // VELRINIXRegistrationForm3
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = new System.Drawing.Size(678, 556);
      this.Controls.Add(this.pnlConfirmation);
      this.Controls.Add(this.btnRegister);
      this.Controls.Add(this.btnBack);
      this.Controls.Add(this.lblNotice);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.picBack);
      this.Name = "VELRINIXRegistrationForm3";
      this.ShowIcon = true;
      ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
      this.pnlConfirmation.ResumeLayout(false);
      this.pnlConfirmation.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLine5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
