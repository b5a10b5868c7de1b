/*
 * Builds two kinds of address-book data. The CAddressBookAdd classes form a tree (root, address
 * list, addresses, and each address's emails and groups) that is turned into XML text by hand.
 * CAddressGroupRoot and its children carry XmlSerializer attributes that map a response element
 * holding a groups list with a count attribute. In the hand-built tree, each ToString appends its
 * own element and then calls ToString on each child in list order, so the root's output is the
 * whole document under an XML declaration. User names, furigana and emails pass through
 * Module1.ahej before they are written, while group ids and names are written as they are.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Holds the id and name of one group; the XmlElement attributes give the child element names
    /// XmlSerializer maps, and ToString writes the same two elements by hand.
    /// </summary>
    public class CAddressBookAddressGroup
    {
        private string m_strGroupId = null;
        private string m_strGroupName = null;

        [XmlElement("group_id")]
        public string GroupId
        {
            get { return m_strGroupId; }
            set { m_strGroupId = value; }
        }

        [XmlElement("group_name")]
        public string GroupName
        {
            get { return m_strGroupName; }
            set { m_strGroupName = value; }
        }

        public override string ToString()
        {
            string strRet = null;

            // Starting from null works because C# string concatenation treats a null operand as
            // empty, so the first += yields just the appended text; every ToString in these files
            // relies on this.
            strRet = null;
            strRet += "<group>\n";
            // A null id gives an empty element, since string.Format writes a null argument as
            // empty text.
            strRet += string.Format("<group_id>{0}</group_id>\n", this.m_strGroupId);
            strRet += string.Format("<group_name>{0}</group_name>\n", this.m_strGroupName);
            strRet += "</group>\n";

            return strRet;
        }
    }


    /// <summary>
    /// Top of the hand-built tree; ToString wraps the address list in a response element below the
    /// XML declaration.
    /// </summary>
    public class CAddressBookAddRoot
    {
        private CAddressBookAddAddressList m_AddressList;

        public CAddressBookAddRoot()
        {
            // Created here so callers can add entries through AddressList.Address at once; if the
            // setter later stores null, ToString throws when it dereferences the list.
            m_AddressList = new CAddressBookAddAddressList();
        }

        public CAddressBookAddAddressList AddressList
        {            
            get { return m_AddressList; }
            set { m_AddressList = value; }
        }

        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
            strRet += "<response>\n";
            strRet += this.m_AddressList.ToString();
            strRet += "</response>\n";

            return strRet;
        }
    }

    /// <summary>
    /// Ordered list of address entries, written as an address_list element whose count attribute is
    /// the list size.
    /// </summary>
    public class CAddressBookAddAddressList
    {
        private List<CAddressBookAddAdr> m_lstAddress;

        public CAddressBookAddAddressList()
        {
            m_lstAddress = new List<CAddressBookAddAdr>();
        }

        public List<CAddressBookAddAdr> Address
        {
            get { return m_lstAddress; }
            set { m_lstAddress = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            int totalCount = 0;
            int i;
            CAddressBookAddAdr adr = null;

            // A null list, which only the setter can produce, is written as count="0" with no
            // address elements rather than failing.
            if (m_lstAddress != null) totalCount = m_lstAddress.Count;

            strRet = null;
            strRet += string.Format("<address_list count=\"{0}\">\n", totalCount);

            if (m_lstAddress != null)
            {
                for (i = 0; i < m_lstAddress.Count; i++)
                {
                    adr = m_lstAddress[i];
                    // Entries are written in list order, and a null entry throws here because it
                    // is not checked.
                    strRet += adr.ToString();
                }
            }
            
            strRet += "</address_list>\n";

            return strRet;
        }
    }

    /// <summary>
    /// One address entry: a user name, a furigana value, and containers for email strings and group
    /// ids, written in that fixed element order.
    /// </summary>
    public class CAddressBookAddAdr
    {
        private string m_strUserName;
        private string m_strFurigana;
        private CAddressBookAddEmails m_Emails;
        private CAddressBookAddGroups m_Groups;

        /// <summary>
        /// Copies both strings and fills the containers from the arrays, skipping null or empty
        /// items; for example aryEmail {"e1", "", null, "e2"} yields two emails, and a null array
        /// leaves its container empty.
        /// </summary>
        public CAddressBookAddAdr(string strUserName, string strFurigana,     
                                  string [] aryEmail,   string [] aryGroupId)
        {
            int i;
            string strEmail = null;
            string strGroupId = null;
            CAddressBookAddGroup group = null;

            m_Emails = new CAddressBookAddEmails();
            m_Groups = new CAddressBookAddGroups();

            m_strUserName = strUserName;
            m_strFurigana = strFurigana;

            if (aryEmail != null)
            {
                for (i = 0; i < aryEmail.Length; i++)
                {
                    strEmail = aryEmail[i];
                    if (string.IsNullOrEmpty(strEmail)) continue;
                    m_Emails.Email.Add(strEmail);
                }
            }

            if (aryGroupId != null)
            {
                for (i = 0; i < aryGroupId.Length; i++)
                {
                    strGroupId = aryGroupId[i];
                    if (string.IsNullOrEmpty(strGroupId)) continue;
                    // Each remaining id gets its own group object holding only that id.
                    group = new CAddressBookAddGroup(strGroupId);
                    m_Groups.Group.Add(group);
                }
            }
        }

        /// <summary>
        /// Leaves the name and furigana null but still creates both containers, so items can be
        /// added through Emails.Email and Groups.Group.
        /// </summary>
        public CAddressBookAddAdr()
        {
            m_Emails = new CAddressBookAddEmails();
            m_Groups = new CAddressBookAddGroups();
        }

        public string UserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        public string Furigana
        {
            get { return m_strFurigana; }
            set { m_strFurigana = value; }
        }

        public CAddressBookAddEmails Emails
        {
            get { return m_Emails; }
            set { m_Emails = value; }
        }

        public CAddressBookAddGroups Groups
        {
            get { return m_Groups; }
            set { m_Groups = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            string strFurigana = null;
            string strName = null;

            strFurigana = null;
            strRet = null;
            strRet += "<address>\n";
            // The name and furigana are each passed through Module1.ahej, and that result is what
            // goes between the tags.
            strName = Module1.ahej(m_strUserName);
            strRet += string.Format("<user_name>{0}</user_name>\n", strName);
            strFurigana = Module1.ahej(m_strFurigana);
            strRet += string.Format("<furigana>{0}</furigana>\n", strFurigana);
            strRet += m_Emails.ToString();
            strRet += m_Groups.ToString();
            strRet += "</address>\n";

            return strRet;
        }
    }

    /// <summary>
    /// Email strings of one address, written as an emails element with a count attribute.
    /// </summary>
    public class CAddressBookAddEmails
    {
        private List<string> m_lstEmail;

        public CAddressBookAddEmails()
        {
            this.m_lstEmail = new List<string>();
        }

        public List<string> Email
        {
            get { return m_lstEmail; }
            set { m_lstEmail = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            int totalCount = 0;
            int i;
            string email = null;
            string strEmail = null;

            // The count is the list size, taken before the loop skips null or empty items, so
            // {"e1", ""} gives count="2" followed by only one email element.
            if (m_lstEmail != null) totalCount = m_lstEmail.Count;

            strRet = null;
            strRet += string.Format("<emails count=\"{0}\">\n", totalCount);

            if (m_lstEmail != null)
            {
                for (i = 0; i < m_lstEmail.Count; i++)
                {
                    email = m_lstEmail[i];
                    if (string.IsNullOrEmpty(email)) continue;
                    // Each email that is written goes through Module1.ahej first.
                    strEmail = Module1.ahej(email);
                    strRet += string.Format("<email>{0}</email>\n", strEmail);
                }
            }

            strRet += "</emails>\n";

            return strRet;
        }
    }

    /// <summary>
    /// Group ids of one address, written as a groups element whose count attribute is the list
    /// size.
    /// </summary>
    public class CAddressBookAddGroups
    {
        private List<CAddressBookAddGroup> m_lstGroup;

        public CAddressBookAddGroups()
        {
            m_lstGroup = new List<CAddressBookAddGroup>();
        }

        public List<CAddressBookAddGroup> Group
        {
            get { return m_lstGroup; }
            set { m_lstGroup = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            int totalCount = 0;
            int i;
            CAddressBookAddGroup group = null;

            // As with the other lists, a null list is written as count="0" with an empty element.
            if (m_lstGroup != null) totalCount = m_lstGroup.Count;

            strRet = null;
            strRet += string.Format("<groups count=\"{0}\">\n", totalCount);

            if (m_lstGroup != null)
            {
                for (i = 0; i < m_lstGroup.Count; i++)
                {
                    group = m_lstGroup[i];
                    strRet += group.ToString();
                }
            }

            strRet += "</groups>\n";

            return strRet;
        }
    }

    /// <summary>
    /// Group reference inside an address; unlike CAddressBookAddressGroup it has no name, and
    /// ToString writes only group_id.
    /// </summary>
    public class CAddressBookAddGroup
    {
        private string m_strGroupId = null;

        public CAddressBookAddGroup(string strGroupId)
        {
            this.m_strGroupId = strGroupId;
        }

        /// <summary>
        /// XmlSerializer can only create types that have a parameterless constructor; built this
        /// way, the id stays null and is written as an empty group_id element.
        /// </summary>
        public CAddressBookAddGroup()
        {

        }

        public string GroupId
        {
            get { return m_strGroupId; }
            set { m_strGroupId = value; }
        }

        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "<group>\n";
            strRet += string.Format("<group_id>{0}</group_id>\n", this.m_strGroupId);
            strRet += "</group>\n";

            return strRet;
        }
    }
    

    /// <summary>
    /// XmlSerializer mapping for a response element with one groups child, exposed as Gruops;
    /// ToString rebuilds XML text from the mapped objects.
    /// </summary>
    [XmlRoot("response")]
    public class CAddressGroupRoot
    {
        private CAddressGroups m_Groups;

        [XmlElement("groups")]
        public CAddressGroups Gruops
        {
            get { return m_Groups; }
            set { m_Groups = value; }
        }

        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
            strRet += "<response>\n";
            // m_Groups is dereferenced without a check, so it must be non-null before this is
            // called.
            strRet += m_Groups.ToString();
            strRet += "</response>\n";

            return strRet;
        }
    }

    public class CAddressGroups
    {
        /// <summary>
        /// Count keeps the count attribute as it was read; ToString ignores it and writes the list
        /// size instead.
        /// </summary>
        private decimal m_nCount;
        private List<CAddressGroup> m_lstGroup;

        [XmlAttribute("count")]
        public decimal Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        [XmlElement("group")]
        public List<CAddressGroup> GroupList
        {
            get { return m_lstGroup; }
            set { m_lstGroup = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            int totalCount = 0;
            int i;
            CAddressGroup group = null;

            // With three group entries and a read Count of 5, the output still says count="3".
            if (m_lstGroup != null) totalCount = m_lstGroup.Count;

            strRet = null;
            strRet += string.Format("<groups count=\"{0}\">\n", totalCount);

            if (m_lstGroup != null)
            {
                for (i = 0; i < m_lstGroup.Count; i++)
                {
                    group = m_lstGroup[i];
                    strRet += group.ToString();
                }
            }

            strRet += "</groups>\n";

            return strRet;
        }
    }

    /// <summary>
    /// Same shape and output as CAddressBookAddressGroup, used as the entry type of CAddressGroups.
    /// </summary>
    public class CAddressGroup
    {
        private string m_strGroupId = null;
        private string m_strGroupName = null;

        [XmlElement("group_id")]
        public string GroupId
        {
            get { return m_strGroupId; }
            set { m_strGroupId = value; }
        }

        [XmlElement("group_name")]
        public string GroupName
        {
            get { return m_strGroupName; }
            set { m_strGroupName = value; }
        }

        public override string ToString()
        {
            string strRet = null;

            strRet = null;
            strRet += "<group>\n";
            strRet += string.Format("<group_id>{0}</group_id>\n", this.m_strGroupId);
            strRet += string.Format("<group_name>{0}</group_name>\n", this.m_strGroupName);
            strRet += "</group>\n";

            return strRet;
        }
    }
}
