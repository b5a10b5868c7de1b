using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;
using Afx.AutoDel;
using Bratadex.Ctrl;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;

namespace VELRINIX
{
    public class FBSPRON0160_AutoDeleteSetting : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label lblAutoDelete;
        private System.Windows.Forms.RadioButton rdoSetting1;
        private System.Windows.Forms.RadioButton rdoSetting2;
        private System.Windows.Forms.Panel pnlTargetFolder;
        private System.Windows.Forms.Label lblTargetFolder;
        private Bratadex.Ctrl.CDragableTextBox txtTargetFolder;
        private FBSPRON0160_TargetFilesBox tfbTargetFiles;
        private System.Windows.Forms.Panel pnlNotification;
        private System.Windows.Forms.Label lblNotification;
        private System.Windows.Forms.Label lblNotificationValue;
        private FBSPROP0050_ImageButton btnChange;
        private System.Windows.Forms.Panel pnlCountStart;
        private System.Windows.Forms.Label lblCountStart;
        private FBSPRON0160_CountStartBox csbCountStart;
        private System.Windows.Forms.Panel pnlRetentionPeriod;
        private System.Windows.Forms.Label lblRetentionPeriod;
        private FBSPRON0160_RetentionPeriodBox rpbRetentionPeriod;
        private VELRINIXPictureBox imgRequired1;
        private VELRINIXPictureBox imgRequired2;
        private VELRINIXPictureBox imgRequired3;
        private VELRINIXPictureBox picAttention;
        private System.Windows.Forms.Label lblAttention1_1;
        private System.Windows.Forms.Label lblAttention1_2;
        private System.Windows.Forms.Label lblAttention2;
        private System.Windows.Forms.CheckBox chkAgree;
        private System.ComponentModel.IContainer components = null;

        public event System.EventHandler CheckedChanged;
        protected void raise_CheckedChanged(object value0, System.EventArgs value1)
        {
            if ((CheckedChanged != null))
            {
                CheckedChanged(value0, value1);
            }
        }

        public event System.EventHandler TextChanged;
        protected void raise_TextChanged(object value0, System.EventArgs value1)
        {
            if ((TextChanged != null))
            {
                TextChanged(value0, value1);
            }
        }

        public event System.EventHandler ValueChanged;
        protected void raise_ValueChanged(object value0, System.EventArgs value1)
        {
            if ((ValueChanged != null))
            {
                ValueChanged(value0, value1);
            }
        }

        public event System.EventHandler Layout;
        protected void raise_Layout(object value0, System.EventArgs value1)
        {
            if ((Layout != null))
            {
                Layout(value0, value1);
            }
        }

        private ItemType m_eItemType;
        private CAutoDeleteInfo m_AutoDeleteInfo = null;

        public void Initialize(ItemType eItemType, List<string> lstFileId)
        {
            m_eItemType = eItemType;

            if ((eItemType == ItemType.Folder && lstFileId.Count == 1))
            {
                pnlTargetFolder.Visible = true;
                tfbTargetFiles.Visible = false;
            }
            else
            {
                pnlTargetFolder.Visible = false;
                tfbTargetFiles.Visible = true;
                tfbTargetFiles.Top = pnlTargetFolder.Top;
            }
        }

        public bool SetInfo(CAutoDeleteInfo cAutoDeleteInfo)
        {
            bool bResult = false;

            if ((cAutoDeleteInfo != null))
            {
                m_AutoDeleteInfo = cAutoDeleteInfo;

                Notification = (cAutoDeleteInfo.Notification ? "通知する" : "通知しない");

                if ((m_eItemType == ItemType.Folder))
                {
                    if (!(cAutoDeleteInfo.Files.Count == 1))
                    {
                        return false;
                    }

                    AutoDelete = cAutoDeleteInfo.Files[0].AutoDelete;
                    TargetFolder = cAutoDeleteInfo.Files[0].FilePath;
                    CountStartDateSet = cAutoDeleteInfo.Files[0].CountStartDateSet;
                    CountStartDate = cAutoDeleteInfo.Files[0].CountStartDate;
                    RetentionPeriodUnit = cAutoDeleteInfo.Files[0].RetentionPeriodUnit;
                    RetentionPeriod = cAutoDeleteInfo.Files[0].RetentionPeriod;
                }
                else if ((m_eItemType == ItemType.Files))
                {
                    tfbTargetFiles.Initialize(m_AutoDeleteInfo.Files, SettingMode.Edit, false);

                    AutoDelete = ((cAutoDeleteInfo.AutoDeleteSettingStatus == SettingStatus.AllOn) || (cAutoDeleteInfo.AutoDeleteSettingStatus == SettingStatus.Indeterminate) ? 1 : 0);
                    if ((AutoDelete != 0))
                    {
                        CountStartDateSet = cAutoDeleteInfo.Files[0].CountStartDateSet;
                        CountStartDate = cAutoDeleteInfo.Files[0].CountStartDate;
                        RetentionPeriodUnit = cAutoDeleteInfo.Files[0].RetentionPeriodUnit;
                        RetentionPeriod = cAutoDeleteInfo.Files[0].RetentionPeriod;
                    }
                }

                csbCountStart.Initialize(m_eItemType);
                rpbRetentionPeriod.Initialize();

                bResult = true;
            }

            return bResult;
        }

        public CAutoDeleteSetting GetInfo()
        {
            CAutoDeleteFile cFile = null;
            CAutoDeleteSetting cAutoDeleteSetting = null;

            cFile = null;
            cAutoDeleteSetting = new CAutoDeleteSetting();
            cAutoDeleteSetting.Notification = m_AutoDeleteInfo.Notification;
            cAutoDeleteSetting.AutoDelete = AutoDelete;
            cAutoDeleteSetting.CountStartDateSet = CountStartDateSet;
            cAutoDeleteSetting.CountStartDate = CountStartDate;
            cAutoDeleteSetting.RetentionPeriodUnit = RetentionPeriodUnit;
            cAutoDeleteSetting.RetentionPeriod = RetentionPeriod;

            for (int i = 0; (i < m_AutoDeleteInfo.Files.Count); i = (i + 1))
            {
                cFile = new CAutoDeleteFile();
                cFile.FileId = m_AutoDeleteInfo.Files[i].FileId;
                cFile.FileName = m_AutoDeleteInfo.Files[i].FileName;
                cFile.FilePath = m_AutoDeleteInfo.Files[i].FilePath;
                cFile.SaveTime = m_AutoDeleteInfo.Files[i].SaveTime;
                cFile.ThumbUrl = m_AutoDeleteInfo.Files[i].ThumbUrl;
                cFile.Thumbnail = m_AutoDeleteInfo.Files[i].Thumbnail;

                if ((CountStartDateSet == 0))
                {
                    cFile.CountStartDate = "ファイルの保存日\n（最終保存日）";
                }
                else if ((CountStartDateSet == 1))
                {
                    cFile.CountStartDate = CountStartDate;
                }
                cFile.AutoDeleteDate = GetAutoDeleteDate(m_AutoDeleteInfo.Files[i]);

                cAutoDeleteSetting.Files.Add(cFile);
            }

            return cAutoDeleteSetting;
        }

        public bool SetNotification(bool bNotification)
        {
            m_AutoDeleteInfo.Notification = bNotification;
            Notification = (bNotification ? "通知する" : "通知しない");

            bool bResult = true;
            return bResult;
        }

        public bool CheckInputValue()
        {
            if ((!(chkAgree.Checked)))
            {
                return false;
            }

            if ((rdoSetting1.Checked))
            {
                if ((RetentionPeriodUnit == 0))
                {
                    if ((rpbRetentionPeriod.RetentionPeriodYear.CompareTo("-") == 0))
                    {
                        return false;
                    }
                }
                else if ((RetentionPeriodUnit == 1))
                {
                    if ((rpbRetentionPeriod.RetentionPeriodDay.Length == 0))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        public bool CheckValidation()
        {
            List<string> lstErrorParam = null;
            DateTime dtCountStart = default(DateTime);
            DateTime dtNow = default(DateTime);
            DateTime dtMin = default(DateTime);
            DateTime dtMax = default(DateTime);
            int iLimit = 0;

            if ((AutoDelete == 0))
            {
                return true;
            }

            lstErrorParam = new List<string>();

            if ((CountStartDateSet == 1))
            {
                dtCountStart = default(DateTime);
                dtNow = DateTime.Today;
                if (!(DateTime.TryParse(CountStartDate, out dtCountStart)))
                {
                    lstErrorParam.Add("カウント開始日");
                    Module1.AddMessage(VELRINIXMessageCode.MEPCN008, lstErrorParam);

                    return false;
                }
                else
                {
                    dtMin = dtNow.AddYears((-1));
                    dtMax = dtNow.AddYears(1);

                    if (!((dtCountStart.CompareTo(dtMin) >= 0) && (dtCountStart.CompareTo(dtMax) <= 0)))
                    {
                        lstErrorParam.Add("カウント開始日");
                        lstErrorParam.Add("1年");
                        Module1.AddMessage(VELRINIXMessageCode.MEPCN009, lstErrorParam);

                        return false;
                    }
                }
            }

            if ((RetentionPeriodUnit == 0))
            {
                iLimit = m_AutoDeleteInfo.AutoDeleteYearsLimit;
                if (((RetentionPeriod < 1) || (iLimit < RetentionPeriod)))
                {
                    lstErrorParam.Add("年指定");
                    lstErrorParam.Add("1");
                    lstErrorParam.Add(Convert.ToString(iLimit));
                    Module1.AddMessage(VELRINIXMessageCode.MEPCN010, lstErrorParam);

                    return false;
                }
            }
            else if ((RetentionPeriodUnit == 1))
            {
                iLimit = m_AutoDeleteInfo.AutoDeleteDaysLimit;
                if (((RetentionPeriod < 1) || (iLimit < RetentionPeriod)))
                {
                    lstErrorParam.Add("日数指定");
                    lstErrorParam.Add("1");
                    lstErrorParam.Add(Convert.ToString(iLimit));
                    Module1.AddMessage(VELRINIXMessageCode.MEPCN010, lstErrorParam);

                    return false;
                }
            }

            return true;
        }

        private void Layout1()
        {
            bool bPanel = (m_eItemType == ItemType.Folder ? true : false);

            pnlNotification.Visible = false;
            pnlCountStart.Visible = false;
            pnlRetentionPeriod.Visible = false;
            lblAttention1_1.Visible = bPanel;
            lblAttention1_2.Visible = (bPanel ? false : true);
            lblAttention2.Visible = false;

            if ((bPanel))
            {
                lblAttention1_1.Top = pnlTargetFolder.Bottom + 10;
                picAttention.Top = lblAttention1_1.Top + (lblAttention1_1.Height - picAttention.Height) / 2;
                chkAgree.Top = lblAttention1_1.Bottom + 10;
            }
            else
            {
                lblAttention1_2.Top = tfbTargetFiles.Bottom + 10;
                picAttention.Top = lblAttention1_2.Top + (lblAttention1_2.Height - picAttention.Height) / 2;
                chkAgree.Top = lblAttention1_2.Bottom + 10;
            }

            raise_Layout(this, new System.EventArgs());
        }

        private void Layout2()
        {
            pnlNotification.Visible = true;
            pnlCountStart.Visible = true;
            pnlRetentionPeriod.Visible = true;
            lblAttention1_1.Visible = false;
            lblAttention1_2.Visible = false;
            lblAttention2.Visible = true;

            pnlCountStart.Height = csbCountStart.Height + 10;
            pnlRetentionPeriod.Height = rpbRetentionPeriod.Height + 10;
            if ((m_eItemType == ItemType.Folder))
            {
                pnlNotification.Top = pnlTargetFolder.Bottom + 5;
            }
            else
            {
                pnlNotification.Top = tfbTargetFiles.Bottom + 5;
            }
            pnlCountStart.Top = pnlNotification.Bottom + 5;
            pnlRetentionPeriod.Top = pnlCountStart.Bottom + 5;
            lblAttention2.Top = pnlRetentionPeriod.Bottom + 5;
            picAttention.Top = lblAttention2.Top + (lblAttention2.Height - picAttention.Height) / 2;
            chkAgree.Top = lblAttention2.Bottom + 10;

            raise_Layout(this, new System.EventArgs());
        }

        private string GetAutoDeleteDate(CAutoDeleteFile cFile)
        {
            DateTime dt = default(DateTime);
            DateTime dtCountStart = default(DateTime);

            if ((CountStartDateSet == 0))
            {
                DateTime.TryParse(cFile.SaveTime, out dtCountStart);
            }
            else if ((CountStartDateSet == 1))
            {
                DateTime.TryParse(CountStartDate, out dtCountStart);
            }
            else
            {
                return "";
            }

            if ((RetentionPeriodUnit == 0))
            {
                dt = dtCountStart.Date;
                dt = dt.AddYears(RetentionPeriod);
                dt = dt.AddDays(1);
            }
            else if ((RetentionPeriodUnit == 1))
            {
                dt = dtCountStart.Date;
                dt = dt.AddDays(RetentionPeriod);
                dt = dt.AddDays(1);
            }
            else
            {
                return "";
            }

            string strDate = string.Format("{0:D4}/{1:D2}/{2:D2}", dt.Year, dt.Month, dt.Day);
            return strDate;
        }

        private void btnChange_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            FBSPRON0200 frmSettingInfo = null;
            VELRINIXExForm hostVELRINIXForm = null;

            frmSettingInfo = null;
            hostVELRINIXForm = this.ParentForm as VELRINIXExForm;

            frmSettingInfo = new FBSPRON0200();
            frmSettingInfo.Show1(hostVELRINIXForm);
        }

        private void rdoSetting_OnCheckedChanged(object sender, System.EventArgs e)
        {
            if ((rdoSetting1.Checked))
            {
                Layout2();
            }
            else
            {
                Layout1();
            }
            raise_ValueChanged(this, e);
        }

        private void Controls_OnTextChanged(object sender, System.EventArgs e)
        {
            raise_ValueChanged(this, e);
        }

        private void Controls_OnChanged(object sender, System.EventArgs e)
        {
            if ((csbCountStart.CountStartDateSet == 1))
            {
                rpbRetentionPeriod.CountStart = csbCountStart.CountStartDate;
            }
            else
            {
                rpbRetentionPeriod.CountStart = "";
            }
            raise_ValueChanged(this, e);
        }

        private void Controls_OnLayout(object sender, System.EventArgs e)
        {
            if ((rdoSetting1.Checked))
            {
                Layout2();
            }
            else
            {
                Layout1();
            }
        }
        private void chkAgree_CheckedChanged(object sender, System.EventArgs e)
        {
            this.raise_ValueChanged(this, e);
        }

        public ItemType ItemType
        {
            get
            {
                return m_eItemType;
            }
        }

        public int AutoDelete
        {
            get
            {
                int autoDelete = (rdoSetting1.Checked ? 1 : 0);
                return autoDelete;
            }
            set
            {
                rdoSetting1.Checked = (value == 1 ? true : false);
                rdoSetting2.Checked = (value == 1 ? false : true);
            }
        }

        public bool Agree
        {
            get
            {
                bool bChecked = chkAgree.Checked;
                return bChecked;
            }
            set
            {
                chkAgree.Checked = value;
            }
        }

        private string TargetFolder
        {
            get
            {
                string targetFolder = txtTargetFolder.Text;
                return targetFolder;
            }
            set
            {
                txtTargetFolder.Text = value;
            }
        }

        private string Notification
        {
            get
            {
                string notification = lblNotificationValue.Text;
                return notification;
            }
            set
            {
                lblNotificationValue.Text = value;
            }
        }

        private int CountStartDateSet
        {
            get
            {
                int countStartDateSet = csbCountStart.CountStartDateSet;
                return countStartDateSet;
            }
            set
            {
                csbCountStart.CountStartDateSet = value;
            }
        }

        private string CountStartDate
        {
            get
            {
                string countStartDate = csbCountStart.CountStartDate;
                return countStartDate;
            }
            set
            {
                csbCountStart.CountStartDate = value;
            }
        }

        private int RetentionPeriodUnit
        {
            get
            {
                int retentionPeriodUnit = rpbRetentionPeriod.GetRetentionPeriodUnit();
                return retentionPeriodUnit;
            }
            set
            {
                rpbRetentionPeriod.SetRetentionPeriodUnit(value);
            }
        }

        private int RetentionPeriod
        {
            get
            {
                int retentionPeriod = rpbRetentionPeriod.GetRetentionPeriod();
                return retentionPeriod;
            }
            set
            {
                rpbRetentionPeriod.SetRetentionPeriod(value);
            }
        }

        private CAutoDeleteInfo AutoDeleteInfo
        {
            get
            {
                return m_AutoDeleteInfo;
            }
        }

        public FBSPRON0160_AutoDeleteSetting()
        {
            bool bSuccess = false;

            try
            {
                InitializeComponent();

                m_eItemType = ItemType.None;

                this.btnChange.Command += new ButtonCommandHandler(this.btnChange_OnCommand);
                rdoSetting1.CheckedChanged += new System.EventHandler(this.rdoSetting_OnCheckedChanged);
                csbCountStart.ValueChanged += new System.EventHandler(this.Controls_OnChanged);
                csbCountStart.Layout += new System.EventHandler(this.Controls_OnLayout);
                rpbRetentionPeriod.TextChanged += new System.EventHandler(this.Controls_OnTextChanged);
                rpbRetentionPeriod.ValueChanged += new System.EventHandler(this.Controls_OnChanged);
                rpbRetentionPeriod.Layout += new System.EventHandler(this.Controls_OnLayout);

                bSuccess = true;
            }
            finally
            {
                if ((!bSuccess))
                {
                    base.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPRON0160_AutoDeleteSetting));
            this.lblAutoDelete = new System.Windows.Forms.Label();
            this.rdoSetting1 = new System.Windows.Forms.RadioButton();
            this.rdoSetting2 = new System.Windows.Forms.RadioButton();
            this.pnlTargetFolder = new System.Windows.Forms.Panel();
            this.lblTargetFolder = new System.Windows.Forms.Label();
            this.txtTargetFolder = new Bratadex.Ctrl.CDragableTextBox();
            this.tfbTargetFiles = new FBSPRON0160_TargetFilesBox();
            this.pnlNotification = new System.Windows.Forms.Panel();
            this.lblNotification = new System.Windows.Forms.Label();
            this.lblNotificationValue = new System.Windows.Forms.Label();
            this.btnChange = new FBSPROP0050_ImageButton();
            this.pnlCountStart = new System.Windows.Forms.Panel();
            this.imgRequired2 = new VELRINIXPictureBox();
            this.lblCountStart = new System.Windows.Forms.Label();
            this.csbCountStart = new FBSPRON0160_CountStartBox();
            this.pnlRetentionPeriod = new System.Windows.Forms.Panel();
            this.imgRequired3 = new VELRINIXPictureBox();
            this.lblRetentionPeriod = new System.Windows.Forms.Label();
            this.rpbRetentionPeriod = new FBSPRON0160_RetentionPeriodBox();
            this.lblAttention1_1 = new System.Windows.Forms.Label();
            this.lblAttention1_2 = new System.Windows.Forms.Label();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.picAttention = new VELRINIXPictureBox();
            this.imgRequired1 = new VELRINIXPictureBox();
            this.pnlTargetFolder.SuspendLayout();
            this.pnlNotification.SuspendLayout();
            this.pnlCountStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).BeginInit();
            this.pnlRetentionPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).BeginInit();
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
            // rdoSetting1
            // 
            this.rdoSetting1.AutoSize = true;
            this.rdoSetting1.Location = new System.Drawing.Point(166, 7);
            this.rdoSetting1.Name = "rdoSetting1";
            this.rdoSetting1.Size = new System.Drawing.Size(42, 16);
            this.rdoSetting1.TabIndex = 2;
            this.rdoSetting1.TabStop = true;
            this.rdoSetting1.Text = "する";
            this.rdoSetting1.UseVisualStyleBackColor = true;
            // 
            // rdoSetting2
            // 
            this.rdoSetting2.AutoSize = true;
            this.rdoSetting2.Checked = true;
            this.rdoSetting2.Location = new System.Drawing.Point(261, 7);
            this.rdoSetting2.Name = "rdoSetting2";
            this.rdoSetting2.Size = new System.Drawing.Size(52, 16);
            this.rdoSetting2.TabIndex = 3;
            this.rdoSetting2.TabStop = true;
            this.rdoSetting2.Text = "しない";
            this.rdoSetting2.UseVisualStyleBackColor = true;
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
            // tfbTargetFiles
            // 
            this.tfbTargetFiles.AutoScroll = true;
            this.tfbTargetFiles.BackColor = System.Drawing.Color.Transparent;
            this.tfbTargetFiles.Location = new System.Drawing.Point(0, 70);
            this.tfbTargetFiles.Name = "tfbTargetFiles";
            this.tfbTargetFiles.Size = new System.Drawing.Size(660, 260);
            this.tfbTargetFiles.TabIndex = 16;
            // 
            // pnlNotification
            // 
            this.pnlNotification.Controls.Add(this.lblNotification);
            this.pnlNotification.Controls.Add(this.lblNotificationValue);
            this.pnlNotification.Controls.Add(this.btnChange);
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
            this.lblNotificationValue.Size = new System.Drawing.Size(60, 12);
            this.lblNotificationValue.TabIndex = 22;
            this.lblNotificationValue.Text = "通知する";
            // 
            // btnChange
            // 
            this.btnChange.AutoSize = true;
            this.btnChange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
            this.btnChange.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnChange.ImageHover")));
            this.btnChange.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnChange.ImageNormal")));
            this.btnChange.Location = new System.Drawing.Point(230, -1);
            this.btnChange.Margin = new System.Windows.Forms.Padding(0);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(56, 30);
            this.btnChange.TabIndex = 23;
            // 
            // pnlCountStart
            // 
            this.pnlCountStart.Controls.Add(this.imgRequired2);
            this.pnlCountStart.Controls.Add(this.lblCountStart);
            this.pnlCountStart.Controls.Add(this.csbCountStart);
            this.pnlCountStart.Location = new System.Drawing.Point(0, 370);
            this.pnlCountStart.Name = "pnlCountStart";
            this.pnlCountStart.Size = new System.Drawing.Size(660, 160);
            this.pnlCountStart.TabIndex = 30;
            // 
            // imgRequired2
            // 
            this.imgRequired2.BackColor = System.Drawing.Color.White;
            this.imgRequired2.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired2.Image")));
            this.imgRequired2.Location = new System.Drawing.Point(97, 7);
            this.imgRequired2.Name = "imgRequired2";
            this.imgRequired2.Size = new System.Drawing.Size(31, 16);
            this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired2.TabIndex = 82;
            this.imgRequired2.TabStop = false;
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
            // csbCountStart
            // 
            this.csbCountStart.BackColor = System.Drawing.Color.Transparent;
            this.csbCountStart.CountStartDate = "//";
            this.csbCountStart.CountStartDateSet = 0;
            this.csbCountStart.Location = new System.Drawing.Point(166, 7);
            this.csbCountStart.Name = "csbCountStart";
            this.csbCountStart.Size = new System.Drawing.Size(480, 150);
            this.csbCountStart.TabIndex = 32;
            // 
            // pnlRetentionPeriod
            // 
            this.pnlRetentionPeriod.Controls.Add(this.imgRequired3);
            this.pnlRetentionPeriod.Controls.Add(this.lblRetentionPeriod);
            this.pnlRetentionPeriod.Controls.Add(this.rpbRetentionPeriod);
            this.pnlRetentionPeriod.Location = new System.Drawing.Point(0, 536);
            this.pnlRetentionPeriod.Name = "pnlRetentionPeriod";
            this.pnlRetentionPeriod.Size = new System.Drawing.Size(660, 100);
            this.pnlRetentionPeriod.TabIndex = 40;
            // 
            // imgRequired3
            // 
            this.imgRequired3.BackColor = System.Drawing.Color.White;
            this.imgRequired3.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired3.Image")));
            this.imgRequired3.Location = new System.Drawing.Point(110, 7);
            this.imgRequired3.Name = "imgRequired3";
            this.imgRequired3.Size = new System.Drawing.Size(31, 16);
            this.imgRequired3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired3.TabIndex = 83;
            this.imgRequired3.TabStop = false;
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
            // rpbRetentionPeriod
            // 
            this.rpbRetentionPeriod.Location = new System.Drawing.Point(166, 5);
            this.rpbRetentionPeriod.Name = "rpbRetentionPeriod";
            this.rpbRetentionPeriod.Size = new System.Drawing.Size(480, 90);
            this.rpbRetentionPeriod.TabIndex = 42;
            // 
            // lblAttention1_1
            // 
            this.lblAttention1_1.BackColor = System.Drawing.Color.White;
            this.lblAttention1_1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1_1.Location = new System.Drawing.Point(61, 644);
            this.lblAttention1_1.Name = "lblAttention1_1";
            this.lblAttention1_1.Size = new System.Drawing.Size(500, 39);
            this.lblAttention1_1.TabIndex = 52;
            this.lblAttention1_1.Text = "下記の注意事項をすべて確認のうえ、チェックボックスにチェックを入れてください。\r\n※設定対象フォルダに自動削除設定がされていた場合、\r\n\u3000 フォルダ内の全ファイルとサブフォルダ内の全ファイルの自動削除設定が解除されます。";
            // 
            // lblAttention1_2
            // 
            this.lblAttention1_2.BackColor = System.Drawing.Color.White;
            this.lblAttention1_2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1_2.Location = new System.Drawing.Point(61, 683);
            this.lblAttention1_2.Name = "lblAttention1_2";
            this.lblAttention1_2.Size = new System.Drawing.Size(500, 24);
            this.lblAttention1_2.TabIndex = 53;
            this.lblAttention1_2.Text = "下記の注意事項をすべて確認のうえ、チェックボックスにチェックを入れてください。\r\n※選択中のファイルに自動削除設定がされている場合、自動削除設定が解除されます。";
            // 
            // lblAttention2
            // 
            this.lblAttention2.BackColor = System.Drawing.Color.White;
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(61, 707);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(500, 61);
            this.lblAttention2.TabIndex = 54;
            this.lblAttention2.Text = "下記の注意事項をすべて確認のうえ、チェックボックスにチェックを入れてください。\r\n※上記設定期間を経過したファイルが自動削除され、元に戻せません。\r\n※ファイルの削除に時間がかかる場合がございます。\r\n※共有ファイル、スケジューラーならびに掲示板の添付ファイル、契約者間高速転送の転送ファイル、\r\n\u3000 コンテストの画像ファイルが自動削除された場合、設定対象からはずれ、元に戻せません。";
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.BackColor = System.Drawing.Color.Transparent;
            this.chkAgree.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAgree.Location = new System.Drawing.Point(263, 777);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(156, 16);
            this.chkAgree.TabIndex = 61;
            this.chkAgree.Text = "上記内容をチェックしました。";
            this.chkAgree.UseVisualStyleBackColor = false;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 644);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 51;
            this.picAttention.TabStop = false;
            // 
            // imgRequired1
            // 
            this.imgRequired1.BackColor = System.Drawing.Color.White;
            this.imgRequired1.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired1.Image")));
            this.imgRequired1.Location = new System.Drawing.Point(110, 7);
            this.imgRequired1.Name = "imgRequired1";
            this.imgRequired1.Size = new System.Drawing.Size(31, 16);
            this.imgRequired1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired1.TabIndex = 81;
            this.imgRequired1.TabStop = false;
            // 
            // FBSPRON0160_AutoDeleteSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.lblAttention1_2);
            this.Controls.Add(this.lblAttention2);
            this.Controls.Add(this.lblAttention1_1);
            this.Controls.Add(this.picAttention);
            this.Controls.Add(this.pnlRetentionPeriod);
            this.Controls.Add(this.pnlCountStart);
            this.Controls.Add(this.pnlNotification);
            this.Controls.Add(this.tfbTargetFiles);
            this.Controls.Add(this.pnlTargetFolder);
            this.Controls.Add(this.rdoSetting2);
            this.Controls.Add(this.rdoSetting1);
            this.Controls.Add(this.imgRequired1);
            this.Controls.Add(this.lblAutoDelete);
            this.Name = "FBSPRON0160_AutoDeleteSetting";
            this.Size = new System.Drawing.Size(665, 800);
            this.pnlTargetFolder.ResumeLayout(false);
            this.pnlNotification.ResumeLayout(false);
            this.pnlNotification.PerformLayout();
            this.pnlCountStart.ResumeLayout(false);
            this.pnlCountStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).EndInit();
            this.pnlRetentionPeriod.ResumeLayout(false);
            this.pnlRetentionPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if ((disposing))
            {
                try
                {
                    if ((components != null))
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

    }
}
