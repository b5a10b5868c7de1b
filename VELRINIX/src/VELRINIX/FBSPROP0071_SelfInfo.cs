/*
 * A user control that shows one person's own details as read-only text and lists their attached
 * files: a number-check file, one or more identity files, and related files or folders. SetEdit
 * first calls LayoutDisp to show or hide the department row and shift the rows below it, and then
 * fills every label and box from a CEmployee. m_lstIdentityFile always starts with the
 * designer-placed identity box; AddIdentityFile stacks further boxes below the last one, and
 * SetEdit removes them again. SetConnectSettings stores the session values in fields so that later
 * boxes inherit them, which means it should run before SetEdit. Child layout, link-click and
 * preview events are re-raised through this control's own events, and the panel height follows the
 * lowest of the relation box and the last identity box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#region プロジェクト固有の名前空間の参照
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.Message;
#endregion

namespace VELRINIX
{
    public class FBSPROP0071_SelfInfo : UserControl
    {
        /// <summary>
        /// Child controls are created and placed in InitializeComponent; the text boxes are
        /// read-only with TabStop off, so every value on the panel is display-only.
        /// </summary>
        private Label lblTitle;
        private PictureBox picLine1;
        private Label lblControlType;
        private Label lblControlTypeValue;
        private Label lblControlNumber;
        private Bratadex.Ctrl.CDragableTextBox txtControlNumber;
        private Label lblDepartment;
        private Bratadex.Ctrl.CDragableTextBox txtDepartment;
        private Label lblFullName;
        private Bratadex.Ctrl.CDragableTextBox txtFullName;
        private Label lblFullNameKana;
        private Bratadex.Ctrl.CDragableTextBox txtFullNameKana;
        private Label lblMyNumber;
        private Label lblMyNumberValue;
        private Label lblEmail;
        private Bratadex.Ctrl.CDragableTextBox txtEmail;
        private Label lblAddress;
        private Bratadex.Ctrl.CDragableTextBox txtAddress;
        private Label lblBirthday;
        private Label lblBirthdayValue;
        private PictureBox picLine2;
        private Label lblRelationFile;
        /// <summary>
        /// Its Layout and link-click events are forwarded by this panel, and the constructor turns
        /// off its editing.
        /// </summary>
        private FBSPROP0070_RelationFileBox rfbRelationFile;
        private Label lblMyNumberFile;
        /// <summary>
        /// Holds the single number-check file; SetEdit resets its type and mode before loading a
        /// source.
        /// </summary>
        private FBSPROP0070_FileImageBox fibMyNumberFile;
        private Label lblIdentityFile;
        /// <summary>
        /// Always the first entry of m_lstIdentityFile; added identity boxes copy its Left and
        /// stack below it.
        /// </summary>
        private FBSPROP0070_FileImageBox fibIdentityFile;

        #region 埋込みイベント
        /// <summary>
        /// Layoutイベント
        /// </summary>
        public new event EventHandler Layout;
        /// <summary>
        /// VELRINIXMessageイベントハンドラ
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;
        /// <summary>
        /// VELRINIXFileLinkClickedイベントハンドラ
        /// </summary>
        public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
        /// <summary>
        /// PreviewFileイベントハンドラ
        /// </summary>
        public event PreviewFileHandler PreviewFile;

        /// <summary>
        /// Layoutイベントを発生させます
        /// </summary>
        protected void raise_Layout(object sender, EventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null call.
            EventHandler handler = this.Layout;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// VELRINIXMessageイベントを発生させます
        /// </summary>
        protected void raise_VELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            VELRINIXMessageHandler handler = this.VELRINIXMessage;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// VELRINIXFileLinkClickedイベントを発生させます
        /// </summary>
        protected void raise_VELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            VELRINIXFileLinkClickedHandler handler = this.VELRINIXFileLinkClicked;
            if (handler != null)
            {
                // The sender passed on is the relation box itself, because the forwarding handler
                // hands through its own sender unchanged.
                handler(sender, e);
            }
        }

        /// <summary>
        /// PreviewFileイベントを発生させます
        /// </summary>
        protected void raise_PreviewFile(object sender, CPreviewFileEventArgs e)
        {
            PreviewFileHandler handler = this.PreviewFile;
            if (handler != null)
            {
                // Both the number-check box and every identity box end up here, so the sender is
                // the only way a subscriber can tell which box asked for the preview.
                handler(sender, e);
            }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// The last entry supplies the Top for the next added box and the bottom used for the panel
        /// height; no code path removes index 0.
        /// </summary>
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile = null;	//身元確認用ファイルリスト
        /// <summary>
        /// Stays null until SetConnectSettings succeeds, so boxes added before that call get a null
        /// session.
        /// </summary>
        private string m_strSessionId;										//セッション通番
        private string m_strTerminalAuthId;									//接続パスワード
        /// <summary>
        /// Starts as Confirmation, the same value the designer gives both file boxes, so the boxes
        /// and this field agree before Mode is first set.
        /// </summary>
        private FileImageBoxMode m_enumMode = FileImageBoxMode.Confirmation; //編集・閲覧モード
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// 編集・閲覧モードを取得し、設定します。
        /// </summary>
        public FileImageBoxMode Mode
        {
            // Setting the mode at once re-initialises every file image box, including the added
            // identity rows.
            set { this.m_enumMode = value; this.UpdateFileImageBoxMode(); }
            // Reading the mode has no side effect; only the setter re-initialises the boxes.
            get { return this.m_enumMode; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0071_SelfInfo()
        {
            // Read by the finally block to tell a completed construction from one that threw part
            // way.
            bool blnInitialized = false;
            try
            {
                // A transparent back color needs this style, because the panel and all its labels
                // use Color.Transparent.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // With UserPaint set, the control paints itself instead of leaving painting to the
                // operating system.
                this.SetStyle(ControlStyles.UserPaint, true);
                // A resize repaints the whole control, which matters because the height changes
                // whenever identity rows are added.
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                // Created here and filled below with the designer box, so the list is never empty
                // once construction finishes.
                this.m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();

                // Creates the child controls and places them at their designer positions, with
                // placeholder texts that SetEdit replaces later.
                InitializeComponent();

                // These subscriptions must come after InitializeComponent, because the child
                // controls are only created there.
                this.rfbRelationFile.Layout += new EventHandler(this.rfbRelationFile_OnLayout);
                // Link clicks are passed on unchanged, with the relation box as the sender.
                this.rfbRelationFile.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(this.rfbRelationFile_OnVELRINIXFileLinkClicked);
                // The number-check box and the identity box share one outgoing PreviewFile event.
                this.fibMyNumberFile.PreviewFile += new PreviewFileHandler(this.fibMyNumberFile_OnPreviewFile);
                this.fibIdentityFile.PreviewFile += new PreviewFileHandler(this.fibIdentityFile_OnPreviewFile);

                // リストに追加
                this.m_lstIdentityFile.Add(this.fibIdentityFile);

                //関連ファイル・フォルダの編集モード設定
                this.rfbRelationFile.SetEditable(false);
                
                // Set only after every step has run, so the finally block disposes nothing on
                // success.
                blnInitialized = true;
            }
            finally
            {
                // If any step above throws, the partly built control is disposed before the
                // exception leaves the constructor.
                if (!blnInitialized)
                {
                    // This calls the base implementation directly rather than this class's
                    // override.
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region 破棄
        /// <summary>
        /// 使用中のリソースを破棄します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A true value means a call through Dispose(); false means a finalizer call, which
            // only releases the base resources.
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    // This is in a finally block, so the base dispose still runs when disposing
                    // the components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// The right column puts labels at x 257 and values at x 378 or 380, with rows 30 pixels
        /// apart starting at y 52; LayoutDisp later rewrites the Top of the rows from the full name
        /// down. The file boxes sit in the left column at x 5.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0071_SelfInfo));
            this.lblTitle = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblControlType = new System.Windows.Forms.Label();
            this.lblControlTypeValue = new System.Windows.Forms.Label();
            this.lblControlNumber = new System.Windows.Forms.Label();
            this.txtControlNumber = new Bratadex.Ctrl.CDragableTextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new Bratadex.Ctrl.CDragableTextBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtFullName = new Bratadex.Ctrl.CDragableTextBox();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.txtFullNameKana = new Bratadex.Ctrl.CDragableTextBox();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.lblMyNumberValue = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new Bratadex.Ctrl.CDragableTextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new Bratadex.Ctrl.CDragableTextBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblBirthdayValue = new System.Windows.Forms.Label();
            this.picLine2 = new System.Windows.Forms.PictureBox();
            this.lblRelationFile = new System.Windows.Forms.Label();
            this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
            this.lblMyNumberFile = new System.Windows.Forms.Label();
            this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
            this.lblIdentityFile = new System.Windows.Forms.Label();
            this.fibIdentityFile = new FBSPROP0070_FileImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "本人情報";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine1
            // 
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(10, 36);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(750, 2);
            this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 265;
            this.picLine1.TabStop = false;
            // 
            // lblControlType
            // 
            this.lblControlType.AutoSize = true;
            this.lblControlType.BackColor = System.Drawing.Color.Transparent;
            this.lblControlType.Location = new System.Drawing.Point(257, 52);
            this.lblControlType.Name = "lblControlType";
            this.lblControlType.Size = new System.Drawing.Size(29, 12);
            this.lblControlType.TabIndex = 1;
            this.lblControlType.Text = "区分";
            this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblControlTypeValue
            // 
            this.lblControlTypeValue.AutoSize = true;
            this.lblControlTypeValue.BackColor = System.Drawing.Color.Transparent;
            this.lblControlTypeValue.Location = new System.Drawing.Point(378, 52);
            this.lblControlTypeValue.Name = "lblControlTypeValue";
            this.lblControlTypeValue.Size = new System.Drawing.Size(53, 12);
            this.lblControlTypeValue.TabIndex = 2;
            this.lblControlTypeValue.Text = "区分表示";
            this.lblControlTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblControlNumber
            // 
            this.lblControlNumber.AutoSize = true;
            this.lblControlNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblControlNumber.Location = new System.Drawing.Point(257, 82);
            this.lblControlNumber.Name = "lblControlNumber";
            this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
            this.lblControlNumber.TabIndex = 3;
            this.lblControlNumber.Text = "社員・管理番号";
            this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtControlNumber
            // 
            this.txtControlNumber.BackColor = System.Drawing.Color.Transparent;
            this.txtControlNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtControlNumber.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtControlNumber.Location = new System.Drawing.Point(380, 82);
            this.txtControlNumber.Name = "txtControlNumber";
            this.txtControlNumber.ReadOnly = true;
            this.txtControlNumber.Size = new System.Drawing.Size(300, 12);
            this.txtControlNumber.TabIndex = 4;
            this.txtControlNumber.TabStop = false;
            this.txtControlNumber.Text = "社員・管理番号表示";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartment.Location = new System.Drawing.Point(257, 112);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(29, 12);
            this.lblDepartment.TabIndex = 5;
            this.lblDepartment.Text = "部署";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDepartment
            // 
            this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
            this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDepartment.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtDepartment.Location = new System.Drawing.Point(380, 112);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(300, 12);
            this.txtDepartment.TabIndex = 6;
            this.txtDepartment.TabStop = false;
            this.txtDepartment.Text = "部署表示";
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(257, 142);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 7;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullName
            // 
            this.txtFullName.BackColor = System.Drawing.Color.Transparent;
            this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullName.Location = new System.Drawing.Point(380, 142);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new System.Drawing.Size(300, 12);
            this.txtFullName.TabIndex = 8;
            this.txtFullName.TabStop = false;
            this.txtFullName.Text = "氏名表示";
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(257, 172);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 9;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullNameKana
            // 
            this.txtFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.txtFullNameKana.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullNameKana.Location = new System.Drawing.Point(380, 172);
            this.txtFullNameKana.Name = "txtFullNameKana";
            this.txtFullNameKana.ReadOnly = true;
            this.txtFullNameKana.Size = new System.Drawing.Size(300, 12);
            this.txtFullNameKana.TabIndex = 10;
            this.txtFullNameKana.TabStop = false;
            this.txtFullNameKana.Text = "氏名カナ表示";
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(257, 202);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 11;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumberValue
            // 
            this.lblMyNumberValue.AutoSize = true;
            this.lblMyNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberValue.Location = new System.Drawing.Point(378, 202);
            this.lblMyNumberValue.Name = "lblMyNumberValue";
            this.lblMyNumberValue.Size = new System.Drawing.Size(77, 12);
            this.lblMyNumberValue.TabIndex = 12;
            this.lblMyNumberValue.Text = "個人番号表示";
            this.lblMyNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Location = new System.Drawing.Point(257, 232);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(69, 12);
            this.lblEmail.TabIndex = 13;
            this.lblEmail.Text = "メールアドレス";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtEmail.Location = new System.Drawing.Point(380, 232);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(300, 12);
            this.txtEmail.TabIndex = 14;
            this.txtEmail.TabStop = false;
            this.txtEmail.Text = "メールアドレス表示";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Location = new System.Drawing.Point(257, 262);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(29, 12);
            this.lblAddress.TabIndex = 15;
            this.lblAddress.Text = "住所";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtAddress.Location = new System.Drawing.Point(380, 262);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(300, 12);
            this.txtAddress.TabIndex = 16;
            this.txtAddress.TabStop = false;
            this.txtAddress.Text = "住所表示";
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(257, 292);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 17;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBirthdayValue
            // 
            this.lblBirthdayValue.AutoSize = true;
            this.lblBirthdayValue.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthdayValue.Location = new System.Drawing.Point(378, 292);
            this.lblBirthdayValue.Name = "lblBirthdayValue";
            this.lblBirthdayValue.Size = new System.Drawing.Size(77, 12);
            this.lblBirthdayValue.TabIndex = 18;
            this.lblBirthdayValue.Text = "生年月日表示";
            this.lblBirthdayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine2
            // 
            this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
            this.picLine2.Location = new System.Drawing.Point(255, 322);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new System.Drawing.Size(505, 2);
            this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine2.TabIndex = 277;
            this.picLine2.TabStop = false;
            // 
            // lblRelationFile
            // 
            this.lblRelationFile.AutoSize = true;
            this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
            this.lblRelationFile.Location = new System.Drawing.Point(257, 340);
            this.lblRelationFile.Name = "lblRelationFile";
            this.lblRelationFile.Size = new System.Drawing.Size(110, 12);
            this.lblRelationFile.TabIndex = 19;
            this.lblRelationFile.Text = "関連ファイル／フォルダ";
            this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rfbRelationFile
            // 
            this.rfbRelationFile.Location = new System.Drawing.Point(328, 332);
            this.rfbRelationFile.Name = "rfbRelationFile";
            this.rfbRelationFile.SessionId = null;
            this.rfbRelationFile.Size = new System.Drawing.Size(428, 54);
            this.rfbRelationFile.TabIndex = 20;
            this.rfbRelationFile.TerminalAuthId = null;
            // 
            // lblMyNumberFile
            // 
            this.lblMyNumberFile.AutoSize = true;
            this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberFile.Location = new System.Drawing.Point(28, 59);
            this.lblMyNumberFile.Name = "lblMyNumberFile";
            this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
            this.lblMyNumberFile.TabIndex = 21;
            this.lblMyNumberFile.Text = "個人番号確認用ファイル";
            this.lblMyNumberFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fibMyNumberFile
            // 
            this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.fibMyNumberFile.Dirty = false;
            this.fibMyNumberFile.DispType = DispType.Show;
            this.fibMyNumberFile.DispVisible = true;
            this.fibMyNumberFile.ExpandVisible = true;
            this.fibMyNumberFile.FileId = null;
            this.fibMyNumberFile.FilePath = null;
            this.fibMyNumberFile.LocalFileData = null;
            this.fibMyNumberFile.Location = new System.Drawing.Point(5, 69);
            this.fibMyNumberFile.Mode = FileImageBoxMode.Confirmation;
            this.fibMyNumberFile.Name = "fibMyNumberFile";
            this.fibMyNumberFile.PreviewSupport = false;
            this.fibMyNumberFile.SessionId = null;
            this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
            this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
            this.fibMyNumberFile.TabIndex = 22;
            this.fibMyNumberFile.TerminalAuthId = null;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.XVisible = false;
            // 
            // lblIdentityFile
            // 
            this.lblIdentityFile.AutoSize = true;
            this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentityFile.Location = new System.Drawing.Point(28, 217);
            this.lblIdentityFile.Name = "lblIdentityFile";
            this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
            this.lblIdentityFile.TabIndex = 23;
            this.lblIdentityFile.Text = "身元確認用ファイル";
            this.lblIdentityFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fibIdentityFile
            // 
            this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.fibIdentityFile.Dirty = false;
            this.fibIdentityFile.DispType = DispType.Show;
            this.fibIdentityFile.DispVisible = true;
            this.fibIdentityFile.ExpandVisible = true;
            this.fibIdentityFile.FileId = null;
            this.fibIdentityFile.FilePath = null;
            this.fibIdentityFile.LocalFileData = null;
            this.fibIdentityFile.Location = new System.Drawing.Point(5, 227);
            this.fibIdentityFile.Mode = FileImageBoxMode.Confirmation;
            this.fibIdentityFile.Name = "fibIdentityFile";
            this.fibIdentityFile.PreviewSupport = false;
            this.fibIdentityFile.SessionId = null;
            this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
            this.fibIdentityFile.SourceLocation = SourceLocation.Default;
            this.fibIdentityFile.TabIndex = 24;
            this.fibIdentityFile.TerminalAuthId = null;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.XVisible = false;
            // 
            // FBSPROP0071_SelfInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblBirthdayValue);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblMyNumberValue);
            this.Controls.Add(this.txtFullNameKana);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.txtControlNumber);
            this.Controls.Add(this.lblControlTypeValue);
            this.Controls.Add(this.lblRelationFile);
            this.Controls.Add(this.picLine2);
            this.Controls.Add(this.lblIdentityFile);
            this.Controls.Add(this.lblMyNumberFile);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.lblControlNumber);
            this.Controls.Add(this.lblControlType);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rfbRelationFile);
            this.Controls.Add(this.fibMyNumberFile);
            this.Controls.Add(this.fibIdentityFile);
            this.Name = "FBSPROP0071_SelfInfo";
            this.Size = new System.Drawing.Size(770, 394);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 関連ファイル／フォルダのレイアウト変更イベント
        /// </summary>
        private void rfbRelationFile_OnLayout(object sender, EventArgs e)
        {
            // The relation box can change its own size, so the panel height is worked out again
            // and the new layout is passed on to the parent.
            int intBottom = this.rfbRelationFile.Bottom;
            // The list always holds at least the designer-placed identity box, which the
            // constructor adds, so Count - 1 is a valid index here. The panel height is whichever
            // is lower: the relation box bottom or the last identity box bottom. With the designer
            // layout, the relation box bottom is 332 + 54 = 386 and the identity box bottom is 227
            // + 138 = 365, so Height becomes 386.
            FBSPROP0070_FileImageBox ctlLastIdentityFileImageBox = this.m_lstIdentityFile[this.m_lstIdentityFile.Count - 1];
            intBottom = Math.Max(intBottom, ctlLastIdentityFileImageBox.Bottom);
            // Sets the panel height to that bottom so the panel ends exactly at its lowest child.
            this.Height = intBottom;
            // The panel, not the relation box, is given as the sender, so the parent sees this
            // panel's own layout change.
            this.raise_Layout(this, new EventArgs());
        }

        /// <summary>
        /// 関連ファイル／フォルダのリンククリックイベント
        /// </summary>
        private void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            // 発生イベントの置き換え
            this.raise_VELRINIXFileLinkClicked(sender, e);
        }

        /// <summary>
        /// 個人番号確認ファイルのプレビューファイルイベント
        /// </summary>
        private void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // 発生イベントの置き換え
            this.raise_PreviewFile(sender, e);
        }

        /// <summary>
        /// 身元確認ファイルのプレビューファイルイベント
        /// </summary>
        private void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // 発生イベントの置き換え
            this.raise_PreviewFile(sender, e);
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ファイルイメージボックスの接続設定を行います
        /// </summary>
        /// <param name="strSessionId">セッション通番</param>
        /// <param name="strTerminalAuthId">接続パスワード</param>
        /// <returns>セット成功:True セット失敗:False</returns>
        public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
        {
            // An empty session number is rejected before any field changes. The terminal auth id
            // is passed through even if it is null or empty.
            if (string.IsNullOrEmpty(strSessionId))
            {
                // A rejected call leaves the stored fields and all boxes with their previous
                // connection values.
                return false;
            }

            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            // The values are kept in fields as well, so boxes created later by AddIdentityFile get
            // the same connection settings.
            this.fibMyNumberFile.SessionId = this.m_strSessionId;
            this.fibMyNumberFile.TerminalAuthId = this.m_strTerminalAuthId;

            if (this.m_lstIdentityFile != null)
            {
                // Covers the designer box at index 0 and every box added so far.
                for (int i = 0; i < this.m_lstIdentityFile.Count; i++)
                {
                    FBSPROP0070_FileImageBox fibIdentityFile = m_lstIdentityFile[i];
                    fibIdentityFile.SessionId = this.m_strSessionId;
                    fibIdentityFile.TerminalAuthId = this.m_strTerminalAuthId;
                }
            }

            return true;
        }

        /// <summary>
        /// 社員情報を使用して画面を編集可能モードにすします
        /// </summary>
        /// <param name="Employee">編集する社員情報</param>
        /// <returns>設定成功:True 設定失敗:False</returns>
        public bool SetEdit(CEmployee Employee)
        {
            // A null record returns false before any control is touched.
            if (Employee == null)
            {
                return false;
            }

            // Rows are repositioned before values are filled, so department visibility and row
            // spacing match the control type.
            this.LayoutDisp(Employee.ControlType);

            string strControlTypeValue;
            // Only 0 means an employee. Every other value is shown as a sole proprietor, which
            // matches the else branch of LayoutDisp.
            if (Employee.ControlType == 0)
            {
                strControlTypeValue = "従業員";
            }
            else
            {
                strControlTypeValue = "個人事業主";
            }
            this.lblControlTypeValue.Text = strControlTypeValue;
            // The department is filled even when LayoutDisp has hidden its row for a non-zero
            // control type.
            this.txtControlNumber.Text = Employee.ControlNumber;
            this.txtDepartment.Text = Employee.Department;
            // Family and given names are joined with one space; because C# concatenation treats
            // null as empty, a record with both parts null shows a single space.
            this.txtFullName.Text = Employee.LastName + " " + Employee.FirstName;
            this.txtFullNameKana.Text = Employee.LastNameKana + " " + Employee.FirstNameKana;

            // Only a mask or a registered marker is shown here, never the number itself. When the
            // number has been edited, NewMyNumber decides between blank and mask. Otherwise the
            // stored MyNumber decides between blank and "登録済み".
            if (Employee.MyNumberDirty)
            {
                if (string.IsNullOrEmpty(Employee.NewMyNumber))
                {
                    this.lblMyNumberValue.Text = string.Empty;
                }
                else
                {
                    // The mask is always twelve asterisks, whatever the length of the entered
                    // value.
                    this.lblMyNumberValue.Text = "************";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Employee.MyNumber))
                {
                    this.lblMyNumberValue.Text = string.Empty;
                }
                else
                {
                    this.lblMyNumberValue.Text = "登録済み";
                }
            }

            this.txtEmail.Text = Employee.Email;
            this.txtAddress.Text = Employee.Address;
            // The birth date string is shown exactly as given, with no formatting applied.
            this.lblBirthdayValue.Text = Employee.Birthday;

            //個人番号確認用ファイルの設定
            this.fibMyNumberFile.Mode = this.m_enumMode;
            // Type is set again before Initialize, so the box always initialises as the
            // number-check kind whatever its earlier state was.
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.Initialize();

            CEmployeeFile IdentityFile = null;
            // With no number-check file, SetSource is skipped and the box only has the Initialize
            // call above.
            if (Employee.MyNumberFile != null)
            {
                CEmployeeFile file = Employee.MyNumberFile;
                // Dirty is copied from the file record before SetSource runs.
                this.fibMyNumberFile.Dirty = file.Dirty;

                // On failure this returns false at once, so the fields set above keep the new
                // values and the later files are never loaded.
                if (!this.fibMyNumberFile.SetSource(file))
                {
                    return false;
                }
            }

            //本人確認用ファイルの設定
            this.fibIdentityFile.Mode = this.m_enumMode;
            // This is the same reset for the first identity box. Boxes added by earlier calls are
            // taken off the panel.
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.Initialize();
            // Boxes are removed from the end until only the designer box is left. For example,
            // with three boxes this loop runs twice, and each removed box is detached from
            // Controls and disposed.
            while (this.m_lstIdentityFile.Count > 1)
            {
                FBSPROP0070_FileImageBox fibOldIdentityFile = this.m_lstIdentityFile[this.m_lstIdentityFile.Count - 1];
                this.m_lstIdentityFile.RemoveAt(this.m_lstIdentityFile.Count - 1);
                this.Controls.Remove(fibOldIdentityFile);
                fibOldIdentityFile.Dispose();
            }

            // A null or empty list leaves only the designer box, initialised without a source.
            if (Employee.IdentityFileList != null)
            {
                for (int i = 0; i < Employee.IdentityFileList.Count; i++)
                {
                    IdentityFile = Employee.IdentityFileList[i];
                    // The first identity file fills the designer-placed box. Every further file
                    // gets a new box stacked below it by AddIdentityFile.
                    if (i == 0)
                    {
                        // 1つ目
                        this.fibIdentityFile.Dirty = IdentityFile.Dirty;
                        if (!this.fibIdentityFile.SetSource(IdentityFile))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // 2つ目以降
                        if (!this.AddIdentityFile(IdentityFile))
                        {
                            // Each added box also sets the panel height and raises Layout inside
                            // AddIdentityFile.
                            return false;
                        }
                    }
                }
            }

            //関連ファイルの設定
            // Files listed for an earlier record are taken off first.
            this.rfbRelationFile.RemoveAllFiles();
            if (Employee.RelationFileList != null)
            {
                for (int i = 0; i < Employee.RelationFileList.Count; i++)
                {
                    CEmployeeRelationFile se = Employee.RelationFileList[i];
                    // Relation files are added to the box one at a time, and the first failure
                    // stops the loop.
                    if (!this.rfbRelationFile.AddFile(se))
                    {
                        // Relation files added before the failure stay in the box.
                        return false;
                    }
                }
            }

            // True only when every file in all three groups has loaded.
            return true;
        }

        /// <summary>
        /// 画面を展開表示する
        /// </summary>
        public void Expand()
        {
            // This uses the same height rule as the layout handler, so Expand gives the same
            // height that a relation box layout change would.
            int intBottom = this.rfbRelationFile.Bottom;
            // Count - 1 is always a valid index, because the list always holds at least the
            // designer box.
            FBSPROP0070_FileImageBox ctlLastIdentityFileImageBox = this.m_lstIdentityFile[this.m_lstIdentityFile.Count - 1];
            intBottom = Math.Max(intBottom, ctlLastIdentityFileImageBox.Bottom);
            this.Height = intBottom;

            // Raised even when the height did not change, so the parent can always lay itself out
            // again.
            this.raise_Layout (this, new EventArgs());
        }

        /// <summary>
        /// 配下のFBSPROP0070_FileImageBox全てにpublic FileImageBoxMode MODEを設定して初期化する
        /// </summary>
        public void UpdateFileImageBoxMode()
        {
            //個人番号確認用
            this.fibMyNumberFile.Mode = this.m_enumMode;
            // Initialize runs after the mode is assigned, so the box rebuilds itself for the new
            // mode.
            this.fibMyNumberFile.Initialize();

            //身元確認用
            for (int i = 0; i < this.m_lstIdentityFile.Count; i++)
            {
                FBSPROP0070_FileImageBox fibIdentityFile = this.m_lstIdentityFile[i];
                fibIdentityFile.Mode = this.m_enumMode;
                // Each box, including the designer box at index 0, is rebuilt after its mode is
                // assigned.
                fibIdentityFile.Initialize();
            }
        }

        /// <summary>
        /// 本人確認用のファイルを行追加する。
        /// </summary>
        /// <param name="IdentityFile">本人確認用ファイル</param>
        /// <returns>行追加成功:True 行追加失敗:False</returns>
        public bool AddIdentityFile(CEmployeeFile IdentityFile)
        {
            // The current last box is taken before the new one is added, so the new box starts
            // exactly where the previous one ends. For example, the first box has Top 227 and
            // height 138, so the second box gets Top 365 and the third gets 365 plus the second
            // box's height.
            FBSPROP0070_FileImageBox fibLastIdentityFile = this.m_lstIdentityFile[this.m_lstIdentityFile.Count - 1];
            //新規行追加
            FBSPROP0070_FileImageBox fibNewIdentityFile = new FBSPROP0070_FileImageBox();
            // The new box becomes a child control and is tracked in the list, so later mode and
            // connection changes reach it as well.
            this.Controls.Add(fibNewIdentityFile);
            // The box is added to the list before its position is set; the last box was already
            // read above, so the new box does not use its own position.
            this.m_lstIdentityFile.Add(fibNewIdentityFile);
            fibNewIdentityFile.Mode = this.m_enumMode;
            fibNewIdentityFile.Type = FileImageBoxType.IdentityFile;
            // These are the stored fields, so a box added before SetConnectSettings has run gets
            // null values here.
            fibNewIdentityFile.SessionId = this.m_strSessionId;
            fibNewIdentityFile.TerminalAuthId = this.m_strTerminalAuthId;
            // Every added box lines up with the left edge of the designer box.
            fibNewIdentityFile.Left = this.fibIdentityFile.Left;
            fibNewIdentityFile.Top = fibLastIdentityFile.Bottom;
            // Added boxes share the first box's handler, so a preview from any identity box is
            // re-raised through this panel's PreviewFile event.
            fibNewIdentityFile.PreviewFile += new PreviewFileHandler(this.fibIdentityFile_OnPreviewFile);

            //身元確認用ファイルを設定
            if (IdentityFile != null)
            {
                // A null file still leaves a new empty row and still updates the height below.
                fibNewIdentityFile.Dirty = IdentityFile.Dirty;
                // When loading fails, the new box stays in Controls and in the list, and the
                // height update below is skipped.
                if (!fibNewIdentityFile.SetSource(IdentityFile))
                {
                    return false;
                }
            }

            //表示更新
            int intBottom = this.rfbRelationFile.Bottom;
            // The new box is now the last entry, so the height covers it. For example, with the
            // relation bottom at 386 and a new box whose Bottom is 503, the height becomes 503.
            FBSPROP0070_FileImageBox ctlLastIdentityFileImageBox = this.m_lstIdentityFile[this.m_lstIdentityFile.Count - 1];
            intBottom = Math.Max(intBottom, ctlLastIdentityFileImageBox.Bottom);
            this.Height = intBottom;

            this.raise_Layout(this, new EventArgs());
            // A true result means the row was added and the panel height and Layout event were
            // updated.
            return true;
        }

        /// <summary>
        /// 表示・非表示を切り替える
        /// </summary>
        /// <param name="nControlType">設定対象 0 従業員 1 個人事業主</param>
        public void LayoutDisp(int nControlType)
        {
            // Only 0 gives the layout with a department row; any other value takes the shorter
            // layout in the else branch.
            if (nControlType == 0)
            {
                this.lblDepartment.Visible = true;
                this.txtDepartment.Visible = true;

                // Rows are 30 pixels apart, starting at the full-name row at 142, just below the
                // department row at 112.
                this.lblFullName.Top = 142;
                this.txtFullName.Top = 142;
                this.lblFullNameKana.Top = 172;
                this.txtFullNameKana.Top = 172;
                this.lblMyNumber.Top = 202;
                this.lblMyNumberValue.Top = 202;
                this.lblEmail.Top = 232;
                this.txtEmail.Top = 232;
                this.lblAddress.Top = 262;
                this.txtAddress.Top = 262;
                this.lblBirthday.Top = 292;
                this.lblBirthdayValue.Top = 292;
            }
            else
            {
                // The department value keeps whatever text it had; only its row is hidden.
                this.lblDepartment.Visible = false;
                this.txtDepartment.Visible = false;

                // With no department row, every row below moves up by 30 pixels. The full name
                // takes the department slot at 112, and the birth date ends at 262 instead of 292.
                this.lblFullName.Top = 112;
                this.txtFullName.Top = 112;
                this.lblFullNameKana.Top = 142;
                this.txtFullNameKana.Top = 142;
                this.lblMyNumber.Top = 172;
                this.lblMyNumberValue.Top = 172;
                this.lblEmail.Top = 202;
                this.txtEmail.Top = 202;
                this.lblAddress.Top = 232;
                this.txtAddress.Top = 232;
                this.lblBirthday.Top = 262;
                this.lblBirthdayValue.Top = 262;
            }
        }
        #endregion
    }
}
