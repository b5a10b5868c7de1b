/*
 * Represents one folder or file entry as a list view row. The row shows a shortened name, hidden
 * detail columns and an icon that is later replaced by a downloaded thumbnail. The constructor
 * fills the sub-items and picks the default icon index. Download records the session, target
 * ListView and ImageList, then starts one of three asynchronous requests chosen from the entry's
 * data. Each request's completion handler feeds OnRequestCompleted, which checks that the view
 * still exists, reports failures through VELRINIXMessage and adds the decoded image to the shared
 * ImageList. Download must run first, because the target view and image list stay null until then.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Drawing;

using Bratadex;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.FolderFileListData;
using Bratadex.Xml;
using Bratadex.Message;


namespace VELRINIX {
    public class FBSPROP0231_ListViewItem: ListViewItem {
        public event VELRINIXMessageHandler VELRINIXMessage;

        private CFolderFileListData m_FolderFile;

        /// <summary>
        /// There is one request object per download kind, each wired in the constructor to its own
        /// handler, and all three handlers end in OnRequestCompleted.
        /// </summary>
        private CInterfaceThumbUrlDownload m_DownloadThumb;
        private CInterfaceDownloadFile m_DownloadFile;
        private CInterfaceSecuritybackupDownload m_DownloadSecuritybackupFile;

        /// <summary>
        /// Both are set by Download, and OnRequestCompleted refuses to change the icon while either
        /// is null.
        /// </summary>
        private ListView m_lvTarget;
        private ImageList m_ilLarge;

        private string m_strSessionId;
		private string m_strTerminalAuthId;

        public CFolderFileListData FolderFile {
            get {
                return m_FolderFile;
            }
        }

        /// <summary>
        /// nIndex is stored zero-padded as the last sub-item, and the entry's details become hidden
        /// sub-items in a fixed order.
        /// </summary>
        public FBSPROP0231_ListViewItem(int nIndex, CFolderFileListData FolderFile) {
            int nImageIndex;
            string strFileName;
            string strListIndex;

            m_FolderFile = FolderFile;

            m_DownloadThumb = new CInterfaceThumbUrlDownload();
            m_DownloadFile = new CInterfaceDownloadFile();
            m_DownloadSecuritybackupFile = new CInterfaceSecuritybackupDownload();

            m_DownloadThumb.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.DownloadThumbnail_OnAsyncRequestRetrieved);
            m_DownloadFile.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.DownloadFile_OnAsyncRequestRetrieved);
            m_DownloadSecuritybackupFile.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.DownloadSecuritybackupFile_OnAsyncRequestRetrieved);

            // The item text is a full-width space, a line break and another full-width space, so
            // the label shows no file name; the name goes into the first sub-item instead.
            Text = "　\n　";

            strFileName = m_FolderFile.Name;
            // Names longer than seven characters are cut to seven plus an ellipsis, so
            // "Document.pdf" (12 characters) becomes "Documen…", while a seven-character name is
            // kept whole. Name must not be null here.
            if(strFileName.Length > 7) {
                strFileName = m_FolderFile.Name.Substring(0,7) + "…";
            }
            SubItems.Add(strFileName);
            SubItems.Add(m_FolderFile.FileId);
            SubItems.Add(String.Format("{0}",m_FolderFile.FileFolderType));
            SubItems.Add(m_FolderFile.FileType);
            SubItems.Add(m_FolderFile.FilePath);
            SubItems.Add(m_FolderFile.SaveTime);
            
            // Example: nIndex 5 becomes "0005", and values of 10000 or more produce five or more
            // digits.
            strListIndex = string.Format("{0:D4}",nIndex);
            SubItems.Add(strListIndex);

            nImageIndex = m_FolderFile.GetDefaultImageIndex();

            // Only a default index of -1 is replaced, by image 7; every other branch assigns the
            // default index unchanged.
            if(m_FolderFile.FileFolderType == 1
             || m_FolderFile.FileFolderType == 3) {
                ImageIndex = nImageIndex;
            }
            else if(nImageIndex == 14) {
                ImageIndex = nImageIndex;
            }
            else if(nImageIndex == -1) {
                ImageIndex = 7;                
            }
            else {
                ImageIndex = nImageIndex;
            }            
        }

        /// <summary>
        /// Records the context that the completion handler needs, then starts at most one request.
        /// It returns false when FolderFile is null; otherwise it returns whatever the chosen
        /// request's start returned.
        /// </summary>
        public bool Download(string strSessionId,string strTerminalAuthId,ListView lvTarget,ImageList ilLarge) {
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_ilLarge = ilLarge;
            m_lvTarget = lvTarget;

            bool bRetVal = false;
            if(m_FolderFile == null) {
                return bRetVal;
            }

            // A thumbnail URL takes priority. Otherwise StorageFolder "3", compared ignoring case,
            // selects the security-backup download, and anything else uses the plain file
            // download. Both file downloads request ImageSize.Thumb.
            if(!String.IsNullOrEmpty(m_FolderFile.ThumbUrl)) {
                bRetVal = DownloadThumbnail();
            }
            else if(String.Compare(m_FolderFile.StorageFolder,"3",true) == 0) {
                bRetVal = DownloadSecuritybackupFile();
            }
            else {
                bRetVal = DownloadFile();
            }
            
            return bRetVal;
        }

        /// <summary>
        /// Uses the session stored by Download and returns false when there is no session, no entry
        /// or no thumbnail URL.
        /// </summary>
        public bool DownloadThumbnail() {
            if(String.IsNullOrEmpty(m_strSessionId) == true) {
                return false;
            }

            if(m_FolderFile == null) {
                return false;
            }

            if(String.IsNullOrEmpty(m_FolderFile.ThumbUrl)) {
                return false;
            }

            m_DownloadThumb.SessionId = m_strSessionId;
            m_DownloadThumb.TerminalAuthId = m_strTerminalAuthId;
            m_DownloadThumb.ThumbUrl = m_FolderFile.ThumbUrl;

            bool bRetVal = m_DownloadThumb.AsyncRequest();
            return bRetVal;
        }

        /// <summary>
        /// Needs a FileId; the response later reaches OnRequestCompleted through
        /// DownloadFile_OnAsyncRequestRetrieved.
        /// </summary>
        public bool DownloadFile() {
            if(String.IsNullOrEmpty(m_strSessionId) == true) {
                return false;
            }

            if(m_FolderFile == null) {
                return false;
            }

            if(String.IsNullOrEmpty(m_FolderFile.FileId)) {
                return false;
            }

            m_DownloadFile.SessionId = m_strSessionId;
            m_DownloadFile.TerminalAuthId = m_strTerminalAuthId;
            m_DownloadFile.FileId = m_FolderFile.FileId;
            m_DownloadFile.ImageSize = ImageSize.Thumb;

            bool bRetVal = m_DownloadFile.AsyncRequest();
            return bRetVal;
        }

        /// <summary>
        /// Same guards as DownloadFile, but it uses the security-backup endpoint; its response also
        /// ends in OnRequestCompleted.
        /// </summary>
        public bool DownloadSecuritybackupFile() {
            if(String.IsNullOrEmpty(m_strSessionId) == true) {
                return false;
            }

            if(m_FolderFile == null) {
                return false;
            }

            if(String.IsNullOrEmpty(m_FolderFile.FileId)) {
                return false;
            }

            m_DownloadSecuritybackupFile.SessionId = m_strSessionId;
            m_DownloadSecuritybackupFile.TerminalAuthId = m_strTerminalAuthId;
            m_DownloadSecuritybackupFile.FileId = m_FolderFile.FileId;
            m_DownloadSecuritybackupFile.ImageSize = ImageSize.Thumb;

            bool bRetVal = m_DownloadSecuritybackupFile.AsyncRequest();
            return bRetVal;
        }

        /// <summary>
        /// Returns true only when the icon was set from an OK response, either to the decoded image
        /// or to image 7 for a null body. The first checks drop the result when the list view, its
        /// form or the image list is missing or disposed, so a response arriving after the window
        /// closed changes nothing.
        /// </summary>
        public virtual bool OnRequestCompleted(CRequestResult rr) {
            if(m_lvTarget == null) {
                return false;
            }

            if(m_lvTarget.IsDisposed) {
                return false;
            }

            if(m_lvTarget.FindForm() == null) {
                return false;
            }

            if(m_lvTarget.FindForm().IsDisposed) {
                return false;
            }

            if(m_ilLarge == null) {
                return false;
            }

            // Transport failures are split in two. A 401 whose description is exactly "Trust
            // Failure" (case-sensitive) raises MEPCZ126, and any other failure raises MEPCZ903. In
            // both cases the icon is left unchanged.
            if(rr.RequestStatus != RequestStatus.Success) {
                if(rr.ResponseStatusCode == (int)HttpStatusCode.Unauthorized 
                    && String.Compare(rr.ResponseStatusDescription,"Trust Failure",false) == 0) {
                    CFBSMessageEventArgs e1 = new CFBSMessageEventArgs(
                         "FBSPROP0231_ListViewItem.cpp",189,
                         VELRINIXMessageCode.MEPCZ126,null);
                    if(VELRINIXMessage != null) {
                        VELRINIXMessage(this,e1);
                    }
                    return false;
                }
                
                CFBSMessageEventArgs e2 = new CFBSMessageEventArgs(
                    "FBSPROP0231_ListViewItem.cpp",198,
                    VELRINIXMessageCode.MEPCZ903,null);
                if(VELRINIXMessage != null) {
                    VELRINIXMessage(this,e2);
                }
                return false;
            }

            // For non-200 responses, a code read from the response header is combined with the
            // HTTP status into a message code. A zero result raises no message, but the method
            // still returns false.
            if(rr.ResponseStatusCode != (int)HttpStatusCode.OK) {
                int ncode = VELRINIXCommon.ConvertVELRINIXMessageCodeFromXmlData(rr.ResponseHeader);
                VELRINIXMessageCode msgcode = VELRINIXCommon.ConvertVELRINIXMessageCodeFromHttpStatus(rr.ResponseStatusCode,ncode);
                if(msgcode != 0) {
                    CFBSMessageEventArgs e = new CFBSMessageEventArgs(
                        "FBSPROP0231_ListViewItem.cpp",212,
                        msgcode,null);
                    if(VELRINIXMessage != null) {
                        VELRINIXMessage(this,e);
                    }
                }

                return false;
            }
            
            String strContentType = rr.ResponseHeader["content-type"] as string;

            // サムネイル
            List<byte> imgBuffer = rr.ByteData;
            if(imgBuffer != null) {
                // ImageConverter builds an Image from the raw response bytes.
                ImageConverter imgConverter = new ImageConverter();
                byte[] ary = imgBuffer.ToArray();
                Image img = null;
                try {
                    img = (Image)imgConverter.ConvertFrom(ary);
                }
                catch(Exception) {
                    // A body that is not an image falls back to image 7.
                    ImageIndex = 7;
                    return false;
                }
                m_ilLarge.Images.Add(img);
                // The new image is appended to the shared list, and its position becomes
                // ImageIndex; for example, with 20 images already present the thumbnail lands at
                // index 20.
                ImageIndex = m_ilLarge.Images.Count - 1;
            }
            else {
                // An OK response without a byte body gets image 7 and still counts as success.
                ImageIndex = 7;
            }

            return true;
        }

        /// <summary>
        /// All three completion handlers forward to OnRequestCompleted, which is virtual, so one
        /// override changes the handling for every download kind.
        /// </summary>
        private void DownloadThumbnail_OnAsyncRequestRetrieved(object sender,Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e) {
            OnRequestCompleted(e.RequestResult);
        }

        private void DownloadFile_OnAsyncRequestRetrieved(object sender,Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e) {
            OnRequestCompleted(e.RequestResult);
        }

        private void DownloadSecuritybackupFile_OnAsyncRequestRetrieved(object sender,Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e) {
            OnRequestCompleted(e.RequestResult);
        }
    }
}
