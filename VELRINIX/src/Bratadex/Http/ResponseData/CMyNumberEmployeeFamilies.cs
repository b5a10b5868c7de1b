/*
 * Maps the family list of an employee record: a count attribute plus repeated <family> children.
 * Each family holds name, kana name, mynumber and birthday strings and three nested file
 * collections. The list class has no XmlRoot, so it binds under whatever element name the member
 * holding it gives. ToString on the list prints the count, then each family in document order, and
 * each family prints its scalar lines before its three collections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    public class CMyNumberEmployeeFamilies
    {
        /// <summary>
        /// The count attribute is read as decimal, so count="2" becomes 2m and prints as "2". It is
        /// the figure given in the reply and is not recomputed from FamilyList.
        /// </summary>
        private decimal m_nCount;
        private List<CMyNumberEmployeeFamily> m_lstFamily;

        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// Each &lt;family&gt; directly under this element becomes one entry, in document order,
        /// with no wrapper element between them.
        /// </summary>
        [XmlElement("family")]
        public List<CMyNumberEmployeeFamily> FamilyList
        {
            get
            {
                return m_lstFamily;
            }
            set
            {
                m_lstFamily = value;
            }
        }

        /// <summary>
        /// No heading line precedes the count, so the text starts directly with "count: n". The
        /// loop reads m_lstFamily.Count without a null check, so FamilyList must be set.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData = strData + string.Format("count: {0}\n", m_nCount);
            for (int i = 0; i < m_lstFamily.Count; i++)
            {
                CMyNumberEmployeeFamily family = m_lstFamily[i];
                strData = strData + family.ToString();
            }
            return strData;
        }
    }

    /// <summary>
    /// One &lt;family&gt;. Birthday and mynumber are raw strings: deserialization does no date
    /// parsing and no digit checking, and a missing element leaves null.
    /// </summary>
    public class CMyNumberEmployeeFamily
    {
        private string m_strFamilyId;

        [XmlElement("family_id")]
        public string FamilyId
        {
            get
            {
                return m_strFamilyId;
            }
            set
            {
                m_strFamilyId = value;
            }
        }

        private string m_strLastName;

        [XmlElement("last_name")]
        public string LastName
        {
            get
            {
                return m_strLastName;
            }
            set
            {
                m_strLastName = value;
            }
        }

        private string m_strFirstName;

        [XmlElement("first_name")]
        public string FirstName
        {
            get
            {
                return m_strFirstName;
            }
            set
            {
                m_strFirstName = value;
            }
        }

        private string m_strLastNameKana;

        [XmlElement("last_name_kana")]
        public string LastNameKana
        {
            get
            {
                return m_strLastNameKana;
            }
            set
            {
                m_strLastNameKana = value;
            }
        }

        private string m_strFirstNameKana;

        [XmlElement("first_name_kana")]
        public string FirstNameKana
        {
            get
            {
                return m_strFirstNameKana;
            }
            set
            {
                m_strFirstNameKana = value;
            }
        }

        private string m_strMyNumber;
        
        [XmlElement("mynumber")]
        public string MyNumber
        {
            get
            {
                return m_strMyNumber;
            }
            set
            {
                m_strMyNumber = value;
            }
        }
        
        private string m_strBirthday;

        [XmlElement("birthday")]
        public string Birthday
        {
            get
            {
                return m_strBirthday;
            }
            set
            {
                m_strBirthday = value;
            }
        }

        /// <summary>
        /// The three nested collections stay null when their element is absent. ToString tolerates
        /// that because it passes them to string.Format rather than calling their methods.
        /// </summary>
        private CMyNumberEmployeeMyNumbersFiles m_MyNumbersFiles;

        [XmlElement("mynumbers_files")]
        public CMyNumberEmployeeMyNumbersFiles MyNumbersFiles
        {
            get
            {
                return m_MyNumbersFiles;
            }
            set
            {
                m_MyNumbersFiles = value;
            }
        }

        private CMyNumberEmployeeIdentitysFiles m_IdentitysFiles;

        [XmlElement("identitys_files")]
        public CMyNumberEmployeeIdentitysFiles IdentitysFiles
        {
            get
            {
                return m_IdentitysFiles;
            }
            set
            {
                m_IdentitysFiles = value;
            }
        }

        private CMyNumberEmployeeRelationsFiles m_RelationsFiles;

        [XmlElement("relations_files")]
        public CMyNumberEmployeeRelationsFiles RelationsFiles
        {
            get
            {
                return m_RelationsFiles;
            }
            set
            {
                m_RelationsFiles = value;
            }
        }

        /// <summary>
        /// Scalar fields print as "name: value" lines, and a null one prints as "name: ". The
        /// collections print through string.Format, which writes nothing for null and the object's
        /// ToString otherwise. With only relations_files present, the text reads
        /// "mynumbers_files:\n identitys_files:\n relations_files:\n " followed by that object's
        /// text.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "family:\n";
            strData += string.Format("family_id: {0}\n", m_strFamilyId);
            strData += string.Format("last_name: {0}\n", m_strLastName);
            strData += string.Format("first_name: {0}\n", m_strFirstName);
            strData += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strData += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            strData += string.Format("mynumber: {0}\n", m_strMyNumber);
            strData += string.Format("birthday: {0}\n", m_strBirthday);
            // These formats end without a newline, so the nested text follows the single space
            // directly, and an empty collection leaves the next label on the same line.
            strData += string.Format("mynumbers_files:\n {0}", m_MyNumbersFiles);
            strData += string.Format("identitys_files:\n {0}", m_IdentitysFiles);
            strData += string.Format("relations_files:\n {0}", m_RelationsFiles);
            return strData;
        }
    }
}
