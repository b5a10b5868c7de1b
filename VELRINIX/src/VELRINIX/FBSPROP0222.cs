/*
 * Shows the completion screen for new employee and sole-proprietor registration, with a
 * registration count, and offers two buttons that lead to other screens. The caller passes the
 * session ID, terminal auth ID, count and back-to form through Show1, which stores them, fills the
 * count label, takes the previous form's position and shows the window. The button handlers pass
 * the stored session values on: the 0040 button hides this form and shows the FBSPROP0040 instance
 * from Module1.GetFormInstance, and the 0050 button hides it and shows a new FBSPROP0050. The
 * constructor builds the controls before it attaches the handlers.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using Bratadex;

using Bratadex.EventArgs;
using Bratadex.Message;


#endregion


namespace VELRINIX
{
/// <summary>
/// 従業員・個人事業主情報処理 画面
/// </summary>
public class FBSPROP0222 : VELRINIXExForm
{
    #region 内部変数

    // コントロール
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Label lblCount;
    private System.Windows.Forms.Label lblCountValue;
    /// <summary>
    /// The click handlers below use these two buttons: btnOpen0040 opens screen FBSPROP0040, and
    /// btnOpen0050 opens screen FBSPROP0050.
    /// </summary>
    private FBSPROP0050_ImageButton btnOpen0040;
    private FBSPROP0050_ImageButton btnOpen0050;
    private System.ComponentModel.Container components;

    //戻る先の画面
    private VELRINIXExForm m_frmBackTo                           = null; 


    //変数
    private string m_strSessionId                           = null; //  セッションID
    /// <summary>
    /// Show1 passes this value on without checking it, so unlike the session ID it may be null or
    /// empty.
    /// </summary>
    private string m_strTerminalAuthId                      = null; //  端末認証ID
    /// <summary>
    /// Only Show1 reads this field, to fill the count label.
    /// </summary>
    private int m_nCsvLines;   // CSV登録数

    #endregion


    #region 外部公開メソッド
    /// <summary>
    /// 表示。
    /// </summary>
    /// <returns>
    /// 正常に処理されたとき true、それ以外のとき false。
    /// </returns>
    public bool Show1(
        string strSessionId,
        string strTerminalAuthId,
        int nCsvLines,
        VELRINIXExForm frmBackTo
        )
    {
        // An empty or null session ID refuses to show the screen; every later step, including the
        // next screens, needs a session.
        if(String.IsNullOrEmpty(strSessionId) == true)
        {
            // Nothing is stored on refusal, so the values from any earlier call stay in place.
            return false;
        }
        // A null back-to form keeps whatever BackTo already holds instead of clearing it.
        if(frmBackTo != null)
        {
            m_frmBackTo = frmBackTo;
        }
        this.m_strSessionId             = strSessionId;
        this.m_strTerminalAuthId        = strTerminalAuthId;
        this.m_nCsvLines = nCsvLines;
        // The count is shown as a plain number, e.g. 12 becomes "12"; zero or negative values are
        // shown as they are.
        string strCsvLines = Convert.ToString(m_nCsvLines);
        this.lblCountValue.Text = strCsvLines;

        // A disposed previous form has no usable location, so the window then keeps its own
        // position.
        if (frmBackTo != null && !frmBackTo.IsDisposed)
        {
            this.Location = frmBackTo.Location;
            this.setLocation(this.Location);
        }
        // The form must be shown before Activate, and ActiveControl is cleared so no button starts
        // with focus.
        base.Show();
        this.Activate();
        this.ActiveControl = null;

        // Show is modeless, so true means only that the window appeared, not that the user has
        // acted on it.
        return true;
    }
    #endregion

    #region プロパティ

    /// <summary>
    /// セッションIDを取得または設定する。
    /// </summary>
    public string SessionId
    {
        // Setting this directly skips the empty check that Show1 makes.
        get
        {
            return this.m_strSessionId;
        }
        set
        {
            this.m_strSessionId = value;
        }
    }

    /// <summary>
    /// 端末認証IDを取得または設定する。
    /// </summary>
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

    /// <summary>
    /// 戻る先の画面を取得または設定する。
    /// </summary>
    public VELRINIXExForm BackTo
    {
        get
        {
            return this.m_frmBackTo;
        }
        // Unlike Show1, this setter accepts null, which clears the back-to form.
        set
        {
            m_frmBackTo = value;
        }
    }
    #endregion

    #region コンストラクタ/デストラクタ

    /// <summary>
    /// 初期化を行います。
    /// </summary>
    public   FBSPROP0222()
        : base()
    {
        // The flag stays false if anything below throws, so the finally block disposes the
        // half-built form.
        bool b  = false;
        try
        {
            // 変数初期化処理

            this.m_frmBackTo                = null;
            this.m_strSessionId             = null;
            this.m_strTerminalAuthId        = null;
            this.m_nCsvLines = 0;

            // コントロール初期化処理
            this.InitializeComponent();

            // イベントハンドラの追加処理を行います。
            this.Load += new System.EventHandler(this.Form_Load);
            // Handlers are attached after InitializeComponent because the buttons do not exist
            // before it.
            this.btnOpen0040.Command            += new Bratadex.Delegate.ButtonCommandHandler(this.btnOpen0040_OnCommand);
            this.btnOpen0050.Command            += new Bratadex.Delegate.ButtonCommandHandler(this.btnOpen0050_OnCommand);

            // The flag is set last, so it is true only when every handler has been attached.
            b = true;
        }
        finally
        {
            if(!b)
            {
                // This calls the base dispose directly, so DisposeComponents is skipped for a
                // failed construction.
                base.Dispose(true);
            }
        }
    }

    #endregion

    #region 内部メソッド

    #region オブジェクトの廃棄処理

    /// <summary>
    /// Only Dispose(true) calls this.
    /// </summary>
    private void   DisposeComponents()
    {
        //オブジェクトの廃棄処理を行う。
        if(this.components != null)
        {
            this.components.Dispose();
        }
    }

    /// <summary>
    /// 使用中のリソースを解放します。
    /// </summary>
    /// <param name="disposing">
    /// [in] マネージリソースを解放するとき true。
    /// </param>
    protected override void   Dispose(bool disposing)
    {
        // Child components are only disposed on an explicit dispose; the base dispose runs even if
        // that throws.
        if(disposing)
        {
            try
            {
                this.DisposeComponents();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            // During finalization only the base cleanup runs, because other managed objects may
            // already have been finalized.
            base.Dispose(false);
        }
    }
    #endregion

    #region コントロール初期化処理

    /// <summary>
    /// lblTitle and lblMessage are children of pictureBox1, so their locations are relative to it.
    /// For example, lblTitle at (10,14) lands at (74,214) on the form. Show1 replaces the
    /// placeholder text of lblCountValue.
    /// </summary>
    private void  InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0222));
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.lblTitle = new System.Windows.Forms.Label();
        this.lblMessage = new System.Windows.Forms.Label();
        this.lblCount = new System.Windows.Forms.Label();
        this.lblCountValue = new System.Windows.Forms.Label();
        this.btnOpen0040 = new FBSPROP0050_ImageButton();
        this.btnOpen0050 = new FBSPROP0050_ImageButton();


        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();

        this.pictureBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
        this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
        this.pictureBox1.Controls.Add(this.lblTitle);
        this.pictureBox1.Controls.Add(this.lblMessage);
        this.pictureBox1.Location = new System.Drawing.Point(64, 200);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(816, 140);
        this.pictureBox1.TabIndex = 0;
        this.pictureBox1.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.BackColor = System.Drawing.Color.White;
        this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.lblTitle.Location = new System.Drawing.Point(10, 14);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(238, 12);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "従業員・個人事業主情報　新規登録　完了";
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblMessage
        // 
        this.lblMessage.AutoSize = true;
        this.lblMessage.BackColor = System.Drawing.Color.White;
        this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.lblMessage.Location = new System.Drawing.Point(21, 37);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new System.Drawing.Size(233, 12);
        this.lblMessage.TabIndex = 2;
        this.lblMessage.Text = "従業員・個人事業主情報登録が完了しました。";
        this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblCount
        // 
        this.lblCount.AutoSize = true;
        this.lblCount.BackColor = System.Drawing.Color.White;
        this.lblCount.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.lblCount.Location = new System.Drawing.Point(98, 293);
        this.lblCount.Name = "lblCount";
        this.lblCount.Size = new System.Drawing.Size(41, 12);
        this.lblCount.TabIndex = 2;
        this.lblCount.Text = "登録数";
        this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblCountValue
        // 
        this.lblCountValue.AutoSize = true;
        this.lblCountValue.BackColor = System.Drawing.Color.White;
        this.lblCountValue.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.lblCountValue.Location = new System.Drawing.Point(167, 293);
        this.lblCountValue.Name = "lblCountValue";
        this.lblCountValue.Size = new System.Drawing.Size(65, 12);
        this.lblCountValue.TabIndex = 3;
        this.lblCountValue.Text = "登録数数値";
        this.lblCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnOpen0040
        // 
        this.btnOpen0040.BackColor = System.Drawing.Color.Transparent;
        this.btnOpen0040.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.Image")));
        this.btnOpen0040.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageHover")));
        this.btnOpen0040.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageNormal")));
        this.btnOpen0040.Location = new System.Drawing.Point(60, 343);
        this.btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
        this.btnOpen0040.Name = "btnOpen0040";
        this.btnOpen0040.Size = new System.Drawing.Size(158, 43);
        this.btnOpen0040.TabIndex = 4;
        // 
        // btnOpen0050
        // 
        this.btnOpen0050.BackColor = System.Drawing.Color.Transparent;
        this.btnOpen0050.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.Image")));
        this.btnOpen0050.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageHover")));
        this.btnOpen0050.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageNormal")));
        this.btnOpen0050.Location = new System.Drawing.Point(724, 343);
        this.btnOpen0050.Margin = new System.Windows.Forms.Padding(0);
        this.btnOpen0050.Name = "btnOpen0050";
        this.btnOpen0050.Size = new System.Drawing.Size(158, 43);
        this.btnOpen0050.TabIndex = 5;
        // 
        // FBSPROP0222
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.WhiteSmoke;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.ClientSize = new System.Drawing.Size(944, 602);
        this.Controls.Add(this.lblCountValue);
        this.Controls.Add(this.btnOpen0050);
        this.Controls.Add(this.btnOpen0040);
        this.Controls.Add(this.lblCount);
        this.Controls.Add(this.pictureBox1);
        this.Name = "FBSPROP0222";
        this.ShowIcon = true;
        
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();

        this.pictureBox1.ResumeLayout(false);
        this.pictureBox1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    #endregion

    #region コントロール固有イベントハンドラ

    #region 表示ボタンクリック関数

    private void   Form_Load(
        object sender, System.EventArgs e)
    {
    }
    /// <summary>
    /// The processing dialog is closed and this form is hidden before screen 0040 is shown.
    /// </summary>
    private void   btnOpen0040_OnCommand(
        object sender, CButtonCommandEventArgs e)
    {
        FBSPROP0040   frm0040 = null;

        // 一度処理中画面を閉じる。
        Module1.CloseProcessingDialog();
        // The screen is only hidden, not closed, so it can be shown again and its session values
        // stay.
        this.Hide();

        // 画面0040の表示
        frm0040 = Module1.GetFormInstance(
                    typeof(FBSPROP0040)) as FBSPROP0040;
        // Screen 0040 gets no back-to form, while screen 0050 below gets this one so it can return
        // here.
        if (!frm0040.Show1(
            this.m_strSessionId,
            this.m_strTerminalAuthId,
            null)
            )
        {
            // This form is already hidden, so after a failed Show1 the user sees only this
            // message.
            Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
        }
    }

    /// <summary>
    /// Unlike the 0040 handler, this one closes no processing dialog and builds a fresh FBSPROP0050
    /// on each click rather than fetching one through Module1.GetFormInstance.
    /// </summary>
    private void   btnOpen0050_OnCommand(
        object sender, CButtonCommandEventArgs e)
    {
        FBSPROP0050   frm0050 = null;
        // 画面を閉じる。
        this.Hide();

        // 画面0050の表示
        frm0050 = new FBSPROP0050();
        if (!frm0050.Show1(
            this.m_strSessionId,
            this.m_strTerminalAuthId,
            this)
            )
        {
            Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
        }
    }
    #endregion

    #endregion
}
}
