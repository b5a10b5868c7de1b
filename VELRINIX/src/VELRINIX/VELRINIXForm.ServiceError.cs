using System;
using System.Collections.Generic;
using System.Xml;

using Bratadex;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// The reading of a service reply that the result handlers make (FBSPROP0050): the reply's
    /// global result code (0 when the request succeeded) and, for an error, its error part: the
    /// terminal error kind (6 an error of the service's application, another kind a failed
    /// communication), the items in error, the instructions and the error code; then the message
    /// of each, shown with the service's instruction.
    /// </summary>
    public partial class VELRINIXForm
    {
        /// <summary>The text of one element of the reply, null when the reply or the element is missing.</summary>
        private static string readIHElement(string strMessage, string strPath)
        {
            if (String.IsNullOrEmpty(strMessage)) return null;
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.LoadXml(strMessage);
            }
            catch (XmlException)
            {
                return null;
            }
            XmlNode xmlNode = xmlDocument.SelectSingleNode("/response/" + strPath);
            return (xmlNode == null) ? null : xmlNode.InnerText;
        }

        protected String getIHGlobalResultCode(String strMessage)
        {
            return readIHElement(strMessage, "global/result_code");
        }

        /// <summary>0 when the reply names no kind.</summary>
        protected int getIHParamErrorTerminalErrorKind(String strMessage)
        {
            int nKind;
            return Int32.TryParse(readIHElement(strMessage, "param/error/terminal_error_kind"), out nKind) ? nKind : 0;
        }

        protected String getIHParamErrorErrorItems(String strMessage)
        {
            return readIHElement(strMessage, "param/error/error_items");
        }

        protected String getIHParamErrorTerminalErrorInstruction(String strMessage)
        {
            return readIHElement(strMessage, "param/error/terminal_error_instruction");
        }

        protected CIHParam getIHParamErrorErrorDisp(String strMessage)
        {
            CIHParam cIHParam = new CIHParam();
            cIHParam.m_strErrorCode = readIHElement(strMessage, "param/error/error_disp/error_code");
            return cIHParam;
        }

        protected String getIHParamErrorErrorInstruction(String strMessage)
        {
            return readIHElement(strMessage, "param/error/error_instruction");
        }

        /// <summary>
        /// The message of an error of the service's application: MEPCZ218 for any error code, 0
        /// (no message) without one. The code is written to the log under the file and function given.
        /// </summary>
        protected int getMessageCodeErrorCode(String strErrorCode, String strFile, String strFunction)
        {
            int nErrorCode;
            if (Int32.TryParse(strErrorCode, out nErrorCode) == false) return 0;
            Module1.WriteLog(strFile, strFunction, 0, "error code " + nErrorCode);
            return (int)VELRINIXMessageCode.MEPCZ218;
        }

        /// <summary>The message of a failed communication of the kind given: MEPCZ219, 0 for no kind.</summary>
        protected int getMessageCodeTerminalErrorKind(int nTerminalErrorKind, String strFile, String strFunction)
        {
            if (nTerminalErrorKind <= 0) return 0;
            Module1.WriteLog(strFile, strFunction, 0, "terminal error kind " + nTerminalErrorKind);
            return (int)VELRINIXMessageCode.MEPCZ219;
        }

        /// <summary>The message of an HTTP status as Module1.ConvertMessageCode gives it; 0 when it has none.</summary>
        protected int getMessageCodeHTTPStatusCode(String strStatusCode, String strFile, String strFunction)
        {
            int nStatusCode;
            Int32.TryParse(strStatusCode, out nStatusCode);
            Module1.WriteLog(strFile, strFunction, 0, "HTTP " + nStatusCode);
            return (int)Module1.ConvertMessageCode(nStatusCode, 0);
        }

        /// <summary>Shows the message of a code with the service's instruction as its parameter.</summary>
        protected void VELRINIXError(int nMessageCode, String strParam)
        {
            Module1.ahel((VELRINIXMessageCode)nMessageCode, new List<string> { strParam });
        }
    }
}
