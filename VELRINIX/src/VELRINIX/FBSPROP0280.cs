/*
 * Shows a preview of one file in a modal dialog. Callers first give a source with SetSource: a
 * ready Image, a server file id (Online or MyNumber) or a local path. Then Show1 stores the
 * session and terminal ids and opens the dialog, and that order matters because Form_Load reads
 * those ids. For a server id, Form_Load calls Download, which shows the processing screen and
 * blocks on an async request. The request's result handler hides that screen and decodes the
 * returned bytes into picFile. Local files get an icon by extension or are read from disk and
 * decoded as an image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
    public partial class FBSPROP0280: VELRINIXExForm
    {
        private FBSPROP0050_ImageButton btnClose;
        private System.Windows.Forms.PictureBox picFile;
        private System.Windows.Forms.PictureBox picProcessing;
        private System.Windows.Forms.ImageList ilFileIcon;

        /// <summary>
        /// These are public and also reachable through properties; SetSource, Show1 and the
        /// properties all write the same fields that Download and Form_Load read.
        /// </summary>
        public string m_strSessionId;
        public string m_strTerminalAuthId;
        public string m_strFileId;
        public string m_strFilePath;
        public Image m_imgFile;
        /// <summary>
        /// Picks both the service used by Download and GetPreviewImage and the branch taken in
        /// Form_Load.
        /// </summary>
        public SourceLocation m_enumSourceLocation;

        /// <summary>
        /// One request object per service, created once in the constructor and reused on every
        /// call, with its result handler bound only once.
        /// </summary>
        public Bratadex.Http.VELRINIX.CInterfaceDownloadFile m_DownloadFile;
        public Bratadex.Http.VELRINIX.CInterfacePreviewDownload m_PreviewDownload;
        public Bratadex.Http.VELRINIX.CInterfaceMyNumberDownload m_MyNumberDownload;
        public Bratadex.Http.VELRINIX.CInterfaceMyNumberGetPreviewImage m_MyNumberGetPreviewImage;

        private System.ComponentModel.IContainer components;

        public FBSPROP0280()
        {
            Boolean l_blnInitComponent;

            l_blnInitComponent = false;

            try
            {
                m_strFileId = null;
                m_strFilePath = null;
                m_imgFile = null;

                m_DownloadFile = new Bratadex.Http.VELRINIX.CInterfaceDownloadFile();
                m_PreviewDownload = new Bratadex.Http.VELRINIX.CInterfacePreviewDownload();
                m_MyNumberDownload = new Bratadex.Http.VELRINIX.CInterfaceMyNumberDownload();
                m_MyNumberGetPreviewImage = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetPreviewImage();

                // Must run before the Command hookup below, because btnClose is only created
                // inside it.
                InitializeComponent();

                //Initialization.
                Load += new EventHandler(Form_Load);

                m_DownloadFile.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(DownloadFile_OnRequestResultRetrieved);
                m_PreviewDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(PreviewDownload_OnRequestResultRetrieved);
                m_MyNumberDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberDownload_OnRequestResultRetrieved);
                m_MyNumberGetPreviewImage.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberGetPreviewImage_OnRequestResultRetrieved);
                btnClose.Command += new Bratadex.Delegate.ButtonCommandHandler(btnClose_OnCommand);

                // Reached only when every step succeeded; otherwise the finally block disposes the
                // form and the exception continues upward.
                l_blnInitComponent = true;
            }
            finally
            {
                if (l_blnInitComponent == false)
                {
                    base.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0280));
            this.picFile = new System.Windows.Forms.PictureBox();
            this.picProcessing = new System.Windows.Forms.PictureBox();
            this.btnClose = new FBSPROP0050_ImageButton();
            this.ilFileIcon = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // picFile
            // 
            this.picFile.Location = new System.Drawing.Point(47, 32);
            this.picFile.Name = "picFile";
            this.picFile.Size = new System.Drawing.Size(391, 230);
            this.picFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFile.TabIndex = 6;
            this.picFile.TabStop = false;
            // 
            // picProcessing
            // 
            this.picProcessing.Image = ((System.Drawing.Image)(resources.GetObject("picProcessing.Image")));
            this.picProcessing.Location = new System.Drawing.Point(187, 88);
            this.picProcessing.Name = "picProcessing";
            this.picProcessing.Size = new System.Drawing.Size(110, 110);
            this.picProcessing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProcessing.TabIndex = 7;
            this.picProcessing.TabStop = false;
            this.picProcessing.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
            this.btnClose.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageNormal")));
            this.btnClose.Location = new System.Drawing.Point(173, 287);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 0;
            // 
            // ilFileIcon
            // 
            this.ilFileIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileIcon.ImageStream")));
            this.ilFileIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFileIcon.Images.SetKeyName(0, "icnWord.png");
            this.ilFileIcon.Images.SetKeyName(1, "icnExcel.png");
            this.ilFileIcon.Images.SetKeyName(2, "icnPowerpoint.png");
            this.ilFileIcon.Images.SetKeyName(3, "icnPdf.png");
            this.ilFileIcon.Images.SetKeyName(4, "icnFile.png");
            // 
            // FBSPROP0280
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.picProcessing);
            this.Controls.Add(this.picFile);
            this.Controls.Add(this.btnClose);
            this.Name = "FBSPROP0280";
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessing)).EndInit();
            this.ResumeLayout(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            // Finalizer path: only the base cleanup runs and the components container is left
            // alone.
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            // The try/finally keeps base disposal running even if disposing the components throws.
            try
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(true);
            }
        }

        public bool SetSource(Image imgSource, SourceLocation enumSourceLocation)
        {
            // Id and path are cleared, but Form_Load shows m_imgFile first for every source
            // location anyway.
            m_imgFile = imgSource;

            m_strFileId = null;
            m_strFilePath = null;

            m_enumSourceLocation = enumSourceLocation;

            return true;
        }

        /// <summary>
        /// Online and MyNumber take the string as a file id with no check. Local needs the file to
        /// exist: if it doesn't, the method returns false and the earlier state stays. A value
        /// matching no case returns true and changes nothing. m_imgFile is not cleared here, so an
        /// image set earlier still wins in Form_Load.
        /// </summary>
        public bool SetSource(String strSource, SourceLocation enumSourceLocation)
        {
            Boolean returnValue;

            switch (enumSourceLocation)
            {
                case SourceLocation.Online:
                    m_strFileId = strSource;
                    m_strFilePath = null;

                    m_enumSourceLocation = enumSourceLocation;
                    break;
                case SourceLocation.MyNumber:
                    m_strFileId = strSource;
                    m_strFilePath = null;

                    m_enumSourceLocation = enumSourceLocation;
                    break;
                case SourceLocation.Local:
                    if (! System.IO.File.Exists(strSource))
                    {
                        returnValue = false;
                        return returnValue;
                    }

                    m_strFilePath = strSource;
                    m_strFileId = null;

                    m_enumSourceLocation = enumSourceLocation;
                    break;
            }

            returnValue = true;
            return returnValue;
        }

        public String FileId
        {
            get
            {
                String value;
                value = m_strFileId;
                return value;
            }
            set
            {
                m_strFileId = value;
            }
        }

        public String FilePath
        {
            get
            {
                String value;
                value = m_strFilePath;
                return value;
            }
            set
            {
                m_strFilePath = value;
            }
        }

        public string SessionId
        {
            get
            {
                return m_strSessionId;
            }
            set
            {
                m_strSessionId = value;
            }
        }

        public string TerminalAuthId
        {
            get
            {
                return m_strTerminalAuthId;
            }
            set
            {
                m_strTerminalAuthId = value;
            }
        }

        /// <summary>
        /// An empty session id returns false and shows nothing. Otherwise the call blocks until the
        /// dialog closes and then returns true, whatever way it was closed. The terminal id may be
        /// null.
        /// </summary>
        public bool Show1(String strSessionId, String strTerminalAuthId)
        {
            Boolean returnValue;

            if (string.IsNullOrEmpty(strSessionId))
            {
                returnValue = false;
            }
            else
            {
                m_strSessionId = strSessionId;
                m_strTerminalAuthId = strTerminalAuthId;
                ShowDialog();
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// True means the request was sent and waited for, not that an image loaded; the result
        /// handler reports load failures itself.
        /// </summary>
        public bool Download()
        {
            Boolean returnValue;

            if (string.IsNullOrEmpty(m_strSessionId))
            {
                returnValue = false;
                return returnValue;
            }

            // SetSource with Local clears the file id, so a local source normally stops here.
            if (string.IsNullOrEmpty(m_strFileId))
            {
                returnValue = false;
                return returnValue;
            }

            dispProcessingScreen("取得中", true);

            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    m_DownloadFile.SessionId = m_strSessionId;
                    m_DownloadFile.TerminalAuthId = m_strTerminalAuthId;
                    m_DownloadFile.FileId = m_strFileId;
                    m_DownloadFile.FilePath = null;

                    // AsyncRequest followed by WaitForAsyncCompleted makes this call blocking; the
                    // reply goes to DownloadFile_OnRequestResultRetrieved through the handler
                    // bound in the constructor.
                    m_DownloadFile.AsyncRequest();
                    m_DownloadFile.WaitForAsyncCompleted();
                    break;
                case SourceLocation.MyNumber:
                    m_MyNumberDownload.SessionId = m_strSessionId;
                    m_MyNumberDownload.TerminalAuthId = m_strTerminalAuthId;
                    m_MyNumberDownload.FileId = m_strFileId;
                    m_MyNumberDownload.FilePath = null;

                    m_MyNumberDownload.AsyncRequest();
                    m_MyNumberDownload.WaitForAsyncCompleted();
                    break;
                default:
                    returnValue = false;
                    return returnValue;
            }

            returnValue = true;
            return returnValue;
        }

        /// <summary>
        /// Uses the same checks as Download but asks for a server-rendered preview and shows no
        /// processing screen. Its handlers still go through EndDownload, which hides that screen.
        /// </summary>
        public bool GetPreviewImage()
        {
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                return false;
            }

            if (string.IsNullOrEmpty(m_strFileId))
            {
                return false;
            }

            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    m_PreviewDownload.SessionId = m_strSessionId;
                    m_PreviewDownload.TerminalAuthId = m_strTerminalAuthId;
                    m_PreviewDownload.FileId = m_strFileId;

                    m_PreviewDownload.AsyncRequest();
                    m_PreviewDownload.WaitForAsyncCompleted();
                    break;
                case SourceLocation.MyNumber:
                    m_MyNumberGetPreviewImage.SessionId = m_strSessionId;
                    m_MyNumberGetPreviewImage.TerminalAuthId = m_strTerminalAuthId;
                    m_MyNumberGetPreviewImage.FileId = m_strFileId;

                    m_MyNumberGetPreviewImage.AsyncRequest();
                    m_MyNumberGetPreviewImage.WaitForAsyncCompleted();
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Shows only the first page. Its base64 text is decoded to bytes and ImageConverter turns
        /// those into an Image. For example, a 3-page reply shows page 0, while a 0-page reply
        /// returns false and leaves picFile unchanged. Bad base64 or bytes that are not an image
        /// throw here; nothing in this method catches them.
        /// </summary>
        public bool LoadFilePreview(Bratadex.Http.ResponseData.CPreviewDownloadRoot xmlResponse)
        {
            Int32 l_intPageCount = 0;
            Bratadex.Http.ResponseData.CPreviewDownloadPages l_xmlPages = null;
            List<Bratadex.Http.ResponseData.CPreviewDownloadPage> l_lstPage = null;
            Bratadex.Http.ResponseData.CPreviewDownloadPage l_xmlPage = null;
            String l_strData = null;
            Byte[] l_bytData = null;
            System.Drawing.ImageConverter l_objConverter = null;
            Image l_imgFile = null;

            if (xmlResponse == null)
            {
                return false;
            }

            l_xmlPages = xmlResponse.Pages;
            l_lstPage = l_xmlPages.Page;
            l_intPageCount = l_lstPage.Count;

            if (l_intPageCount <= 0)
            {
                return false;
            }

            l_xmlPage = l_lstPage[0];
            l_strData = l_xmlPage.Preview.Data;
            l_bytData = System.Convert.FromBase64String(l_strData);

            l_objConverter = new System.Drawing.ImageConverter();
            l_imgFile = (Image)l_objConverter.ConvertFrom(l_bytData);

            picFile.Image = l_imgFile;
            picFile.SizeMode = PictureBoxSizeMode.Zoom;

            return true;
        }

        /// <summary>
        /// Same steps as the preview-download overload, written separately because the MyNumber
        /// response classes are different types.
        /// </summary>
        public bool LoadFilePreview(Bratadex.Http.ResponseData.CMyNumberPreviewImageRoot xmlResponse)
        {
            Int32 l_intPageCount = 0;
            Bratadex.Http.ResponseData.CMyNumberPreviewImagePages l_xmlPages = null;
            List<Bratadex.Http.ResponseData.CMyNumberPreviewImagePage> l_lstPage = null;
            Bratadex.Http.ResponseData.CMyNumberPreviewImagePage l_xmlPage = null;
            String l_strData = null;
            Byte[] l_bytData = null;
            System.Drawing.ImageConverter l_objConverter = null;
            Image l_imgFile = null;

            if (xmlResponse == null)
            {
                return false;
            }

            l_xmlPages = xmlResponse.Pages;
            l_lstPage = l_xmlPages.Page;
            l_intPageCount = l_lstPage.Count;

            if (l_intPageCount <= 0)
            {
                return false;
            }

            l_xmlPage = l_lstPage[0];
            l_strData = l_xmlPage.Preview.Data;
            l_bytData = System.Convert.FromBase64String(l_strData);

            l_objConverter = new System.Drawing.ImageConverter();
            l_imgFile = (Image)l_objConverter.ConvertFrom(l_bytData);

            picFile.Image = l_imgFile;
            picFile.SizeMode = PictureBoxSizeMode.Zoom;

            return true;
        }

        /// <summary>
        /// Takes the complete file content and decodes it as one image; null or empty input returns
        /// false before any decoding.
        /// </summary>
        public bool LoadFilePreview(List<byte> lstByte)
        {
            System.Drawing.ImageConverter l_objConverter = null;
            Byte[] l_bytData = null;
            Image l_imgFile = null;

            if (lstByte == null)
            {
                return false;
            }

            if (lstByte.Count == 0)
            {
                return false;
            }

            l_bytData = lstByte.ToArray();

            l_objConverter = new System.Drawing.ImageConverter();
            l_imgFile = (Image)l_objConverter.ConvertFrom(l_bytData);

            picFile.Image = l_imgFile;
            picFile.SizeMode = PictureBoxSizeMode.Zoom;

            return true;
        }

        public bool LoadLocalFilePreview()
        {
            Boolean returnValue;
            String l_strFileExtension = null;

            Int32 l_intReadCount = 0;
            Byte[] l_bytBuffer;

            System.IO.FileStream l_objStream = null;
            l_bytBuffer = null;
            List<byte> l_lstByte = null;
            Byte[] l_bytData = null;

            System.Drawing.ImageConverter l_objConverter = null;
            Image l_imgFile = null;
            l_objConverter = null;
            l_imgFile = null;

            if (string.IsNullOrEmpty(m_strFilePath))
            {
                returnValue = false;
                return returnValue;
            }

            // GetExtension keeps the dot, and the comparisons ignore case: "report.PDF" gives
            // ".PDF", which matches ".pdf" and shows icon 3. A name with no extension gives an
            // empty string and falls through to the image-decoding branch.
            l_strFileExtension = System.IO.Path.GetExtension(m_strFilePath);

            if (String.Compare(l_strFileExtension, ".doc", true) == 0)
            {
                // Icon indexes follow the key order set in InitializeComponent: 0 Word, 1 Excel, 2
                // PowerPoint, 3 PDF, 4 the generic file icon, which .txt uses. CenterImage shows
                // the icon at its own size instead of zooming it.
                picFile.Image = ilFileIcon.Images[0];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(l_strFileExtension, ".docx", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[0];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(l_strFileExtension, ".xls", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[1];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(l_strFileExtension, ".xlsx", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[1];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(l_strFileExtension, ".ppt", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[2];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(l_strFileExtension, ".pptx", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[2];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(l_strFileExtension, ".pdf", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[3];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(l_strFileExtension, ".txt", true) == 0)
            {
                picFile.Image = ilFileIcon.Images[4];
                picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                // Only this branch checks that the file exists; the icon branches return true even
                // when the path points nowhere.
                if (! System.IO.File.Exists(m_strFilePath))
                {
                    returnValue = false;
                    return returnValue;
                }

                l_objStream = new System.IO.FileStream(m_strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                l_objStream.Position = 0;
                l_intReadCount = 0;
                l_bytBuffer = new Byte[1024];

                l_lstByte = new List<byte>();
                // Reads 1024-byte chunks and copies only the bytes actually read, stopping at the
                // first short read. For example, a 2500-byte file gives reads of 1024, 1024 and
                // 452 bytes. A 2048-byte file needs a third read that returns 0 and adds nothing.
                do
                {
                    l_intReadCount = l_objStream.Read(l_bytBuffer, 0, l_bytBuffer.Length);
                    Byte[] l_bytCopy = new Byte[l_intReadCount];
                    System.Array.Copy(l_bytBuffer, l_bytCopy, l_intReadCount);
                    l_lstByte.AddRange(l_bytCopy);
                }
                while (l_intReadCount >= 1024);

                l_objStream.Close();

                l_bytData = l_lstByte.ToArray();

                l_objConverter = new System.Drawing.ImageConverter();
                l_imgFile = (Image)l_objConverter.ConvertFrom(l_bytData);

                picFile.Image = l_imgFile;
                picFile.SizeMode = PictureBoxSizeMode.Zoom;
            }

            returnValue = true;
            return returnValue;
        }

        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            // Every branch prefers a preset m_imgFile. The server branches fetch only when a file
            // id is set, and the local branch loads only when a path is set.
            // LoadLocalFilePreview's result is not checked, so a missing local file leaves picFile
            // empty with no message.
            switch (m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    if (m_imgFile != null)
                    {
                        picFile.Image = m_imgFile;
                        picFile.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else if (! string.IsNullOrEmpty(m_strFileId))
                    {
                        // With Online or MyNumber and a non-empty file id, Download can only fail
                        // here on an empty session id, as when the form is opened by ShowDialog
                        // instead of Show1.
                        if (! Download())
                        {
                            Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                        }
                    }
                    break;
                case SourceLocation.MyNumber:
                    if (m_imgFile != null)
                    {
                        picFile.Image = m_imgFile;
                        picFile.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else if (! string.IsNullOrEmpty(m_strFileId))
                    {
                        if (! Download())
                        {
                            Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                        }
                    }
                    break;
                case SourceLocation.Local:
                    if (m_imgFile != null)
                    {
                        picFile.Image = m_imgFile;
                        picFile.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else if (! string.IsNullOrEmpty(m_strFilePath))
                    {
                        LoadLocalFilePreview();
                    }
                    break;
            }
        }

        private void btnClose_OnCommand(System.Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Ends the modal loop started by ShowDialog, so Show1 then returns.
            Close();
        }

        /// <summary>
        /// End of a download: the processing screen goes, then the error of a failed request or the
        /// image the loader makes of the reply.
        /// </summary>
        private void EndDownload(Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e, string strFunction, Func<Bratadex.Http.CRequestResult, bool> fnLoad)
        {
            // Hidden first, so the processing screen goes away even when the request failed.
            hideProcessingScreen();
            // When IsSuccess returns false the loader never runs, and picFile keeps whatever it
            // showed before.
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0280.cs", strFunction))
            {
                return;
            }
            // A false from the loader raises message MEPCZ903. Exceptions thrown while decoding
            // are not caught here.
            if (!fnLoad(e.RequestResult))
            {
                Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        private void DownloadFile_OnRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            // The download reply carries the raw file in ByteData, which is decoded as a whole
            // image.
            EndDownload(e, "DownloadFile_OnRequestResultRetrieved", rr => LoadFilePreview(rr.ByteData));
        }

        private void MyNumberDownload_OnRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            EndDownload(e, "MyNumberDownload_OnRequestResultRetrieved", rr => LoadFilePreview(rr.ByteData));
        }

        private void PreviewDownload_OnRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            // The preview reply carries parsed XML. `as` gives null for any other response type,
            // which LoadFilePreview turns into false, so MEPCZ903 is shown.
            EndDownload(e, "PreviewDownload_OnRequestResultRetrieved", rr => LoadFilePreview(rr.XmlData as Bratadex.Http.ResponseData.CPreviewDownloadRoot));
        }

        private void MyNumberGetPreviewImage_OnRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            EndDownload(e, "MyNumberGetPreviewImage_OnRequestResultRetrieved", rr => LoadFilePreview(rr.XmlData as Bratadex.Http.ResponseData.CMyNumberPreviewImageRoot));
        }
    }
}
