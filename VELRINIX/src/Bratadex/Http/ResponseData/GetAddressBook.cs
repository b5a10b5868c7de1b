/*
 * Maps an address-book <response> onto nested XmlSerializer types: the root holds one
 * address_list, which holds repeated <adr> entries, each with an id, a name, a furigana, an emails
 * block and a groups block. ToString on each level rebuilds XML-like text by calling its
 * children's ToString in turn, so the root yields a full document that starts with an XML
 * declaration. The list-level dumps accept a null list and write the list length as count, not the
 * parsed count attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/*
    <?xml version="1.0" encoding="UTF-8"?>
	<response>
       <address_list count="1">
           <adr>
               <adr_id>1</adr_id>
               <user_name>name</user_name>
               <furigana>ふりがな</furigana>
               <emails count="2">
                   <email/>
                   <email/>
               </emails>
               <groups count="1">
                   <group>default_group</group>
               </groups>
           </adr>
       </address_list>
   </response>
 */

namespace Bratadex.Http.ResponseData
{
	[XmlRoot("response")]
	public class CAddressBookRoot
	{
		private CAddressBookAddressList m_AddressList;
		[XmlElement("address_list")]
		public CAddressBookAddressList AddressList {
			get {
				return m_AddressList;
			}
			set {
				m_AddressList = value;
			}
		}

		/// <summary>
		/// Requires AddressList to be non-null. The output always starts with the UTF-8 declaration
		/// and &lt;response&gt;, whatever encoding the string is later written in.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
			strRet += "<response>\n";
			strRet += m_AddressList.ToString();
			strRet += "</response>\n";
			return strRet;
		}
	}

	public class CAddressBookAddressList
	{

		private decimal m_nCount = 0;
		[XmlAttribute("count")]
		public decimal Count {
			get {
				return m_nCount;
			}
			set {
				m_nCount = value;
			}
		}

		private List<CAddressBookAdr> m_lstAdr = null;
		[XmlElement("adr")]
		public List<CAddressBookAdr> AdrList {
			get {
				return m_lstAdr;
			}
			set {
				m_lstAdr = value;
			}
		}

		/// <summary>
		/// cnt comes from the list itself, so an address_list read with count="5" but two
		/// &lt;adr&gt; children is written back as count="2"; a null list gives count="0" and an
		/// empty element pair.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			int i;
			CAddressBookAdr oAdr = null;

			int cnt = 0;
			if(m_lstAdr != null){
				cnt = m_lstAdr.Count;
			}

			strRet = null;
			strRet += String.Format("<address_list count=\"{0}\">\n", cnt);
			if(m_lstAdr != null){
				for(i = 0; i < m_lstAdr.Count; i ++){
					oAdr = m_lstAdr[i];
					strRet += oAdr.ToString();
				}
			}
			strRet += "</address_list>\n";
			return strRet;
		}

	}

	/// <summary>
	/// One &lt;adr&gt; entry: three string fields plus nested email and group containers.
	/// </summary>
	public class CAddressBookAdr
	{

		private String m_strAdrId = null;
		[XmlElement("adr_id")]
		public String AdrId {
			get {
				return m_strAdrId;
			}
			set {
				m_strAdrId = value;
			}
		}
		
		private String m_strUserName = null;
		[XmlElement("user_name")]
		public String UserName {
			get {
				return m_strUserName;
			}
			set {
				m_strUserName = value;
			}
		}

		private String m_strFurigana = null;
		[XmlElement("furigana")]
		public String Furigana {
			get {
				return m_strFurigana;
			}
			set {
				m_strFurigana = value;
			}
		}

		private CAddressBookAddressEmails m_Emails = null;
		[XmlElement("emails")]
		public CAddressBookAddressEmails Emails {
			get {
				return m_Emails;
			}
			set {
				m_Emails = value;
			}
		}

		private CAddressBookAddressGroups m_Groups = null;
		[XmlElement("groups")]
		public CAddressBookAddressGroups Groups {
			get {
				return m_Groups;
			}
			set {
				m_Groups = value;
			}
		}

		/// <summary>
		/// Emails and Groups must both be set, because their ToString is called without a null
		/// check, unlike the list checks one level down.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "<adr>\n";
			strRet += String.Format("<adr_id>{0}</adr_id>\n", m_strAdrId);
			strRet += String.Format("<user_name>{0}</user_name>\n", m_strUserName);
			strRet += String.Format("<furigana>{0}</furigana>\n", m_strFurigana);

			strRet += m_Emails.ToString();
			strRet += m_Groups.ToString();
			strRet += "</adr>\n";
			return strRet;
		}

	}

	/// <summary>
	/// Each repeated &lt;email&gt; child, with no wrapper element, becomes one string in the list.
	/// </summary>
	public class CAddressBookAddressEmails
	{
		private decimal m_nCount = 0;
		[XmlAttribute("count")]
		public decimal Count {
			get {
				return m_nCount;
			}
			set {
				m_nCount = value;
			}
		}

		private List<String> m_lstEmail = null;
		[XmlElement("email")]
		public List<String> Email {
			get {
				return m_lstEmail;
			}
			set {
				m_lstEmail = value;
			}
		}

		/// <summary>
		/// Same pattern as the address list: count from the list length (0 when the list is null),
		/// then one &lt;email&gt; line per string, e.g. two entries give count="2" and two
		/// &lt;email&gt; lines.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			int i;
			String strTemp;

			int cnt = 0;
			if(m_lstEmail != null){
				cnt = m_lstEmail.Count;
			}

			strTemp = null;
			strRet = null;
			strRet += String.Format("<emails count=\"{0}\">\n", cnt);
			if(m_lstEmail != null){
				for(i = 0; i < m_lstEmail.Count; i ++){
					strTemp = m_lstEmail[i];
					strRet += String.Format("<email>{0}</email>\n", strTemp);
				}
			}
			strRet += "</emails>\n";

			return strRet;
		}

	}

	public class CAddressBookAddressGroups
	{

		private decimal m_nCount = 0;
		[XmlAttribute("count")]
		public decimal Count {
			get {
				return m_nCount;
			}
			set {
				m_nCount = value;
			}
		}

		private List<CAddressBookAddressGroup> m_lstGroup = null;
		[XmlElement("group")]
		public List<CAddressBookAddressGroup> Group {
			get {
				return m_lstGroup;
			}
			set {
				m_lstGroup = value;
			}
		}

		/// <summary>
		/// The count written is the list length, 0 when null, and the text for each entry comes
		/// from CAddressBookAddressGroup.ToString.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			int i;
			CAddressBookAddressGroup oAdr = null;

			int cnt = 0;
			if(m_lstGroup != null){
				cnt = m_lstGroup.Count;
			}

			strRet = null;
			strRet += String.Format("<groups count=\"{0}\">\n", cnt);
			if(m_lstGroup != null){
				for(i = 0; i < m_lstGroup.Count; i ++){
					oAdr = m_lstGroup[i];
					strRet += oAdr.ToString();
				}
			}
			strRet += "</groups>\n";


			return strRet;
		}

	}

}
