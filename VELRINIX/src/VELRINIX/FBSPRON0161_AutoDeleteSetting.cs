/*
 * A read-only WinForms user control that shows one auto-delete setting object as Japanese label
 * texts. The host first calls Initialize with an item type, which shows either the folder path
 * panel or the file list box and places the notification panel below it. The host then calls
 * SetInfo, which stores the setting, fills the labels and switches to a compact or full layout;
 * both layouts raise the Layout event so the host can resize. The stored setting is shared state:
 * Layout2 reads it, and GetInfo and AutoDeleteSetting return it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Afx.AutoDel;
using Bratadex.Ctrl;
using Bratadex.Data;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
    public class FBSPRON0161_AutoDeleteSetting : UserControl
    {

        #region イベント

        /// <summary>
		/// CheckedChangedイベントです。
		/// </summary>
		public event EventHandler CheckedChanged;

        /// <summary>
		/// CheckedChangedイベントを発生させます。
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">EventArgsオブジェクト</param>
		protected void raise_CheckedChanged(object sender, EventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation.
            EventHandler handler = this.CheckedChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
		/// ValueChangedイベントです。
		/// </summary>
		public event EventHandler ValueChanged;

        /// <summary>
		/// ValueChangedイベントを発生させます。
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">EventArgsオブジェクト</param>
		protected void raise_ValueChanged(object sender, EventArgs e)
        {
            // Same local-copy pattern as raise_CheckedChanged.
            EventHandler handler = this.ValueChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
		/// Layoutイベントです。
		/// </summary>
		public new event EventHandler Layout;

        /// <summary>
		/// Layoutイベントを発生させます。
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">EventArgsオブジェクト</param>
		protected void raise_Layout(object sender, EventArgs e)
        {
            // Same local-copy pattern; the event hides the base Control Layout event, and Layout1
            // and Layout2 raise it.
            EventHandler handler = this.Layout;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Each string property reads and writes a label's Text directly, so a value set from
        /// outside stays until the next SetInfo call overwrites it.
        /// </summary>
        public string AutoDelete
        {
            get { return this.lblAutoDeleteValue.Text; }
            set { this.lblAutoDeleteValue.Text = value; }
        }

        public string TargetFolder
        {
            get { return this.txtTargetFolder.Text; }
            set { this.txtTargetFolder.Text = value; }
        }

        public string Notification
        {
            get { return this.lblNotificationValue.Text; }
            set { this.lblNotificationValue.Text = value; }
        }

        public string CountStartDate
        {
            get { return this.lblCountStartValue.Text; }
            set { this.lblCountStartValue.Text = value; }
        }

        public string RetentionPeriod
        {
            get { return this.lblRetentionPeriodValue.Text; }
            set { this.lblRetentionPeriodValue.Text = value; }
        }

        /// <summary>
        /// The label sits inside pnlRetentionPeriod. Its visibility is set by Layout2, not by this
        /// setter.
        /// </summary>
        public string AutoDeleteDate
        {
            get { return this.lblAutoDeleteDate.Text; }
            set { this.lblAutoDeleteDate.Text = value; }
        }

        /// <summary>
        /// Returns the object passed to the last successful SetInfo, or null before that. It is the
        /// same instance that GetInfo returns.
        /// </summary>
        public CAutoDeleteSetting AutoDeleteSetting
        {
            get { return this.m_AutoDeleteSetting; }
        }

        #endregion

        #region プライベート メンバ変数

        /// <summary>
        /// Only SetInfo assigns this field. Layout2 reads CountStartDateSet from it, so it must be
        /// non-null before Layout2 runs.
        /// </summary>
        private CAutoDeleteSetting m_AutoDeleteSetting;

        #endregion
        #region コンストラクタ・デストラクタ


        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FBSPRON0161_AutoDeleteSetting()
        {
            // The flag stays false if InitializeComponent throws. The finally block then disposes
            // the partly built control before the exception leaves the constructor.
            bool blnIsInitialized = false;

            try
            {
                InitializeComponent();

                m_AutoDeleteSetting = null;

                // 初期化済みフラグを設定
                blnIsInitialized = true;
            }
            finally
            {
                // 初期化されていない場合
                if (!blnIsInitialized)
                {
                    // Calls the base Dispose directly, so the components cleanup in this class's
                    // override is not run here.
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// Layout2 stacks the later panels below pnlNotification's current Top, so this should run
        /// before SetInfo. ItemType values other than Folder and Files change nothing.
        /// </summary>
        public void Initialize(ItemType eItemType)
        {
            if (eItemType == ItemType.Folder)
            {
                this.pnlTargetFolder.Visible = true;
                this.tfbTargetFiles.Visible = false;
                // Example: pnlTargetFolder has Top 35 and Height 30, so its Bottom is 65 and
                // pnlNotification moves to 70.
                this.pnlNotification.Top = this.pnlTargetFolder.Bottom + 5;
            }
            else if (eItemType == ItemType.Files)
            {
                this.pnlTargetFolder.Visible = false;
                this.tfbTargetFiles.Visible = true;
                // The file box takes the folder panel's slot at Top 35. With its designer height
                // of 260 its Bottom is 295, so pnlNotification moves to 300.
                this.tfbTargetFiles.Top = this.pnlTargetFolder.Top;
                this.pnlNotification.Top = this.tfbTargetFiles.Bottom + 5;
            }
        }

        public bool SetInfo(CAutoDeleteSetting cAutoDeleteSetting)
        {

            // Null input returns false and leaves the previous setting and all labels unchanged.
            if (cAutoDeleteSetting == null)
            {
                return (false);
            }
            m_AutoDeleteSetting = cAutoDeleteSetting;


            string strAutoDelete;
            // Any nonzero AutoDelete value counts as enabled.
            if (cAutoDeleteSetting.AutoDelete != 0)
            {
                strAutoDelete = "する";
            }
            else
            {
                strAutoDelete = "しない";
            }
            this.AutoDelete = strAutoDelete;


            string strNotification;
            if (cAutoDeleteSetting.Notification)
            {
                strNotification = "通知する";
            }
            else
            {
                strNotification = "通知しない";
            }
            this.Notification = strNotification;


            // In folder mode only the first entry's path is shown, so Files must hold at least one
            // entry.
            if (cAutoDeleteSetting.ItemType == ItemType.Folder)
            {
                // フォルダの場合
                this.TargetFolder = cAutoDeleteSetting.Files[0].FilePath;
            }
            else if (cAutoDeleteSetting.ItemType == ItemType.Files)
            {
                // ファイルの場合
                byte bytAllowDelete;
                // The allow-delete flag is the inverse of AutoDelete. When auto-delete is not set,
                // the file box in Confirm mode gets true.
                if (cAutoDeleteSetting.AutoDelete == 0)
                {
                    // 未設定の場合
                    bytAllowDelete = 1;
                }
                else
                {
                    // 設定済みの場合
                    bytAllowDelete = 0;
                }

                // Files are read through the AutoDeleteSetting property, which returns the object
                // stored a few lines above.
                this.tfbTargetFiles.Initialize(this.AutoDeleteSetting.Files, SettingMode.Confirm, (bytAllowDelete == 1));
            }


            // カウント開始日
            if (cAutoDeleteSetting.CountStartDateSet == 0)
            {
                // For 0, AutoDeleteDate is not written and keeps its earlier text; Layout2 hides
                // that label in this case. Other CountStartDateSet values leave CountStartDate
                // unchanged.
                this.CountStartDate = "ファイルの保存日（最終保存日）";
            }
            else if (cAutoDeleteSetting.CountStartDateSet == 1)
            {
                this.CountStartDate = cAutoDeleteSetting.CountStartDate;

                // 自動削除予定日
                this.AutoDeleteDate = GetAutoDeleteDate(cAutoDeleteSetting);
            }


            // 保存期間
            if (cAutoDeleteSetting.RetentionPeriodUnit == 0)
            {
                // Example: RetentionPeriod 3 with unit 0 shows "3年後", and with unit 1 shows "3日後".
                // Any other unit leaves the label unchanged.
                this.RetentionPeriod = string.Format("{0}年後", cAutoDeleteSetting.RetentionPeriod);
            }
            else if (cAutoDeleteSetting.RetentionPeriodUnit == 1)
            {
                this.RetentionPeriod = string.Format("{0}日後", cAutoDeleteSetting.RetentionPeriod);
            }


            // Both branches end by raising Layout, so the host is notified on every successful
            // SetInfo.
            if (cAutoDeleteSetting.AutoDelete == 0)
            {
                // 自動削除しない場合はレイアウトを変更します
                Layout1();
            }
            else
            {
                // 自動削除する場合はレイアウトを変更します
                Layout2();
            }

            return (true);
        }

        public CAutoDeleteSetting GetInfo()
        {
            return (m_AutoDeleteSetting);
        }

        #endregion

        #region protectedオーバーライドメソッド

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes sure base disposal still runs if components.Dispose
                // throws.
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path only the base cleanup runs, and managed components are
                // left alone.
                base.Dispose(disposing);
            }

        }

        #endregion

        #region privateメソッド

        // 自動削除しない場合
        private void Layout1()
        {
            // Only the three lower panels are hidden. The top label and the folder or file area
            // stay as Initialize left them.
            this.pnlNotification.Visible = false;
            this.pnlCountStart.Visible = false;
            this.pnlRetentionPeriod.Visible = false;

            // Raised after the visibility changes so the host measures the final state.
            raise_Layout(this, new EventArgs());
        }

        // 自動削除する場合
        private void Layout2()
        {
            this.pnlNotification.Visible = true;
            this.pnlCountStart.Visible = true;
            this.pnlRetentionPeriod.Visible = true;

            // Example: pnlNotification at Top 70 with Height 30 places pnlCountStart at 105 and
            // pnlRetentionPeriod at 140.
            this.pnlCountStart.Top = this.pnlNotification.Bottom + 5;
            this.pnlRetentionPeriod.Top = this.pnlCountStart.Bottom + 5;


            // Other CountStartDateSet values leave the date label's visibility and the panel
            // height unchanged.
            if (this.m_AutoDeleteSetting.CountStartDateSet == 0)
            {
                // 定時間経過後の場合
                this.lblAutoDeleteDate.Visible = false;
                // A height of 30 cuts off the date label at y 29. A height of 50 fits it, since 29
                // plus its height of 12 is 41.
                this.pnlRetentionPeriod.Height = 30;
            }
            else if (this.m_AutoDeleteSetting.CountStartDateSet == 1)
            {
                // 指定日の場合
                this.lblAutoDeleteDate.Visible = true;
                this.pnlRetentionPeriod.Height = 50;
            }

            raise_Layout(this, new EventArgs());
        }

        private string GetAutoDeleteDate(CAutoDeleteSetting cAutoDeleteSetting)
        {
            string strAutoDeleteDate;
            // If TryParse fails, dtmBaseDate becomes DateTime.MinValue, and the date is then
            // counted from year 1 without any error.
            DateTime dtmBaseDate = new DateTime();
            DateTime dtmAutoDeleteDate = new DateTime();

            // Only the specified-date mode gets a deletion date. Mode 0 returns an empty string.
            if (cAutoDeleteSetting.CountStartDateSet == 1)
            {
                DateTime.TryParse(cAutoDeleteSetting.CountStartDate, out dtmBaseDate);
            }
            else
            {
                return "";
            }

            if (cAutoDeleteSetting.RetentionPeriodUnit == 0)
            {
                // .Date drops the time of day. The result is the start date plus N years plus one
                // day, so the deletion date is the day after the period ends.
                dtmAutoDeleteDate = dtmBaseDate.Date.AddYears(cAutoDeleteSetting.RetentionPeriod).AddDays(1.0);
            }
            else if (cAutoDeleteSetting.RetentionPeriodUnit == 1)
            {
                // Example: a 30-day period gives the start date plus 31 days.
                dtmAutoDeleteDate = dtmBaseDate.Date.AddDays(cAutoDeleteSetting.RetentionPeriod).AddDays(1.0);
            }
            else
            {
                // An unknown unit also returns an empty string, which clears the label text.
                return "";
            }

            // D4 and D2 pad the year to four digits and the month and day to two, so single-digit
            // months show with a leading zero.
            strAutoDeleteDate = string.Format("※{0:D4}年{1:D2}月{2:D2}日に削除されます。", dtmAutoDeleteDate.Year,
                                                                              dtmAutoDeleteDate.Month,
                                                                              dtmAutoDeleteDate.Day);

            return strAutoDeleteDate;
        }

        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblAutoDelete;
        private System.Windows.Forms.Label lblAutoDeleteValue;
        private System.Windows.Forms.Panel pnlTargetFolder;
        private System.Windows.Forms.Label lblTargetFolder;
        private Bratadex.Ctrl.CDragableTextBox txtTargetFolder;
        /// <summary>
        /// The file list box and pnlTargetFolder share the same slot. Initialize shows one of them
        /// and moves the file box up to the panel's Top.
        /// </summary>
        private VELRINIX.FBSPRON0160_TargetFilesBox tfbTargetFiles;
        private System.Windows.Forms.Panel pnlNotification;
        private System.Windows.Forms.Label lblNotification;
        private System.Windows.Forms.Label lblNotificationValue;
        private System.Windows.Forms.Panel pnlCountStart;
        private System.Windows.Forms.Label lblCountStart;
        private System.Windows.Forms.Label lblCountStartValue;
        private System.Windows.Forms.Panel pnlRetentionPeriod;
        private System.Windows.Forms.Label lblRetentionPeriod;
        private System.Windows.Forms.Label lblRetentionPeriodValue;
        /// <summary>
        /// This label lives inside pnlRetentionPeriod at y 29, which is why Layout2 changes that
        /// panel's height to show or cut it off.
        /// </summary>
        private System.Windows.Forms.Label lblAutoDeleteDate;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。コードの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAutoDelete = new System.Windows.Forms.Label();
            this.lblAutoDeleteValue = new System.Windows.Forms.Label();
            this.pnlTargetFolder = new System.Windows.Forms.Panel();
            this.lblTargetFolder = new System.Windows.Forms.Label();
            this.txtTargetFolder = new Bratadex.Ctrl.CDragableTextBox();
            this.pnlNotification = new System.Windows.Forms.Panel();
            this.lblNotification = new System.Windows.Forms.Label();
            this.lblNotificationValue = new System.Windows.Forms.Label();
            this.pnlCountStart = new System.Windows.Forms.Panel();
            this.lblCountStart = new System.Windows.Forms.Label();
            this.lblCountStartValue = new System.Windows.Forms.Label();
            this.pnlRetentionPeriod = new System.Windows.Forms.Panel();
            this.lblAutoDeleteDate = new System.Windows.Forms.Label();
            this.lblRetentionPeriod = new System.Windows.Forms.Label();
            this.lblRetentionPeriodValue = new System.Windows.Forms.Label();
            this.tfbTargetFiles = new VELRINIX.FBSPRON0160_TargetFilesBox();
            this.pnlTargetFolder.SuspendLayout();
            this.pnlNotification.SuspendLayout();
            this.pnlCountStart.SuspendLayout();
            this.pnlRetentionPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAutoDelete
            // 
            this.lblAutoDelete.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAutoDelete.Location = new System.Drawing.Point(20, 5);
            this.lblAutoDelete.Name = "lblAutoDelete";
            this.lblAutoDelete.Size = new System.Drawing.Size(120, 21);
            this.lblAutoDelete.TabIndex = 1;
            this.lblAutoDelete.Text = "自動削除の設定";
            this.lblAutoDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAutoDeleteValue
            // 
            this.lblAutoDeleteValue.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoDeleteValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAutoDeleteValue.Location = new System.Drawing.Point(166, 9);
            this.lblAutoDeleteValue.Name = "lblAutoDeleteValue";
            this.lblAutoDeleteValue.Size = new System.Drawing.Size(80, 12);
            this.lblAutoDeleteValue.TabIndex = 2;
            this.lblAutoDeleteValue.Text = "通知する";
            // 
            // pnlTargetFolder
            // 
            this.pnlTargetFolder.Controls.Add(this.lblTargetFolder);
            this.pnlTargetFolder.Controls.Add(this.txtTargetFolder);
            this.pnlTargetFolder.Location = new System.Drawing.Point(0, 35);
            this.pnlTargetFolder.Name = "pnlTargetFolder";
            this.pnlTargetFolder.Size = new System.Drawing.Size(660, 30);
            this.pnlTargetFolder.TabIndex = 10;
            // 
            // lblTargetFolder
            // 
            this.lblTargetFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTargetFolder.Location = new System.Drawing.Point(20, 5);
            this.lblTargetFolder.Name = "lblTargetFolder";
            this.lblTargetFolder.Size = new System.Drawing.Size(120, 21);
            this.lblTargetFolder.TabIndex = 11;
            this.lblTargetFolder.Text = "設定対象フォルダ";
            this.lblTargetFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.BackColor = System.Drawing.Color.Transparent;
            this.txtTargetFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTargetFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtTargetFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTargetFolder.Location = new System.Drawing.Point(166, 9);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.ReadOnly = true;
            this.txtTargetFolder.Size = new System.Drawing.Size(450, 12);
            this.txtTargetFolder.TabIndex = 12;
            this.txtTargetFolder.TabStop = false;
            this.txtTargetFolder.Text = "設定対象フォルダ";
            this.txtTargetFolder.WordWrap = false;
            // 
            // pnlNotification
            // 
            this.pnlNotification.Controls.Add(this.lblNotification);
            this.pnlNotification.Controls.Add(this.lblNotificationValue);
            this.pnlNotification.Location = new System.Drawing.Point(0, 335);
            this.pnlNotification.Name = "pnlNotification";
            this.pnlNotification.Size = new System.Drawing.Size(660, 30);
            this.pnlNotification.TabIndex = 20;
            // 
            // lblNotification
            // 
            this.lblNotification.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNotification.Location = new System.Drawing.Point(20, 5);
            this.lblNotification.Name = "lblNotification";
            this.lblNotification.Size = new System.Drawing.Size(140, 21);
            this.lblNotification.TabIndex = 21;
            this.lblNotification.Text = "自動削除事前メール通知";
            this.lblNotification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNotificationValue
            // 
            this.lblNotificationValue.BackColor = System.Drawing.Color.Transparent;
            this.lblNotificationValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNotificationValue.Location = new System.Drawing.Point(166, 9);
            this.lblNotificationValue.Name = "lblNotificationValue";
            this.lblNotificationValue.Size = new System.Drawing.Size(80, 12);
            this.lblNotificationValue.TabIndex = 22;
            this.lblNotificationValue.Text = "通知する";
            // 
            // pnlCountStart
            // 
            this.pnlCountStart.Controls.Add(this.lblCountStart);
            this.pnlCountStart.Controls.Add(this.lblCountStartValue);
            this.pnlCountStart.Location = new System.Drawing.Point(0, 370);
            this.pnlCountStart.Name = "pnlCountStart";
            this.pnlCountStart.Size = new System.Drawing.Size(660, 30);
            this.pnlCountStart.TabIndex = 30;
            // 
            // lblCountStart
            // 
            this.lblCountStart.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCountStart.Location = new System.Drawing.Point(20, 5);
            this.lblCountStart.Name = "lblCountStart";
            this.lblCountStart.Size = new System.Drawing.Size(120, 21);
            this.lblCountStart.TabIndex = 31;
            this.lblCountStart.Text = "カウント開始日";
            this.lblCountStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCountStartValue
            // 
            this.lblCountStartValue.BackColor = System.Drawing.Color.Transparent;
            this.lblCountStartValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblCountStartValue.Location = new System.Drawing.Point(166, 9);
            this.lblCountStartValue.Name = "lblCountStartValue";
            this.lblCountStartValue.Size = new System.Drawing.Size(450, 12);
            this.lblCountStartValue.TabIndex = 32;
            this.lblCountStartValue.Text = "カウント開始日";
            // 
            // pnlRetentionPeriod
            // 
            this.pnlRetentionPeriod.Controls.Add(this.lblAutoDeleteDate);
            this.pnlRetentionPeriod.Controls.Add(this.lblRetentionPeriod);
            this.pnlRetentionPeriod.Controls.Add(this.lblRetentionPeriodValue);
            this.pnlRetentionPeriod.Location = new System.Drawing.Point(0, 405);
            this.pnlRetentionPeriod.Name = "pnlRetentionPeriod";
            this.pnlRetentionPeriod.Size = new System.Drawing.Size(660, 50);
            this.pnlRetentionPeriod.TabIndex = 40;
            // 
            // lblAutoDeleteDate
            // 
            this.lblAutoDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoDeleteDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAutoDeleteDate.ForeColor = System.Drawing.Color.Red;
            this.lblAutoDeleteDate.Location = new System.Drawing.Point(166, 29);
            this.lblAutoDeleteDate.Name = "lblAutoDeleteDate";
            this.lblAutoDeleteDate.Size = new System.Drawing.Size(480, 12);
            this.lblAutoDeleteDate.TabIndex = 43;
            this.lblAutoDeleteDate.Text = "※20YY年MM月DD日に削除されます。";
            // 
            // lblRetentionPeriod
            // 
            this.lblRetentionPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRetentionPeriod.Location = new System.Drawing.Point(20, 5);
            this.lblRetentionPeriod.Name = "lblRetentionPeriod";
            this.lblRetentionPeriod.Size = new System.Drawing.Size(120, 21);
            this.lblRetentionPeriod.TabIndex = 41;
            this.lblRetentionPeriod.Text = "自動削除の実行";
            this.lblRetentionPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRetentionPeriodValue
            // 
            this.lblRetentionPeriodValue.BackColor = System.Drawing.Color.Transparent;
            this.lblRetentionPeriodValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblRetentionPeriodValue.Location = new System.Drawing.Point(166, 9);
            this.lblRetentionPeriodValue.Name = "lblRetentionPeriodValue";
            this.lblRetentionPeriodValue.Size = new System.Drawing.Size(450, 12);
            this.lblRetentionPeriodValue.TabIndex = 42;
            this.lblRetentionPeriodValue.Text = "自動削除の実行";
            // 
            // tfbTargetFiles
            // 
            this.tfbTargetFiles.AutoScroll = true;
            this.tfbTargetFiles.BackColor = System.Drawing.Color.Transparent;
            this.tfbTargetFiles.Location = new System.Drawing.Point(0, 70);
            this.tfbTargetFiles.Name = "tfbTargetFiles";
            this.tfbTargetFiles.Size = new System.Drawing.Size(660, 260);
            this.tfbTargetFiles.TabIndex = 16;
            // 
            // FBSPRON0161_AutoDeleteSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblAutoDeleteValue);
            this.Controls.Add(this.pnlRetentionPeriod);
            this.Controls.Add(this.pnlCountStart);
            this.Controls.Add(this.pnlNotification);
            this.Controls.Add(this.tfbTargetFiles);
            this.Controls.Add(this.pnlTargetFolder);
            this.Controls.Add(this.lblAutoDelete);
            this.Name = "FBSPRON0161_AutoDeleteSetting";
            this.Size = new System.Drawing.Size(665, 455);
            this.pnlTargetFolder.ResumeLayout(false);
            this.pnlNotification.ResumeLayout(false);
            this.pnlCountStart.ResumeLayout(false);
            this.pnlRetentionPeriod.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
