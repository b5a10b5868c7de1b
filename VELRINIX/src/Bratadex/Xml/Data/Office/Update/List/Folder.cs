/*
 * Holds one folder entry's file id, path and name, which XmlSerializer maps to the file_id,
 * file_path and file_name elements. ToString writes the same three values back out as an indented
 * XML-like text block. The ToStringIndent setting controls how deeply that block is indented when
 * it sits inside an outer object's output.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Bratadex.Xml.Data.Office.Update.List
{
    public class Folder
    {
        private int m_nToStringIndent;
        private string m_strFileId;
        private string m_strFilePath;
        private string m_strFileName;

        public override string ToString()
        {
            string strReturn = null;
            string strIndent = null;

            strReturn = null;

            // The indent is m_nToStringIndent tabs and must not be negative, since new string
            // rejects a negative count; at level 2 the folder tags get two tabs and each child
            // element gets three.
            strIndent = new string('\t', m_nToStringIndent);
            strReturn = "";
            strReturn += strIndent + "<folder>\n";
            // A null field formats as an empty string, so the element is still written, just with
            // no text.
            strReturn += strIndent + String.Format("\t<file_id>{0}</file_id>\n", m_strFileId);
            strReturn += strIndent + String.Format("\t<file_path>{0}</file_path>\n", m_strFilePath);
            strReturn += strIndent + String.Format("\t<file_name>{0}</file_name>\n", m_strFileName);
            strReturn += strIndent + "</folder>\n";

            return strReturn;
        }

        /// <summary>
        /// サブクラスのToString用の相対インデットレベル(sub=1,2,3...)
        /// </summary>
        public int ToStringIndent
        {
            get { return m_nToStringIndent; }
            set { m_nToStringIndent = value; }
        }

        [XmlElement("file_id")]
        public string FileId
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }

        [XmlElement("file_path")]
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        [XmlElement("file_name")]
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }
    }
}
