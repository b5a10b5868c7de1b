namespace VELRINIX
{
    public class FBSPROP0220 : VELRINIXExForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.PictureBox picWhiteBack;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picAttention;
        private System.Windows.Forms.Label lblAttention1;
        private System.Windows.Forms.Label lblAttention2;
        private System.Windows.Forms.Label lblAttention3;
        private System.Windows.Forms.Label lblAttention4;
        private System.Windows.Forms.Label lblAttention42;
        private System.Windows.Forms.Label lblAttention5;
        private System.Windows.Forms.Label lblAttention6;
        private System.Windows.Forms.Label lblAttention7;
        private System.Windows.Forms.Label lblAttention72;
        private System.Windows.Forms.Label lblAttention8;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private FBSPROP0050_ImageButton btnSelectFromPc;
        private FBSPROP0050_ImageButton btnNext;
        private FBSPROP0050_ImageButton btnBack;

        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXExForm m_frmBackTo = null;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public bool Show1(
            string strSessionId, 
            string strTerminalAuthId, 
            VELRINIXExForm frmBackTo
            )
        {
            bool bRet = false;

            if( string.IsNullOrEmpty( strSessionId ) == true )
            {
                return bRet;
            }
            if( frmBackTo != null )
            {
                m_frmBackTo = frmBackTo;    // 戻る先の画面を記憶するために設定
            }
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            if( frmBackTo != null && frmBackTo.IsDisposed == false )
            {
                setLocation( Location = frmBackTo.Location ); // 元画面に原因がある場合に場所がおかしくならないように
            }

            this.Show();
            this.Activate();
            this.ActiveControl = null;

            return bRet = true;
        }

        /// <summary>
        /// Loadイベントです。
        /// </summary>
        private void Form_Load(
            object sender,
            System.EventArgs e
            )
        {
        }

        /// <summary>
        /// Commandイベントです。
        /// </summary>
        private void btnBack_OnCommand(
            object sender,
            Bratadex.EventArgs.CButtonCommandEventArgs e
            )
        {
            this.Hide();    // 自分を表示させなくする

            if( m_frmBackTo != null && m_frmBackTo.IsDisposed == false )
            {
                m_frmBackTo.setLocation( Location );    // 自分（子画面）の位置を現在の親画面にセットして、
                m_frmBackTo.Location = Location;        // 親画面の位置をComponentModel側でセットした場所に戻して、

                m_frmBackTo.Show();     // 親を表示する
                m_frmBackTo.Activate();
            }
        }

        /// <summary>
        /// Commandイベントです。
        /// </summary>
        private void btnNext_OnCommand(
            object sender,
            Bratadex.EventArgs.CButtonCommandEventArgs e
            )
        {
            System.IO.FileStream fileStream = null;
            System.IO.TextReader textReader = null;
            string strLine = null;
            int iLines = 0;
            FBSPROP0221 form = null;

            try
            {
                fileStream = new System.IO.FileStream(
                    txtFile.Text,
                    System.IO.FileMode.Open,
                    System.IO.FileAccess.Read,
                    System.IO.FileShare.ReadWrite
                    );

                textReader = new System.IO.StreamReader(fileStream);

                while (textReader.Peek() >= 0)
                {
                    strLine = textReader.ReadLine();
                    if (string.IsNullOrEmpty(strLine.Trim()) == false) { iLines++; } // 空行ではない
                }

                textReader.Close();
                fileStream.Close();
            }
            catch (System.IO.FileNotFoundException)
            {
                Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ217, null);  //ファイルが存在しません。
                return;
            }
            catch (System.IO.IOException)
            {
                Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ203, null);  //入出力処理でエラーが発生しました。
                return;
            }

            if (iLines == 0)
            {
                Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP112, null);  // 空ファイルの場合はエラーを返す
            }
            else
            {
                this.Hide();                // 自分を表示させなくする
                form = new FBSPROP0221();   // CSVファイルフォーマット入力画面へ
                if (form.Show1(
                        m_strSessionId
                        , m_strTerminalAuthId
                        , txtFile.Text
                        , iLines
                        , this
                    ) == false)
                {
                    Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);  // ウィンドウの描画処理の呼び出しに失敗しました。
                }
            }
        }

        /// <summary>
        /// Commandイベントです。
        /// </summary>
        private void btnSelectFromPc_OnCommand(
            object sender,
            Bratadex.EventArgs.CButtonCommandEventArgs e
            )
        {
            // ファイル選択ダイアログ生成
            System.Windows.Forms.OpenFileDialog dialog = null;
            string tFileName = null;
            dialog = new System.Windows.Forms.OpenFileDialog();
            // ファイル選択ダイアログにフィルタとタイトルを設定する
            dialog.Filter = "CSV ファイル(*.csv)|*.csv";
            dialog.Title = "ファイルを選択してください";

            // ファイル選択ダイアログを表示する
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return; // 中断する場合
            }

            // ファイル名・前後のスペースを削除してテキストボックスに設定
            tFileName = dialog.FileName;    // ファイル名
            if (0 < tFileName.Length)
            {
                txtFile.Text = tFileName.Trim(new char[] { ' ' });
                btnNext.Enabled = true; // 次へボタン有効化
            }

        }

        /// <summary>
        /// TextChangedイベントです。
        /// </summary>
        private void txtFile_OnTextChanged(
            object sender,
            System.EventArgs e
            )
        {
            if (string.IsNullOrEmpty(txtFile.Text) == true)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// セッションIDを取得、設定します。
        /// （戻ってきたときのため）
        /// </summary>
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        /// <summary>
        /// ターミナル認証IDを取得、設定します。
        /// （戻ってきたときのため）
        /// </summary>
        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        /// <summary>
        /// 戻る先を記憶しておくために、親画面外のForm（VELRINIXExForm）を取得、設定します。
        /// （戻ってきたときのため）
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get { return m_frmBackTo; }
            set { m_frmBackTo = value; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FBSPROP0220()
        {
            bool f = false;
            try
            {
                m_strSessionId = null;
                m_strTerminalAuthId = null;

                // WindowsFormsデザイナーでのサポートに必要です。
                InitializeComponent();

                // デリゲートを設定
                this.Load += new System.EventHandler( this.Form_Load );

                this.btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler( this.btnBack_OnCommand );
                this.btnNext.Command += new Bratadex.Delegate.ButtonCommandHandler( this.btnNext_OnCommand );
                this.btnSelectFromPc.Command += new Bratadex.Delegate.ButtonCommandHandler( this.btnSelectFromPc_OnCommand );

                this.txtFile.TextChanged += new System.EventHandler( this.txtFile_OnTextChanged );

                f = true;
            }
            finally
            {
                if( f == false )
                {
                    // コンストラクタに失敗すると デストラクタが呼ばれないため、
                    // ここで後始末が必要。
                    base.Dispose( true );
                }
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        private void DisposeComponents()
        {
            if( this.components != null )
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// 使用されているリソースを解放します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0220));
            this.picWhiteBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention1 = new System.Windows.Forms.Label();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.lblAttention3 = new System.Windows.Forms.Label();
            this.lblAttention4 = new System.Windows.Forms.Label();
            this.lblAttention42 = new System.Windows.Forms.Label();
            this.lblAttention5 = new System.Windows.Forms.Label();
            this.lblAttention6 = new System.Windows.Forms.Label();
            this.lblAttention7 = new System.Windows.Forms.Label();
            this.lblAttention72 = new System.Windows.Forms.Label();
            this.lblAttention8 = new System.Windows.Forms.Label();
            this.btnSelectFromPc = new VELRINIX.FBSPROP0050_ImageButton();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnNext = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnBack = new VELRINIX.FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
            this.picWhiteBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // picWhiteBack
            // 
            this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.picAttention);
            this.picWhiteBack.Controls.Add(this.lblAttention1);
            this.picWhiteBack.Controls.Add(this.lblAttention2);
            this.picWhiteBack.Controls.Add(this.lblAttention3);
            this.picWhiteBack.Controls.Add(this.lblAttention4);
            this.picWhiteBack.Controls.Add(this.lblAttention42);
            this.picWhiteBack.Controls.Add(this.lblAttention5);
            this.picWhiteBack.Controls.Add(this.lblAttention6);
            this.picWhiteBack.Controls.Add(this.lblAttention7);
            this.picWhiteBack.Controls.Add(this.lblAttention72);
            this.picWhiteBack.Controls.Add(this.lblAttention8);
            this.picWhiteBack.Location = new System.Drawing.Point(64, 100);
            this.picWhiteBack.Name = "picWhiteBack";
            this.picWhiteBack.Size = new System.Drawing.Size(816, 310);
            this.picWhiteBack.TabIndex = 96;
            this.picWhiteBack.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(203, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "従業員・個人事業主情報　新規登録";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 130);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 107;
            this.picAttention.TabStop = false;
            // 
            // lblAttention1
            // 
            this.lblAttention1.AutoSize = true;
            this.lblAttention1.BackColor = System.Drawing.Color.White;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(61, 40);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.Size = new System.Drawing.Size(388, 12);
            this.lblAttention1.TabIndex = 1;
            this.lblAttention1.Text = "※データ取り込み対象は1行目からとなり、最大5000行まで取り込みが可能です。";
            this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttention1.Click += new System.EventHandler(this.lblAttention1_Click);
            // 
            // lblAttention2
            // 
            this.lblAttention2.AutoSize = true;
            this.lblAttention2.BackColor = System.Drawing.Color.White;
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(61, 58);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(284, 12);
            this.lblAttention2.TabIndex = 2;
            this.lblAttention2.Text = "※取り込みが可能なファイル形式は「CSV」形式となります。";
            this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention3
            // 
            this.lblAttention3.AutoSize = true;
            this.lblAttention3.BackColor = System.Drawing.Color.White;
            this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention3.ForeColor = System.Drawing.Color.Red;
            this.lblAttention3.Location = new System.Drawing.Point(61, 76);
            this.lblAttention3.Name = "lblAttention3";
            this.lblAttention3.Size = new System.Drawing.Size(279, 12);
            this.lblAttention3.TabIndex = 108;
            this.lblAttention3.Text = "※従業員・個人事業主は、最大10000件登録可能です。";
            this.lblAttention3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention4
            // 
            this.lblAttention4.AutoSize = true;
            this.lblAttention4.BackColor = System.Drawing.Color.White;
            this.lblAttention4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention4.ForeColor = System.Drawing.Color.Red;
            this.lblAttention4.Location = new System.Drawing.Point(61, 94);
            this.lblAttention4.Name = "lblAttention4";
            this.lblAttention4.Size = new System.Drawing.Size(278, 12);
            this.lblAttention4.TabIndex = 3;
            this.lblAttention4.Text = "※CSVファイルの記載内容（順序等）は以下のとおりです。";
            this.lblAttention4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention42
            // 
            this.lblAttention42.AutoSize = true;
            this.lblAttention42.BackColor = System.Drawing.Color.White;
            this.lblAttention42.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention42.ForeColor = System.Drawing.Color.Red;
            this.lblAttention42.Location = new System.Drawing.Point(61, 120);
            this.lblAttention42.Name = "lblAttention42";
            this.lblAttention42.Size = new System.Drawing.Size(563, 12);
            this.lblAttention42.TabIndex = 4;
            this.lblAttention42.Text = "　　区分,管理番号,部署,氏名（姓）,氏名（名）,氏名カナ（セイ）,氏名カナ（メイ）,個人番号,メールアドレス,住所,生年月日";
            this.lblAttention42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention5
            // 
            this.lblAttention5.AutoSize = true;
            this.lblAttention5.BackColor = System.Drawing.Color.White;
            this.lblAttention5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention5.ForeColor = System.Drawing.Color.Red;
            this.lblAttention5.Location = new System.Drawing.Point(61, 148);
            this.lblAttention5.Name = "lblAttention5";
            this.lblAttention5.Size = new System.Drawing.Size(418, 12);
            this.lblAttention5.TabIndex = 5;
            this.lblAttention5.Text = "※「区分」には、従業員の場合には「1」、個人事業主の場合には「2」を設定してください。";
            this.lblAttention5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention6
            // 
            this.lblAttention6.AutoSize = true;
            this.lblAttention6.BackColor = System.Drawing.Color.White;
            this.lblAttention6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention6.ForeColor = System.Drawing.Color.Red;
            this.lblAttention6.Location = new System.Drawing.Point(61, 166);
            this.lblAttention6.Name = "lblAttention6";
            this.lblAttention6.Size = new System.Drawing.Size(364, 12);
            this.lblAttention6.TabIndex = 6;
            this.lblAttention6.Text = "※「生年月日」は、半角スラッシュ区切りで指定してください。（例：1980/1/1）";
            this.lblAttention6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention7
            // 
            this.lblAttention7.AutoSize = true;
            this.lblAttention7.BackColor = System.Drawing.Color.White;
            this.lblAttention7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention7.ForeColor = System.Drawing.Color.Red;
            this.lblAttention7.Location = new System.Drawing.Point(61, 184);
            this.lblAttention7.Name = "lblAttention7";
            this.lblAttention7.Size = new System.Drawing.Size(404, 12);
            this.lblAttention7.TabIndex = 7;
            this.lblAttention7.Text = "※扶養家族を登録する場合（従業員の場合のみ）は下記を同じ行に追加してください";
            this.lblAttention7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention72
            // 
            this.lblAttention72.AutoSize = true;
            this.lblAttention72.BackColor = System.Drawing.Color.White;
            this.lblAttention72.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention72.ForeColor = System.Drawing.Color.Red;
            this.lblAttention72.Location = new System.Drawing.Point(61, 210);
            this.lblAttention72.Name = "lblAttention72";
            this.lblAttention72.Size = new System.Drawing.Size(506, 12);
            this.lblAttention72.TabIndex = 8;
            this.lblAttention72.Text = "　　【以降扶養家族分繰り返し】氏名（姓）,氏名（名）,氏名カナ（セイ）,氏名カナ（メイ）,個人番号,生年月日";
            this.lblAttention72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttention8
            // 
            this.lblAttention8.AutoSize = true;
            this.lblAttention8.BackColor = System.Drawing.Color.White;
            this.lblAttention8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention8.ForeColor = System.Drawing.Color.Red;
            this.lblAttention8.Location = new System.Drawing.Point(61, 238);
            this.lblAttention8.Name = "lblAttention8";
            this.lblAttention8.Size = new System.Drawing.Size(331, 12);
            this.lblAttention8.TabIndex = 109;
            this.lblAttention8.Text = "※従業員1人につき、扶養家族情報は最大10件まで指定可能です。";
            this.lblAttention8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectFromPc
            // 
            this.btnSelectFromPc.BackColor = System.Drawing.Color.White;
            this.btnSelectFromPc.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFromPc.Image")));
            this.btnSelectFromPc.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnSelectFromPc.ImageHover")));
            this.btnSelectFromPc.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSelectFromPc.ImageNormal")));
            this.btnSelectFromPc.Location = new System.Drawing.Point(676, 360);
            this.btnSelectFromPc.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFromPc.Name = "btnSelectFromPc";
            this.btnSelectFromPc.Size = new System.Drawing.Size(108, 30);
            this.btnSelectFromPc.TabIndex = 11;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.BackColor = System.Drawing.Color.White;
            this.lblFile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFile.Location = new System.Drawing.Point(144, 369);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(68, 12);
            this.lblFile.TabIndex = 9;
            this.lblFile.Text = "CSVファイル：";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFile
            // 
            this.txtFile.BackColor = System.Drawing.Color.White;
            this.txtFile.Location = new System.Drawing.Point(240, 366);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(416, 19);
            this.txtFile.TabIndex = 10;
            this.txtFile.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Enabled = false;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageHover")));
            this.btnNext.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageNormal")));
            this.btnNext.Location = new System.Drawing.Point(744, 414);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 13;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
            this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
            this.btnBack.Location = new System.Drawing.Point(60, 414);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 12;
            // 
            // FBSPROP0220
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSelectFromPc);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.picWhiteBack);
            this.Name = "FBSPROP0220";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
            this.picWhiteBack.ResumeLayout(false);
            this.picWhiteBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void lblAttention1_Click(System.Object sender, System.EventArgs e)
        {

        }
    }
}
