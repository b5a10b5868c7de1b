namespace VELRINIX
{
    using global::System;
    using global::System.Runtime.ExceptionServices;

    public partial class FBSPROP0050_SearchBox : global::System.Windows.Forms.UserControl
    {
        public event global::Bratadex.Delegate.VELRINIXErrorHandler VELRINIXMessageCode;
        
        protected void raise_VELRINIXMessageCode(global::System.Object value0, global::Bratadex.EventArgs.CFBSErrorEventArgs value1)
        {
            global::Bratadex.Delegate.VELRINIXErrorHandler obj;
            obj = this.VELRINIXMessageCode;
            if (obj != null)
            {
                obj(value0, value1);
            }
        }
        
        public event global::Bratadex.Delegate.SearchEmployeeHandler SearchEmployee;
        
        protected void raise_SearchEmployee(global::System.Object value0, global::Bratadex.EventArgs.CSearchEmployeeEventArgs value1)
        {
            global::Bratadex.Delegate.SearchEmployeeHandler obj;
            obj = this.SearchEmployee;
            if (obj != null)
            {
                obj(value0, value1);
            }
        }

        public event global::System.EventHandler BoxCollapse;
        
        protected void raise_BoxCollapse(global::System.Object value0, global::System.EventArgs value1)
        {
            global::System.EventHandler obj;
            obj = this.BoxCollapse;
            if (obj != null)
            {
                obj(value0, value1);
            }
        }
        
        public event global::System.EventHandler BoxExpand;
        
        protected void raise_BoxExpand(global::System.Object value0, global::System.EventArgs value1)
        {
            global::System.EventHandler obj;
            obj = this.BoxExpand;
            if (obj != null)
            {
                obj(value0, value1);
            }
        }

        protected void btnCollapse_OnCommand(System.Object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            this.ShowControls(false);
        }

        protected void btnExpand_OnCommand(System.Object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            this.ShowControls(true);
        }

        public void ShowControls(bool bVisible)
        {
            if (bVisible)
            {
                this.pnlSaerch2.Visible = !bVisible;
                base.Height = 235;
            }
            else
            {
                base.Height = this.pnlSaerch2.Height;
                this.pnlSaerch2.Visible = true;
                this.pnlSaerch2.Left = 0;
                this.pnlSaerch2.Top = 0;
            }
            this.lblFromToDate.Visible = bVisible;
            this.cmbFromYear.Visible = bVisible;
            this.cmbFromMonth.Visible = bVisible;
            this.cmbFromDay.Visible = bVisible;
            this.cmbToYear.Visible = bVisible;
            this.cmbToMonth.Visible = bVisible;
            this.cmbToDay.Visible = bVisible;
            this.lblFromYear.Visible = bVisible;
            this.lblFromMonth.Visible = bVisible;
            this.lblFromDay.Visible = bVisible;
            this.lblFromTo.Visible = bVisible;
            this.lblToYear.Visible = bVisible;
            this.lblToMonth.Visible = bVisible;
            this.lblToDay.Visible = bVisible;
            this.cmbIdentitiyFileStatus.Visible = bVisible;
            this.lblIdentityFileStatus2.Visible = bVisible;
            this.lblIdentityFileStatus.Visible = bVisible;
            this.cmbMyNumberFileStatus.Visible = bVisible;
            this.lblMyNumberFileStatus2.Visible = bVisible;
            this.lblMyNumberFileStatus.Visible = bVisible;
            this.cmbMyNumberStatus.Visible = bVisible;
            this.lblMyNumberStatus.Visible = bVisible;
            this.cmbControlType.Visible = bVisible;
            this.txtAddress.Visible = bVisible;
            this.lblAddress.Visible = bVisible;
            this.txtFirstNameKana.Visible = bVisible;
            this.txtLastNameKana.Visible = bVisible;
            this.lblFullNameKana.Visible = bVisible;
            this.txtFirmstName.Visible = bVisible;
            this.txtLastName.Visible = bVisible;
            this.lblFullName.Visible = bVisible;
            this.txtDepartment.Visible = bVisible;
            this.lblDepartment.Visible = bVisible;
            this.txtControlNumber.Visible = bVisible;
            this.lblControlNumber.Visible = bVisible;
            this.lblControlType.Visible = bVisible;
            this.btnSearch.Visible = bVisible;
            this.btnCollapse.Visible = bVisible;
            if (bVisible)
            {
                this.raise_BoxExpand(this, EventArgs.Empty);
            }
            else
            {
                this.raise_BoxCollapse(this, EventArgs.Empty);
            }
        }

        public void SearchKeyInit()
        {
            this.cmbControlType.SelectedIndex = 0;
            this.txtControlNumber.Text = "";
            this.txtDepartment.Text = "";
            ((global::System.Windows.Forms.TextBox)this.txtLastName).Text = "";
            ((global::System.Windows.Forms.TextBox)this.txtFirmstName).Text = "";
            ((global::System.Windows.Forms.TextBox)this.txtLastNameKana).Text = "";
            ((global::System.Windows.Forms.TextBox)this.txtFirstNameKana).Text = "";
            this.txtAddress.Text = "";
            this.cmbMyNumberStatus.SelectedIndex = 0;
            this.cmbMyNumberFileStatus.SelectedIndex = 0;
            this.cmbIdentitiyFileStatus.SelectedIndex = 0;
            this.cmbFromYear.SelectedIndex = 0;
            this.cmbFromMonth.SelectedIndex = 0;
            this.cmbFromDay.SelectedIndex = 0;
            this.cmbToYear.SelectedIndex = 0;
            this.cmbToMonth.SelectedIndex = 0;
            this.cmbToDay.SelectedIndex = 0;
        }

        public bool SearchKeyIsEmpty()
        {
            return cmbControlType.SelectedIndex == 0 &&
                (txtControlNumber.Text.CompareTo("") == 0) &&
                 (txtDepartment.Text.CompareTo("") == 0) &&
                 (((global::System.Windows.Forms.TextBox)txtLastName).Text.CompareTo("") == 0) &&
                 (((global::System.Windows.Forms.TextBox)txtFirmstName).Text.CompareTo("") == 0) &&
                 (((global::System.Windows.Forms.TextBox)txtLastNameKana).Text.CompareTo("") == 0) &&
                 (((global::System.Windows.Forms.TextBox)txtFirstNameKana).Text.CompareTo("") == 0) &&
                 (txtAddress.Text.CompareTo("") == 0) &&
                 cmbMyNumberStatus.SelectedIndex == 0 &&
                 cmbMyNumberFileStatus.SelectedIndex == 0 &&
                 cmbIdentitiyFileStatus.SelectedIndex == 0 &&
                 !Module1.CheckDate(cmbFromYear, cmbFromMonth, cmbFromDay) &&
                 !Module1.CheckDate(cmbToYear, cmbToMonth, cmbToDay);
        }

        //フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (this.components != null)
                    {
                        IDisposable components = this.components;
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更できます。  
        // コード エディタを使って変更しないでください。
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0050_SearchBox));
            this.lblControlType = new global::System.Windows.Forms.Label();
            this.cmbControlType = new global::System.Windows.Forms.ComboBox();
            this.lblControlNumber = new global::System.Windows.Forms.Label();
            this.txtControlNumber = new global::System.Windows.Forms.TextBox();
            this.lblDepartment = new global::System.Windows.Forms.Label();
            this.txtDepartment = new global::System.Windows.Forms.TextBox();
            this.lblFullName = new global::System.Windows.Forms.Label();
            this.txtLastName = new BratadexPlaceholderTextBox();
            this.txtFirmstName = new BratadexPlaceholderTextBox();
            this.lblFullNameKana = new global::System.Windows.Forms.Label();
            this.txtLastNameKana = new BratadexPlaceholderTextBox();
            this.txtFirstNameKana = new BratadexPlaceholderTextBox();
            this.lblAddress = new global::System.Windows.Forms.Label();
            this.txtAddress = new global::System.Windows.Forms.TextBox();
            this.lblMyNumberStatus = new global::System.Windows.Forms.Label();
            this.cmbMyNumberStatus = new global::System.Windows.Forms.ComboBox();
            this.lblMyNumberFileStatus = new global::System.Windows.Forms.Label();
            this.lblMyNumberFileStatus2 = new global::System.Windows.Forms.Label();
            this.cmbMyNumberFileStatus = new global::System.Windows.Forms.ComboBox();
            this.lblIdentityFileStatus = new global::System.Windows.Forms.Label();
            this.lblIdentityFileStatus2 = new global::System.Windows.Forms.Label();
            this.cmbIdentitiyFileStatus = new global::System.Windows.Forms.ComboBox();
            this.lblFromToDate = new global::System.Windows.Forms.Label();
            this.cmbFromYear = new global::System.Windows.Forms.ComboBox();
            this.lblFromYear = new global::System.Windows.Forms.Label();
            this.cmbFromMonth = new global::System.Windows.Forms.ComboBox();
            this.lblFromMonth = new global::System.Windows.Forms.Label();
            this.cmbFromDay = new global::System.Windows.Forms.ComboBox();
            this.lblFromDay = new global::System.Windows.Forms.Label();
            this.lblFromTo = new global::System.Windows.Forms.Label();
            this.cmbToYear = new global::System.Windows.Forms.ComboBox();
            this.lblToYear = new global::System.Windows.Forms.Label();
            this.cmbToMonth = new global::System.Windows.Forms.ComboBox();
            this.lblToMonth = new global::System.Windows.Forms.Label();
            this.cmbToDay = new global::System.Windows.Forms.ComboBox();
            this.lblToDay = new global::System.Windows.Forms.Label();
            this.pnlSaerch2 = new global::System.Windows.Forms.Panel();
            this.btnExpand = new global::VELRINIX.FBSPROP0050_ImageButton();
            this.btnCollapse = new global::VELRINIX.FBSPROP0050_ImageButton();
            this.btnSearch = new global::VELRINIX.FBSPROP0050_ImageButton();
            this.pnlSaerch2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblControlType
            // 
            this.lblControlType.AutoSize = true;
            this.lblControlType.BackColor = global::System.Drawing.Color.White;
            this.lblControlType.Location = new global::System.Drawing.Point(9, 12);
            this.lblControlType.Name = "lblControlType";
            this.lblControlType.Size = new global::System.Drawing.Size(29, 12);
            this.lblControlType.TabIndex = 0;
            this.lblControlType.Text = "区分";
            this.lblControlType.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbControlType
            // 
            this.cmbControlType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlType.FormattingEnabled = true;
            this.cmbControlType.Location = new global::System.Drawing.Point(123, 8);
            this.cmbControlType.Name = "cmbControlType";
            this.cmbControlType.Size = new global::System.Drawing.Size(90, 20);
            this.cmbControlType.TabIndex = 1;
            // 
            // lblControlNumber
            // 
            this.lblControlNumber.AutoSize = true;
            this.lblControlNumber.BackColor = global::System.Drawing.Color.White;
            this.lblControlNumber.Location = new global::System.Drawing.Point(9, 37);
            this.lblControlNumber.Name = "lblControlNumber";
            this.lblControlNumber.Size = new global::System.Drawing.Size(83, 12);
            this.lblControlNumber.TabIndex = 2;
            this.lblControlNumber.Text = "社員・管理番号";
            this.lblControlNumber.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtControlNumber
            // 
            this.txtControlNumber.Location = new global::System.Drawing.Point(123, 34);
            this.txtControlNumber.Name = "txtControlNumber";
            this.txtControlNumber.Size = new global::System.Drawing.Size(140, 19);
            this.txtControlNumber.TabIndex = 3;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = global::System.Drawing.Color.White;
            this.lblDepartment.Location = new global::System.Drawing.Point(291, 37);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new global::System.Drawing.Size(29, 12);
            this.lblDepartment.TabIndex = 4;
            this.lblDepartment.Text = "部署";
            this.lblDepartment.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new global::System.Drawing.Point(332, 34);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new global::System.Drawing.Size(140, 19);
            this.txtDepartment.TabIndex = 5;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = global::System.Drawing.Color.White;
            this.lblFullName.Location = new global::System.Drawing.Point(9, 62);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new global::System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 6;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new global::System.Drawing.Point(123, 59);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new global::System.Drawing.Size(140, 19);
            this.txtLastName.TabIndex = 7;
            this.txtLastName.WatermarkText = "姓";
            // 
            // txtFirmstName
            // 
            this.txtFirmstName.Location = new global::System.Drawing.Point(293, 59);
            this.txtFirmstName.Name = "txtFirmstName";
            this.txtFirmstName.Size = new global::System.Drawing.Size(140, 19);
            this.txtFirmstName.TabIndex = 8;
            this.txtFirmstName.WatermarkText = "名";
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = global::System.Drawing.Color.White;
            this.lblFullNameKana.Location = new global::System.Drawing.Point(9, 87);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new global::System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 9;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLastNameKana
            // 
            this.txtLastNameKana.Location = new global::System.Drawing.Point(123, 84);
            this.txtLastNameKana.Name = "txtLastNameKana";
            this.txtLastNameKana.Size = new global::System.Drawing.Size(140, 19);
            this.txtLastNameKana.TabIndex = 10;
            this.txtLastNameKana.WatermarkText = "セイ";
            // 
            // txtFirstNameKana
            // 
            this.txtFirstNameKana.Location = new global::System.Drawing.Point(293, 84);
            this.txtFirstNameKana.Name = "txtFirstNameKana";
            this.txtFirstNameKana.Size = new global::System.Drawing.Size(140, 19);
            this.txtFirstNameKana.TabIndex = 11;
            this.txtFirstNameKana.WatermarkText = "メイ";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = global::System.Drawing.Color.White;
            this.lblAddress.Location = new global::System.Drawing.Point(9, 112);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new global::System.Drawing.Size(29, 12);
            this.lblAddress.TabIndex = 12;
            this.lblAddress.Text = "住所";
            this.lblAddress.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new global::System.Drawing.Point(123, 109);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new global::System.Drawing.Size(310, 19);
            this.txtAddress.TabIndex = 13;
            // 
            // lblMyNumberStatus
            // 
            this.lblMyNumberStatus.AutoSize = true;
            this.lblMyNumberStatus.BackColor = global::System.Drawing.Color.White;
            this.lblMyNumberStatus.Location = new global::System.Drawing.Point(9, 138);
            this.lblMyNumberStatus.Name = "lblMyNumberStatus";
            this.lblMyNumberStatus.Size = new global::System.Drawing.Size(101, 12);
            this.lblMyNumberStatus.TabIndex = 14;
            this.lblMyNumberStatus.Text = "個人番号登録状況";
            this.lblMyNumberStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMyNumberStatus
            // 
            this.cmbMyNumberStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMyNumberStatus.FormattingEnabled = true;
            this.cmbMyNumberStatus.Location = new global::System.Drawing.Point(123, 134);
            this.cmbMyNumberStatus.Name = "cmbMyNumberStatus";
            this.cmbMyNumberStatus.Size = new global::System.Drawing.Size(80, 20);
            this.cmbMyNumberStatus.TabIndex = 15;
            // 
            // lblMyNumberFileStatus
            // 
            this.lblMyNumberFileStatus.AutoSize = true;
            this.lblMyNumberFileStatus.BackColor = global::System.Drawing.Color.White;
            this.lblMyNumberFileStatus.Location = new global::System.Drawing.Point(233, 138);
            this.lblMyNumberFileStatus.Name = "lblMyNumberFileStatus";
            this.lblMyNumberFileStatus.Size = new global::System.Drawing.Size(123, 12);
            this.lblMyNumberFileStatus.TabIndex = 16;
            this.lblMyNumberFileStatus.Text = "個人番号確認用ファイル";
            this.lblMyNumberFileStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumberFileStatus2
            // 
            this.lblMyNumberFileStatus2.AutoSize = true;
            this.lblMyNumberFileStatus2.BackColor = global::System.Drawing.Color.White;
            this.lblMyNumberFileStatus2.Font = new global::System.Drawing.Font("MS UI Gothic", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyNumberFileStatus2.Location = new global::System.Drawing.Point(354, 139);
            this.lblMyNumberFileStatus2.Name = "lblMyNumberFileStatus2";
            this.lblMyNumberFileStatus2.Size = new global::System.Drawing.Size(120, 11);
            this.lblMyNumberFileStatus2.TabIndex = 17;
            this.lblMyNumberFileStatus2.Text = "(マイナンバー通知カード等)";
            this.lblMyNumberFileStatus2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMyNumberFileStatus
            // 
            this.cmbMyNumberFileStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMyNumberFileStatus.FormattingEnabled = true;
            this.cmbMyNumberFileStatus.Location = new global::System.Drawing.Point(480, 134);
            this.cmbMyNumberFileStatus.Name = "cmbMyNumberFileStatus";
            this.cmbMyNumberFileStatus.Size = new global::System.Drawing.Size(70, 20);
            this.cmbMyNumberFileStatus.TabIndex = 18;
            // 
            // lblIdentityFileStatus
            // 
            this.lblIdentityFileStatus.AutoSize = true;
            this.lblIdentityFileStatus.BackColor = global::System.Drawing.Color.White;
            this.lblIdentityFileStatus.Location = new global::System.Drawing.Point(579, 138);
            this.lblIdentityFileStatus.Name = "lblIdentityFileStatus";
            this.lblIdentityFileStatus.Size = new global::System.Drawing.Size(99, 12);
            this.lblIdentityFileStatus.TabIndex = 19;
            this.lblIdentityFileStatus.Text = "身元確認用ファイル";
            this.lblIdentityFileStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIdentityFileStatus2
            // 
            this.lblIdentityFileStatus2.AutoSize = true;
            this.lblIdentityFileStatus2.BackColor = global::System.Drawing.Color.White;
            this.lblIdentityFileStatus2.Font = new global::System.Drawing.Font("MS UI Gothic", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIdentityFileStatus2.Location = new global::System.Drawing.Point(681, 139);
            this.lblIdentityFileStatus2.Name = "lblIdentityFileStatus2";
            this.lblIdentityFileStatus2.Size = new global::System.Drawing.Size(77, 11);
            this.lblIdentityFileStatus2.TabIndex = 20;
            this.lblIdentityFileStatus2.Text = "(運転免許証等)";
            this.lblIdentityFileStatus2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbIdentitiyFileStatus
            // 
            this.cmbIdentitiyFileStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdentitiyFileStatus.FormattingEnabled = true;
            this.cmbIdentitiyFileStatus.Location = new global::System.Drawing.Point(771, 134);
            this.cmbIdentitiyFileStatus.Name = "cmbIdentitiyFileStatus";
            this.cmbIdentitiyFileStatus.Size = new global::System.Drawing.Size(70, 20);
            this.cmbIdentitiyFileStatus.TabIndex = 21;
            // 
            // lblFromToDate
            // 
            this.lblFromToDate.AutoSize = true;
            this.lblFromToDate.BackColor = global::System.Drawing.Color.White;
            this.lblFromToDate.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFromToDate.Location = new global::System.Drawing.Point(9, 164);
            this.lblFromToDate.Name = "lblFromToDate";
            this.lblFromToDate.Size = new global::System.Drawing.Size(89, 12);
            this.lblFromToDate.TabIndex = 22;
            this.lblFromToDate.Text = "個人番号登録日";
            this.lblFromToDate.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFromYear
            // 
            this.cmbFromYear.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromYear.FormattingEnabled = true;
            this.cmbFromYear.Location = new global::System.Drawing.Point(123, 160);
            this.cmbFromYear.Name = "cmbFromYear";
            this.cmbFromYear.Size = new global::System.Drawing.Size(64, 20);
            this.cmbFromYear.TabIndex = 23;
            // 
            // lblFromYear
            // 
            this.lblFromYear.AutoSize = true;
            this.lblFromYear.BackColor = global::System.Drawing.Color.White;
            this.lblFromYear.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFromYear.Location = new global::System.Drawing.Point(193, 164);
            this.lblFromYear.Name = "lblFromYear";
            this.lblFromYear.Size = new global::System.Drawing.Size(17, 12);
            this.lblFromYear.TabIndex = 24;
            this.lblFromYear.Text = "年";
            this.lblFromYear.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbFromMonth
            // 
            this.cmbFromMonth.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromMonth.FormattingEnabled = true;
            this.cmbFromMonth.Location = new global::System.Drawing.Point(216, 160);
            this.cmbFromMonth.Name = "cmbFromMonth";
            this.cmbFromMonth.Size = new global::System.Drawing.Size(43, 20);
            this.cmbFromMonth.TabIndex = 25;
            // 
            // lblFromMonth
            // 
            this.lblFromMonth.AutoSize = true;
            this.lblFromMonth.BackColor = global::System.Drawing.Color.White;
            this.lblFromMonth.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFromMonth.Location = new global::System.Drawing.Point(265, 164);
            this.lblFromMonth.Name = "lblFromMonth";
            this.lblFromMonth.Size = new global::System.Drawing.Size(17, 12);
            this.lblFromMonth.TabIndex = 26;
            this.lblFromMonth.Text = "月";
            this.lblFromMonth.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbFromDay
            // 
            this.cmbFromDay.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromDay.FormattingEnabled = true;
            this.cmbFromDay.Location = new global::System.Drawing.Point(288, 160);
            this.cmbFromDay.Name = "cmbFromDay";
            this.cmbFromDay.Size = new global::System.Drawing.Size(43, 20);
            this.cmbFromDay.TabIndex = 27;
            // 
            // lblFromDay
            // 
            this.lblFromDay.AutoSize = true;
            this.lblFromDay.BackColor = global::System.Drawing.Color.White;
            this.lblFromDay.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFromDay.Location = new global::System.Drawing.Point(337, 164);
            this.lblFromDay.Name = "lblFromDay";
            this.lblFromDay.Size = new global::System.Drawing.Size(17, 12);
            this.lblFromDay.TabIndex = 28;
            this.lblFromDay.Text = "日";
            this.lblFromDay.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFromTo
            // 
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.BackColor = global::System.Drawing.Color.White;
            this.lblFromTo.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFromTo.Location = new global::System.Drawing.Point(360, 164);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new global::System.Drawing.Size(17, 12);
            this.lblFromTo.TabIndex = 29;
            this.lblFromTo.Text = "〜";
            this.lblFromTo.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbToYear
            // 
            this.cmbToYear.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToYear.FormattingEnabled = true;
            this.cmbToYear.Location = new global::System.Drawing.Point(383, 160);
            this.cmbToYear.Name = "cmbToYear";
            this.cmbToYear.Size = new global::System.Drawing.Size(64, 20);
            this.cmbToYear.TabIndex = 30;
            // 
            // lblToYear
            // 
            this.lblToYear.AutoSize = true;
            this.lblToYear.BackColor = global::System.Drawing.Color.White;
            this.lblToYear.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblToYear.Location = new global::System.Drawing.Point(453, 164);
            this.lblToYear.Name = "lblToYear";
            this.lblToYear.Size = new global::System.Drawing.Size(17, 12);
            this.lblToYear.TabIndex = 31;
            this.lblToYear.Text = "年";
            this.lblToYear.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbToMonth
            // 
            this.cmbToMonth.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToMonth.FormattingEnabled = true;
            this.cmbToMonth.Location = new global::System.Drawing.Point(476, 160);
            this.cmbToMonth.Name = "cmbToMonth";
            this.cmbToMonth.Size = new global::System.Drawing.Size(43, 20);
            this.cmbToMonth.TabIndex = 32;
            // 
            // lblToMonth
            // 
            this.lblToMonth.AutoSize = true;
            this.lblToMonth.BackColor = global::System.Drawing.Color.White;
            this.lblToMonth.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblToMonth.Location = new global::System.Drawing.Point(525, 164);
            this.lblToMonth.Name = "lblToMonth";
            this.lblToMonth.Size = new global::System.Drawing.Size(17, 12);
            this.lblToMonth.TabIndex = 33;
            this.lblToMonth.Text = "月";
            this.lblToMonth.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbToDay
            // 
            this.cmbToDay.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToDay.FormattingEnabled = true;
            this.cmbToDay.Location = new global::System.Drawing.Point(548, 160);
            this.cmbToDay.Name = "cmbToDay";
            this.cmbToDay.Size = new global::System.Drawing.Size(43, 20);
            this.cmbToDay.TabIndex = 34;
            // 
            // lblToDay
            // 
            this.lblToDay.AutoSize = true;
            this.lblToDay.BackColor = global::System.Drawing.Color.White;
            this.lblToDay.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblToDay.Location = new global::System.Drawing.Point(597, 164);
            this.lblToDay.Name = "lblToDay";
            this.lblToDay.Size = new global::System.Drawing.Size(17, 12);
            this.lblToDay.TabIndex = 35;
            this.lblToDay.Text = "日";
            this.lblToDay.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSaerch2
            // 
            this.pnlSaerch2.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.None));
            this.pnlSaerch2.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("pnlSaerch2.BackgroundImage")));
            this.pnlSaerch2.Controls.Add(this.btnExpand);
            this.pnlSaerch2.Location = new global::System.Drawing.Point(0, 0);
            this.pnlSaerch2.Name = "pnlSaerch2";
            this.pnlSaerch2.Size = new global::System.Drawing.Size(895, 40);
            this.pnlSaerch2.TabIndex = 163;
            // 
            // btnExpand
            // 
            this.btnExpand.BackColor = global::System.Drawing.Color.Transparent;
            this.btnExpand.Image = ((global::System.Drawing.Image)(resources.GetObject("btnExpand.Image")));
            this.btnExpand.ImageHover = ((global::System.Drawing.Image)(resources.GetObject("btnExpand.ImageHover")));
            this.btnExpand.ImageNormal = ((global::System.Drawing.Image)(resources.GetObject("btnExpand.ImageNormal")));
            this.btnExpand.Location = new global::System.Drawing.Point(860, 7);
            this.btnExpand.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new global::System.Drawing.Size(26, 26);
            this.btnExpand.TabIndex = 0;
            // 
            // btnCollapse
            // 
            this.btnCollapse.BackColor = global::System.Drawing.Color.Transparent;
            this.btnCollapse.Image = ((global::System.Drawing.Image)(resources.GetObject("btnCollapse.Image")));
            this.btnCollapse.ImageHover = ((global::System.Drawing.Image)(resources.GetObject("btnCollapse.ImageHover")));
            this.btnCollapse.ImageNormal = ((global::System.Drawing.Image)(resources.GetObject("btnCollapse.ImageNormal")));
            this.btnCollapse.Location = new global::System.Drawing.Point(860, 201);
            this.btnCollapse.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Size = new global::System.Drawing.Size(26, 26);
            this.btnCollapse.TabIndex = 37;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = global::System.Drawing.Color.Transparent;
            this.btnSearch.Image = ((global::System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageHover = ((global::System.Drawing.Image)(resources.GetObject("btnSearch.ImageHover")));
            this.btnSearch.ImageNormal = ((global::System.Drawing.Image)(resources.GetObject("btnSearch.ImageNormal")));
            this.btnSearch.Location = new global::System.Drawing.Point(378, 184);
            this.btnSearch.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new global::System.Drawing.Size(138, 43);
            this.btnSearch.TabIndex = 36;
            // 
            // FBSPROP0050_SearchBox
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblToDay);
            this.Controls.Add(this.cmbToDay);
            this.Controls.Add(this.lblToMonth);
            this.Controls.Add(this.lblToYear);
            this.Controls.Add(this.cmbToMonth);
            this.Controls.Add(this.cmbToYear);
            this.Controls.Add(this.lblFromDay);
            this.Controls.Add(this.cmbFromDay);
            this.Controls.Add(this.lblFromMonth);
            this.Controls.Add(this.lblFromYear);
            this.Controls.Add(this.cmbFromMonth);
            this.Controls.Add(this.cmbFromYear);
            this.Controls.Add(this.pnlSaerch2);
            this.Controls.Add(this.lblFromTo);
            this.Controls.Add(this.lblFromToDate);
            this.Controls.Add(this.cmbIdentitiyFileStatus);
            this.Controls.Add(this.lblIdentityFileStatus2);
            this.Controls.Add(this.lblIdentityFileStatus);
            this.Controls.Add(this.cmbMyNumberFileStatus);
            this.Controls.Add(this.lblMyNumberFileStatus2);
            this.Controls.Add(this.lblMyNumberFileStatus);
            this.Controls.Add(this.cmbMyNumberStatus);
            this.Controls.Add(this.lblMyNumberStatus);
            this.Controls.Add(this.cmbControlType);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtFirstNameKana);
            this.Controls.Add(this.txtLastNameKana);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.txtFirmstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.txtControlNumber);
            this.Controls.Add(this.lblControlNumber);
            this.Controls.Add(this.lblControlType);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCollapse);
            this.Name = "FBSPROP0050_SearchBox";
            this.Size = new global::System.Drawing.Size(895, 235);
            this.pnlSaerch2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FBSPROP0050_SearchBox()
            : base()
        {
            this.InitializeComponent();

            this.btnCollapse.Command += new global::Bratadex.Delegate.ButtonCommandHandler(this.btnCollapse_OnCommand);
            this.btnExpand.Command += new global::Bratadex.Delegate.ButtonCommandHandler(this.btnExpand_OnCommand);
            this.btnSearch.Command += new global::Bratadex.Delegate.ButtonCommandHandler(this.btnSearch_OnCommand);

            this.pnlSaerch2.Visible = false;
            this.cmbControlType.Items.Add("すべて");
            this.cmbControlType.Items.Add("従業員");
            this.cmbControlType.Items.Add("個人事業主");
            this.cmbControlType.SelectedIndex = 0;

            this.cmbMyNumberStatus.Items.Add("-");
            this.cmbMyNumberStatus.Items.Add("未登録");
            this.cmbMyNumberStatus.Items.Add("登録済み");
            this.cmbMyNumberStatus.SelectedIndex = 0;

            this.cmbMyNumberFileStatus.Items.Add("-");
            this.cmbMyNumberFileStatus.Items.Add("未登録");
            this.cmbMyNumberFileStatus.Items.Add("登録済み");
            this.cmbMyNumberFileStatus.SelectedIndex = 0;

            this.cmbIdentitiyFileStatus.Items.Add("-");
            this.cmbIdentitiyFileStatus.Items.Add("未登録");
            this.cmbIdentitiyFileStatus.Items.Add("登録済み");
            this.cmbIdentitiyFileStatus.SelectedIndex = 0;

            this.cmbFromYear.Items.Add("-");
            this.cmbToYear.Items.Add("-");
            DateTime now = DateTime.Now;
            for (int year = 2016; year <= now.Year; ++year)
            {
                this.cmbFromYear.Items.Add(string.Format("{0:D4}", year));
                this.cmbToYear.Items.Add(string.Format("{0:D4}", year));
            }
            this.cmbFromYear.SelectedIndex = 0;
            this.cmbToYear.SelectedIndex = 0;

            this.cmbFromMonth.Items.Add("-");
            this.cmbToMonth.Items.Add("-");
            for (int month = 0; month < 12; ++month)
            {
                this.cmbFromMonth.Items.Add(string.Format("{0:D2}", month + 1));
                this.cmbToMonth.Items.Add(string.Format("{0:D2}", month + 1));
            }
            this.cmbFromMonth.SelectedIndex = 0;
            this.cmbToMonth.SelectedIndex = 0;

            this.cmbFromDay.Items.Add("-");
            this.cmbToDay.Items.Add("-");
            for (int day = 0; day < 31; ++day)
            {
                this.cmbFromDay.Items.Add(string.Format("{0:D2}", day + 1));
                this.cmbToDay.Items.Add(string.Format("{0:D2}", day + 1));
            }
            this.cmbFromDay.SelectedIndex = 0;
            this.cmbToDay.SelectedIndex = 0;
        }

        #region Field Declarations
        private global::System.ComponentModel.Container components;
        private global::System.Windows.Forms.Label lblControlType;
        private global::System.Windows.Forms.ComboBox cmbControlType;
        private global::System.Windows.Forms.Label lblControlNumber;
        private global::System.Windows.Forms.TextBox txtControlNumber;
        private global::System.Windows.Forms.Label lblDepartment;
        private global::System.Windows.Forms.TextBox txtDepartment;
        private global::System.Windows.Forms.Label lblFullName;
        private BratadexPlaceholderTextBox txtLastName;
        private BratadexPlaceholderTextBox txtFirmstName;
        private global::System.Windows.Forms.Label lblFullNameKana;
        private BratadexPlaceholderTextBox txtLastNameKana;
        private BratadexPlaceholderTextBox txtFirstNameKana;
        private global::System.Windows.Forms.Label lblAddress;
        private global::System.Windows.Forms.TextBox txtAddress;
        private global::System.Windows.Forms.Label lblMyNumberStatus;
        private global::System.Windows.Forms.ComboBox cmbMyNumberStatus;
        private global::System.Windows.Forms.Label lblMyNumberFileStatus;
        private global::System.Windows.Forms.Label lblMyNumberFileStatus2;
        private global::System.Windows.Forms.ComboBox cmbMyNumberFileStatus;
        private global::System.Windows.Forms.Label lblIdentityFileStatus;
        private global::System.Windows.Forms.Label lblIdentityFileStatus2;
        private global::System.Windows.Forms.ComboBox cmbIdentitiyFileStatus;
        private global::System.Windows.Forms.Label lblFromToDate;
        private global::System.Windows.Forms.ComboBox cmbFromYear;
        private global::System.Windows.Forms.Label lblFromYear;
        private global::System.Windows.Forms.ComboBox cmbFromMonth;
        private global::System.Windows.Forms.Label lblFromMonth;
        private global::System.Windows.Forms.ComboBox cmbFromDay;
        private global::System.Windows.Forms.Label lblFromDay;
        private global::System.Windows.Forms.Label lblFromTo;
        private global::System.Windows.Forms.ComboBox cmbToYear;
        private global::System.Windows.Forms.Label lblToYear;
        private global::System.Windows.Forms.ComboBox cmbToMonth;
        private global::System.Windows.Forms.Label lblToMonth;
        private global::System.Windows.Forms.ComboBox cmbToDay;
        private global::System.Windows.Forms.Label lblToDay;
        private global::System.Windows.Forms.Panel pnlSaerch2;
        private global::VELRINIX.FBSPROP0050_ImageButton btnExpand;
        private global::VELRINIX.FBSPROP0050_ImageButton btnCollapse;
        private global::VELRINIX.FBSPROP0050_ImageButton btnSearch;
        #endregion

        /// <summary>
        /// Builds the query from the search fields and raises SearchEmployee. "すべて" and "-" leave
        /// a filter out (-1, null). A registration date that is partly chosen or not a calendar date
        /// raises error 109 with the name of the date, an end before the start error 110; neither
        /// searches.
        /// </summary>
        protected void btnSearch_OnCommand(System.Object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            global::Bratadex.Query.CEmployee query = new global::Bratadex.Query.CEmployee();
            string strFromDate = null;
            string strToDate = null;

            if (Module1.CheckDate(cmbFromYear, cmbFromMonth, cmbFromDay))
            {
                strFromDate = string.Format("{0}/{1}/{2}", cmbFromYear.Text, cmbFromMonth.Text, cmbFromDay.Text);
            }
            else if (cmbFromYear.SelectedIndex != 0 || cmbFromMonth.SelectedIndex != 0 || cmbFromDay.SelectedIndex != 0)
            {
                this.raise_VELRINIXMessageCode(this, new global::Bratadex.EventArgs.CFBSErrorEventArgs(109, "開始日"));
                return;
            }
            if (Module1.CheckDate(cmbToYear, cmbToMonth, cmbToDay))
            {
                strToDate = string.Format("{0}/{1}/{2}", cmbToYear.Text, cmbToMonth.Text, cmbToDay.Text);
            }
            else if (cmbToYear.SelectedIndex != 0 || cmbToMonth.SelectedIndex != 0 || cmbToDay.SelectedIndex != 0)
            {
                this.raise_VELRINIXMessageCode(this, new global::Bratadex.EventArgs.CFBSErrorEventArgs(109, "終了日"));
                return;
            }
            // The dates are zero-padded, so their strings compare in calendar order.
            if (strFromDate != null && strToDate != null && string.CompareOrdinal(strToDate, strFromDate) < 0)
            {
                this.raise_VELRINIXMessageCode(this, new global::Bratadex.EventArgs.CFBSErrorEventArgs(110, null));
                return;
            }

            query.ControlType = this.cmbControlType.SelectedIndex - 1;
            query.ControlNumber = this.txtControlNumber.Text;
            query.Department = this.txtDepartment.Text;
            query.LastName = ((global::System.Windows.Forms.TextBox)this.txtLastName).Text;
            query.FirstName = ((global::System.Windows.Forms.TextBox)this.txtFirmstName).Text;
            query.LastNameKana = ((global::System.Windows.Forms.TextBox)this.txtLastNameKana).Text;
            query.FirstNameKana = ((global::System.Windows.Forms.TextBox)this.txtFirstNameKana).Text;
            query.Address = this.txtAddress.Text;
            query.MyNumberStatus = this.cmbMyNumberStatus.SelectedIndex - 1;
            query.MyNumberFile = this.cmbMyNumberFileStatus.SelectedIndex - 1;
            query.IdentityFile = this.cmbIdentitiyFileStatus.SelectedIndex - 1;
            query.MyNumberDateFrom = strFromDate;
            query.MyNumberDateTo = strToDate;

            this.raise_SearchEmployee(this, new global::Bratadex.EventArgs.CSearchEmployeeEventArgs(query));
        }
    }
}
