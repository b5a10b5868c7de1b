namespace VELRINIX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Bratadex.Http;
    using Bratadex.Http.VELRINIX;
    using Bratadex.VELRINIXThread;
    using Bratadex;

    public partial class VELRINIXOfficeNewForm
    {
        /// <summary>
        /// A file name the form accepts: 1 to 250 characters, none of \ / : * ? " &lt; &gt; |, and not
        /// starting with "." or "~" (as lblMessage2 tells the user). Returns the message to show,
        /// or null when the name is fine.
        /// </summary>
        public static string checkFileName(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName) || 0 == sFileName.Trim(' ').Length)
            {
                return Module1.GetMessage(VELRINIXMessageCode.MEPCN006, new List<string> { "ファイル名" });
            }
            if (250 < sFileName.Length)
            {
                return Module1.GetMessage(VELRINIXMessageCode.MEPCN005, new List<string> { "ファイル名", "250" });
            }
            if (0 <= sFileName.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) || sFileName.StartsWith(".") || sFileName.StartsWith("~"))
            {
                return Module1.GetMessage(VELRINIXMessageCode.MEPCN006, new List<string> { "ファイル名" });
            }
            return null;
        }

        /// <summary>
        /// [MS Office Onlineで開く]: the name is checked, then the empty file is made in the
        /// folder and opened for editing once this screen has closed.
        /// </summary>
        private void btnOpenToOffice_Click(object sender, EventArgs e)
        {
            string sMessage = checkFileName(this.txtFileName.Text);
            if (null != sMessage)
            {
                VELRINIXCommon.displayError(sMessage);
                return;
            }
            this.dispProcessingScreen("処理中", true);
            this.asyncOfficeFileNew(this.m_p_sParentFileId, this.txtFileName.Text + this.lblExtension.Text, this.lblExtension.Text.TrimStart('.'));
        }

        /// <summary>Makes the empty file; its id is kept for the edit that follows.</summary>
        private unsafe void bwOfficeFileNew_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] objArgument = (object[])e.Argument;
            CInterfaceOffice cRequest = new CInterfaceOffice(CInterfaceOffice.Kind.New);
            cRequest.SessionId = new string(Module1.acxg(this.m_p_cLoginData));
            cRequest.TerminalAuthId = new string(Module1.ahvv(this.m_p_cConnectSettings));
            cRequest.SetValue("parent_file_id", (string)objArgument[0]);
            cRequest.SetValue("file_name", (string)objArgument[1]);
            cRequest.SetValue("extension", (string)objArgument[2]);
            CRequestResult rr = cRequest.SyncRequest();
            int iRC = CRequestResultCode.Of(rr);
            if (0 != iRC)
            {
                throw new Exception(iRC.ToString());
            }
            COfficeRoot cRoot = rr.XmlData as COfficeRoot;
            if (null == cRoot || string.IsNullOrEmpty(cRoot.FileId))
            {
                throw new Exception("1106");
            }
            this.m_p_sFileId = cRoot.FileId;
            this.m_bOpenFlg = true;
        }
    }
}
