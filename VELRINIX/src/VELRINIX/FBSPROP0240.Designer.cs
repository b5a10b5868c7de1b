using System;
using System.Web;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Bratadex;
using Bratadex.Data;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Microsoft.CSharp;

namespace VELRINIX
{
    public partial class FBSPROP0240 : VELRINIXExForm
    {
        #region メンバ変数


        private PictureBox picWhiteBack1;
        private Panel pnlHeader;
        private ComboBox cmbFormat;
        private PictureBox picFormat;
        private Label lblTargetCountValue;
        private Label lblFormat;
        private Label lblTargetCount;
        private Label lblMessage2;
        private Label lblMessage1;
        private Label lblTitle;
        private FBSPROP0240_Selector selSelector;
        private FBSPROP0240_Password pwdPassword;
        private PictureBox picWhiteBack2;
        private PictureBox picWhiteBack3;
        private FBSPROP0050_ImageButton btnClose;
        private FBSPROP0050_ImageButton btnExecute;

        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private CommandTarget m_enumCommandTarget;
        private List<CEmployee> m_lstEmployee;
        private bool m_bDownloading;
        private string m_strRequestId;
        private CInterfaceMyNumberEmployeeCsvList m_MyNumberEmployeeCsvList;
        private CInterfaceMyNumberEmployeeCsvDownload m_MyNumberEmployeeCsvDownload;
        private CInterfaceMyNumberEmployeeCsvDownloadTatsuzin m_MyNumberEmployeeCsvDownloadTatsuzin1;
        private CInterfaceMyNumberEmployeeCsvDownloadTatsuzin m_MyNumberEmployeeCsvDownloadTatsuzin2;
        private VELRINIXExForm m_frmBackTo;
        private System.ComponentModel.Container components = null;
        #endregion
        public bool ShowDialog1(string strSessionId, string strTerminalAuthId, CommandTarget enumCommandTarget, List<CEmployee> lstEmployee, VELRINIXExForm frmBackTo)
        {
            if (string.IsNullOrEmpty(strSessionId)) return false;

            if (frmBackTo != null) m_frmBackTo = frmBackTo;

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_enumCommandTarget = enumCommandTarget;
            m_lstEmployee = lstEmployee;

            this.ShowDialog();

            if (m_bDownloading) openDownloadingForm();

            return true;
        }

        private void Layout1()
        {
            this.picWhiteBack1.Visible = true;
            this.picWhiteBack2.Visible = false;
            this.picWhiteBack3.Visible = false;
            this.pnlHeader.Visible     = true;
            this.selSelector.Visible   = false;
            this.pwdPassword.Visible   = false;

            this.picWhiteBack1.Top = 200;
            this.pnlHeader.Left    = this.picWhiteBack1.Left + 16;
            this.pnlHeader.Top     = this.picWhiteBack1.Top  + 16;
            this.btnClose.Top      = this.picWhiteBack1.Bottom + 2;
            this.btnExecute.Top    = this.btnClose.Top;
            this.lblTargetCountValue.Text = Convert.ToString(m_lstEmployee.Count) + "件";

            if (this.cmbFormat.SelectedIndex != 0 && this.cmbFormat.SelectedItem != "手動設定")
                this.btnExecute.Enabled = true;
            else
                this.btnExecute.Enabled = false;
        }

        private void Layout2()
        {
            this.picWhiteBack1.Visible = false;
            this.picWhiteBack2.Visible = true;
            this.picWhiteBack3.Visible = false;
            this.pnlHeader.Visible     = true;
            this.selSelector.Visible   = true;
            this.pwdPassword.Visible   = false;

            this.picWhiteBack2.Top = 30;
            this.pnlHeader.Left    = this.picWhiteBack2.Left + 16;
            this.pnlHeader.Top     = this.picWhiteBack2.Top  + 16;
            this.selSelector.Top   = this.pnlHeader.Bottom;
            this.btnClose.Top      = this.picWhiteBack2.Bottom + 2;
            this.btnExecute.Top    = this.btnClose.Top;
            this.lblTargetCountValue.Text = Convert.ToString(m_lstEmployee.Count) + "件";

            if (this.selSelector.SelectedCount > 0)
                this.btnExecute.Enabled = true;
            else
                this.btnExecute.Enabled = false;
        }

        private void Layout3()
        {
            this.picWhiteBack1.Visible = false;
            this.picWhiteBack2.Visible = false;
            this.picWhiteBack3.Visible = true;
            this.pnlHeader.Visible     = true;
            this.selSelector.Visible   = false;
            this.pwdPassword.Visible   = true;

            this.picWhiteBack3.Top = 85;
            this.pnlHeader.Left    = this.picWhiteBack3.Left + 16;
            this.pnlHeader.Top     = this.picWhiteBack3.Top  + 16;
            this.pwdPassword.Top   = this.pnlHeader.Bottom;
            this.pwdPassword.Height = 206;
            this.btnClose.Top      = this.picWhiteBack3.Bottom + 2;
            this.btnExecute.Top    = this.btnClose.Top;
            this.lblTargetCountValue.Text = Convert.ToString(m_lstEmployee.Count) + "件";

            if (this.pwdPassword.IsFilled())
                this.btnExecute.Enabled = true;
            else
                this.btnExecute.Enabled = false;
        }

        private void Layout4()
        {
            this.picWhiteBack1.Visible = false;
            this.picWhiteBack2.Visible = true;
            this.picWhiteBack3.Visible = false;
            this.pnlHeader.Visible     = true;
            this.selSelector.Visible   = false;
            this.pwdPassword.Visible   = true;

            this.picWhiteBack2.Top = 30;
            this.pnlHeader.Left    = this.picWhiteBack2.Left + 16;
            this.pnlHeader.Top     = this.picWhiteBack2.Top  + 16;
            this.pwdPassword.Top   = this.pnlHeader.Bottom;
            this.pwdPassword.Height = 316;
            this.btnClose.Top      = this.picWhiteBack2.Bottom + 2;
            this.btnExecute.Top    = this.btnClose.Top;
            this.lblTargetCountValue.Text = Convert.ToString(m_lstEmployee.Count) + "件";

            if (this.pwdPassword.IsFilled())
                this.btnExecute.Enabled = true;
            else
                this.btnExecute.Enabled = false;
        }

        private List<CInterfaceDataMyNumberEmployeeCsvUser> GetUserList()
        {
            CInterfaceDataMyNumberEmployeeCsvUser csvUser;
            CEmployee employee;
            int i, iCount;
            List<CInterfaceDataMyNumberEmployeeCsvUser> lstResults = null;

            employee = null;
            csvUser = null;
            lstResults = null;

            if (m_enumCommandTarget != CommandTarget.All && m_lstEmployee != null)
            {
                iCount = m_lstEmployee.Count;
                if (iCount > 0) lstResults = new List<CInterfaceDataMyNumberEmployeeCsvUser>();

                for (i = 0; i < iCount; i++)
                {
                    employee = m_lstEmployee[i];

                    if (m_enumCommandTarget == CommandTarget.Checked && !employee.Checked) continue;

                    csvUser = new CInterfaceDataMyNumberEmployeeCsvUser();
                    if (employee.ControlKind == 0)
                    {
                        csvUser.Id = employee.EmployeeId;
                        csvUser.IdType = 1;
                    }
                    else
                    {
                        csvUser.Id = employee.FamilyId;
                        csvUser.IdType = 2;
                    }
                    lstResults.Add(csvUser);
                }
            }
            return lstResults;
        }

        private string ComposeWarningMessage(CMyNumberEmployeeCsvExportWarning xmlWarning)
        {
            List<string> lstTitle;
            string strTitle, strOption;
            int tmp;
            string strResults;

            lstTitle = new List<string>();

            strTitle = "";
            strOption = "";
            tmp = 0;

            if (!string.IsNullOrEmpty(xmlWarning.FamilyNum) && int.TryParse(xmlWarning.FamilyNum, out tmp))
            {
                if (1 <= tmp && tmp <= 10)
                    strTitle = strTitle + string.Format("家族情報{0}の", tmp);
            }

            if (xmlWarning.ItemName == "1")
            {
                strTitle = strTitle + "氏名";
                strOption = "17";
            }
            else if (xmlWarning.ItemName == "2")
            {
                strTitle = strTitle + "氏名カナ";
                strOption = "17";
            }
            else if (xmlWarning.ItemName == "3")
            {
                strTitle = strTitle + "住所";
                strOption = "41";
            }

            lstTitle.Add( strTitle);
            lstTitle.Add( strOption);
            lstTitle.Add( xmlWarning.ControlNumber);

            strResults = Module1.GetMessage(VELRINIXMessageCode.MIPCP215, lstTitle);
            return strResults;
        }
        #region プロパティ

        public string SessionId
        {
            get {
                var results = m_strSessionId;
                return results;
            }
            set
            {
                m_strSessionId = value;
            }
        }
        public string TerminalAuthId
        {
            get {
                var results = m_strTerminalAuthId;
                return results;
            }
            set
            {
                m_strTerminalAuthId = value;
            }
        }
        public VELRINIXExForm BackTo
        {
            get {
                var results = m_frmBackTo;
                return results;
            }
            set
            {
                m_frmBackTo = value;
            }
        }
        #endregion
        #region イベント(FBSPROP0240)

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Activate();

            if (m_frmBackTo != null && !m_frmBackTo.IsDisposed)
            {
                System.Drawing.Point point1 = m_frmBackTo.Location;
                this.Location = point1;
            }

            Layout1();

            m_MyNumberEmployeeCsvList.SessionId = m_strSessionId;
            m_MyNumberEmployeeCsvList.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberEmployeeCsvList.AsyncRequest();
        }

        private void btnClose_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            this.Close();
        }

        private void btnExecute_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            if (this.cmbFormat.SelectedIndex == 3)
            {
                if (string.IsNullOrEmpty(m_strRequestId))
                    btnExecuteSub21_OnCommand(sender, e);
                else
                    btnExecuteSub22_OnCommand(sender, e);
            }
            else
            {
                btnExecuteSub11_OnCommand(sender, e);
            }
        }

        private void btnExecuteSub11_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            SaveFileDialog saveFileDialog = null;
            int f__Format;
            List<string> lstDataID;
            int serverDataFlag;
            int i, iCount;
            string strDataId;
            AfxListItem item;
            string fpath = null;

            lstDataID = null;
            item = null;
            strDataId = null;

            // ダイアログの生成
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = string.Format("{0}.csv",DateTime.Now.ToString("yyyyMMddHHmm"));
            //ファイルの種類
            saveFileDialog.Filter = "CSV ファイル(*.csv)|*.csv";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.Title = "ファイル名を指定してください";

            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            //ダイアログを表示する
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            //OKボタンをクリックしたら指定したパスに出力する
            fpath = saveFileDialog.FileName;

            f__Format = 0;
            switch (this.cmbFormat.SelectedIndex)
            {
                case 0:
                    // do nothing
                    return;
                case 1:
                    f__Format = 0;
                    break;
                case 2:
                    f__Format = 1;
                    break;
                default:
                    // case: "その他"
                    if (this.cmbFormat.SelectedItem == "手動設定")
                        f__Format = 2;
                    else
                        return;
                    break;
            }

            serverDataFlag = 0;
            if (this.selSelector.Checked) serverDataFlag = 1;

            lstDataID = null;
            if (f__Format == 2 && this.selSelector.Selected.Items != null)
            {
                iCount = this.selSelector.SelectedCount;
                for (i = 0; i < iCount; i++)
                {
                    item = this.selSelector.Selected.Items[i];
                    strDataId = item.Data as string;

                    if (lstDataID == null) lstDataID = new List<string>();

                    lstDataID.Add(strDataId);
                }
            }

            this.m_MyNumberEmployeeCsvDownload.SessionId = m_strSessionId;
            this.m_MyNumberEmployeeCsvDownload.TerminalAuthId = m_strTerminalAuthId;
            this.m_MyNumberEmployeeCsvDownload.OutputType = f__Format;
            this.m_MyNumberEmployeeCsvDownload.TitleOutput = serverDataFlag;
            this.m_MyNumberEmployeeCsvDownload.DataId = lstDataID;
            this.m_MyNumberEmployeeCsvDownload.User = this.GetUserList();
            this.m_MyNumberEmployeeCsvDownload.FilePath = fpath;
            this.m_MyNumberEmployeeCsvDownload.AsyncRequest();

            this.m_bDownloading = true;
            this.Close();
        }

        private void btnExecuteSub21_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            dispProcessingScreen("処理中", true);

            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.SessionId = m_strSessionId;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.TerminalAuthId = m_strTerminalAuthId;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.User = this.GetUserList();
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.ExportWarning = 1;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin1.AsyncRequest();
        }

        private void btnExecuteSub22_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            SaveFileDialog saveFileDialog = null;
            string fpath = null;

            if (!pwdPassword.ValidNewPassword())
            {
                return;
            }

            // ダイアログの生成
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = string.Format("{0}.csv.tze", DateTime.Now.ToString("yyyyMMddHHmm"));
            //ファイルの種類
            saveFileDialog.Filter = "TZE ファイル(*.tze)|*.tze";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.Title = "ファイル名を指定してください";
            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            //ダイアログを表示する
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            //OKボタンをクリックしたら指定したパスに出力する
            fpath = saveFileDialog.FileName;

            this.m_MyNumberEmployeeCsvDownloadTatsuzin2.SessionId = m_strSessionId;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin2.TerminalAuthId = m_strTerminalAuthId;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin2.ExportWarning = 0;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin2.RequestId = this.m_strRequestId;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin2.Password = this.pwdPassword.Password;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin2.FilePath = fpath;
            this.m_MyNumberEmployeeCsvDownloadTatsuzin2.AsyncRequest();

            this.m_bDownloading = true;
            this.Close();
        }
        #endregion

        private void cmbFormat_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cmbFormat.SelectedItem == "手動設定")
                Layout2();
            else if (this.cmbFormat.SelectedIndex == 3 && !string.IsNullOrEmpty(this.m_strRequestId))
                if (this.pwdPassword.DispWarning)
                    Layout4();
                else
                    Layout3();
            else
                Layout1();
        }

        private void selSelector_OnValueChanged(object sender, System.EventArgs e)
        {
            if (this.selSelector.SelectedCount > 0)
                this.btnExecute.Enabled = true;
            else
                this.btnExecute.Enabled = false;
        }

        private void pwdPassword_OnValueChanged(object sender, System.EventArgs e)
        {
            this.btnExecute.Enabled = this.pwdPassword.IsFilled();
        }

        #region Windows フォーム デザイナー生成コード

        public FBSPROP0240()
        {
            bool IsSucceeded = false;

            try
            {
                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                this.m_strSessionId = null;
                this.m_strTerminalAuthId = null;
                this.m_bDownloading = false;
                this.m_strRequestId = null;
                this.m_MyNumberEmployeeCsvList = new CInterfaceMyNumberEmployeeCsvList();
                this.m_MyNumberEmployeeCsvDownload = new CInterfaceMyNumberEmployeeCsvDownload();
                this.m_MyNumberEmployeeCsvDownloadTatsuzin1 = new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin();
                this.m_MyNumberEmployeeCsvDownloadTatsuzin2 = new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin();
                InitializeComponent();

                this.cmbFormat.Items.Add( "-");
                this.cmbFormat.Items.Add( "弥生 - 弥生給与シリーズ（弥生給与、やよいの給与計算等）");
                this.cmbFormat.Items.Add( "OBC - 奉行シリーズ（給与奉行等）");
                this.cmbFormat.Items.Add( "NTTデータ – 達人シリーズ（データ管理の達人等）");
                this.cmbFormat.Items.Add( "手動設定");
                this.cmbFormat.SelectedIndex = 0;

                this.btnClose.Enabled = true;
                this.btnExecute.Enabled = false;
                this.Load += new System.EventHandler(this.Form_Load);
                this.btnClose.Command += new Bratadex.Delegate.ButtonCommandHandler(btnClose_OnCommand);
                this.btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
                this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_OnSelectedIndexChanged);
                this.selSelector.ValueChanged += new System.EventHandler(this.selSelector_OnValueChanged);
                this.pwdPassword.ValueChanged += new System.EventHandler(this.pwdPassword_OnValueChanged);
                this.m_MyNumberEmployeeCsvList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberEmployeeCsvList_OnAsyncRequestResultRetrieved);
                this.m_MyNumberEmployeeCsvDownload.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved);
                this.m_MyNumberEmployeeCsvDownloadTatsuzin1.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberEmployeeCsvDownloadTatsuzin_OnAsyncRequestResultRetrieved);
                this.m_MyNumberEmployeeCsvDownloadTatsuzin2.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved);
                IsSucceeded = true;
            }
            finally
            {
                if (IsSucceeded == false)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0240));
            this.picWhiteBack1 = new PictureBox();
            this.pnlHeader = new Panel();
            this.cmbFormat = new ComboBox();
            this.picFormat = new PictureBox();
            this.lblTargetCountValue = new Label();
            this.lblFormat = new Label();
            this.lblTargetCount = new Label();
            this.lblMessage2 = new Label();
            this.lblMessage1 = new Label();
            this.lblTitle = new Label();
            this.selSelector = new FBSPROP0240_Selector();
            this.pwdPassword = new FBSPROP0240_Password();
            this.picWhiteBack2 = new PictureBox();
            this.picWhiteBack3 = new PictureBox();
            this.btnClose = new FBSPROP0050_ImageButton();
            this.btnExecute = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)this.picWhiteBack1).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picFormat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picWhiteBack2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picWhiteBack3).BeginInit();
            this.SuspendLayout();
            // 
            // picWhiteBack1
            // 
            this.picWhiteBack1.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack1.Image = (Image)resources.GetObject("picWhiteBack1.Image");
            this.picWhiteBack1.Location = new System.Drawing.Point(64, 200);
            this.picWhiteBack1.Name = "picWhiteBack1";
            this.picWhiteBack1.Size = new System.Drawing.Size(816, 180);
            this.picWhiteBack1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picWhiteBack1.TabIndex = 131;
            this.picWhiteBack1.TabStop = false;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.cmbFormat);
            this.pnlHeader.Controls.Add(this.picFormat);
            this.pnlHeader.Controls.Add(this.lblTargetCountValue);
            this.pnlHeader.Controls.Add(this.lblFormat);
            this.pnlHeader.Controls.Add(this.lblTargetCount);
            this.pnlHeader.Controls.Add(this.lblMessage2);
            this.pnlHeader.Controls.Add(this.lblMessage1);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Location = new System.Drawing.Point(80, 46);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(650, 125);
            this.pnlHeader.TabIndex = 0;
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFormat.DropDownWidth = 300;
            this.cmbFormat.Location = new System.Drawing.Point(305, 97);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(320, 20);
            this.cmbFormat.TabIndex = 6;
            // 
            // picFormat
            // 
            this.picFormat.BackColor = System.Drawing.Color.White;
            this.picFormat.Image = (Image)resources.GetObject("picFormat.Image");
            this.picFormat.Location = new System.Drawing.Point(248, 99);
            this.picFormat.Name = "picFormat";
            this.picFormat.Size = new System.Drawing.Size(31, 16);
            this.picFormat.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picFormat.TabIndex = 134;
            this.picFormat.TabStop = false;
            // 
            // lblTargetCountValue
            // 
            this.lblTargetCountValue.AutoSize = true;
            this.lblTargetCountValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTargetCountValue.Location = new System.Drawing.Point(305, 80);
            this.lblTargetCountValue.Name = "lblTargetCountValue";
            this.lblTargetCountValue.Size = new System.Drawing.Size(38, 12);
            this.lblTargetCountValue.TabIndex = 4;
            this.lblTargetCountValue.Text = "XXX件";
            this.lblTargetCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFormat.Location = new System.Drawing.Point(159, 101);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(78, 12);
            this.lblFormat.TabIndex = 5;
            this.lblFormat.Text = "業務ソフト形式";
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTargetCount
            // 
            this.lblTargetCount.AutoSize = true;
            this.lblTargetCount.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTargetCount.Location = new System.Drawing.Point(159, 80);
            this.lblTargetCount.Name = "lblTargetCount";
            this.lblTargetCount.Size = new System.Drawing.Size(53, 12);
            this.lblTargetCount.TabIndex = 3;
            this.lblTargetCount.Text = "対象者数";
            this.lblTargetCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage2
            // 
            this.lblMessage2.AutoSize = true;
            this.lblMessage2.BackColor = System.Drawing.Color.White;
            this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage2.Location = new System.Drawing.Point(16, 50);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(489, 12);
            this.lblMessage2.TabIndex = 2;
            this.lblMessage2.Text = "※ 「手動設定」選択時のみ「タイトル行を出力する」にチェックすると、1行目にタイトル行を出力できます。";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.White;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(16, 32);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(517, 12);
            this.lblMessage1.TabIndex = 1;
            this.lblMessage1.Text = "出力する項目を手動で設定したい場合は、業務ソフト形式を「手動設定」にし、出力項目を選択してください。";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(4, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(151, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "マイナンバー情報 CSV出力";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selSelector
            // 
            this.selSelector.BackColor = System.Drawing.Color.White;
            this.selSelector.Location = new System.Drawing.Point(172, 171);
            this.selSelector.Name = "selSelector";
            this.selSelector.Size = new System.Drawing.Size(600, 316);
            this.selSelector.TabIndex = 1;
            this.selSelector.Visible = false;
            // 
            // pwdPassword
            // 
            this.pwdPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pwdPassword.Location = new System.Drawing.Point(172, 171);
            this.pwdPassword.Name = "pwdPassword";
            this.pwdPassword.Size = new System.Drawing.Size(600, 316);
            this.pwdPassword.TabIndex = 134;
            this.pwdPassword.Visible = false;
            // 
            // picWhiteBack2
            // 
            this.picWhiteBack2.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack2.Image = (Image)resources.GetObject("picWhiteBack2.Image");
            this.picWhiteBack2.Location = new System.Drawing.Point(64, 30);
            this.picWhiteBack2.Name = "picWhiteBack2";
            this.picWhiteBack2.Size = new System.Drawing.Size(816, 500);
            this.picWhiteBack2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picWhiteBack2.TabIndex = 133;
            this.picWhiteBack2.TabStop = false;
            this.picWhiteBack2.Visible = false;
            // 
            // picWhiteBack3
            // 
            this.picWhiteBack3.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack3.Image = (Image)resources.GetObject("picWhiteBack3.Image");
            this.picWhiteBack3.Location = new System.Drawing.Point(64, 85);
            this.picWhiteBack3.Name = "picWhiteBack3";
            this.picWhiteBack3.Size = new System.Drawing.Size(816, 390);
            this.picWhiteBack3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picWhiteBack3.TabIndex = 135;
            this.picWhiteBack3.TabStop = false;
            this.picWhiteBack3.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageHover = (Image)resources.GetObject("btnClose.ImageHover");
            this.btnClose.ImageNormal = (Image)resources.GetObject("btnClose.ImageNormal");
            this.btnClose.Location = new System.Drawing.Point(60, 532);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 2;
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.Image = (Image)resources.GetObject("btnExecute.Image");
            this.btnExecute.ImageHover = (Image)resources.GetObject("btnExecute.ImageHover");
            this.btnExecute.ImageNormal = (Image)resources.GetObject("btnExecute.ImageNormal");
            this.btnExecute.Location = new System.Drawing.Point(744, 532);
            this.btnExecute.Margin = new Padding(0);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 43);
            this.btnExecute.TabIndex = 3;
            // 
            // FBSPROP0240
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pwdPassword);
            this.Controls.Add(this.selSelector);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.picWhiteBack3);
            this.Controls.Add(this.picWhiteBack2);
            this.Controls.Add(this.picWhiteBack1);
            this.Name = "FBSPROP0240";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)this.picWhiteBack1).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picFormat).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picWhiteBack2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picWhiteBack3).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DisposeComponents() {

                if (components != null)
                {
                    components.Dispose();
                }}
        #endregion
        /// <summary>
        /// After the dialog closed for a download, the screen stays up with the processing overlay
        /// until the download handler closes it.
        /// </summary>
        private void openDownloadingForm()
        {
            this.Show();
            this.dispProcessingScreen("ダウンロード中", true);
        }

        /// <summary>
        /// The columns of the manual layout that the service keeps ("data_id" list) fill the selector.
        /// </summary>
        private void MyNumberEmployeeCsvList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CMyNumberEmployeeCsvListRoot xmlRoot = null;

            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0240.cs", "MyNumberEmployeeCsvList_OnAsyncRequestResultRetrieved"))
            {
                xmlRoot = e.RequestResult.XmlData as CMyNumberEmployeeCsvListRoot;
            }
            this.selSelector.SetItem((xmlRoot == null || xmlRoot.DataId == null) ? "" : xmlRoot.DataId);
        }

        /// <summary>
        /// End of a CSV (or .tze) download into the chosen file: the screen closes; a failure is shown.
        /// </summary>
        private void MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            this.m_bDownloading = false;
            this.hideProcessingScreen();
            MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0240.cs", "MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved");
            this.Close();
        }

        /// <summary>
        /// Check before a 達人 export: the service gives the id of the export and the warnings of
        /// data it will cut (at most 20 are listed); the password of the .tze file is asked next.
        /// </summary>
        private void MyNumberEmployeeCsvDownloadTatsuzin_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CMyNumberEmployeeCsvExportRoot xmlRoot = null;
            List<string> lstWarning = new List<string>();
            decimal nWarningCount = 0;

            this.hideProcessingScreen();
            // An error of the service (a person without a My Number) is shown with its instruction, as FBSPROP0050 reads it.
            string strMessage = (e.RequestResult == null) ? null : e.RequestResult.XmlString;
            int nMessageCode = (6 == this.getIHParamErrorTerminalErrorKind(strMessage)) ? this.getMessageCodeErrorCode(this.getIHParamErrorErrorDisp(strMessage).m_strErrorCode, "FBSPROP0240.cs", "MyNumberEmployeeCsvDownloadTatsuzin_OnAsyncRequestResultRetrieved") : 0;
            if (0 != nMessageCode)
            {
                this.VELRINIXError(nMessageCode, this.getIHParamErrorErrorInstruction(strMessage));
                return;
            }
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0240.cs", "MyNumberEmployeeCsvDownloadTatsuzin_OnAsyncRequestResultRetrieved"))
            {
                return;
            }
            xmlRoot = e.RequestResult.XmlData as CMyNumberEmployeeCsvExportRoot;
            if (xmlRoot == null || string.IsNullOrEmpty(xmlRoot.RequestId))
            {
                Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
                return;
            }
            this.m_strRequestId = xmlRoot.RequestId;
            if (xmlRoot.Warnings != null && xmlRoot.Warnings.Warning != null)
            {
                nWarningCount = xmlRoot.Warnings.Count;
                foreach (CMyNumberEmployeeCsvExportWarning xmlWarning in xmlRoot.Warnings.Warning)
                {
                    if (lstWarning.Count >= 20) break;
                    lstWarning.Add(ComposeWarningMessage(xmlWarning));
                }
            }
            this.pwdPassword.SetWarning(string.Join("\r\n", lstWarning.ToArray()), nWarningCount);
            this.cmbFormat_OnSelectedIndexChanged(this, System.EventArgs.Empty);
        }
        #endregion
    }
}
