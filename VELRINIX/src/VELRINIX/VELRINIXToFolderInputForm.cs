/*
 * Asks for the name of the backup destination folder. On Load, bwFileDetail fills the box with the
 * stored folder name or, failing that, the machine name, and Next is enabled only while text is
 * present. Next validates the trimmed name and starts bwCreateFolder; on success this form either
 * opens a VELRINIXFromFolderInputForm and hides itself, or closes. The child's close handler hands
 * the position back and decides whether this form reappears or closes too.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VELRINIX
{
	/// <summary>
	/// VELRINIXToFolderInputForm ÇÃäTóvÇÃê‡ñæÇ≈Ç∑ÅB
	/// </summary>
	public partial class VELRINIXToFolderInputForm : VELRINIXExForm
	{
		private VELRINIXLabel label1;
		private VELRINIXLabel label2;
		private System.Windows.Forms.TextBox txtFolderName;
		private System.ComponentModel.BackgroundWorker bwCreateFolder;
		private System.ComponentModel.BackgroundWorker bwFileDetail;
		private VELRINIXImageButton btnNext;
		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXImageButton btnSkip;
		/// <summary>
		/// ïKóvÇ»ÉfÉUÉCÉiÇ≈Ç∑ÅB
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Native file detail record read when bwFileDetail completes and freed with delete in
		/// uninitMemberVariable; when it is null, the name box is left empty.
		/// </summary>
		private unsafe FileData* m_p_cToFolderFileData;
		private String m_p_sToFolderId;
		/// <summary>
		/// Only one child form exists at a time: openFromFolderInputForm creates it only while this
		/// is null, and both close paths dispose it and reset it to null.
		/// </summary>
		private VELRINIXFromFolderInputForm m_p_cFromFolderInputForm;

		public unsafe VELRINIXToFolderInputForm()
		{
			//
			// Windows íHframe Deæéw,fü OfzOsvðXp
			//
			//
			// InitializeComponent() ðÄo µ·éÌÈÄ ¾adãÉñRXgN^R[hÇÁàC
			//
			try
			{
				InitializeComponent();

				this.m_p_cToFolderFileData = null;
				this.m_p_sToFolderId = null;
				this.m_p_cFromFolderInputForm = null;
				
				// Group number read by the VELRINIXExForm base. Keep it as it is.
				m_iFormGroup = 1;
		
				this.btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				this.btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
				this.btnSkip.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSkip.png"));
				this.btnSkip.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSkipOver.png"));
			}
			catch (Exception)
			{
				// Releases whatever InitializeComponent or the bitmap loads had already built,
				// then rethrows so the caller sees the original error.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// égópÇ≥ÇÍÇƒÇ¢ÇÈÉäÉ\Å[ÉXÇÉNÉäÅ[ÉìÉAÉbÉvÇµÇ‹Ç∑ÅB
		/// </summary>
		unsafe private void uninitMemberVariable()
		{
			IDisposable disp;

			if(this.m_p_cToFolderFileData != null){
				/* îjä¸èàóù */
				delete(this.m_p_cToFolderFileData, 1);
				this.m_p_cToFolderFileData = null;
			}

			if (this.m_p_sToFolderId != null){
				this.m_p_sToFolderId = null;
			}

			if( components != null ){
				disp = components as IDisposable;
				if(disp != null){
					disp.Dispose();
				}
			}
		}

		#region Windows Form ÉfÉUÉCÉiÇ≈ê∂ê¨Ç≥ÇÍÇΩÉRÅ[Éh

		/// <summary>
		/// ÉfÉUÉCÉi ÉTÉ|Å[ÉgÇ…ïKóvÇ»ÉÅÉ\ÉbÉhÇ≈Ç∑ÅBÅiÇ±ÇÃÉÅÉ\ÉbÉhÇÃì‡óeÇ
		/// ÉRÅ[Éhï“èWÉGÉfÉBÉ^Ç≈ïœçXÇÌÇ»Ç¢Ç≈Ç≠ÇæÇ≥Ç¢ÅB
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VELRINIXToFolderInputForm));
            this.label1 = new VELRINIX.VELRINIXLabel();
            this.label2 = new VELRINIX.VELRINIXLabel();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.bwCreateFolder = new System.ComponentModel.BackgroundWorker();
            this.bwFileDetail = new System.ComponentModel.BackgroundWorker();
            this.btnNext = new VELRINIX.VELRINIXImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSkip = new VELRINIX.VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(94, 147);
            this.label1.Name = "label1";
            this.label1.ReadOnly = true;
            this.label1.Size = new System.Drawing.Size(480, 14);
            this.label1.TabIndex = 0;
            this.label1.TabStop = false;
            this.label1.Text = "バックアップ先のフォルダ名を入力してください。";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(94, 213);
            this.label2.Name = "label2";
            this.label2.ReadOnly = true;
            this.label2.Size = new System.Drawing.Size(357, 12);
            this.label2.TabIndex = 1;
            this.label2.TabStop = false;
            this.label2.Text = "例）仕事用ノートパソコン、家庭用パソコン等";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFolderName.Location = new System.Drawing.Point(94, 179);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(490, 19);
            this.txtFolderName.TabIndex = 2;
            this.txtFolderName.TextChanged += new System.EventHandler(this.txtFolderName_TextChanged);
            // 
            // bwCreateFolder
            // 
            this.bwCreateFolder.WorkerReportsProgress = true;
            this.bwCreateFolder.WorkerSupportsCancellation = true;
            this.bwCreateFolder.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCreateFolder_DoWork);
            this.bwCreateFolder.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCreateFolder_ProgressChanged);
            this.bwCreateFolder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCreateFolder_RunWorkerCompleted);
            // 
            // bwFileDetail
            // 
            this.bwFileDetail.WorkerReportsProgress = true;
            this.bwFileDetail.WorkerSupportsCancellation = true;
            this.bwFileDetail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileDetail_DoWork);
            this.bwFileDetail.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFileDetail_ProgressChanged);
            this.bwFileDetail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileDetail_RunWorkerCompleted);
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Enabled = false;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(476, 259);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 53;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(64, 125);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 54;
            this.pictureBox1.TabStop = false;
            // 
            // btnSkip
            // 
            this.btnSkip.AutoSize = true;
            this.btnSkip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSkip.BackColor = System.Drawing.Color.Transparent;
            this.btnSkip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSkip.FlatAppearance.BorderSize = 0;
            this.btnSkip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSkip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSkip.Image = ((System.Drawing.Image)(resources.GetObject("btnSkip.Image")));
            this.btnSkip.Location = new System.Drawing.Point(332, 259);
            this.btnSkip.Margin = new System.Windows.Forms.Padding(0);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(138, 43);
            this.btnSkip.TabIndex = 52;
            this.btnSkip.UseVisualStyleBackColor = false;
            this.btnSkip.Visible = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // VELRINIXToFolderInputForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtFolderName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "VELRINIXToFolderInputForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXToFolderInput_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXToFolderInputForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		unsafe private void VELRINIXToFolderInputForm_Load(object sender, System.EventArgs e)
		{
			int ret;

			// dispScreen only starts the background load and returns 0, so the name is filled in
			// later by the bwFileDetail handlers.
			ret = dispScreen();
			if(0 != ret){
				if((ret != 9006) || (*this.m_p_bForceLogout != true)){
					VELRINIXCommon.displayError(ret);
				}
				if(ret == 9006){
					closeSelf(true, 5);
				}else if(ret == 1132){
					closeSelf(true, 5);
				}else if(ret == 1133){
					closeSelf(true, 5);
				}
			}else{
				//ÉoÉbÉNÉAÉbÉvê›íËÇÃÉAÉNÉZÉXÉIÉuÉWÉFÉNÉgånÇ Ç∑ÉXÉLÉbÉv
				if ((this.m_p_cBackupSettings != null) && (!(this.m_p_cBackupSettings->isEmptyData()))) {
					this.btnSkip.Visible = true;
				}
			}
		}

		unsafe private void VELRINIXToFolderInput_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// CancelAsync only requests a stop. A worker that finishes afterwards still raises
			// RunWorkerCompleted, and those handlers return early once the form is disposed.
			if ( null != this.bwCreateFolder ){
				if ( this.bwCreateFolder.IsBusy ){
					this.bwCreateFolder.CancelAsync();
				} 
			}
			if ( null != this.bwFileDetail ){
				if ( this.bwFileDetail.IsBusy ){
					this.bwFileDetail.CancelAsync();
				} 
			}

		    closeFromFolderInputForm();
			
		}
		
		unsafe private void txtFolderName_TextChanged(object sender, System.EventArgs e)
		{
			// Text set by the worker handlers also passes through here, so a filled-in default
			// name enables Next without any typing.
			if(0 < this.txtFolderName.Text.Length){
				this.btnNext.Enabled = true;
			}else{
				this.btnNext.Enabled =false;
			}
		}

		unsafe private void btnNext_Click(object sender, System.EventArgs e)
		{
			int ret;

			// Trimming first turns a name made only of spaces into an empty one, which is rejected
			// silently below. The assignment also raises TextChanged, which disables Next in that
			// case.
			this.txtFolderName.Text = this.txtFolderName.Text.Trim();

			// The checks run in this order and the first match wins, so a running backup reports
			// 1011 even for an empty name. For example, "  .work " trims to ".work" and gives
			// 1013, and "a/b" gives 1012.
			if((this.m_p_cBackupManagement != null) && (this.m_p_cBackupManagement.checkBackupExec() == true)){
				// ÉoÉbÉNÉAÉbÉvé¿çsíÜ
				ret = 1011;
			}
			else if (this.txtFolderName.Text.Length < 1)
			{
				return;
			}
			else if (this.txtFolderName.Text.Length > 255)
			{
				ret = 1014;
			}
			else if (Regex.IsMatch(this.txtFolderName.Text, @"^[.]"))
			{
				ret = 1013;
			}
			else if (Regex.IsMatch(this.txtFolderName.Text, @"[\\/:*?""<>|]"))
			{
				ret = 1012;
			}
			else
			{
				this.btnNext.Enabled =false;
			
				asyncCreateFolder();
				return;
			}

			if((ret != 9006) || (*this.m_p_bForceLogout != true)){
				VELRINIXCommon.displayError(ret);
			}
			if(ret == 9006){
				closeSelf(true, 5);
			}else if(ret == 1132){
				closeSelf(true, 5);
			}else if(ret == 1133){
				closeSelf(true, 5);
			}
		}
		
		/* ÉoÉbÉNÉOÉâÉEÉìÉhéÊìæÉCÉxÉìÉgÉnÉìÉhÉâ */
		unsafe private void bwFileDetail_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			Object[] objects;

			if ( this.IsDisposed )
			{
				return;
			}

			// UserState must be an object array whose first element is a boxed int; a value of -1
			// there puts the machine name into the box.
			objects = (Object[])e.UserState;
	
			if(-1 == (int)objects[0]){
				this.txtFolderName.Text = Environment.MachineName;
			}
		}
	
		unsafe private void bwFileDetail_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			int iRet;

			if ( this.IsDisposed )
			{
				return;
			}

			if ( e.Error != null )
			{
				// The error code travels as the exception's message text and is parsed back into
				// an int here.
				iRet = Convert.ToInt32(e.Error.Message);

				if((iRet != 9006) || (*this.m_p_bForceLogout != true)){
					VELRINIXCommon.displayError(iRet);
				}
				if(iRet == 9006){
					closeSelf(true, 5);
				}else if(iRet == 1132){
					closeSelf(true, 5);
				}else if(iRet == 1133){
					closeSelf(true, 5);
				}
			}
			else
			{
				if ( !e.Cancelled )
				{
					// í èÌèIóπ
					unsafe{
						if(this.m_p_cToFolderFileData != null){
							this.txtFolderName.Text = new String(get_cFileData_stFileDetail_m_sFolderName(this.m_p_cToFolderFileData));
						}else{
							this.txtFolderName.Text = "";
						}
					}
				}

				// This is also reached for cancelled runs, so whenever no error occurred an empty
				// box ends up holding the machine name.
				if(1 > this.txtFolderName.Text.Length){
					this.txtFolderName.Text = Environment.MachineName;
				}
			}
		}
		
		/* ÉoÉbÉNÉOÉâÉEÉìÉhâêÏê¨ÉCÉxÉìÉgÉnÉìÉhÉâ */
		unsafe private void bwCreateFolder_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if ( this.IsDisposed )
			{
				return;
			}
		}
	
		unsafe private void bwCreateFolder_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			int iRet;

			if ( this.IsDisposed )
			{
				return;
			}

			if ( e.Error != null )
			{
				iRet = Convert.ToInt32(e.Error.Message);

				if((iRet != 9006) || (*this.m_p_bForceLogout != true)){
					VELRINIXCommon.displayError(iRet);
				}
				if(iRet == 9006){
					closeSelf(true, 5);
				}else if(iRet == 1132){
					closeSelf(true, 5);
				}else if(iRet == 1133){
					closeSelf(true, 5);
				}else if(iRet == 1135){
					unsafe {
						if ((this.m_p_cBackupSettings == null) || (this.m_p_cBackupSettings->isEmptyData() == false)) {
							/* Äìå©ñgéûâÊñ ñ≥éã, åàíËâÊñ \é¶ */
							closeSelf(true, 5);
						}
					}
				}
			}
			else if ( !e.Cancelled )
			{
				// í èÌèIóπ

				unsafe{
					// With settings absent or holding data, the flow moves on to the source folder
					// form and this form is hidden rather than closed, so it can be shown again.
					// Empty settings end the dialog with closeSelf(false).
					if((this.m_p_cBackupSettings == null) || (this.m_p_cBackupSettings->isEmptyData() == false)){
						/* Äìå©ñgéûâÊñ ñ≥éã, åàíËâÊñ \é¶ */
						openFromFolderInputForm();
						hideSelf();
					}else{
						closeSelf(false);
					}
				}
			}
			
			// Runs after errors, cancellation and success alike, and turns back on the button that
			// btnNext_Click disabled.
			this.btnNext.Enabled = true;
		}

		/**
		 * Å°Å°Å°dispScreen()
		 * âÊñ ï\é¶èàóù
		 *
		 * @param	ÇÀÇµ
		 *
		 * @retval	VELRINIXDefineÇ≈íËã`ÇµÇƒÇ¢ÇÈí èÌèIóπÇ‹ÇΩÇÕÉGÉâÅ[É^
		 *          ÅiFBSR_OK Ç‹ÇΩÇÕ FBSE_XXXXÅj
		 */
		private int dispScreen()
		{
			int retForm;

			retForm = 0;

			/* åãâ ÅFOK = 0 */
			asyncLoadFileDetail();

			retForm = 0;
		
			return retForm;
		}

		/**
		 * Å°Å°Å°asyncLoadFileDetail()
		 * ÉXÉåÉbÉhã§óLïœêîé¿çsÉvÉçÉZÉXÇÇ»ÇµÇ‹Ç∑ÅB
		 */
		private void asyncLoadFileDetail()
		{
			if ( bwFileDetail.IsBusy )
			{
				// é¿çsíÜÇ»ÇÁÉXÉãÅ[
				return;
			}

			bwFileDetail.RunWorkerAsync();
		}

		/**
		 * Å°Å°Å°asyncCreateFolder()
		 * ÉXÉåÉbÉhã§óLïœêîé¿çsÉvÉçÉZÉXÇÇ»ÇµÇ‹Ç∑ÅB
		 */
		private void asyncCreateFolder()
		{
			if ( bwCreateFolder.IsBusy )
			{
				// é¿çsíÜÇ»ÇÁÉXÉãÅ[
				return;
			}

			bwCreateFolder.RunWorkerAsync();
		}

		/// <summary>
		/// From ÉtÉHÉãÉ_É^ÉuÉIÉuÉWÉFÉNÉgÇê∂ê¨Ç∑ÇÈ
		/// </summary>
		unsafe private void openFromFolderInputForm()
		{
			if (this.m_p_cFromFolderInputForm == null)
			{
				this.m_p_cFromFolderInputForm = new VELRINIXFromFolderInputForm();
				this.m_p_cFromFolderInputForm.FormClosed += new FormClosedEventHandler(closedFromFolderInputForm);

				// Passes this form's location and each value it holds from the base form on to the
				// child before showing it.
				this.m_p_cFromFolderInputForm.setLocation(this.m_pointLocation);
				this.m_p_cFromFolderInputForm.setLoginData(this.m_p_cLoginData);
				this.m_p_cFromFolderInputForm.setBackupSettings(this.m_p_cBackupSettings);
				this.m_p_cFromFolderInputForm.setWidgetSettings(this.m_p_cWidgetSettings);
				this.m_p_cFromFolderInputForm.setNoticeSettings(this.m_p_cNoticeSettings);
				this.m_p_cFromFolderInputForm.setConnectSettings(this.m_p_cConnectSettings);
				this.m_p_cFromFolderInputForm.setActiveTime(this.m_p_cActiveTime);
				this.m_p_cFromFolderInputForm.setClientData(this.m_p_cClientData);
				this.m_p_cFromFolderInputForm.setForceLogout(this.m_p_bForceLogout);
				// The destination folder id is passed on only when backup settings are absent or
				// already hold data.
				if ((this.m_p_cBackupSettings == null) || (this.m_p_cBackupSettings->isEmptyData() == false)) {
					this.m_p_cFromFolderInputForm.setToFolderId(this.m_p_sToFolderId);
				}
				this.m_p_cFromFolderInputForm.showSelf();
			}
		}

		/// <summary>
		/// From ÉtÉHÉãÉ_É^ÉuÉIÉuÉWÉFÉNÉgÇä÷Ç∂ÇÈ
		/// </summary>
		private void closeFromFolderInputForm()
		{
			if (this.m_p_cFromFolderInputForm != null)
			{
				// closeSelf may raise the child's FormClosed, whose handler disposes the child and
				// clears this field, which is why the field is checked for null again before
				// disposing.
				this.m_p_cFromFolderInputForm.closeSelf();

				if (this.m_p_cFromFolderInputForm != null)
				{
					IDisposable idisp;
					idisp = this.m_p_cFromFolderInputForm as IDisposable;
					if (idisp != null)
					{
						idisp.Dispose();
					}
					this.m_p_cFromFolderInputForm = null;
				}
			}
		}

		/// <summary>
		/// From ÉtÉHÉãÉ_É^ÉuÉIÉuÉWÉFÉNÉgÇä÷Ç∂ÇÈ
		/// </summary>
		unsafe private void closedFromFolderInputForm(Object sender, FormClosedEventArgs e)
		{
			if (this.IsDisposed) {
				return;
			}

			// The child's position is copied back first, so this form reappears where the child
			// was left.
			this.Location = this.m_p_cFromFolderInputForm.Location;
			// getParentClose decides whether this form closes as well, passing on the child's
			// open-form id when it is nonzero; otherwise this form is shown again.
			if (this.m_p_cFromFolderInputForm.getParentClose()) {
				if (this.m_p_cFromFolderInputForm.getOpenFormId() != 0x00000000) {
					closeSelf(true, this.m_p_cFromFolderInputForm.getOpenFormId());
				} else {
					closeSelf(true);
				}
			} else {
				showSelf();
			}

			// The child has to be read above before it is disposed here; clearing the field lets
			// the next successful create open a fresh child.
			if (this.m_p_cFromFolderInputForm != null){
				IDisposable idisp;
				idisp = this.m_p_cFromFolderInputForm as IDisposable;
				if (idisp != null)
				{
					idisp.Dispose();
				}
				this.m_p_cFromFolderInputForm = null;
			}
		}

		/// <summary>
		/// égópÇ≥ÇÍÇƒÇ¢ÇÈÉäÉ\Å[ÉXÇÉNÉäÅ[ÉìÉAÉbÉvÇµÇ‹Ç∑ÅB
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					this.uninitMemberVariable();
				} finally {
					base.Dispose(true);
				}
			} else{
				base.Dispose(false);
			}
			return;
		}
	}
}
