/*
 * A WinForms user control that holds one attached document for an employee record and draws it as
 * an empty placeholder, a file-type icon or a decoded image preview. The document can come from
 * the PC file dialog, a drag and drop, the online picker form, or a caller through SetSource.
 * Callers set Mode, Type, SessionId and TerminalAuthId, call SetSource, then call Initialize,
 * which picks one of eight SetState methods by mode and type. Those methods set the remove, expand
 * and show buttons and either draw local bytes at once or start one of four asynchronous server
 * requests. Each request's result handler later decodes the response into picFile, or reports an
 * error and may Clear the box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security;
using System.Management;
using System.ComponentModel;
using Bratadex;
using Bratadex.EventArgs;
using Bratadex.Delegate;
using Bratadex.Message;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;
using Bratadex.Data;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
    /// <summary>
    /// This control shows one attached document, either the identity file or the personal-number
    /// file depending on Type, and draws it according to Mode. The file comes from one of three
    /// places. A local file is kept by path, with its bytes read into memory in Edit mode. An
    /// online file and a personal-number file are both kept by a server file id. Downloads run
    /// asynchronously and finish in the four result handlers.
    /// </summary>
    public class FBSPROP0070_FileImageBox : UserControl
    {
        #region コンストラクタ
        /// <summary>
        /// Fields get their defaults before the designer code runs. A new box therefore starts in
        /// Edit mode with Type MyNumberFile, DispType Show and a Default source with no path or id.
        /// A host that wants anything else sets the properties, then calls SetSource and
        /// Initialize.
        /// </summary>
        public FBSPROP0070_FileImageBox()
        {
            // A transparent back colour needs both SupportsTransparentBackColor and UserPaint.
            // ResizeRedraw repaints the whole control on resize so the layered picture boxes are
            // not left partly drawn.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // Both keys and both session values start null. Until they are supplied, ValidData
            // returns false and Download and GetPreviewImage return false without sending
            // anything.
            m_strFileId = null;
            m_strFilePath = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_bPreviewSupport = false;
            m_bDirty = false;
            // With SourceLocation.Default every SetState method takes its default branch and draws
            // the empty placeholder, which is the right picture for a box that has no file yet.
            m_enumSourceLocation = SourceLocation.Default;
            m_enumDispType = DispType.Show;
            // Edit is the only mode in which SetSource reads a local file from disk and in which
            // Initialize makes the two pick buttons visible.
            m_enumMode = FileImageBoxMode.Edit;
            m_enumType = FileImageBoxType.MyNumberFile;
            // The four request objects are created before InitializeComponent and live as long as
            // the control. Each is subscribed exactly once below, so calling it again reuses the
            // same handler.
            m_DownloadFile = new CInterfaceDownloadFile();
            // Each kind of request has its own object and so its own result handler. A result is
            // told apart only by which object raised it, and Download and GetPreviewImage choose
            // the object from the source location.
            m_PreviewDownload = new CInterfacePreviewDownload();
            m_MyNumberDownload = new CInterfaceMyNumberDownload();
            m_MyNumberGetPreviewImage = new CInterfaceMyNumberGetPreviewImage();

            // The event wiring must come after InitializeComponent, because the picture boxes and
            // buttons are created there and are null before it runs.
            InitializeComponent();

            // The handlers touch picFile, picProcessing and picDisp, and they may call Clear, so
            // they work on the same shared state as the SetState methods that started the
            // requests.
            m_DownloadFile.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(DownloadFile_OnAsyncRequestResultRetrieved);
            m_PreviewDownload.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(PreviewDownload_OnAsyncRequestResultRetrieved);
            m_MyNumberDownload.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberDownload_OnAsyncRequestResultRetrieved);
            m_MyNumberGetPreviewImage.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved);
            // The three small picture boxes act as buttons. MouseEnter and MouseLeave swap each
            // one between its normal and hover image, and Click runs its action.
            picX.Click += new EventHandler(picX_OnClick);
            picX.MouseEnter += new EventHandler(picX_OnMouseEnter);
            picX.MouseLeave += new EventHandler(picX_OnMouseLeave);
            picExpand.Click += new EventHandler(picExpand_OnClick);
            picExpand.MouseEnter += new EventHandler(picExpand_OnMouseEnter);
            picExpand.MouseLeave += new EventHandler(picExpand_OnMouseLeave);
            picDisp.Click += new EventHandler(picDisp_OnClick);
            picDisp.MouseEnter += new EventHandler(picDisp_OnMouseEnter);
            picDisp.MouseLeave += new EventHandler(picDisp_OnMouseLeave);
            // The pick buttons raise a Command event rather than Click. The SetState methods
            // disable both whenever a file is present, so only an empty box in Edit mode offers
            // them.
            btnSelectFromPc.Command += new ButtonCommandHandler(btnSelectFromPc_OnCommand);
            btnSelectFromOnline.Command += new ButtonCommandHandler(btnSelectFromOnline_OnCommand);
            // Drops reach picFile only while its AllowDrop is true. The SetState methods turn
            // AllowDrop off as soon as a file is set, so a second file cannot be dropped over the
            // first.
            picFile.DragEnter += new DragEventHandler(picFile_OnDragEnter);
            picFile.DragDrop += new DragEventHandler(picFile_OnDragDrop);
        }

        /// <summary>
        /// Disposing the components container releases the five image lists created with it, and
        /// base.Dispose then disposes the child controls held in the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, loads their images from the resource file and stacks them in
        /// one 225 by 138 box. Controls added earlier are drawn in front of those added later, so
        /// picExpand, picDisp and picX lie over picFile and picBack. lblUsage sits inside picFile,
        /// and picX, picDisp and picExpand start hidden until a SetState method shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_FileImageBox));
            this.picFile = new PictureBox();
            this.lblUsage = new Label();
            this.picBack = new PictureBox();
            this.picX = new PictureBox();
            this.picDisp = new PictureBox();
            this.ilX = new ImageList(this.components);
            this.ilDisp = new ImageList(this.components);
            this.picExpand = new PictureBox();
            this.ilExpand = new ImageList(this.components);
            this.ilFile = new ImageList(this.components);
            this.picProcessing = new PictureBox();
            this.btnSelectFromOnline = new FBSPROP0050_ImageButton();
            this.btnSelectFromPc = new FBSPROP0050_ImageButton();
            this.ilFileIcon = new ImageList(this.components);
            ((ISupportInitialize)(this.picFile)).BeginInit();
            this.picFile.SuspendLayout();
            ((ISupportInitialize)(this.picBack)).BeginInit();
            ((ISupportInitialize)(this.picX)).BeginInit();
            ((ISupportInitialize)(this.picDisp)).BeginInit();
            ((ISupportInitialize)(this.picExpand)).BeginInit();
            ((ISupportInitialize)(this.picProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // picFile
            // 
            this.picFile.AllowDrop = true;
            this.picFile.BackColor = Color.Transparent;
            this.picFile.Controls.Add(this.lblUsage);
            this.picFile.Image = ((Image)(resources.GetObject("picFile.Image")));
            this.picFile.Location = new Point(37, 25);
            this.picFile.Name = "picFile";
            this.picFile.Size = new Size(110, 60);
            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;
            this.picFile.TabIndex = 1;
            this.picFile.TabStop = false;
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.BackColor = Color.Transparent;
            this.lblUsage.Font = new Font("MS UI Gothic", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblUsage.ForeColor = SystemColors.GrayText;
            this.lblUsage.Location = new Point(10, 11);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new Size(102, 44);
            this.lblUsage.TabIndex = 2;
            this.lblUsage.Text = "ファイルを\r\nドラッグ＆ドロップまたは\r\n下記ボタンから\r\n選択可能です。";
            // 
            // picBack
            // 
            this.picBack.BackColor = Color.Transparent;
            this.picBack.Image = ((Image)(resources.GetObject("picBack.Image")));
            this.picBack.Location = new Point(27, 7);
            this.picBack.Name = "picBack";
            this.picBack.Size = new Size(130, 100);
            this.picBack.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picBack.TabIndex = 0;
            this.picBack.TabStop = false;
            // 
            // picX
            // 
            this.picX.BackColor = Color.Transparent;
            this.picX.Cursor = Cursors.Hand;
            this.picX.Image = ((Image)(resources.GetObject("picX.Image")));
            this.picX.Location = new Point(130, 16);
            this.picX.Margin = new Padding(0);
            this.picX.Name = "picX";
            this.picX.Size = new Size(18, 18);
            this.picX.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picX.TabIndex = 5;
            this.picX.TabStop = false;
            this.picX.Visible = false;
            // 
            // picDisp
            // 
            this.picDisp.BackColor = Color.Transparent;
            this.picDisp.Cursor = Cursors.Hand;
            this.picDisp.Image = ((Image)(resources.GetObject("picDisp.Image")));
            this.picDisp.Location = new Point(100, 80);
            this.picDisp.Margin = new Padding(0);
            this.picDisp.Name = "picDisp";
            this.picDisp.Size = new Size(48, 18);
            this.picDisp.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picDisp.TabIndex = 3;
            this.picDisp.TabStop = false;
            this.picDisp.Visible = false;
            // 
            // ilX
            // 
            this.ilX.ImageStream = ((ImageListStreamer)(resources.GetObject("ilX.ImageStream")));
            this.ilX.TransparentColor = Color.Transparent;
            this.ilX.Images.SetKeyName(0, "imgBtnCls.png");
            this.ilX.Images.SetKeyName(1, "imgBtnClsOv.png");
            // 
            // ilDisp
            // 
            this.ilDisp.ImageStream = ((ImageListStreamer)(resources.GetObject("ilDisp.ImageStream")));
            this.ilDisp.TransparentColor = Color.Transparent;
            this.ilDisp.Images.SetKeyName(0, "imgBtnMyNoImgDisp.png");
            this.ilDisp.Images.SetKeyName(1, "imgBtnMyNoImgDispOv.png");
            this.ilDisp.Images.SetKeyName(2, "imgBtnMyNoImgHd.png");
            this.ilDisp.Images.SetKeyName(3, "imgBtnMyNoImgHdOv.png");
            // 
            // picExpand
            // 
            this.picExpand.BackColor = Color.Transparent;
            this.picExpand.Cursor = Cursors.Hand;
            this.picExpand.Image = ((Image)(resources.GetObject("picExpand.Image")));
            this.picExpand.Location = new Point(34, 15);
            this.picExpand.Margin = new Padding(0);
            this.picExpand.Name = "picExpand";
            this.picExpand.Size = new Size(20, 20);
            this.picExpand.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picExpand.TabIndex = 4;
            this.picExpand.TabStop = false;
            this.picExpand.Visible = false;
            // 
            // ilExpand
            // 
            this.ilExpand.ImageStream = ((ImageListStreamer)(resources.GetObject("ilExpand.ImageStream")));
            this.ilExpand.TransparentColor = Color.Transparent;
            this.ilExpand.Images.SetKeyName(0, "imgBtnExpImg.png");
            this.ilExpand.Images.SetKeyName(1, "imgBtnExpImgOv.png");
            // 
            // ilFile
            // 
            this.ilFile.ImageStream = ((ImageListStreamer)(resources.GetObject("ilFile.ImageStream")));
            this.ilFile.TransparentColor = Color.Transparent;
            this.ilFile.Images.SetKeyName(0, "imgMyNoImgUnSel.png");
            this.ilFile.Images.SetKeyName(1, "imgMyNoImgRgt.png");
            // 
            // picProcessing
            // 
            this.picProcessing.BackColor = Color.White;
            this.picProcessing.Dock = DockStyle.Fill;
            this.picProcessing.Image = ((Image)(resources.GetObject("picProcessing.Image")));
            this.picProcessing.Location = new Point(0, 0);
            this.picProcessing.Name = "picProcessing";
            this.picProcessing.Size = new Size(225, 138);
            this.picProcessing.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picProcessing.TabIndex = 8;
            this.picProcessing.TabStop = false;
            this.picProcessing.Visible = false;
            // 
            // btnSelectFromOnline
            // 
            this.btnSelectFromOnline.BackColor = Color.Transparent;
            this.btnSelectFromOnline.Image = ((Image)(resources.GetObject("btnSelectFromOnline.Image")));
            this.btnSelectFromOnline.ImageHover = ((Image)(resources.GetObject("btnSelectFromOnline.ImageHover")));
            this.btnSelectFromOnline.ImageNormal = ((Image)(resources.GetObject("btnSelectFromOnline.ImageNormal")));
            this.btnSelectFromOnline.Location = new Point(78, 111);
            this.btnSelectFromOnline.Margin = new Padding(0);
            this.btnSelectFromOnline.Name = "btnSelectFromOnline";
            this.btnSelectFromOnline.Size = new Size(138, 24);
            this.btnSelectFromOnline.TabIndex = 6;
            // 
            // btnSelectFromPc
            // 
            this.btnSelectFromPc.BackColor = Color.Transparent;
            this.btnSelectFromPc.Image = ((Image)(resources.GetObject("btnSelectFromPc.Image")));
            this.btnSelectFromPc.ImageHover = ((Image)(resources.GetObject("btnSelectFromPc.ImageHover")));
            this.btnSelectFromPc.ImageNormal = ((Image)(resources.GetObject("btnSelectFromPc.ImageNormal")));
            this.btnSelectFromPc.Location = new Point(6, 111);
            this.btnSelectFromPc.Margin = new Padding(0);
            this.btnSelectFromPc.Name = "btnSelectFromPc";
            this.btnSelectFromPc.Size = new Size(72, 24);
            this.btnSelectFromPc.TabIndex = 7;
            // 
            // ilFileIcon
            // 
            this.ilFileIcon.ImageStream = ((ImageListStreamer)(resources.GetObject("ilFileIcon.ImageStream")));
            this.ilFileIcon.TransparentColor = Color.Transparent;
            this.ilFileIcon.Images.SetKeyName(0, "icnWord.png");
            this.ilFileIcon.Images.SetKeyName(1, "icnExcel.png");
            this.ilFileIcon.Images.SetKeyName(2, "icnPowerpoint.png");
            this.ilFileIcon.Images.SetKeyName(3, "icnPdf.png");
            this.ilFileIcon.Images.SetKeyName(4, "icnFile.png");
            // 
            // FBSPROP0070_FileImageBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.picExpand);
            this.Controls.Add(this.picDisp);
            this.Controls.Add(this.picX);
            this.Controls.Add(this.btnSelectFromOnline);
            this.Controls.Add(this.btnSelectFromPc);
            this.Controls.Add(this.picFile);
            this.Controls.Add(this.picBack);
            this.Controls.Add(this.picProcessing);
            this.Name = "FBSPROP0070_FileImageBox";
            this.Size = new Size(225, 138);
            ((ISupportInitialize)(this.picFile)).EndInit();
            this.picFile.ResumeLayout(false);
            this.picFile.PerformLayout();
            ((ISupportInitialize)(this.picBack)).EndInit();
            ((ISupportInitialize)(this.picX)).EndInit();
            ((ISupportInitialize)(this.picDisp)).EndInit();
            ((ISupportInitialize)(this.picExpand)).EndInit();
            ((ISupportInitialize)(this.picProcessing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// Returns true only when the recorded source has its matching key. A local source needs a
        /// path, while online and personal-number sources need a file id. The default source is
        /// never valid.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean ValidData()
        {
            // This return is needed because the switch below has no default case. Without it a
            // Default source would fall through the switch and reach the final return true.
            if (m_enumSourceLocation == SourceLocation.Default)
                return false;

            // Only the key that matches the location is tested. A local source is judged on its
            // path alone, even if a stale file id is left over, and a server source is judged on
            // its id alone.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Local:
                    if (string.IsNullOrEmpty(m_strFilePath))
                        return false;
                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    if (string.IsNullOrEmpty(m_strFileId))
                        return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Records a new source and raises FileChanged, but does not redraw; callers run Initialize
        /// afterwards. Setting a local path clears the file id, and setting a file id clears the
        /// path and the in-memory bytes, so at most one key is set at a time. In Edit mode a local
        /// file is read from disk, and if that read fails, false is returned after the path and
        /// location are already stored. An unrecognised location changes nothing and still returns
        /// true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SetSource(string strSource, List<Byte> lstLocalFileData, SourceLocation enumSourceLocation, [MarshalAs(UnmanagedType.U1)] Boolean bPreviewSupport)
        {
            // The location argument picks the branch, not the current location, so a single call
            // can move a box from an online file to a local one or back.
            switch (enumSourceLocation)
            {
                case SourceLocation.Local:
                    m_strFileId = null;
                    // The path and location are stored before the disk read below. After a failed
                    // read they therefore already describe the new file, while m_lstLocalFileData
                    // holds only what the read managed to copy.
                    m_strFilePath = strSource;
                    // Preview support is stored for local files too, but the callers shown here
                    // always pass false for them, and the SetState methods read it only on their
                    // file-id branches.
                    m_bPreviewSupport = bPreviewSupport;
                    m_enumSourceLocation = enumSourceLocation;
                    // The current Mode, not an argument, decides whether the disk is read, so Mode
                    // must be set before SetSource for a local file. In DeleteConfirmation mode
                    // neither branch runs and m_lstLocalFileData keeps its earlier contents.
                    switch (m_enumMode)
                    {
                        case FileImageBoxMode.Edit:
                            // LoadLocalFile replaces m_lstLocalFileData with the bytes it reads
                            // and raises its own message on failure. This method only passes the
                            // false back, and FileChanged is not raised in that case.
                            if (!LoadLocalFile(m_strFilePath))
                                return false;
                            break;
                        case FileImageBoxMode.Confirmation:
                        case FileImageBoxMode.Detail:
                            // Outside Edit mode the bytes come from the caller, and the path is
                            // only used to pick an icon or decode a preview. The disk is not read.
                            m_lstLocalFileData = lstLocalFileData;
                            break;
                    }
                    // FileChanged fires only after the bytes are in place, so a listener can
                    // already read FilePath and LocalFileData for the new file.
                    this.raise_FileChanged(this, new EventArgs());
                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    // Online and MyNumber sources share this one id field. Only
                    // m_enumSourceLocation tells Download and GetPreviewImage which request object
                    // to use.
                    m_strFileId = strSource;
                    m_strFilePath = null;
                    m_bPreviewSupport = bPreviewSupport;
                    m_enumSourceLocation = enumSourceLocation;
                    // Server sources hold no local bytes, so LocalFileData reads as null after
                    // this call.
                    m_lstLocalFileData = null;
                    this.raise_FileChanged(this, new EventArgs());
                    break;
            }

            return true;
        }

        /// <summary>
        /// Loads a stored employee file and redraws at once, unlike the four-argument overload,
        /// which leaves drawing to the caller. A null record or any location other than Local,
        /// Online or MyNumber returns false and changes nothing. m_bDirty is not touched, so the
        /// SetState methods draw the record as saved only while the flag is already false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean SetSource(CEmployeeFile EmployeeFile)
        {
            if (EmployeeFile == null)
                return false;

            switch (EmployeeFile.SourceLocation)
            {
                case SourceLocation.Local:
                    // For a local entry FilePath is the key, and LocalFileData supplies the bytes
                    // in the modes that do not read the disk. Preview support is always passed as
                    // false here, whatever the record holds.
                    if (!SetSource(EmployeeFile.FilePath, EmployeeFile.LocalFileData, EmployeeFile.SourceLocation, false))
                        return false;
                    // Initialize runs only after a successful SetSource, so a failed disk read
                    // leaves the box drawn as it was before the call.
                    this.Initialize();
                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    if (!SetSource(EmployeeFile.FileId, EmployeeFile.LocalFileData, EmployeeFile.SourceLocation, EmployeeFile.PreviewSupportFile))
                        return false;
                    // For server entries the record's PreviewSupportFile flag decides later
                    // whether GetPreviewImage or Download is used when the content is fetched.
                    this.Initialize();
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// In Edit mode the dirty flag separates a file chosen in this session from one that was
        /// already saved. A newly chosen file shows its preview right away. A saved personal-number
        /// file shows the placeholder image with a show button, so the content is displayed only on
        /// request.
        /// </summary>
        public void SetStateEditMyNumberFile()
        {
            // A message object is created only when a request cannot be sent. The fixed number
            // passed with each one is different for every call site.
            CFBSMessageEventArgs e = null;

            // A dirty box holds a file that was picked, dropped or chosen online in this session.
            // Its content is shown straight away rather than behind the show button.
            if (this.m_bDirty)
            {
                // The path is tested before the id. SetSource clears the other key, so after a
                // pick or a drop only one of these branches finds data.
                if (!string.IsNullOrEmpty(this.m_strFilePath))
                {
                    // Setting DispType also redraws the show button, even though DispVisible hides
                    // it just below. Its image is therefore already correct if a later state shows
                    // it again.
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;
                    // For a local file this draws either the fixed icon for its extension or the
                    // decoded image. If the bytes cannot be decoded, picFile keeps the image it
                    // had before.
                    this.LoadLocalFilePreview();
                    this.lblUsage.Visible = false;
                    // Turning off the drop target and both pick buttons means the remove button is
                    // the only way to replace the current file.
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(this.m_strFileId))
                {
                    // A dirty file id comes from the online picker, so the content is requested at
                    // once and the processing overlay covers the box until a result handler hides
                    // it.
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;
                    // The processing overlay covers the whole control until the asynchronous
                    // result handler hides it. BringToFront is needed because the overlay was
                    // added last and so sits at the back of the z-order.
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();
                    // When the server can build a preview, only that preview is fetched as XML.
                    // Otherwise the whole file is downloaded and its bytes are decoded as an
                    // image.
                    if (this.m_bPreviewSupport)
                    {
                        // The request returns false right away when the session id or file id is
                        // missing, or when the location is not online or personal-number. In those
                        // cases the overlay is hidden here because no result handler will run.
                        if (!GetPreviewImage())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 165, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    else
                    {
                        // Download has the same early-failure cases as GetPreviewImage, and the
                        // overlay is hidden here for the same reason: no result handler will run.
                        if (!Download())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 173, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    // These settings are made as soon as the request is sent, before any result
                    // arrives. The result handlers re-enable the pick buttons only by calling
                    // Clear after an error reply.
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    // With neither key set, the box offers the empty placeholder, the usage hint
                    // and both ways of choosing a file.
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    // Index 0 of ilFile is drawn when no file is set. Index 1 is drawn when a file
                    // is set but its content is not on screen.
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = true;
                    this.picFile.AllowDrop = true;
                    this.btnSelectFromPc.Enabled = true;
                    this.btnSelectFromOnline.Enabled = true;
                }
            }
            else
            {
                // A saved file is not fetched here. The box shows ilFile index 1 with the show
                // button, and picDisp_OnClick loads the content only when that button is pressed.
                switch (m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        if (!string.IsNullOrEmpty(this.m_strFilePath))
                        {
                            // ExpandVisible stays false until content is on screen. The result
                            // handlers and picDisp_OnClick turn it on once an image has been
                            // drawn.
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = true;
                            // The remove button is offered for a saved file as well, so in Edit
                            // mode a stored file can be removed and replaced.
                            this.XVisible = true;
                            this.picFile.Image = this.ilFile.Images[1];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            // A local source with an empty path is drawn exactly like an empty
                            // box.
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = true;
                            this.picFile.AllowDrop = true;
                            this.btnSelectFromPc.Enabled = true;
                            this.btnSelectFromOnline.Enabled = true;
                        }
                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        // Online and MyNumber sources are drawn alike here. Which request is later
                        // used depends on the location that picDisp_OnClick passes to Download.
                        if (!string.IsNullOrEmpty(this.m_strFileId))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = true;
                            this.XVisible = true;
                            this.picFile.Image = this.ilFile.Images[1];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = true;
                            this.picFile.AllowDrop = true;
                            this.btnSelectFromPc.Enabled = true;
                            this.btnSelectFromOnline.Enabled = true;
                        }
                        break;
                    default:
                        // A Default source, as left by Clear or the remove button, gives the empty
                        // editable state.
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = true;
                        this.picFile.AllowDrop = true;
                        this.btnSelectFromPc.Enabled = true;
                        this.btnSelectFromOnline.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the personal-number variant, a saved identity file is previewed straight away
        /// without waiting for the show button.
        /// </summary>
        public void SetStateEditIdentityFile()
        {
            // The dirty branch below matches the MyNumber variant line for line. Only the
            // saved-file branch differs, because it loads the content at once.
            CFBSMessageEventArgs e = null;

            // A file chosen in this session is drawn the same way for either type: a local file at
            // once, a server file through an immediate request.
            if (this.m_bDirty)
            {
                if (!string.IsNullOrEmpty(this.m_strFilePath))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;
                    this.LoadLocalFilePreview();
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(this.m_strFileId))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();
                    if (this.m_bPreviewSupport)
                    {
                        if (!GetPreviewImage())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 283, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    else
                    {
                        if (!Download())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 291, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = true;
                    this.picFile.AllowDrop = true;
                    this.btnSelectFromPc.Enabled = true;
                    this.btnSelectFromOnline.Enabled = true;
                }
            }
            else
            {
                // For a saved identity file the content is loaded at once, so this method never
                // makes the show button visible.
                switch (m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        if (!string.IsNullOrEmpty(this.m_strFilePath))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = true;
                            this.DispVisible = false;
                            this.XVisible = true;
                            // The bytes for a saved local identity file were read from disk by
                            // SetSource in Edit mode, so the preview is drawn with no request.
                            this.LoadLocalFilePreview();
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = true;
                            this.picFile.AllowDrop = true;
                            this.btnSelectFromPc.Enabled = true;
                            this.btnSelectFromOnline.Enabled = true;
                        }
                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        if (!string.IsNullOrEmpty(this.m_strFileId))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = true;
                            this.DispVisible = false;
                            this.XVisible = true;
                            // The request is sent each time this branch runs. Calling Initialize
                            // again on a saved online identity file therefore starts another
                            // download or preview request.
                            this.picProcessing.Visible = true;
                            this.picProcessing.BringToFront();
                            if (this.m_bPreviewSupport)
                            {
                                if (!GetPreviewImage())
                                {
                                    e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 349, VELRINIXMessageCode.MEPCZ903, null);
                                    this.raise_VELRINIXMessage(this, e);
                                    picProcessing.Visible = false;
                                }
                            }
                            else
                            {
                                if (!Download())
                                {
                                    e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 357, VELRINIXMessageCode.MEPCZ903, null);
                                    this.raise_VELRINIXMessage(this, e);
                                    picProcessing.Visible = false;
                                }
                            }
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = true;
                            this.picFile.AllowDrop = true;
                            this.btnSelectFromPc.Enabled = true;
                            this.btnSelectFromOnline.Enabled = true;
                        }
                        break;
                    // Any location not listed, including Default, gives the empty editable
                    // placeholder.
                    default:
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = true;
                        this.picFile.AllowDrop = true;
                        this.btnSelectFromPc.Enabled = true;
                        this.btnSelectFromOnline.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Confirmation matches Edit, except that the remove button is hidden and picking or
        /// dropping a new file is always disabled.
        /// </summary>
        public void SetStateConfirmMyNumberFile()
        {
            // In Confirmation mode the box is read-only, so every branch below leaves the drop
            // target and both pick buttons off.
            CFBSMessageEventArgs e = null;

            // A dirty file is previewed at once, as in Edit mode. Only the hidden remove button
            // differs.
            if (this.m_bDirty)
            {
                if (!string.IsNullOrEmpty(this.m_strFilePath))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;
                    // Outside Edit mode SetSource does not read the disk, so this preview decodes
                    // the bytes the caller passed in. If an image arrives with no bytes, nothing
                    // new is drawn.
                    this.LoadLocalFilePreview();
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(this.m_strFileId))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();
                    if (this.m_bPreviewSupport)
                    {
                        if (!GetPreviewImage())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 419, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    else
                    {
                        if (!Download())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 427, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    // With no key the placeholder is shown without the usage hint, because nothing
                    // can be chosen in this mode.
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
            }
            else
            {
                switch (m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        if (!string.IsNullOrEmpty(this.m_strFilePath))
                        {
                            // A saved local MyNumber file shows only the set placeholder.
                            // DispVisible is false, so its content cannot be opened on this
                            // screen.
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[1];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        if (!string.IsNullOrEmpty(this.m_strFileId))
                        {
                            // A saved server MyNumber file is drawn the same way: placeholder
                            // only, with no request and no show button.
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[1];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        break;
                    // Default and unlisted locations show the empty placeholder with every control
                    // off.
                    default:
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Confirmation layout for identity files: a preview is loaded right away and cannot be
        /// changed.
        /// </summary>
        public void SetStateConfirmIdentityFile()
        {
            // This follows the Confirmation MyNumber variant for dirty files and the Edit identity
            // variant for saved ones, but with the remove button hidden.
            CFBSMessageEventArgs e = null;

            // A dirty file gets the same immediate preview as in Edit mode, whether it is a local
            // file or a server id.
            if (this.m_bDirty)
            {
                if (!string.IsNullOrEmpty(this.m_strFilePath))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.LoadLocalFilePreview();
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(this.m_strFileId))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();
                    if (this.m_bPreviewSupport)
                    {
                        if (!GetPreviewImage())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 537, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    else
                    {
                        if (!Download())
                        {
                            e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 545, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, e);
                            picProcessing.Visible = false;
                        }
                    }
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
            }
            else
            {
                // A saved identity file is previewed here as it is in Edit mode. A saved local one
                // decodes the caller-supplied bytes, and a server one sends a request.
                switch (m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        if (!string.IsNullOrEmpty(this.m_strFilePath))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = true;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.LoadLocalFilePreview();
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        if (!string.IsNullOrEmpty(this.m_strFileId))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = true;
                            this.DispVisible = false;
                            this.XVisible = false;
                            // The overlay is brought to the front before the request, so it covers
                            // the buttons and the stale image until a result handler or the
                            // failure branch hides it.
                            this.picProcessing.Visible = true;
                            this.picProcessing.BringToFront();
                            if (this.m_bPreviewSupport)
                            {
                                if (!GetPreviewImage())
                                {
                                    e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 603, VELRINIXMessageCode.MEPCZ903, null);
                                    this.raise_VELRINIXMessage(this, e);
                                    picProcessing.Visible = false;
                                }
                            }
                            else
                            {
                                if (!Download())
                                {
                                    e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 611, VELRINIXMessageCode.MEPCZ903, null);
                                    this.raise_VELRINIXMessage(this, e);
                                    picProcessing.Visible = false;
                                }
                            }
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        break;
                    default:
                        // Default and unlisted locations give the empty read-only placeholder.
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Delete confirmation only shows whether a personal-number file exists. There is no
        /// local-file branch, so a local source falls through to the empty-placeholder default.
        /// </summary>
        public void SetStateDeleteConfirmMyNumberFile()
        {
            // The dirty flag is not read here, so a file picked in this session is drawn the same
            // as a saved one.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    // Only the presence of an id is shown: ilFile index 1 with every button hidden
                    // and no request sent.
                    if (!string.IsNullOrEmpty(this.m_strFileId))
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[1];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    else
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    break;
                default:
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Delete confirmation for identity files still downloads the preview, but all action
        /// buttons stay hidden.
        /// </summary>
        public void SetStateDeleteConfirmIdentityFile()
        {
            // Two message variables are declared, one for each request path. At most one of them
            // is set on any call.
            CFBSMessageEventArgs e1 = null;
            CFBSMessageEventArgs e2 = null;

            // A local identity file falls to the placeholder default here, unlike the Confirmation
            // and Detail variants, which preview it. The dirty flag is not consulted.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    if (!string.IsNullOrEmpty(this.m_strFileId))
                    {
                        this.DispType = DispType.Show;
                        // The expand button is off from the start and stays off after the result
                        // arrives, so this mode never raises PreviewFile.
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        // The overlay shows while the content loads, even though nothing on the
                        // box can be clicked in this mode.
                        this.picProcessing.Visible = true;
                        this.picProcessing.BringToFront();
                        if (this.m_bPreviewSupport)
                        {
                            if (!GetPreviewImage())
                            {
                                e1 = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 708, VELRINIXMessageCode.MEPCZ903, null);
                                this.raise_VELRINIXMessage(this, e1);
                                picProcessing.Visible = false;
                            }
                        }
                        else
                        {
                            if (!Download())
                            {
                                e2 = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 716, VELRINIXMessageCode.MEPCZ903, null);
                                this.raise_VELRINIXMessage(this, e2);
                                picProcessing.Visible = false;
                            }
                        }
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    else
                    {
                        // With no id, the empty placeholder is drawn and no request is sent.
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    break;
                default:
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Read-only view of a personal-number file. Its content appears only through the show
        /// button.
        /// </summary>
        public void SetStateDetailMyNumberFile()
        {
            // The dirty flag is ignored in Detail mode. Only the source location and the presence
            // of its key decide the layout.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Local:
                    if (!string.IsNullOrEmpty(this.m_strFilePath))
                    {
                        // The show button is the only control offered. picDisp_OnClick loads the
                        // file on demand, from the supplied bytes for a local file or by download
                        // for a server file.
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = true;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[1];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    else
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    if (!string.IsNullOrEmpty(this.m_strFileId))
                    {
                        // A saved server file shows the set placeholder, and its content is
                        // fetched only when the show button is pressed.
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = true;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[1];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    else
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    break;
                // Default and unlisted locations give the empty read-only placeholder.
                default:
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Read-only view of an identity file, with the preview loaded right away.
        /// </summary>
        public void SetStateDetailIdentityFile()
        {
            // This is the saved-file branch of the Confirmation identity variant, without any
            // dirty branch.
            CFBSMessageEventArgs e = null;

            switch (m_enumSourceLocation)
            {
                case SourceLocation.Local:
                    if (!string.IsNullOrEmpty(this.m_strFilePath))
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = true;
                        this.DispVisible = false;
                        this.XVisible = false;
                        // In Detail mode these bytes are the list handed to SetSource, so a caller
                        // must supply them for an image file to appear. Document types still get
                        // their icon without them.
                        this.LoadLocalFilePreview();
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    else
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    if (!string.IsNullOrEmpty(this.m_strFileId))
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = true;
                        this.DispVisible = false;
                        this.XVisible = false;
                        // The identity file is requested on every Initialize in Detail mode, using
                        // GetPreviewImage when preview support is set and Download otherwise.
                        this.picProcessing.Visible = true;
                        this.picProcessing.BringToFront();
                        if (this.m_bPreviewSupport)
                        {
                            if (!GetPreviewImage())
                            {
                                e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 858, VELRINIXMessageCode.MEPCZ903, null);
                                this.raise_VELRINIXMessage(this, e);
                                picProcessing.Visible = false;
                            }
                        }
                        else
                        {
                            if (!Download())
                            {
                                e = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 866, VELRINIXMessageCode.MEPCZ903, null);
                                this.raise_VELRINIXMessage(this, e);
                                picProcessing.Visible = false;
                            }
                        }
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    else
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }
                    break;
                // Default and unlisted locations give the empty read-only placeholder.
                default:
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Redraws the whole control from Mode, Type, source and dirty flag. The two pick buttons
        /// are visible only in Edit mode. A Type value outside the two known values changes only
        /// the buttons' visibility.
        /// </summary>
        public void Initialize()
        {
            // Mode is switched on first and Type second, so both must be set before this call.
            // Calling it again with nothing changed repeats the same drawing and, for server files
            // that load at once, sends another request.
            switch (this.m_enumMode)
            {
                case FileImageBoxMode.Edit:
                    switch (this.m_enumType)
                    {
                        case FileImageBoxType.MyNumberFile:
                            this.SetStateEditMyNumberFile();
                            break;
                        case FileImageBoxType.IdentityFile:
                            this.SetStateEditIdentityFile();
                            break;
                    }
                    // Button visibility is set here, after the SetState call, because the SetState
                    // methods change only Enabled. These lines decide whether the pick buttons are
                    // seen at all.
                    this.btnSelectFromPc.Visible = true;
                    this.btnSelectFromOnline.Visible = true;
                    break;
                case FileImageBoxMode.Confirmation:
                    switch (this.m_enumType)
                    {
                        case FileImageBoxType.MyNumberFile:
                            this.SetStateConfirmMyNumberFile();
                            break;
                        case FileImageBoxType.IdentityFile:
                            this.SetStateConfirmIdentityFile();
                            break;
                    }
                    // Outside Edit mode the pick buttons are hidden as well as disabled, so
                    // nothing on a read-only screen suggests a file can be chosen.
                    this.btnSelectFromPc.Visible = false;
                    this.btnSelectFromOnline.Visible = false;
                    break;
                case FileImageBoxMode.DeleteConfirmation:
                    switch (this.m_enumType)
                    {
                        case FileImageBoxType.MyNumberFile:
                            this.SetStateDeleteConfirmMyNumberFile();
                            break;
                        case FileImageBoxType.IdentityFile:
                            this.SetStateDeleteConfirmIdentityFile();
                            break;
                    }
                    this.btnSelectFromPc.Visible = false;
                    this.btnSelectFromOnline.Visible = false;
                    break;
                case FileImageBoxMode.Detail:
                    switch (this.m_enumType)
                    {
                        case FileImageBoxType.MyNumberFile:
                            this.SetStateDetailMyNumberFile();
                            break;
                        case FileImageBoxType.IdentityFile:
                            this.SetStateDetailIdentityFile();
                            break;
                    }
                    this.btnSelectFromPc.Visible = false;
                    this.btnSelectFromOnline.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Starts an asynchronous download of the full file for online and personal-number sources.
        /// A true result means only that the request was sent; the image arrives later in the
        /// matching result handler. FilePath is set to null so the bytes are returned in memory and
        /// no file is saved.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean Download()
        {
            // Both checks run before the location switch. For example, an online file with no
            // session id returns false here, and the caller hides the overlay and raises MEPCZ903.
            if (string.IsNullOrEmpty(this.m_strSessionId))
                return false;

            if (string.IsNullOrEmpty(this.m_strFileId))
                return false;

            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    // The same request object is reused for every download of its kind, so all of
                    // its properties are reassigned before each send.
                    this.m_DownloadFile.SessionId = this.m_strSessionId;
                    this.m_DownloadFile.TerminalAuthId = this.m_strTerminalAuthId;
                    this.m_DownloadFile.FileId = this.m_strFileId;
                    this.m_DownloadFile.FilePath = null;
                    // AsyncRequest starts the request. The bytes reach
                    // DownloadFile_OnAsyncRequestResultRetrieved later, which decodes them and
                    // hides the overlay.
                    this.m_DownloadFile.AsyncRequest();
                    break;
                case SourceLocation.MyNumber:
                    this.m_MyNumberDownload.SessionId = this.m_strSessionId;
                    this.m_MyNumberDownload.TerminalAuthId = this.m_strTerminalAuthId;
                    this.m_MyNumberDownload.FileId = this.m_strFileId;
                    this.m_MyNumberDownload.FilePath = null;
                    // The MyNumber download has its own object and so its own result handler,
                    // MyNumberDownload_OnAsyncRequestResultRetrieved.
                    this.m_MyNumberDownload.AsyncRequest();
                    break;
                // A local or Default source has nothing on the server, so false is returned and
                // the caller hides the overlay itself.
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Starts an asynchronous request for a server-side preview. It has the same preconditions
        /// as Download and the same meaning for a true result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GetPreviewImage()
        {
            if (string.IsNullOrEmpty(this.m_strSessionId))
                return false;

            if (string.IsNullOrEmpty(this.m_strFileId))
                return false;

            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    // No FilePath is set here, because the preview result is read from the
                    // handler's XmlData rather than from a file or from byte data.
                    this.m_PreviewDownload.SessionId = this.m_strSessionId;
                    this.m_PreviewDownload.TerminalAuthId = this.m_strTerminalAuthId;
                    this.m_PreviewDownload.FileId = this.m_strFileId;
                    // The reply is handled by PreviewDownload_OnAsyncRequestResultRetrieved.
                    this.m_PreviewDownload.AsyncRequest();
                    break;
                case SourceLocation.MyNumber:
                    this.m_MyNumberGetPreviewImage.SessionId = this.m_strSessionId;
                    this.m_MyNumberGetPreviewImage.TerminalAuthId = this.m_strTerminalAuthId;
                    this.m_MyNumberGetPreviewImage.FileId = this.m_strFileId;
                    // The reply is handled by
                    // MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved.
                    this.m_MyNumberGetPreviewImage.AsyncRequest();
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Draws the first page of a MyNumber preview reply into picFile at zoom size. A null root
        /// or an empty page list returns false and leaves picFile unchanged, and the result handler
        /// then raises MEPCZ903.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean LoadFilePreview(CMyNumberPreviewImageRoot xmlResponse)
        {
            CMyNumberPreviewImagePages pages = null;
            List<CMyNumberPreviewImagePage> lstPage = null;
            CMyNumberPreviewImagePage page = null;
            string strBase64 = null;
            byte[] btBitmap = null;
            ImageConverter iconverter = null;
            Image imgPreview = null;

            // The result handler passes XmlData through an as-cast, so a reply of another type
            // arrives here as null and counts as a failed load.
            if (xmlResponse == null)
                return false;

            // Pages and Page come straight from the deserialized reply. The page count is the only
            // content check made before decoding.
            pages = xmlResponse.Pages;
            lstPage = pages.Page;
            int count = lstPage.Count;
            if (count <= 0)
                return false;

            // Only the first page of a multi-page preview is shown. An empty page list returns
            // false so that the caller raises its error message.
            page = lstPage[0];
            strBase64 = page.Preview.Data;
            // The page data is base64 text. Convert.FromBase64String throws FormatException on
            // invalid input, and that exception is not caught here.
            btBitmap = Convert.FromBase64String(strBase64);
            iconverter = new ImageConverter();
            // ImageConverter decodes the raw bytes in any format that GDI+ reads. Bytes that are
            // not an image throw an exception instead of returning null.
            imgPreview = (Image)iconverter.ConvertFrom(btBitmap);
            this.picFile.Image = imgPreview;
            // Zoom mode is set again because an earlier icon from LoadLocalFilePreview may have
            // left picFile in CenterImage mode.
            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }

        /// <summary>
        /// Does the same work for an online preview reply: the first page's base64 data is decoded
        /// and drawn at zoom size, and a null root or an empty page list returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean LoadFilePreview(CPreviewDownloadRoot xmlResponse)
        {
            CPreviewDownloadPages pages = null;
            List<CPreviewDownloadPage> lstPage = null;
            CPreviewDownloadPage page = null;
            string strBase64 = null;
            byte[] btBitmap = null;
            ImageConverter iconverter = null;
            Image imgPreview = null;

            if (xmlResponse == null)
                return false;

            pages = xmlResponse.Pages;
            lstPage = pages.Page;
            int count = lstPage.Count;
            if (count <= 0)
                return false;

            page = lstPage[0];
            strBase64 = page.Preview.Data;
            // As in the MyNumber overload, bad base64 or non-image bytes raise exceptions that are
            // not caught in this method.
            btBitmap = Convert.FromBase64String(strBase64);
            iconverter = new ImageConverter();
            imgPreview = (Image)iconverter.ConvertFrom(btBitmap);
            this.picFile.Image = imgPreview;
            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }

        /// <summary>
        /// Decodes raw file bytes as an image, for local files and for full downloads. Null, empty
        /// or undecodable data returns false and leaves picFile as it was. Only ArgumentException
        /// is caught, which is what GDI+ raises for bytes it cannot read as an image.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean LoadFilePreview(List<Byte> lstByte)
        {
            byte[] btBitmap = null;
            ImageConverter iconverter = null;
            Image imgPreview = null;

            if (lstByte == null)
                return false;

            // An empty byte list returns false without any decode attempt, because decoding zero
            // bytes would throw.
            if (lstByte.Count == 0)
                return false;

            // ToArray copies the list into a plain array, which is the form the image converter
            // takes.
            btBitmap = lstByte.ToArray();
            iconverter = new ImageConverter();
            try
            {
                imgPreview = (Image)iconverter.ConvertFrom(btBitmap);
            }
            catch (ArgumentException)
            {
                // Content that is not an image, such as a downloaded PDF, lands here. The caller
                // reports it with its own message.
                return false;
            }
            this.picFile.Image = imgPreview;
            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }

        /// <summary>
        /// Draws a local file. Document types get a fixed icon chosen by extension, and anything
        /// else is decoded as an image from m_lstLocalFileData. It returns false when there is no
        /// path, no bytes for an image, or bytes that do not decode. The icon branches never read
        /// the bytes, so a document shows its icon even when no data was loaded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean LoadLocalFilePreview()
        {
            string strExt = null;

            if (string.IsNullOrEmpty(this.m_strFilePath))
                return false;

            // Path.GetExtension returns the last extension including the dot. For
            // "scan.backup.pdf" it returns ".pdf", and for a name with no dot it returns an empty
            // string, which falls through to the image branch below.
            strExt = Path.GetExtension(this.m_strFilePath);

            // The icon indices follow the order in which ilFileIcon was loaded: 0 for .doc and
            // .docx, 1 for .xls and .xlsx, 2 for .ppt and .pptx, 3 for .pdf and 4 for .txt.
            // Because the comparison ignores case, ".PDF" and ".Doc" match too.
            if (string.Compare(strExt, ".doc", true) == 0)
            {
                // Office, PDF and text files get a fixed icon shown at its natural size, not a
                // rendering of their contents. Image files are zoomed to fit instead.
                this.picFile.Image = this.ilFileIcon.Images[0];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (string.Compare(strExt, ".docx", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[0];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (string.Compare(strExt, ".xls", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[1];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (string.Compare(strExt, ".xlsx", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[1];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (string.Compare(strExt, ".ppt", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[2];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (string.Compare(strExt, ".pptx", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[2];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (string.Compare(strExt, ".pdf", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[3];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (string.Compare(strExt, ".txt", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[4];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                // The image types .jpeg, .jpg, .gif and .png, and any extension not listed above,
                // take this branch and need bytes already loaded by SetSource or LoadLocalFile.
                if (m_lstLocalFileData == null)
                    return false;

                if (!LoadFilePreview(m_lstLocalFileData))
                    return false;
            }

            // True is returned from every icon branch without reading the file, so success here
            // does not show that the file exists.
            return true;
        }

        /// <summary>
        /// Reads a whole file into a new m_lstLocalFileData and reports failures through
        /// VELRINIXMessage rather than by throwing. A missing file or denied access raises
        /// MEPCZ217, any other IOException on open raises MEPCZ203, and running out of memory while
        /// reading raises MEPCZ904. Each of these returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean LoadLocalFile(string strFilePath)
        {
            FileStream fileStream = null;
            try
            {
                // FileShare.ReadWrite lets the file open even while another program has it open
                // for writing, so a document left open in an editor can still be attached.
                fileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (FileNotFoundException ex)
            {
                // FileNotFoundException derives from IOException, so C# requires this clause to
                // come before the general one. This is how a missing file gets MEPCZ217 and not
                // MEPCZ203.
                string strMessage = ex.Message;
                CFBSMessageEventArgs VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 104, VELRINIXMessageCode.MEPCZ217, null);
                this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                return false;
            }
            catch (IOException ex)
            {
                // Other IOException types end here, such as a missing directory or a sharing
                // conflict that FileShare.ReadWrite does not allow.
                string strMessage = ex.Message;
                CFBSMessageEventArgs VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 111, VELRINIXMessageCode.MEPCZ203, null);
                this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                // Denied access is reported with the same message code as a missing file.
                CFBSMessageEventArgs VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 104, VELRINIXMessageCode.MEPCZ217, null);
                this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                return false;
            }

            // The stream has just been opened, so this position reset only makes the starting
            // point explicit.
            fileStream.Position = 0;
            // iOffset holds the count returned by the latest Read, not a position in the file. The
            // loop condition tests it against the buffer size.
            int iOffset = 0;
            try
            {
                byte[] btLength = new byte[1024];
                // Each call replaces the byte list with a new one. A file that fails part-way
                // leaves this list holding only the bytes read so far, which LoadLocalFilePreview
                // may later try to decode.
                m_lstLocalFileData = new List<Byte>();
                // The loop reads in 1024-byte chunks and stops at the first read that returns
                // fewer than 1024 bytes. A 2500-byte file reads 1024, then 1024, then 452, and
                // stops after the third read. A file that is an exact multiple of 1024 bytes needs
                // one more read, which returns 0 and appends nothing.
                do
                {
                    iOffset = fileStream.Read(btLength, 0, btLength.Length);
                    // Only the bytes actually read are copied out, so on the final short read the
                    // old contents left in the tail of the shared buffer are not appended.
                    byte[] btReadLength = new byte[iOffset];
                    Array.Copy(btLength, btReadLength, iOffset);
                    m_lstLocalFileData.AddRange(btReadLength);
                } while (iOffset >= 1024);
            }
            catch (OutOfMemoryException ex)
            {
                string strMessage = ex.Message;
                CFBSMessageEventArgs VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 131, VELRINIXMessageCode.MEPCZ904, null);
                this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                return false;
            }

            // Closing the stream releases the file handle once every byte has been copied into the
            // list.
            fileStream.Close();

            return true;
        }

        /// <summary>
        /// The display button has four images: show, show hovered, hide, and hide hovered. Any
        /// unknown DispType is drawn like Show. The check for IsDisposed is there because this can
        /// run from a result handler after the control has been disposed.
        /// </summary>
        public void SwitchDispButtonImage([MarshalAs(UnmanagedType.U1)] Boolean bMouseOver)
        {
            if (!this.IsDisposed)
            {
                Image img = null;
                switch (this.m_enumDispType)
                {
                    case DispType.Show:
                        img = bMouseOver ? this.ilDisp.Images[1] : this.ilDisp.Images[0];
                        break;
                    case DispType.Hide:
                        img = bMouseOver ? this.ilDisp.Images[3] : this.ilDisp.Images[2];
                        break;
                    default:
                        img = bMouseOver ? this.ilDisp.Images[1] : this.ilDisp.Images[0];
                        break;
                }
                // Only the button image changes here. m_enumDispType stays as the caller set it.
                this.picDisp.Image = img;
            }
        }

        /// <summary>
        /// Swaps picExpand between ilExpand index 0 and its hover image at index 1. It is called
        /// from picExpand's MouseEnter and MouseLeave handlers.
        /// </summary>
        public void SwitchExpandButtonImage([MarshalAs(UnmanagedType.U1)] Boolean bMouseOver)
        {
            Image img = null;
            img = bMouseOver ? this.ilExpand.Images[1] : this.ilExpand.Images[0];
            this.picExpand.Image = img;
        }

        /// <summary>
        /// Swaps picX between ilX index 0 and its hover image at index 1, in the same way, for the
        /// remove button's mouse handlers.
        /// </summary>
        public void SwitchXButtonImage([MarshalAs(UnmanagedType.U1)] Boolean bMouseOver)
        {
            Image img = null;
            img = bMouseOver ? this.ilX.Images[1] : this.ilX.Images[0];
            this.picX.Image = img;
        }

        /// <summary>
        /// Resets the control to its empty state and redraws it. The in-memory bytes are left in
        /// place, but they are harmless because no path remains to make use of them. FileChanged is
        /// not raised.
        /// </summary>
        public void Clear()
        {
            // A disposed control is left alone, because the result handlers can call Clear after
            // the control has been disposed.
            if (this.IsDisposed)
                return;

            // These are the same resets that picX_OnClick makes, but without raising X.
            this.m_enumSourceLocation = SourceLocation.Default;
            this.m_strFileId = null;
            this.m_strFilePath = null;
            this.m_bPreviewSupport = false;
            this.m_bDirty = false;
            // Initialize redraws from the cleared state, so in Edit mode the pick buttons, usage
            // hint and drop target come back.
            this.Initialize();
        }

        /// <summary>
        /// X, Expand and Show fire when the matching picture box is clicked, before the control
        /// acts on that click.
        /// </summary>
        public event ButtonCommandHandler X;
        public event ButtonCommandHandler Expand;
        public event ButtonCommandHandler Show;
        /// <summary>
        /// FileChanged is raised only by SetSource. It is not raised by Clear, by the remove button
        /// or by the property setters.
        /// </summary>
        public event EventHandler FileChanged;
        /// <summary>
        /// VELRINIXMessage carries the errors this control reports itself. Errors in non-200
        /// replies go through Module1 instead.
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;
        /// <summary>
        /// PreviewFile is raised when the expand button is clicked. It carries the path, id,
        /// location and preview flag of the current file.
        /// </summary>
        public event PreviewFileHandler PreviewFile;

        #endregion

        #region 保護メソッド
        /// <summary>
        /// Each raise method copies the handler to a local variable first, so the null check and
        /// the call use the same value, even if a handler is removed in between.
        /// </summary>
        protected void raise_X(object sender, CButtonCommandEventArgs e)
        {
            ButtonCommandHandler handler = this.X;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_Expand(object sender, CButtonCommandEventArgs e)
        {
            ButtonCommandHandler handler = this.Expand;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_Show(object sender, CButtonCommandEventArgs e)
        {
            ButtonCommandHandler handler = this.Show;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_FileChanged(object sender, EventArgs e)
        {
            EventHandler handler = this.FileChanged;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_VELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            VELRINIXMessageHandler handler = this.VELRINIXMessage;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_PreviewFile(object sender, CPreviewFileEventArgs e)
        {
            PreviewFileHandler handler = this.PreviewFile;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Handles the result of a full online download. A failed request raises MEPCZ126 or
        /// MEPCZ903 and keeps the box. A non-200 reply is reported and then clears the box. A 200
        /// reply has its body decoded as an image, and the show toggle flips to Hide.
        /// </summary>
        protected void DownloadFile_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CRequestResult requestResult = null;
            int iMessageCode = 0;
            VELRINIXMessageCode enumVELRINIXMessageCode = VELRINIXMessageCode.MSMNS_SUCCESS;
            CFBSMessageEventArgs VELRINIXMessageEventArgs = null;
            string strContentType = null;
            List<Byte> lstByte = null;
            string strFile = null;
            string strFunc = null;
            int iLine = 0;

            // Every branch below hides the processing overlay that was shown before the request
            // was sent.
            requestResult = e.RequestResult;

            // A request that did not complete is reported through the message event but does not
            // clear the box. This keeps the chosen file so that the user can try again.
            if (requestResult.RequestStatus != RequestStatus.Success)
            {
                // Only a 401 whose status description is exactly "Trust Failure" (compared
                // case-sensitively) gets the terminal-authentication message. Any other failure
                // gets the general error.
                if (requestResult.ResponseStatusCode == 401
                 && (string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1360, VELRINIXMessageCode.MEPCZ126, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
                else
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1370, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
            }
            else if (requestResult.ResponseStatusCode != 200)
            {
                // A non-200 reply is turned into a message code, using a code taken from the
                // response header together with the HTTP status.
                iMessageCode = Module1.GetResponseMessageCode(requestResult.ResponseHeader);
                enumVELRINIXMessageCode = Module1.ConvertMessageCode(requestResult.ResponseStatusCode, iMessageCode);
                // A code other than MSMNS_SUCCESS goes to Module1.ShowResponseError. A reply that
                // maps to success despite its non-200 status is recorded as a network error with
                // MEPCZ217 instead.
                if (enumVELRINIXMessageCode != VELRINIXMessageCode.MSMNS_SUCCESS)
                {
                    Module1.ShowResponseError(SOURCE_FILE_NAME, "VELRINIX::FBSPROP0070_FileImageBox::DownloadFile_OnAsyncRequestResultRetrieved", 1383, requestResult.ResponseStatusCode, iMessageCode);
                    picProcessing.Visible = false;
                    // Clear runs after the overlay is hidden, so the box returns to its empty
                    // state and, in Edit mode, the user can choose again.
                    Clear();
                }
                else
                {
                    strFile = SOURCE_FILE_NAME;
                    strFunc = "VELRINIX::FBSPROP0070_FileImageBox::DownloadFile_OnAsyncRequestResultRetrieved";
                    iLine = 1387;
                    Module1.SetErrorMessage(VELRINIXMessageCode.MEPCZ217, null);
                    Module1.WriteErrorLog(strFile, strFunc, iLine, ATND_AfxStrID.SIDMS_NetworkError);
                    picProcessing.Visible = false;
                    Clear();
                }
            }
            else
            {
                // The content type is read but not used here. The body bytes are decoded as an
                // image whatever type the server reports.
                strContentType = requestResult.ResponseHeader["content-type"] as string;
                lstByte = requestResult.ByteData;

                // A decode failure is reported, but the toggle and expand steps below still run,
                // so the box moves to its Hide state even without a new image.
                if (!this.LoadFilePreview(lstByte))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1408, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                }

                // After a preview loads, the toggle switches to its hide state and is drawn
                // hovered, because the pointer is usually still over the show button that started
                // the download.
                DispType = DispType.Hide;
                SwitchDispButtonImage(true);
                // In delete-confirmation mode the expand button stays hidden even after the
                // preview loads, so that screen only shows the file.
                if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
                {
                    this.ExpandVisible = true;
                }
                // Hiding the overlay is the last step, so that the user never sees the
                // half-updated preview underneath it.
                this.picProcessing.Visible = false;
            }
        }
        /// <summary>
        /// Result handler for the online preview request. The error handling follows the same rules
        /// as the full-file download handler.
        /// </summary>
        protected void PreviewDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Every branch below, except the final debug-only one, hides the processing overlay.
            CRequestResult requestResult = null;
            int iMessageCode = 0;
            VELRINIXMessageCode enumVELRINIXMessageCode = VELRINIXMessageCode.MSMNS_SUCCESS;
            CFBSMessageEventArgs VELRINIXMessageEventArgs = null;
            CPreviewDownloadRoot previewDownloadRoot = null;
            string strFile = null;
            string strFunc = null;
            int iLine = 0;

            requestResult = e.RequestResult;

            if (requestResult.RequestStatus != RequestStatus.Success)
            {
                // The 401 test is case-sensitive. A description of "trust failure" in lower case
                // would get MEPCZ903, not MEPCZ126.
                if (requestResult.ResponseStatusCode == 401
                 && (string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1439, VELRINIXMessageCode.MEPCZ126, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
                else
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1449, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
            }
            else if (requestResult.ResponseStatusCode != 200)
            {
                iMessageCode = Module1.GetResponseMessageCode(requestResult.ResponseHeader);
                enumVELRINIXMessageCode = Module1.ConvertMessageCode(requestResult.ResponseStatusCode, iMessageCode);
                if (enumVELRINIXMessageCode != VELRINIXMessageCode.MSMNS_SUCCESS)
                {
                    Module1.ShowResponseError(SOURCE_FILE_NAME, "VELRINIX::FBSPROP0070_FileImageBox::PreviewDownload_OnAsyncRequestResultRetrieved", 1462, requestResult.ResponseStatusCode, iMessageCode);
                    picProcessing.Visible = false;
                    // As in the download handler, an error reply clears the chosen file, while a
                    // request that never completed keeps it.
                    Clear();
                }
                else
                {
                    strFile = SOURCE_FILE_NAME;
                    strFunc = "VELRINIX::FBSPROP0070_FileImageBox::PreviewDownload_OnAsyncRequestResultRetrieved";
                    iLine = 1466;
                    Module1.SetErrorMessage(VELRINIXMessageCode.MEPCZ217, null);
                    Module1.WriteErrorLog(strFile, strFunc, iLine, ATND_AfxStrID.SIDMS_NetworkError);
                    picProcessing.Visible = false;
                    Clear();
                }
            }
            else if (requestResult.XmlData != null)
            {
                // The as-cast gives null for a reply of an unexpected type. LoadFilePreview then
                // returns false, and MEPCZ903 is raised.
                previewDownloadRoot = requestResult.XmlData as CPreviewDownloadRoot;

                if (!this.LoadFilePreview(previewDownloadRoot))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1490, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                }

                // The toggle is set to Hide so that the next click on the show button restores the
                // placeholder instead of fetching again.
                DispType = DispType.Hide;
                SwitchDispButtonImage(true);
                if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
                {
                    this.ExpandVisible = true;
                }
                this.picProcessing.Visible = false;
            }
            else
            {
                // A 200 reply without parsed XmlData only writes the raw XML text to debug output.
                Debug.WriteLine(requestResult.XmlString);
            }
        }

        /// <summary>
        /// Result handler for the personal-number full-file download. It writes the reported
        /// content type to debug output, then decodes the body as an image.
        /// </summary>
        protected void MyNumberDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CRequestResult requestResult = null;
            int iMessageCode = 0;
            VELRINIXMessageCode enumVELRINIXMessageCode = VELRINIXMessageCode.MSMNS_SUCCESS;
            CFBSMessageEventArgs VELRINIXMessageEventArgs = null;
            string strContentType = null;
            List<Byte> lstByte = null;
            string strFile = null;
            string strFunc = null;
            int iLine = 0;

            requestResult = e.RequestResult;

            // The same failure split applies here: only an unsuccessful request keeps the box,
            // while a non-200 reply clears it.
            if (requestResult.RequestStatus != RequestStatus.Success)
            {
                if (requestResult.ResponseStatusCode == 401
                 && (string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1521, VELRINIXMessageCode.MEPCZ126, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
                else
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1531, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
            }
            else if (requestResult.ResponseStatusCode != 200)
            {
                iMessageCode = Module1.GetResponseMessageCode(requestResult.ResponseHeader);
                enumVELRINIXMessageCode = Module1.ConvertMessageCode(requestResult.ResponseStatusCode, iMessageCode);
                if (enumVELRINIXMessageCode != VELRINIXMessageCode.MSMNS_SUCCESS)
                {
                    Module1.ShowResponseError(SOURCE_FILE_NAME, "VELRINIX::FBSPROP0070_FileImageBox::MyNumberDownload_OnAsyncRequestResultRetrieved", 1544, requestResult.ResponseStatusCode, iMessageCode);
                    picProcessing.Visible = false;
                    Clear();
                }
                else
                {
                    strFile = SOURCE_FILE_NAME;
                    strFunc = "VELRINIX::FBSPROP0070_FileImageBox::MyNumberDownload_OnAsyncRequestResultRetrieved";
                    iLine = 1548;
                    Module1.SetErrorMessage(VELRINIXMessageCode.MEPCZ217, null);
                    Module1.WriteErrorLog(strFile, strFunc, iLine, ATND_AfxStrID.SIDMS_NetworkError);
                    picProcessing.Visible = false;
                    Clear();
                }
            }
            else
            {
                strContentType = requestResult.ResponseHeader["content-type"] as string;
                Debug.WriteLine(string.Format("### strContentType:{0}", strContentType));

                // The full MyNumber file body is decoded as an image, so a file that is not an
                // image gives the MEPCZ903 message.
                lstByte = requestResult.ByteData;

                if (!this.LoadFilePreview(lstByte))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1570, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                }

                // With the image drawn, the toggle shows Hide, so picDisp_OnClick's Hide branch
                // can put the placeholder back.
                DispType = DispType.Hide;
                SwitchDispButtonImage(true);
                if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
                {
                    this.ExpandVisible = true;
                }
                this.picProcessing.Visible = false;
            }
        }
        /// <summary>
        /// Result handler for the personal-number preview request.
        /// </summary>
        protected void MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CRequestResult requestResult = null;
            int iMessageCode = 0;
            VELRINIXMessageCode enumVELRINIXMessageCode = VELRINIXMessageCode.MSMNS_SUCCESS;
            CFBSMessageEventArgs VELRINIXMessageEventArgs = null;
            CMyNumberPreviewImageRoot myNumberPreviewImageRoot = null;
            string strFile = null;
            string strFunc = null;
            int iLine = 0;

            requestResult = e.RequestResult;

            // The failures follow the same rules as the other three handlers, with their own fixed
            // message numbers.
            if (requestResult.RequestStatus != RequestStatus.Success)
            {
                if (requestResult.ResponseStatusCode == 401
                 && (string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1601, VELRINIXMessageCode.MEPCZ126, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
                else
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1611, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                    picProcessing.Visible = false;
                }
            }
            else if (requestResult.ResponseStatusCode != 200)
            {
                iMessageCode = Module1.GetResponseMessageCode(requestResult.ResponseHeader);
                enumVELRINIXMessageCode = Module1.ConvertMessageCode(requestResult.ResponseStatusCode, iMessageCode);
                if (enumVELRINIXMessageCode != VELRINIXMessageCode.MSMNS_SUCCESS)
                {
                    Module1.ShowResponseError(SOURCE_FILE_NAME, "VELRINIX::FBSPROP0070_FileImageBox::MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved", 1624, requestResult.ResponseStatusCode, iMessageCode);
                    picProcessing.Visible = false;
                    Clear();
                }
                else
                {
                    strFile = SOURCE_FILE_NAME;
                    strFunc = "VELRINIX::FBSPROP0070_FileImageBox::MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved";
                    iLine = 1628;
                    Module1.SetErrorMessage(VELRINIXMessageCode.MEPCZ217, null);
                    Module1.WriteErrorLog(strFile, strFunc, iLine, ATND_AfxStrID.SIDMS_NetworkError);
                    picProcessing.Visible = false;
                    Clear();
                }
            }
            else if (requestResult.XmlData != null)
            {
                // A reply of another type becomes null here and is reported as a failed load by
                // the MEPCZ903 message below.
                myNumberPreviewImageRoot = requestResult.XmlData as CMyNumberPreviewImageRoot;

                if (!this.LoadFilePreview(myNumberPreviewImageRoot))
                {
                    VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1652, VELRINIXMessageCode.MEPCZ903, null);
                    this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                }

                // The same finishing steps as the other successful handlers: toggle to Hide,
                // expand on except in delete confirmation, then hide the overlay.
                DispType = DispType.Hide;
                SwitchDispButtonImage(true);
                if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
                {
                    this.ExpandVisible = true;
                }
                this.picProcessing.Visible = false;
            }
            else
            {
                // A 200 reply without parsed XmlData only writes the raw XML text to debug output.
                Debug.WriteLine(requestResult.XmlString);
            }
        }
        /// <summary>
        /// MouseEnter and MouseLeave only swap images. The remove action itself is in picX_OnClick.
        /// </summary>
        protected void picX_OnMouseEnter(object sender, EventArgs e)
        {
            SwitchXButtonImage(true);
        }

        protected void picX_OnMouseLeave(object sender, EventArgs e)
        {
            SwitchXButtonImage(false);
        }

        /// <summary>
        /// Listeners for X are raised before the state is reset, so a handler can still read the
        /// file path and id that are about to be cleared.
        /// </summary>
        protected void picX_OnClick(object sender, EventArgs e)
        {
            raise_X(this, new CButtonCommandEventArgs());
            // FileChanged is not raised here. Only the X event tells listeners that the file was
            // removed.
            this.m_enumSourceLocation = SourceLocation.Default;
            this.m_strFileId = null;
            this.m_strFilePath = null;
            this.m_bPreviewSupport = false;
            this.m_bDirty = false;
            // Initialize then draws the empty state for the current mode. In Edit mode this turns
            // the pick buttons and the drop target back on.
            this.Initialize();
        }
        protected void picExpand_OnMouseEnter(object sender, EventArgs e)
        {
            SwitchExpandButtonImage(true);
        }

        protected void picExpand_OnMouseLeave(object sender, EventArgs e)
        {
            SwitchExpandButtonImage(false);
        }

        /// <summary>
        /// The control opens no viewer itself. It raises Expand and then PreviewFile, and any
        /// enlarged view is left to the PreviewFile listeners.
        /// </summary>
        protected void picExpand_OnClick(object sender, EventArgs e)
        {
            raise_Expand(this, new CButtonCommandEventArgs());
            // The PreviewFile event passes picFile as its sender, not this control, and carries
            // both the local path and the server id so that the handler can open either kind of
            // source.
            raise_PreviewFile(this.picFile, new CPreviewFileEventArgs(m_strFilePath, m_strFileId, m_enumSourceLocation, m_bPreviewSupport));
        }

        protected void picDisp_OnMouseEnter(object sender, EventArgs e)
        {
            SwitchDispButtonImage(true);
        }

        protected void picDisp_OnMouseLeave(object sender, EventArgs e)
        {
            SwitchDispButtonImage(false);
        }

        /// <summary>
        /// Toggles between showing the content and showing the placeholder. In the Show state a
        /// local file is drawn at once, while a server file is downloaded and drawn later by a
        /// result handler, which is also where the toggle turns to Hide.
        /// </summary>
        protected void picDisp_OnClick(object sender, EventArgs e)
        {
            CFBSMessageEventArgs VELRINIXMessageEventArgs = null;

            // Show listeners run before any loading, whatever the current toggle state is.
            raise_Show(this, new CButtonCommandEventArgs());

            switch (this.m_enumDispType)
            {
                case DispType.Show:
                    // A local path takes priority over a file id. SetSource clears the other field
                    // whenever one is set, so normally only one of them is filled.
                    if (!string.IsNullOrEmpty(this.m_strFilePath))
                    {
                        this.LoadLocalFilePreview();
                        // For a local file the toggle changes here at once, because no
                        // asynchronous result will arrive to change it.
                        DispType = DispType.Hide;
                        this.SwitchDispButtonImage(true);
                        this.ExpandVisible = true;
                    }
                    else if (!string.IsNullOrEmpty(this.m_strFileId))
                    {
                        // For a server file the toggle stays on Show here. The download result
                        // handler sets Hide once the bytes have been drawn.
                        this.picProcessing.Visible = true;
                        this.picProcessing.BringToFront();

                        // The show button always requests the full file, even when a server-side
                        // preview exists. The SetState methods choose GetPreviewImage when preview
                        // support is set.
                        if (!Download())
                        {
                            VELRINIXMessageEventArgs = new CFBSMessageEventArgs(SOURCE_FILE_NAME, 1708, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, VELRINIXMessageEventArgs);
                            picProcessing.Visible = false;
                        }
                    }

                    break;
                case DispType.Hide:
                    // This assigns the field directly, not the property, so the non-hover redraw
                    // is skipped and the hover image set on the next line is the one that stays.
                    this.m_enumDispType = DispType.Show;
                    this.SwitchDispButtonImage(true);
                    // Hiding the content also hides the expand button, which returns to the layout
                    // the SetState methods draw for an unopened saved file.
                    this.ExpandVisible = false;
                    // Hiding the preview puts back the "registered" placeholder image and zoom
                    // mode. The downloaded image is not cached, so showing it again means a new
                    // download.
                    this.picFile.Image = this.ilFile.Images[1];
                    this.picFile.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
            }
        }

        /// <summary>
        /// The file dialog filter must stay in step with the extension list in the drop handler.
        /// </summary>
        protected void btnSelectFromPc_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "ファイルを選択してください";
            // The filter has a single entry, so the dialog lists only these twelve extensions:
            // .jpeg, .jpg, .gif, .png, .doc, .docx, .ppt, .pptx, .xls, .xlsx, .pdf and .txt.
            dlg.Filter = "すべての確認用ファイル" + "(*.jpeg;*.jpg;*.gif;*.png;*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.pdf;*.txt)" + "|*.jpeg;*.jpg;*.gif;*.png;*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.pdf;*.txt";
            // Cancel leaves the current file and the dirty flag untouched.
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // A local pick passes a null byte list. In Edit mode SetSource reads the file from
            // disk instead. In Confirmation and Detail modes it stores this null as the local file
            // data.
            if (!this.SetSource(dlg.FileName, null, SourceLocation.Local, false))
            {
                // Initialize shows these buttons only in Edit mode. There SetSource reads the
                // file, and LoadLocalFile has already reported any failure, so nothing more is
                // done here.
                return;
            }
            // The dirty flag is set only after SetSource succeeds and before Initialize. The
            // SetState methods branch on this flag, so setting it later would draw the box as an
            // unchanged saved record.
            m_bDirty = true;
            this.Initialize();
        }

        /// <summary>
        /// Opens the online picker form FBSPROP0230 with the session values. If a row is chosen, it
        /// becomes the online source with its preview flag, the box is marked dirty and it is
        /// redrawn. The owner form is hidden while the picker is open and is shown and activated
        /// again on each return path where it still exists.
        /// </summary>
        protected void btnSelectFromOnline_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            VELRINIXExForm ownerForm = null;
            FBSPROP0230 frm = null;
            string[] strFileInfo = null;
            object[] output = null;
            string strFileId = null;
            string strFileName = null;
            string strPreviewSupport = null;
            Boolean bPreviewSupport = false;
            Int32 bPreviewSupport2 = 0;

            ownerForm = this.FindForm() as VELRINIXExForm;

            // The owner form is hidden while the online picker is open, and the picker is placed
            // at the owner's location so it appears in the same place on screen.
            ownerForm.Hide();

            frm = new FBSPROP0230();
            frm.Location = ownerForm.Location;
            Point point = frm.Location;
            frm.setLocation(point);

            // A false return from ShowDialog1 counts as a cancel: the owner comes back and the box
            // is unchanged.
            if (!frm.ShowDialog1(m_strSessionId, m_strTerminalAuthId))
            {
                if (ownerForm != null && !ownerForm.IsDisposed)
                {
                    ownerForm.Show();
                    ownerForm.Activate();
                }
                return;
            }

            // This check runs only after the online picker closes. When the picker returns false,
            // the owner form is shown again in the branch above before returning.
            if (ownerForm == null || ownerForm.IsDisposed)
            {
                // If the owner was disposed while the picker was open, nothing is set on this
                // control.
                return;
            }

            ownerForm.Show();
            ownerForm.Activate();

            // GetSelectDatas returns the chosen rows as an object array. An empty or null result
            // leaves the box unchanged.
            output = frm.GetSelectDatas();
            if (output == null || output.Length < 1)
            {
                return;
            }

            // Each selected row is a string array. Index 1 is the file id, index 2 the file name,
            // and index 3 a preview flag where "0" means no preview and any other integer means a
            // preview is available. Only the first selected row is used.
            strFileInfo = output[0] as string[];
            strFileId = strFileInfo[1];
            strFileName = strFileInfo[2];
            strPreviewSupport = strFileInfo[3];
            // Convert.ToInt32 returns 0 for a null string and throws on text that is not an
            // integer.
            bPreviewSupport2 = System.Convert.ToInt32(strPreviewSupport);
            // For example, a flag of "1" gives true and GetPreviewImage is used on redraw, while
            // "0" gives false and the whole file is downloaded instead.
            if (bPreviewSupport2 == 0)
            {
                bPreviewSupport = false;
            }
            else
            {
                bPreviewSupport = true;
            }
            // The boolean result is not checked here. For SourceLocation.Online, SetSource always
            // returns true.
            SetSource(strFileId, null, SourceLocation.Online, bPreviewSupport);
            // As with a local pick, the flag is set before Initialize, so the dirty branch
            // requests the new id at once and the overlay shows until the result arrives.
            m_bDirty = true;
            this.Initialize();
        }

        /// <summary>
        /// Only file drops get the copy effect. Any other data keeps the default effect, and no
        /// DragDrop event follows.
        /// </summary>
        protected void picFile_OnDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Takes the first dropped path if it is an existing file with one of the twelve extensions
        /// the file dialog offers, then treats it exactly like a pick from the PC button.
        /// </summary>
        protected void picFile_OnDragDrop(object sender, DragEventArgs e)
        {
            string strFilePath = null;
            string strExt = null;
            String[] arrstrFilePath = null;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The FileDrop format holds a string array of full paths. Passing false for
                // autoConvert asks for that format only.
                arrstrFilePath = (String[])e.Data.GetData(DataFormats.FileDrop, false);

                int count = arrstrFilePath.Length;
                if (count == 0)
                {
                    return;
                }
                // Only the first dropped file is used. Any further files in the same drop are
                // ignored.
                strFilePath = arrstrFilePath[0];
                if (string.IsNullOrEmpty(strFilePath))
                {
                    return;
                }

                // Paths that no longer exist, and directory paths, are dropped silently with no
                // message raised.
                if (!System.IO.File.Exists(strFilePath))
                {
                    return;
                }

                strExt = Path.GetExtension(strFilePath);

                // This list must match the extensions offered in the PC file dialog filter, so
                // that dropping a file and picking it by button accept the same types. The
                // comparison ignores case, so ".PDF" is accepted.
                if (string.Compare(".jpeg", strExt, true) != 0
                 && string.Compare(".jpg", strExt, true) != 0
                 && string.Compare(".gif", strExt, true) != 0
                 && string.Compare(".png", strExt, true) != 0
                 && string.Compare(".doc", strExt, true) != 0
                 && string.Compare(".docx", strExt, true) != 0
                 && string.Compare(".ppt", strExt, true) != 0
                 && string.Compare(".pptx", strExt, true) != 0
                 && string.Compare(".xls", strExt, true) != 0
                 && string.Compare(".xlsx", strExt, true) != 0
                 && string.Compare(".pdf", strExt, true) != 0
                 && string.Compare(".txt", strExt, true) != 0)
                {
                    return;
                }
                // If the read fails, LoadLocalFile has already raised its message, so the drop
                // simply ends without marking the box dirty.
                if (!SetSource(strFilePath, null, SourceLocation.Local, false))
                {
                    return;
                }
                // For example, dropping "C:\scan.JPG" in Edit mode passes the extension check,
                // reads the bytes, sets the dirty flag, and Initialize then decodes and shows the
                // image.
                m_bDirty = true;
                this.Initialize();
            }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// The name and the line numbers passed with each message identify where the error came
        /// from in log output. They are fixed values and do not track this file's real layout.
        /// </summary>
        private const string SOURCE_FILE_NAME = "FBSPROP0070_FileImageBox.cpp";

        private FBSPROP0050_ImageButton btnSelectFromOnline;
        private FBSPROP0050_ImageButton btnSelectFromPc;
        /// <summary>
        /// The main display area. It shows the placeholder, an icon or a decoded image, and it is
        /// the only drop target.
        /// </summary>
        private PictureBox picFile;
        private PictureBox picBack;
        private PictureBox picX;
        private PictureBox picDisp;
        private ImageList ilX;
        private PictureBox picExpand;
        private ImageList ilExpand;
        private ImageList ilFile;
        /// <summary>
        /// A full-size overlay that is visible while a server request is outstanding. Being docked
        /// to fill, it covers every other child once brought to the front.
        /// </summary>
        private PictureBox picProcessing;
        /// <summary>
        /// The usage hint inside picFile. It is visible only for an empty box in Edit mode.
        /// </summary>
        private Label lblUsage;
        /// <summary>
        /// File-type icons, indexed by extension in LoadLocalFilePreview.
        /// </summary>
        private ImageList ilFileIcon;
        private ImageList ilDisp;

        /// <summary>
        /// The source location decides which key is used: the file path for a local source, and the
        /// file id for online and personal-number sources.
        /// </summary>
        private SourceLocation m_enumSourceLocation;
        /// <summary>
        /// SetSource keeps this null whenever a file id is set, and sets it only for a local
        /// source.
        /// </summary>
        private string m_strFilePath;
        private string m_strFileId;
        /// <summary>
        /// Chooses between GetPreviewImage and Download for a server file in the SetState methods.
        /// picDisp_OnClick does not read it.
        /// </summary>
        private Boolean m_bPreviewSupport;
        /// <summary>
        /// SessionId and TerminalAuthId are copied into every request and handed to the online
        /// picker. Download and GetPreviewImage require a session id but not a terminal auth id.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Each request object is created once in the constructor and reused for every request of
        /// its kind.
        /// </summary>
        private CInterfaceDownloadFile m_DownloadFile;
        private CInterfacePreviewDownload m_PreviewDownload;
        private CInterfaceMyNumberDownload m_MyNumberDownload;
        private CInterfaceMyNumberGetPreviewImage m_MyNumberGetPreviewImage;
        /// <summary>
        /// Raw bytes of a local file. They are read from disk by LoadLocalFile in Edit mode, or
        /// handed in through SetSource in other modes, and they are null for server sources.
        /// </summary>
        private List<Byte> m_lstLocalFileData;
        /// <summary>
        /// The toggle state of the show button. Show means the next click loads the content, and
        /// Hide means the next click restores the placeholder.
        /// </summary>
        private DispType m_enumDispType;
        private FileImageBoxMode m_enumMode;
        private FileImageBoxType m_enumType;
        /// <summary>
        /// True after the user picks, drops or chooses a file in this session. The SetState methods
        /// use it to show a fresh file differently from one that was loaded from a saved record.
        /// </summary>
        private Boolean m_bDirty;
        /// <summary>
        /// Owns the image lists so that Dispose can release them.
        /// </summary>
        private IContainer components;
        #endregion

        #region プロパティ
        /// <summary>
        /// Setting this directly does not clear the other key and does not redraw the control.
        /// SetSource keeps the two consistent.
        /// </summary>
        public SourceLocation SourceLocation
        {
            get
            {
                return this.m_enumSourceLocation;
            }
            set
            {
                this.m_enumSourceLocation = value;
            }
        }

        /// <summary>
        /// Setting the path directly skips the disk read and the FileChanged event that SetSource
        /// performs, and does not clear FileId.
        /// </summary>
        public String FilePath
        {
            get
            {
                return this.m_strFilePath;
            }
            set
            {
                this.m_strFilePath = value;
            }
        }

        /// <summary>
        /// Setting the id directly does not clear FilePath or LocalFileData, and does not redraw.
        /// </summary>
        public String FileId
        {
            get
            {
                return this.m_strFileId;
            }
            set
            {
                this.m_strFileId = value;
            }
        }

        public Boolean PreviewSupport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bPreviewSupport;
            }
            // The setter ignores its value. Preview support changes only through SetSource.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
            }
        }

        /// <summary>
        /// Must be set before any server request. Without it Download and GetPreviewImage return
        /// false, and the SetState methods raise MEPCZ903.
        /// </summary>
        public String SessionId
        {
            get
            {
                return this.m_strSessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        public String TerminalAuthId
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
        /// XVisible, ExpandVisible and DispVisible read and write the child boxes' Visible flags
        /// directly. A host can change them after Initialize, and the next Initialize overwrites
        /// them.
        /// </summary>
        public Boolean XVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.picX.Visible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.picX.Visible = value;
            }
        }

        public Boolean ExpandVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.picExpand.Visible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.picExpand.Visible = value;
            }
        }

        public Boolean DispVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.picDisp.Visible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.picDisp.Visible = value;
            }
        }

        public DispType DispType
        {
            get
            {
                return this.m_enumDispType;
            }
            // Setting DispType also redraws the toggle in its non-hover image. Callers that want
            // the hover image call SwitchDispButtonImage(true) afterwards.
            set
            {
                this.m_enumDispType = value;
                this.SwitchDispButtonImage(false);
            }
        }

        /// <summary>
        /// Changing Mode does not redraw, so call Initialize afterwards. For a local file, set Mode
        /// before SetSource, because SetSource reads the disk only in Edit mode.
        /// </summary>
        public FileImageBoxMode Mode
        {
            get
            {
                return this.m_enumMode;
            }
            set
            {
                this.m_enumMode = value;
            }
        }

        /// <summary>
        /// Initialize handles only MyNumberFile and IdentityFile. The type decides whether a saved
        /// file's content is shown at once or only through the show button.
        /// </summary>
        public FileImageBoxType Type
        {
            get
            {
                return this.m_enumType;
            }
            set
            {
                this.m_enumType = value;
            }
        }

        /// <summary>
        /// Replacing the list directly does not redraw. LoadLocalFilePreview reads it on the next
        /// Initialize for an image path.
        /// </summary>
        public List<Byte> LocalFileData
        {
            get
            {
                return this.m_lstLocalFileData;
            }
            set
            {
                this.m_lstLocalFileData = value;
            }
        }

        /// <summary>
        /// A host loading a saved record keeps this false. Setting it true makes the SetState
        /// methods treat the file as newly chosen, which for a server source sends a request on the
        /// next Initialize.
        /// </summary>
        public Boolean Dirty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bDirty;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bDirty = value;
            }
        }
        #endregion
    }
}
