using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    public partial class VELRINIXImageAuthLoginForm
    {
        /// <summary>The service's image-auth (captcha) image, sent with its id in this header.</summary>
        private const string IMAGE_AUTH_URI = "/service/velrinix/image_auth";
        private const string IMAGE_AUTH_ID_HEADER = "X-VELRINIX-Image-Auth-Id";

        /// <summary>
        /// Logs in with the typed id and password; a failure is thrown as its numeric code. On
        /// success the id and password are kept for the automatic login of the next start.
        /// </summary>
        unsafe private void bwLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            string strLoginId = (string)this.Invoke(new Func<string>(() => this.txtLoginId.Text));
            string strLoginPass = (string)this.Invoke(new Func<string>(() => this.txtLoginPass.Text));
            string strCaptchaText = (string)this.Invoke(new Func<string>(() => this.txtCaptchaText.Text));
            Int32 i_Result = FIL.login(m_p_cLoginData, strLoginId, strLoginPass, m_p_cImageAuthData, strCaptchaText,
                out m_iAccountRemainingTime, out m_iAccountReleaseTime);
            if (0 != i_Result)
            {
                throw new Exception(Convert.ToString(i_Result));
            }
            FIL.saveLoginSettings(m_p_cLoginSettings, strLoginId, strLoginPass);
        }

        /// <summary>The IPv6 settings check; nothing on this machine to check beyond a cancellation.</summary>
        private void bwCheckIpv6Settings_DoWork(object sender, DoWorkEventArgs e)
        {
            if (((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fetches a new image-auth image: its bytes into m_p_cBinaryData and its id into
        /// m_p_cImageAuthData. 0 on success, the code of a failed request (1299, 1077 or 9003) when
        /// the service can't be reached, else the service's error code or 1106.
        /// </summary>
        unsafe private Int32 _getImageAuth()
        {
            CRequestParam cParam = new CRequestParam();
            cParam.UserAgent = CInterface.UserAgent;
            cParam.Domain = CInterface.Domain;
            cParam.ProxyName = '1' == CInterface.Protocol ? CInterface.ProxyName : null;
            cParam.InterfaceUri = IMAGE_AUTH_URI;
            cParam.RequestMethod = RequestMethod.GET;
            cParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
            cParam.AddRequestHeader("X-VELRINIX-Company-id", "<company-id>");
            cParam.AddRequestHeader("X-VELRINIX-Service-id", "<service-id>");
            cParam.AddResponseHeaderKey(IMAGE_AUTH_ID_HEADER);
            cParam.AddResponseHeaderKey("X-VELRINIX-Error-Code");

            CRequestResult rr = CHttpClient.RequestMessage(cParam);
            if (null == rr || RequestStatus.Success != rr.RequestStatus)
            {
                return VELRINIXFolderListInvoke.getRequestErrorCode(rr);
            }
            if (200 != rr.ResponseStatusCode)
            {
                Int32 i_Code = Module1.GetResponseMessageCode(rr.ResponseHeader);
                return 0 != i_Code ? i_Code : 1106;
            }

            if (null != m_p_cImageAuthData) { FIL.deleteImageAuthData(m_p_cImageAuthData); m_p_cImageAuthData = null; }
            if (null != m_p_cBinaryData) { BNB.deleteBinaryData(m_p_cBinaryData); m_p_cBinaryData = null; }
            m_p_cBinaryData = NativeDataFill.BinaryData_fromBody(rr.ByteData);
            m_p_cImageAuthData = NativeMemory.New<ImageAuthData>();
            NativeMemory.Set(m_p_cImageAuthData->ImageAuthId, NativeMemory.ID, rr.ResponseHeader[IMAGE_AUTH_ID_HEADER] as string);
            return 0;
        }

        private void lnkForgot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            launchIe(CInterface.Domain, null, null, null, null);
        }

        private void lnkRegist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            launchIe(CInterface.Domain, null, null, null, null);
        }

        /// <summary>Shows the western line's login page in the acting form; this form waits hidden.</summary>
        unsafe private void showWestLineActing(string strLoginId, string strLoginPass)
        {
            if (null == m_urlListData)
            {
                m_urlListData = new UrlListData();
            }
            VELRINIXActingForm cActingForm;
            fixed (char* pUrl = CInterface.Domain ?? string.Empty)
            {
                cActingForm = new VELRINIXActingForm(pUrl, m_urlListData, m_bIsOemPlanStorageOnly, m_p_cLoginData,
                    strLoginId, strLoginPass, succeededAuth4WestLine, showSelf);
            }
            cActingForm.Show();
            hideSelf();
        }
    }
}
