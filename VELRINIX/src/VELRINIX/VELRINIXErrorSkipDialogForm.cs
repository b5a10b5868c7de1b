/*
 * Message dialog whose content is set through setter calls before it is shown, then laid out once
 * in the Shown handler. That handler sets the message text and height, picks the icon by screen
 * type, and styles the one button either as a plain OK button or as an image button. The dialog
 * grows downward when the message label is taller than 100 pixels. Clicking the button records the
 * Right code and closes the form, and callers read that code through getPushButton. Two strings
 * can also be carried through setParam1/2 and getParam1/2, which this form never displays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VELRINIX
{
    public partial class VELRINIXErrorSkipDialogForm : VELRINIXExForm
    {
        #region フィールド変数

        // 画面種別
        private int m_iType;

        // ボタン種別
        private int m_iButtonType;

        // 表示メッセージ
        private string m_p_sMessage;

        // パラメータ
        private string m_p_sParam1;
        private string m_p_sParam2;

        // 押されたボタン
        private int m_iPushButton;

        // メッセージ表示エリアの縦幅
        private int m_iMessageAreaHeight;

        // メッセージのサイズを自動で調整するか
        private bool m_bMessageAutoSize;
        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// Defaults are the error icon, the image button, no message, and a 100-pixel message area
        /// that matches the designer label height.
        /// </summary>
        public VELRINIXErrorSkipDialogForm()
        {
            bool bIsSuccessful = false;

            try
            {
                this.InitializeComponent();

                #region フィールド初期化
                this.m_iType = (int)EnErrorSkipFormType.Error;
                this.m_iButtonType = (int)EnErrorSkipFormButtonType.Center;
                this.m_p_sMessage = null;
                this.m_p_sParam1 = null;
                this.m_p_sParam2 = null;
                // A dialog closed by any route other than btnOK still reports Center from
                // getPushButton.
                this.m_iPushButton = (int)EnErrorSkipFormButtonType.Center;
                this.m_iMessageAreaHeight = 100;
                this.m_bMessageAutoSize = false;

                // 画面を中央に表示させるために
                this.m_bNoSetLocation = true;
                #endregion

                bIsSuccessful = true;
            }
            finally
            {
                if (false == bIsSuccessful)
                {
                    this.Dispose();
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>リソースを解放する。</summary>
        private void Dispose2()
        {
            // The strings are only dereferenced; components is the one object actually disposed
            // here.
            if (null != this.m_p_sMessage)
            {
                this.m_p_sMessage = null;
            }
            if (null != this.m_p_sParam1)
            {
                this.m_p_sParam1 = null;
            }
            if (null != this.m_p_sParam2)
            {
                this.m_p_sParam2 = null;
            }

            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void VELRINIXErrorSkipDialogForm_Load(object sender, EventArgs e)
        {
        }

        private void VELRINIXErrorSkipDialogForm_Shown(object sender, EventArgs e)
        {
            // フォーム表示準備

            // 表示するメッセージ(X)
            if (null != this.m_p_sMessage)
            {
                lblMessage.Text = this.m_p_sMessage;
            }
            else
            {
                // A null message shows an empty label rather than the designer's placeholder text.
                lblMessage.Text = "";
            }

            // メッセージ表示エリアの領域を設定
            lblMessage.Size = new Size(lblMessage.Width, this.m_iMessageAreaHeight);
            // The height is applied first. With m_bMessageAutoSize true, the label then sizes
            // itself to its text, and the check below uses whatever height results. Example: a
            // 160-pixel label grows the form by 60 and moves the bottom panel from 118 to 178. A
            // label of 100 or less leaves the form at its designer size.
            lblMessage.AutoSize = this.m_bMessageAutoSize;

            // メッセージが表示エリアに収まりきらない場合は、フォーム、パネルを伸ばす
            if (100 < lblMessage.Height)
            {
                // フォームサイズを調整する
                this.Size = new Size(this.Width, this.Height + (lblMessage.Height - 100));

                // ボタンを配置したエリア(ボトムパネル)を移動する
                pnlBottom.Location = new Point(pnlBottom.Left, pnlBottom.Top + (lblMessage.Height - 100));
            }

            // Only Info picks the information image; every other type value shows the error image.
            if ((int)EnErrorSkipFormType.Info == this.m_iType)
            {
                picAttention.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgInformation.png"));
            }
            else
            {
                picAttention.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBatsu.png"));
            }
            // Both icon images are loaded by resource name each time Shown runs, not at
            // construction.
            picAttention.Visible = true;

            // メッセージ、画像を中央に表示させます
            lblMessage.Location = new Point(
                lblMessage.Left,                              // メッセージの表示エリアの左端からの距離
                (this.ClientSize.Height - pnlBottom.Height - lblMessage.Height) / 2);    // フォームの表示エリアから必要な距離を引いて２で割ります
            // The label is centered in the client area above the bottom panel. With the defaults,
            // (175 - 57 - 100) / 2 = 9. After a 60-pixel growth, (235 - 57 - 160) / 2 = 9 as well.
            // The icon then takes the same top.
            picAttention.Location = new Point(
                picAttention.Left,                      // X軸は動かしません
                lblMessage.Top);                       // Y軸はメッセージと合わせます

            // ボタン種別により、表示の仕方を変える
            if ((int)EnErrorSkipFormButtonType.Right == this.m_iButtonType)
            {
                // OKボタン
                // ボタンのサイズ変更の設定
                this.btnOK.AutoSize = false;
                this.btnOK.AutoSizeMode = AutoSizeMode.GrowOnly;

                this.btnOK.Cursor = Cursors.Default;
                this.btnOK.FlatStyle = FlatStyle.Standard;
                this.btnOK.Image = null;
                this.btnOK.ImageNormal = null;
                this.btnOK.ImageHover = null;
                this.btnOK.BackColor = Color.Transparent;
                this.btnOK.Size = new Size(75, 33);

                this.btnOK.Text = "OK";
                this.btnOK.UseVisualStyleBackColor = true;
                // The Right style strips the designer's images and flat look and becomes a
                // standard 75x33 OK button. Its X uses the form's outer Width, borders included,
                // while the location is inside pnlBottom.
                this.btnOK.Location = new Point(this.Width - this.btnOK.Width - 20,           // X軸
                    10);                                                 // Y軸

            }
            else
            {
                // 詳細画面ボタン
                // ボタンのサイズ変更の設定
                this.btnOK.AutoSize = true;
                // Any other button type, Center by default, restores the image-button look at the
                // designer position (170, 8), loading the normal and hover images again each time.
                this.btnOK.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                this.btnOK.Cursor = Cursors.Hand;
                this.btnOK.FlatStyle = FlatStyle.Flat;
                this.btnOK.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDetailScreen.png"));
                this.btnOK.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDetailScreen.png"));
                this.btnOK.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDetailScreenOver.png"));
                this.btnOK.BackColor = Color.Transparent;
                this.btnOK.Size = new Size(139, 37);

                this.btnOK.Text = "";
                this.btnOK.UseVisualStyleBackColor = false;
                this.btnOK.Location = new Point(170,  // X軸
                    8);                            // Y軸
            }
            // The button starts hidden in the designer and is shown only after its style is
            // settled, as the icon is above.
            this.btnOK.Visible = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The same Right code is recorded whichever style the button was shown in.
            this.m_iPushButton = (int)EnErrorSkipFormButtonType.Right;
            this.closeSelf();
            return;
        }

        /// <summary>表示種別を設定する。</summary>
        /// <param name="iType">INT:フォームの分類</param>
        public void setType(int iType)
        {
            this.m_iType = iType;
        }

        /// <summary>ボタン種別を設定する。</summary>
        /// <param name="iButtonType">INT:ボタンの種別</param>
        public void setButtonType(int iButtonType)
        {
            this.m_iButtonType = iButtonType;
        }

        /// <summary>表示メッセージを設定する。</summary>
        /// <param name="p_sMessage">STR:メッセージ</param>
        public void setMessage(string p_sMessage)
        {
            if (null != this.m_p_sMessage)
            {
                this.m_p_sMessage = null;
            }

            // Passing null clears any earlier message, because the old value is dropped first and
            // only a non-null argument is stored.
            if (null != p_sMessage)
            {
                this.m_p_sMessage = p_sMessage;
            }
        }

        /// <summary>メッセージ表示エリアの縦幅を設定する。</summary>
        /// <param name="iMessageAreaHeight">メッセージ表示エリアの縦幅</param>
        public void setMessageAreaHeight(int iMessageAreaHeight)
        {
            // Read only on the next Shown: values over 100 grow the dialog, and smaller ones do
            // not shrink it.
            this.m_iMessageAreaHeight = iMessageAreaHeight;
        }

        /// <summary>メッセージのサイズを自動で調整するかを設定する。</summary>
        /// <param name="bMessageAutoSize">自動で調整するか</param>
        public void setMessageAutoSize([MarshalAs(UnmanagedType.U1)] bool bMessageAutoSize)
        {
            // True lets the label fit its text after the area height has been applied.
            this.m_bMessageAutoSize = bMessageAutoSize;
        }

        /// <summary>パラメータ１を設定する。</summary>
        /// <param name="p_sParam1">STR:パラメータ１</param>
        public void setParam1(string p_sParam1)
        {
            if (null != this.m_p_sParam1)
            {
                this.m_p_sParam1 = null;
            }
            // Same rule as setMessage: null empties the parameter.
            if (null != p_sParam1)
            {
                this.m_p_sParam1 = p_sParam1;
            }
        }

        /// <summary>パラメータ１を取得する。</summary>
        /// <returns>パラメータ１</returns>
        public string getParam1()
        {
            string rc_sMessage = this.m_p_sParam1;
            return rc_sMessage;
        }

        /// <summary>パラメータ２を設定する。</summary>
        /// <param name="p_sParam2">STR:パラメータ２</param>
        public void setParam2(string p_sParam2)
        {
            if (null != this.m_p_sParam2)
            {
                this.m_p_sParam2 = null;
            }
            if (null != p_sParam2)
            {
                this.m_p_sParam2 = p_sParam2;
            }
        }

        /// <summary>パラメータ２を取得する。</summary>
        /// <returns>パラメータ２</returns>
        public string getParam2()
        {
            string rc_sMessage = this.m_p_sParam2;
            return rc_sMessage;
        }

        /// <summary>押されたボタンを取得する。</summary>
        /// <returns>押されたボタン</returns>
        public int getPushButton()
        {
            // Center unless btnOK was clicked, in which case Right.
            return (m_iPushButton);
        }

        #endregion

        #region デストラクタ

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (true == bDisposing)
            {
                try
                {
                    this.Dispose2();
                }
                finally
                {
                    // base.Dispose(true) is in finally, so the form is disposed even if Dispose2
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
