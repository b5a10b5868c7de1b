/*
 * Defines the XmlSerializer targets for XML replies: a login reply, a user-info reply, an upload
 * reply and a folder listing, each with root element "response", plus a class for photo metadata
 * whose four tag-style members use small nested classes with a base64 attribute and text content.
 * Every class follows one pattern: a private field with a default, wrapped by a public get/set
 * property that carries the XML name. The serializer fills values through the setters, and
 * ToString reads the fields directly. Each ToString builds a text dump by appending one formatted
 * line per field; the response classes print "name: value" lines, while the metadata classes print
 * XML-like tags. None of the classes checks or converts a value after deserialization.
 */
using System;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Bratadex.Http.ResponseData
{
	/// <summary>
	/// Maps the login reply, whose root element is "response"; element names must match the reply
	/// exactly, because XmlSerializer leaves unmatched members at their defaults (null for strings,
	/// 0 for ints).
	/// </summary>
	[XmlRoot("response")]
	public class CImageAuthLogin
	{
		/// <summary>
		/// Backing field for AccountId; the serializer writes it through the setter below, and
		/// ToString reads the field, so both paths always see the same value.
		/// </summary>
		private string m_strAccountId = null;
		/// <summary>
		/// account_id is kept as a string, so the reply's text is stored exactly as sent, with no
		/// numeric parsing and no failure on any content.
		/// </summary>
		[XmlElement(ElementName = "account_id")]
		public string AccountId
		{
			set { this.m_strAccountId = value; }
			get { return this.m_strAccountId; }
		}
		/// <summary>
		/// LoginId, like the other string members, stays null when the reply lacks its element, not
		/// an empty string, so callers must check for null before using it.
		/// </summary>
		private string m_strLoginId = null;
		[XmlElement(ElementName = "login_id")]
		public string LoginId
		{
			set { this.m_strLoginId = value; }
			get { return this.m_strLoginId; }
		}
		private string m_strNickname = null;
		[XmlElement(ElementName = "nickname")]
		public string Nickname
		{
			set { this.m_strNickname = value; }
			get { return this.m_strNickname; }
		}
		private string m_strEmail = null;
		[XmlElement(ElementName = "email")]
		public string Email
		{
			set { this.m_strEmail = value; }
			get { return this.m_strEmail; }
		}
		/// <summary>
		/// The int members are read with XmlSerializer's integer parsing, so an empty or
		/// non-numeric element fails the whole deserialization rather than leaving 0.
		/// </summary>
		private int m_nRegistration = 0;
		/// <summary>
		/// The int properties take the element's text as a number, so
		/// "&lt;registration&gt;1&lt;/registration&gt;" sets 1; a missing element leaves the field
		/// at 0, so a sent 0 and an absent element look alike.
		/// </summary>
		[XmlElement(ElementName = "registration")]
		public int Registration
		{
			set { this.m_nRegistration = value; }
			get { return this.m_nRegistration; }
		}
		private int m_nAuthority = 0;
		/// <summary>
		/// Authority follows the same int rule: absent gives 0, and only the numeric text of the
		/// element is stored.
		/// </summary>
		[XmlElement(ElementName = "authority")]
		public int Authority
		{
			set { this.m_nAuthority = value; }
			get { return this.m_nAuthority; }
		}
		private int m_nTwitter = 0;
		[XmlElement(ElementName = "twitter")]
		public int Twitter
		{
			set { this.m_nTwitter = value; }
			get { return this.m_nTwitter; }
		}
		private int m_nFacebook = 0;
		[XmlElement(ElementName = "facebook")]
		public int Facebook
		{
			set { this.m_nFacebook = value; }
			get { return this.m_nFacebook; }
		}
		private int m_nUserStatus = 0;
		[XmlElement(ElementName = "user_status")]
		public int UserStatus
		{
			set { this.m_nUserStatus = value; }
			get { return this.m_nUserStatus; }
		}
		/// <summary>
		/// Plan is declared after user_status here, but XmlSerializer matches elements by name, so
		/// the reply's element order does not have to follow this declaration order for the values
		/// to land.
		/// </summary>
		private int m_nPlan = 0;
		[XmlElement(ElementName = "plan")]
		public int Plan
		{
			set { this.m_nPlan = value; }
			get { return this.m_nPlan; }
		}

		/// <summary>
		/// The element name is matched case-sensitively, so the reply must spell it "PRO_type".
		/// </summary>
		private string m_strProType = null;
		[XmlElement(ElementName = "PRO_type")]
		public string ProType
		{
			set { this.m_strProType = value; }
			get { return this.m_strProType; }
		}

		/// <summary>
		/// FunctionGroup is a string and, like ProType, exists only in this class; CUserInfo has no
		/// member for it, so that reply ignores any function_group element.
		/// </summary>
		private string m_strFunctionGroup = null;
		[XmlElement(ElementName = "function_group")]
		public string FunctionGroup
		{
			set { this.m_strFunctionGroup = value; }
			get { return this.m_strFunctionGroup; }
		}

		/// <summary>
		/// Share through SecurityFolderAccess are all int flags read the same way, each defaulting
		/// to 0 when absent.
		/// </summary>
		private int m_nShare = 0;
		[XmlElement(ElementName = "share")]
		public int Share
		{
			set { this.m_nShare = value; }
			get { return this.m_nShare; }
		}
		private int m_nContest = 0;
		[XmlElement(ElementName = "contest")]
		public int Contest
		{
			set { this.m_nContest = value; }
			get { return this.m_nContest; }
		}
		private int m_nProfile = 0;
		[XmlElement(ElementName = "profile")]
		public int Profile
		{
			set { this.m_nProfile = value; }
			get { return this.m_nProfile; }
		}
		private int m_nOfficeLicense = 0;
		[XmlElement(ElementName = "office_license")]
		public int OfficeLicense
		{
			set { this.m_nOfficeLicense = value; }
			get { return this.m_nOfficeLicense; }
		}
		private int m_nSecurityFolderAccess = 0;
		[XmlElement(ElementName = "security_folder_access")]
		public int SecurityFolderAccess
		{
			set { this.m_nSecurityFolderAccess = value; }
			get { return this.m_nSecurityFolderAccess; }
		}
		/// <summary>
		/// OemEnterpriseCode is kept as text, so a code with leading zeros keeps them, which an int
		/// member would lose.
		/// </summary>
		private string m_strOemEnterpriseCode = null;
		[XmlElement(ElementName = "oem_enterprise_code")]
		public string OemEnterpriseCode
		{
			set { this.m_strOemEnterpriseCode = value; }
			get { return this.m_strOemEnterpriseCode; }
		}
		/// <summary>
		/// ServiceIdentifier is stored as sent and stays null when omitted.
		/// </summary>
		private string m_strServiceIdentifier = null;
		[XmlElement(ElementName = "service_identifier")]
		public string ServiceIdentifier
		{
			set { this.m_strServiceIdentifier = value; }
			get { return this.m_strServiceIdentifier; }
		}
		/// <summary>
		/// MynumberAuth is a string here, while CUserInfo maps the same mynumber_auth element to an
		/// int; a non-numeric value parses here but makes CUserInfo deserialization fail.
		/// </summary>
		private string m_strMynumberAuth = null;
		[XmlElement(ElementName = "mynumber_auth")]
		public string MynumberAuth
		{
			set { this.m_strMynumberAuth = value; }
			get { return this.m_strMynumberAuth; }
		}
		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			// The dump starts from an empty string and grows by one "+=" per line, each step
			// making a new string.
			string strRet = null;
			strRet = "";

			// The first line names the root element, and every later line uses the XML element
			// name, not the property name, as its label.
			strRet += "response:\n";
			// string.Format renders a null argument as empty text, so a missing account_id prints
			// as "account_id: " followed by the newline, with nothing between.
			strRet += string.Format("account_id: {0}\n", this.m_strAccountId);
			strRet += string.Format("login_id: {0}\n", this.m_strLoginId);
			strRet += string.Format("nickname: {0}\n", this.m_strNickname);
			strRet += string.Format("email: {0}\n", this.m_strEmail);
			// Int fields always print a number; an element the reply omitted prints as 0.
			strRet += string.Format("registration: {0}\n", this.m_nRegistration);
			strRet += string.Format("authority: {0}\n", this.m_nAuthority);
			strRet += string.Format("twitter: {0}\n", this.m_nTwitter);
			strRet += string.Format("facebook: {0}\n", this.m_nFacebook);
			strRet += string.Format("user_status: {0}\n", this.m_nUserStatus);
			// PRO_type and function_group print before plan, unlike the member order, so the
			// printed order does not follow the declarations.
			strRet += string.Format("PRO_type: {0}\n", this.m_strProType);
			strRet += string.Format("function_group: {0}\n", this.m_strFunctionGroup);
			strRet += string.Format("plan: {0}\n", this.m_nPlan);
			strRet += string.Format("share: {0}\n", this.m_nShare);
			strRet += string.Format("contest: {0}\n", this.m_nContest);
			strRet += string.Format("profile: {0}\n", this.m_nProfile);
			strRet += string.Format("office_license: {0}\n", this.m_nOfficeLicense);
			strRet += string.Format("security_folder_access: {0}\n", this.m_nSecurityFolderAccess);
			strRet += string.Format("oem_enterprise_code: {0}\n", this.m_strOemEnterpriseCode);
			strRet += string.Format("service_identifier: {0}\n", this.m_strServiceIdentifier);
			// mynumber_auth prints its raw text here, and nothing when it is null, while CUserInfo
			// prints a number for the same label.
			strRet += string.Format("mynumber_auth: {0}\n", this.m_strMynumberAuth);

			// The returned text ends with a newline after the last field.
			return strRet;
		}
	}

	/// <summary>
	/// Holds photo metadata as strings, so numbers and dates arrive unparsed and any format the
	/// reply uses passes through as-is.
	/// </summary>
	public class CExif
	{
		/// <summary>
		/// ImageWidth and ImageLength are kept as strings, so no parse failure can stop
		/// deserialization, but callers must parse them before arithmetic.
		/// </summary>
		private string m_strImageWidth = null;
		/// <summary>
		/// The XML name matches the property name, but it is given explicitly, so renaming the
		/// property does not change which element is read.
		/// </summary>
		[XmlElement("ImageWidth")]
		public string ImageWidth
		{
			set { this.m_strImageWidth = value; }
			get { return this.m_strImageWidth; }
		}
		private string m_strImageLength = null;
		/// <summary>
		/// ImageLength holds the image's height value from the reply, under the tag name the reply
		/// uses.
		/// </summary>
		[XmlElement("ImageLength")]
		public string ImageLength
		{
			set { this.m_strImageLength = value; }
			get { return this.m_strImageLength; }
		}
		private string m_strCompression = null;
		[XmlElement("Compression")]
		public string Compression
		{
			set { this.m_strCompression = value; }
			get { return this.m_strCompression; }
		}
		private string m_strOrientation = null;
		[XmlElement("Orientation")]
		public string Orientation
		{
			set { this.m_strOrientation = value; }
			get { return this.m_strOrientation; }
		}
		/// <summary>
		/// XResolution and YResolution keep whatever text the reply carries, with no conversion to
		/// a number.
		/// </summary>
		private string m_strXResolution = null;
		[XmlElement("XResolution")]
		public string XResolution
		{
			set { this.m_strXResolution = value; }
			get { return this.m_strXResolution; }
		}
		private string m_strYResolution = null;
		[XmlElement("YResolution")]
		public string YResolution
		{
			set { this.m_strYResolution = value; }
			get { return this.m_strYResolution; }
		}
		private string m_strResolutionUnit = null;
		[XmlElement("ResolutionUnit")]
		public string ResolutionUnit
		{
			set { this.m_strResolutionUnit = value; }
			get { return this.m_strResolutionUnit; }
		}
		/// <summary>
		/// StripOffsets has no property or XmlElement attribute, so the serializer never fills it
		/// and ToString always prints an empty StripOffsets element.
		/// </summary>
		private string m_strStripOffsets = null;
		/// <summary>
		/// RowsPerStrip is read from the reply, unlike its neighbours StripOffsets and
		/// StripByteCounts, which have no property.
		/// </summary>
		private string m_strRowsPerStrip = null;
		[XmlElement("RowsPerStrip")]
		public string RowsPerStrip
		{
			set { this.m_strRowsPerStrip = value; }
			get { return this.m_strRowsPerStrip; }
		}
		/// <summary>
		/// StripByteCounts, like StripOffsets, has no property, so it is never read from the reply
		/// and stays null.
		/// </summary>
		private string m_strStripByteCounts = null;
		private string m_strJPEGInterchangeFormat = null;
		[XmlElement("JPEGInterchangeFormat")]
		public string JPEGInterchangeFormat
		{
			set { this.m_strJPEGInterchangeFormat = value; }
			get { return this.m_strJPEGInterchangeFormat; }
		}
		private string m_strJPEGInterchangeFormatLength = null;
		[XmlElement("JPEGInterchangeFormatLength")]
		public string JPEGInterchangeFormatLength
		{
			set { this.m_strJPEGInterchangeFormatLength = value; }
			get { return this.m_strJPEGInterchangeFormatLength; }
		}
		private string m_strDateTime = null;
		/// <summary>
		/// Inside CExif the simple name DateTime refers to this property, so any code added to this
		/// class that needs System.DateTime must qualify it with the namespace.
		/// </summary>
		[XmlElement("DateTime")]
		public string DateTime
		{
			set { this.m_strDateTime = value; }
			get { return this.m_strDateTime; }
		}
		private string m_strImageDescription = null;
		[XmlElement("ImageDescription")]
		public string ImageDescription
		{
			set { this.m_strImageDescription = value; }
			get { return this.m_strImageDescription; }
		}
		private string m_strMake = null;
		[XmlElement("Make")]
		public string Make
		{
			set { this.m_strMake = value; }
			get { return this.m_strMake; }
		}
		private string m_strModel = null;
		[XmlElement("Model")]
		public string Model
		{
			set { this.m_strModel = value; }
			get { return this.m_strModel; }
		}
		private string m_strSoftware = null;
		[XmlElement("Software")]
		public string Software
		{
			set { this.m_strSoftware = value; }
			get { return this.m_strSoftware; }
		}
		private string m_strArtist = null;
		[XmlElement("Artist")]
		public string Artist
		{
			set { this.m_strArtist = value; }
			get { return this.m_strArtist; }
		}
		private string m_strCopyright = null;
		[XmlElement("Copyright")]
		public string Copyright
		{
			set { this.m_strCopyright = value; }
			get { return this.m_strCopyright; }
		}

		/// <summary>
		/// The four EXIF members with class types carry a base64 attribute and text content instead
		/// of plain text.
		/// </summary>
		private CExifExifVersion m_ExifVersion = null;
		/// <summary>
		/// ExifVersion is a nested object, not a string, because its element carries an attribute
		/// as well as text; it stays null when the reply has no such element.
		/// </summary>
		[XmlElement("ExifVersion")]
		public CExifExifVersion ExifVersion
		{
			set { this.m_ExifVersion = value; }
			get { return this.m_ExifVersion; }
		}
		private CExifComponentsConfiguration m_ComponentsConfiguration = null;
		/// <summary>
		/// ComponentsConfiguration uses the same attribute-and-text shape as ExifVersion.
		/// </summary>
		[XmlElement("ComponentsConfiguration")]
		public CExifComponentsConfiguration ComponentsConfiguration
		{
			set { this.m_ComponentsConfiguration = value; }
			get { return this.m_ComponentsConfiguration; }
		}

		private string m_strCompressedBitsPerPixel = null;
		/// <summary>
		/// CompressedBitsPerPixel is plain text, so no parsing happens on it.
		/// </summary>
		[XmlElement("CompressedBitsPerPixel")]
		public string CompressedBitsPerPixel
		{
			set { this.m_strCompressedBitsPerPixel = value; }
			get { return this.m_strCompressedBitsPerPixel; }
		}

		private string m_strPixelXDimension = null;
		/// <summary>
		/// PixelXDimension and PixelYDimension are separate from ImageWidth and ImageLength and are
		/// read from their own elements; the class does not relate or reconcile the two pairs.
		/// </summary>
		[XmlElement("PixelXDimension")]
		public string PixelXDimension
		{
			set { this.m_strPixelXDimension = value; }
			get { return this.m_strPixelXDimension; }
		}
		private string m_strPixelYDimension = null;
		[XmlElement("PixelYDimension")]
		public string PixelYDimension
		{
			set { this.m_strPixelYDimension = value; }
			get { return this.m_strPixelYDimension; }
		}
		private string m_strDateTimeOriginal = null;
		[XmlElement("DateTimeOriginal")]
		public string DateTimeOriginal
		{
			set { this.m_strDateTimeOriginal = value; }
			get { return this.m_strDateTimeOriginal; }
		}
		private string m_strDateTimeDigitized = null;
		[XmlElement("DateTimeDigitized")]
		public string DateTimeDigitized
		{
			set { this.m_strDateTimeDigitized = value; }
			get { return this.m_strDateTimeDigitized; }
		}
		private string m_strSubSecTime = null;
		/// <summary>
		/// The three SubSecTime members are kept as separate strings and are never combined with
		/// the DateTime values.
		/// </summary>
		[XmlElement("SubSecTime")]
		public string SubSecTime
		{
			set { this.m_strSubSecTime = value; }
			get { return this.m_strSubSecTime; }
		}
		private string m_strSubSecTimeOriginal = null;
		[XmlElement("SubSecTimeOriginal")]
		public string SubSecTimeOriginal
		{
			set { this.m_strSubSecTimeOriginal = value; }
			get { return this.m_strSubSecTimeOriginal; }
		}
		private string m_strSubSecTimeDigitized = null;
		[XmlElement("SubSecTimeDigitized")]
		public string SubSecTimeDigitized
		{
			set { this.m_strSubSecTimeDigitized = value; }
			get { return this.m_strSubSecTimeDigitized; }
		}

		private CExifGPSVersionID m_GPSVersionID = null;
		/// <summary>
		/// GPSVersionID is another nested attribute-and-text member and stays null when absent.
		/// </summary>
		[XmlElement("GPSVersionID")]
		public CExifGPSVersionID GPSVersionID
		{
			set { this.m_GPSVersionID = value; }
			get { return this.m_GPSVersionID; }
		}
		private string m_strGPSLatitudeRef = null;
		/// <summary>
		/// GPSLatitudeRef is read, although the latitude value beside it has no property and is
		/// never read.
		/// </summary>
		[XmlElement("GPSLatitudeRef")]
		public string GPSLatitudeRef
		{
			set { this.m_strGPSLatitudeRef = value; }
			get { return this.m_strGPSLatitudeRef; }
		}
		/// <summary>
		/// GPSLatitude has no property, so the reply's value is never stored and the printed
		/// GPSLatitude element is always empty.
		/// </summary>
		string m_strGPSLatitude = null;
		/// <summary>
		/// GPSLongitudeRef is read from the reply, even though its longitude value is not.
		/// </summary>
		private string m_strGPSLongitudeRef = null;
		[XmlElement("GPSLongitudeRef")]
		public string GPSLongitudeRef
		{
			set { this.m_strGPSLongitudeRef = value; }
			get { return this.m_strGPSLongitudeRef; }
		}
		/// <summary>
		/// GPSLongitude has no property either, so it is never filled from the reply and always
		/// prints empty.
		/// </summary>
		string m_strGPSLongitude = null;
		private CExifGPSAltitudeRef m_GPSAltitudeRef = null;
		/// <summary>
		/// GPSAltitudeRef is a nested object, while GPSAltitude just below is plain text.
		/// </summary>
		[XmlElement("GPSAltitudeRef")]
		public CExifGPSAltitudeRef GPSAltitudeRef
		{
			set { this.m_GPSAltitudeRef = value; }
			get { return this.m_GPSAltitudeRef; }
		}
		private string m_strGPSAltitude = null;
		[XmlElement("GPSAltitude")]
		public string GPSAltitude
		{
			set { this.m_strGPSAltitude = value; }
			get { return this.m_strGPSAltitude; }
		}
		/// <summary>
		/// GPSTimeStamp has no property, so it stays null and prints as an empty element.
		/// </summary>
		private string m_strGPSTimeStamp = null;
		private string m_strGPSMapDatum = null;
		/// <summary>
		/// GPSMapDatum is the last member read; the dump prints it last as well.
		/// </summary>
		[XmlElement("GPSMapDatum")]
		public string GPSMapDatum
		{
			set { this.m_strGPSMapDatum = value; }
			get { return this.m_strGPSMapDatum; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			string strRet = null;
			strRet = "";

			// The dump writes one tag per field, in declaration order, with the field's text
			// placed between the tags as it is and no escaping, so it is meant for reading rather
			// than for parsing back as XML.
			strRet += "<exif>\n";
			// string.Format prints null as empty text, so a missing ImageWidth becomes
			// "<ImageWidth></ImageWidth>".
			strRet += string.Format("<ImageWidth>{0}</ImageWidth>\n", this.m_strImageWidth);
			strRet += string.Format("<ImageLength>{0}</ImageLength>\n", this.m_strImageLength);
			strRet += string.Format("<Compression>{0}</Compression>\n", this.m_strCompression);
			strRet += string.Format("<Orientation>{0}</Orientation>\n", this.m_strOrientation);
			strRet += string.Format("<XResolution>{0}</XResolution>\n", this.m_strXResolution);
			strRet += string.Format("<YResolution>{0}</YResolution>\n", this.m_strYResolution);
			strRet += string.Format("<ResolutionUnit>{0}</ResolutionUnit>\n", this.m_strResolutionUnit);
			strRet += string.Format("<StripOffsets>{0}</StripOffsets>\n", this.m_strStripOffsets);
			strRet += string.Format("<RowsPerStrip>{0}</RowsPerStrip>\n", this.m_strRowsPerStrip);
			strRet += string.Format("<StripByteCounts>{0}</StripByteCounts>\n", this.m_strStripByteCounts);
			strRet += string.Format("<JPEGInterchangeFormat>{0}</JPEGInterchangeFormat>\n", this.m_strJPEGInterchangeFormat);
			strRet += string.Format("<JPEGInterchangeFormatLength>{0}</JPEGInterchangeFormatLength>\n", this.m_strJPEGInterchangeFormatLength);
			strRet += string.Format("<DateTime>{0}</DateTime>\n", this.m_strDateTime);
			strRet += string.Format("<ImageDescription>{0}</ImageDescription>\n", this.m_strImageDescription);
			strRet += string.Format("<Make>{0}</Make>\n", this.m_strMake);
			strRet += string.Format("<Model>{0}</Model>\n", this.m_strModel);
			strRet += string.Format("<Software>{0}</Software>\n", this.m_strSoftware);
			strRet += string.Format("<Artist>{0}</Artist>\n", this.m_strArtist);
			strRet += string.Format("<Copyright>{0}</Copyright>\n", this.m_strCopyright);
			// m_ExifVersion is null when the reply has no ExifVersion element, and it then adds
			// nothing; the same holds for ComponentsConfiguration,
			// GPSVersionID and GPSAltitudeRef below.
			strRet += this.m_ExifVersion;
			// A non-null nested member adds the multi-line element its own ToString builds, with
			// its opening tag, text and closing tag.
			strRet += this.m_ComponentsConfiguration;
			strRet += string.Format("<CompressedBitsPerPixel>{0}</CompressedBitsPerPixel>\n", this.m_strCompressedBitsPerPixel);
			strRet += string.Format("<PixelXDimension>{0}</PixelXDimension>\n", this.m_strPixelXDimension);
			strRet += string.Format("<PixelYDimension>{0}</PixelYDimension>\n", this.m_strPixelYDimension);
			strRet += string.Format("<DateTimeOriginal>{0}</DateTimeOriginal>\n", this.m_strDateTimeOriginal);
			strRet += string.Format("<DateTimeDigitized>{0}</DateTimeDigitized>\n", this.m_strDateTimeDigitized);
			strRet += string.Format("<SubSecTime>{0}</SubSecTime>\n", this.m_strSubSecTime);
			strRet += string.Format("<SubSecTimeOriginal>{0}</SubSecTimeOriginal>\n", this.m_strSubSecTimeOriginal);
			strRet += string.Format("<SubSecTimeDigitized>{0}</SubSecTimeDigitized>\n", this.m_strSubSecTimeDigitized);
			// GPSVersionID is inserted by its own ToString when present, adding nothing when null.
			strRet += this.m_GPSVersionID;
			strRet += string.Format("<GPSLatitudeRef>{0}</GPSLatitudeRef>\n", this.m_strGPSLatitudeRef);
			strRet += string.Format("<GPSLatitude>{0}</GPSLatitude>\n", this.m_strGPSLatitude);
			strRet += string.Format("<GPSLongitudeRef>{0}</GPSLongitudeRef>\n", this.m_strGPSLongitudeRef);
			strRet += string.Format("<GPSLongitude>{0}</GPSLongitude>\n", this.m_strGPSLongitude);
			// GPSAltitudeRef is printed through its own ToString, so it uses the spaced "base64 =
			// " form rather than the compact tags around it.
			strRet += this.m_GPSAltitudeRef;
			strRet += string.Format("<GPSAltitude>{0}</GPSAltitude>\n", this.m_strGPSAltitude);
			strRet += string.Format("<GPSTimeStamp>{0}</GPSTimeStamp>\n", this.m_strGPSTimeStamp);
			strRet += string.Format("<GPSMapDatum>{0}</GPSMapDatum>\n", this.m_strGPSMapDatum);

			// The closing tag is always written, so even an empty CExif yields a complete "<exif>"
			// to "</exif>" block.
			strRet += "</exif>\n";

			return strRet;
		}
	}

	/// <summary>
	/// Holds an element whose text content goes to Data and whose base64 attribute goes to Base64;
	/// the same shape is repeated for the other three EXIF member classes.
	/// </summary>
	public class CExifExifVersion
	{
		/// <summary>
		/// For an element written as base64="A" with text "B", the serializer puts "A" into Base64
		/// and "B" into Data; Base64 stays null when the attribute is absent.
		/// </summary>
		private string m_strBase64 = null;
		[XmlAttribute("base64")]
		public string Base64
		{
			set { this.m_strBase64 = value; }
			get { return this.m_strBase64; }
		}

		private string m_strData = null;
		/// <summary>
		/// XmlText maps the element's text content to Data, which lets one element feed both an
		/// attribute member and a text member.
		/// </summary>
		[XmlText()]
		public string Data
		{
			set { this.m_strData = value; }
			get { return this.m_strData; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			// The dump always has three lines: opening tag with attribute, the text, then the
			// closing tag.
			string strRet = null;
			strRet = "";

			// The dump puts spaces around "=" and a newline before and after the text, so it does
			// not reproduce the source element exactly.
			strRet += string.Format("<ExifVersion base64 = \"{0}\">\n", this.m_strBase64);
			// A null Data appends nothing, so the dump then has an empty line between the opening
			// and closing tags.
			strRet += this.m_strData;
			strRet += "\n</ExifVersion>\n";

			// With Base64 "A" and Data "B" the result is the opening tag with base64 = "A", then
			// "B", then the closing tag, each followed by a newline.
			return strRet;
		}
	}

	/// <summary>
	/// Same attribute-and-text shape as CExifExifVersion; only the element name in the dump
	/// differs.
	/// </summary>
	public class CExifComponentsConfiguration
	{
		private string m_strBase64 = null;
		/// <summary>
		/// Base64 is the value of the element's base64 attribute and stays null when the attribute
		/// is absent.
		/// </summary>
		[XmlAttribute("base64")]
		public string Base64
		{
			set { this.m_strBase64 = value; }
			get { return this.m_strBase64; }
		}

		private string m_strData = null;
		/// <summary>
		/// Data holds the element's text content as it was read.
		/// </summary>
		[XmlText()]
		public string Data
		{
			set { this.m_strData = value; }
			get { return this.m_strData; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			string strRet = null;
			strRet = "";

			// The dump writes the tag name ComponentsConfiguration, matching the element name that
			// CExif uses for this member.
			strRet += string.Format("<ComponentsConfiguration base64 = \"{0}\">\n", this.m_strBase64);
			strRet += this.m_strData;
			strRet += "\n</ComponentsConfiguration>\n";

			return strRet;
		}
	}

	/// <summary>
	/// Same shape again, used by CExif for its GPSVersionID member.
	/// </summary>
	public class CExifGPSVersionID
	{
		private string m_strBase64 = null;
		[XmlAttribute("base64")]
		public string Base64
		{
			set { this.m_strBase64 = value; }
			get { return this.m_strBase64; }
		}

		private string m_strData = null;
		[XmlText()]
		public string Data
		{
			set { this.m_strData = value; }
			get { return this.m_strData; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			string strRet = null;
			strRet = "";

			// The dump writes the tag name GPSVersionID, so the output nests inside the CExif dump
			// under the same name as the reply.
			strRet += string.Format("<GPSVersionID base64 = \"{0}\">\n", this.m_strBase64);
			strRet += this.m_strData;
			strRet += "\n</GPSVersionID>\n";

			return strRet;
		}
	}

	/// <summary>
	/// Same shape again, used by CExif for its GPSAltitudeRef member.
	/// </summary>
	public class CExifGPSAltitudeRef
	{
		private string m_strBase64 = null;
		[XmlAttribute("base64")]
		public string Base64
		{
			set { this.m_strBase64 = value; }
			get { return this.m_strBase64; }
		}

		private string m_strData = null;
		[XmlText()]
		public string Data
		{
			set { this.m_strData = value; }
			get { return this.m_strData; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			string strRet = null;
			strRet = "";

			// The dump uses the same spaced attribute form as the other three classes of this
			// shape.
			strRet += string.Format("<GPSAltitudeRef base64 = \"{0}\">\n", this.m_strBase64);
			strRet += this.m_strData;
			strRet += "\n</GPSAltitudeRef>\n";

			return strRet;
		}
	}

	/// <summary>
	/// Maps a user-info reply with root "response"; it has the same fields as CImageAuthLogin minus
	/// PRO_type and function_group.
	/// </summary>
	[XmlRoot("response")]
	public class CUserInfo
	{
		private string m_strAccountId = null;
		/// <summary>
		/// The positional XmlElement argument sets the element name, just as ElementName does in
		/// CImageAuthLogin, so both classes match the same tags.
		/// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			set { this.m_strAccountId = value; }
			get { return this.m_strAccountId; }
		}
		private string m_strLoginId = null;
		[XmlElement("login_id")]
		public string LoginId
		{
			set { this.m_strLoginId = value; }
			get { return this.m_strLoginId; }
		}
		private string m_strNickname = null;
		[XmlElement("nickname")]
		public string Nickname
		{
			set { this.m_strNickname = value; }
			get { return this.m_strNickname; }
		}
		private string m_strEmail = null;
		[XmlElement("email")]
		public string Email
		{
			set { this.m_strEmail = value; }
			get { return this.m_strEmail; }
		}

		/// <summary>
		/// registration is an int here too: a missing element leaves 0, and numeric text such as
		/// "1" becomes 1.
		/// </summary>
		private int m_nRegistration = 0;
		[XmlElement("registration")]
		public int Registration
		{
			set { this.m_nRegistration = value; }
			get { return this.m_nRegistration; }
		}

		private int m_nAuthority = 0;
		[XmlElement("authority")]
		public int Authority
		{
			set { this.m_nAuthority = value; }
			get { return this.m_nAuthority; }
		}

		private int m_nTwitter = 0;
		[XmlElement("twitter")]
		public int Twitter
		{
			set { this.m_nTwitter = value; }
			get { return this.m_nTwitter; }
		}

		private int m_nFacebook = 0;
		[XmlElement("facebook")]
		public int Facebook
		{
			set { this.m_nFacebook = value; }
			get { return this.m_nFacebook; }
		}

		private int m_nUserStatus = 0;
		[XmlElement("user_status")]
		public int UserStatus
		{
			set { this.m_nUserStatus = value; }
			get { return this.m_nUserStatus; }
		}

		/// <summary>
		/// Plan follows user_status directly here, since this class has no PRO_type or
		/// function_group member.
		/// </summary>
		private int m_nPlan = 0;
		[XmlElement("plan")]
		public int Plan
		{
			set { this.m_nPlan = value; }
			get { return this.m_nPlan; }
		}

		private int m_nShare = 0;
		[XmlElement("share")]
		public int Share
		{
			set { this.m_nShare = value; }
			get { return this.m_nShare; }
		}

		private int m_nContest = 0;
		[XmlElement("contest")]
		public int Contest
		{
			set { this.m_nContest = value; }
			get { return this.m_nContest; }
		}

		private int m_nProfile = 0;
		[XmlElement("profile")]
		public int Profile
		{
			set { this.m_nProfile = value; }
			get { return this.m_nProfile; }
		}

		private int m_nOfficeLicense = 0;
		[XmlElement("office_license")]
		public int OfficeLicense
		{
			set { this.m_nOfficeLicense = value; }
			get { return this.m_nOfficeLicense; }
		}

		private int m_nSecurityFolderAccess = 0;
		[XmlElement("security_folder_access")]
		public int SecurityFolderAccess
		{
			set { this.m_nSecurityFolderAccess = value; }
			get { return this.m_nSecurityFolderAccess; }
		}

		/// <summary>
		/// oem_enterprise_code stays text here, as in the login class, so the two classes agree on
		/// it.
		/// </summary>
		private string m_strOemEnterpriseCode = null;
		[XmlElement("oem_enterprise_code")]
		public string OemEnterpriseCode
		{
			set { this.m_strOemEnterpriseCode = value; }
			get { return this.m_strOemEnterpriseCode; }
		}

		private string m_strServiceIdentifier = null;
		/// <summary>
		/// ServiceIdentifier is null when the reply omits it.
		/// </summary>
		[XmlElement("service_identifier")]
		public string ServiceIdentifier
		{
			set { this.m_strServiceIdentifier = value; }
			get { return this.m_strServiceIdentifier; }
		}

		/// <summary>
		/// mynumber_auth is read as an int here, so a value that is empty or non-numeric makes
		/// XmlSerializer throw for the whole response.
		/// </summary>
		private int m_nMyNumberAuth = 0;
		[XmlElement("mynumber_auth")]
		public int MyNumberAuth
		{
			// MyNumberAuth keeps the parsed number; a reply without the element leaves it at 0.
			set { this.m_nMyNumberAuth = value; }
			get { return this.m_nMyNumberAuth; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			string strRet = null;
			strRet = "";

			// The dump uses the same "name: value" layout as CImageAuthLogin, so dumps of the two
			// replies can be compared line by line.
			strRet += "response:\n";
			strRet += string.Format("account_id: {0}\n", this.m_strAccountId);
			strRet += string.Format("login_id: {0}\n", this.m_strLoginId);
			strRet += string.Format("nickname: {0}\n", this.m_strNickname);
			strRet += string.Format("email: {0}\n", this.m_strEmail);
			strRet += string.Format("registration: {0}\n", this.m_nRegistration);
			strRet += string.Format("authority: {0}\n", this.m_nAuthority);
			strRet += string.Format("twitter: {0}\n", this.m_nTwitter);
			strRet += string.Format("facebook: {0}\n", this.m_nFacebook);
			strRet += string.Format("user_status: {0}\n", this.m_nUserStatus);
			// plan prints directly after user_status, matching the member order of this class.
			strRet += string.Format("plan: {0}\n", this.m_nPlan);
			strRet += string.Format("share: {0}\n", this.m_nShare);
			strRet += string.Format("contest: {0}\n", this.m_nContest);
			strRet += string.Format("profile: {0}\n", this.m_nProfile);
			strRet += string.Format("office_license: {0}\n", this.m_nOfficeLicense);
			strRet += string.Format("security_folder_access: {0}\n", this.m_nSecurityFolderAccess);
			strRet += string.Format("oem_enterprise_code: {0}\n", this.m_strOemEnterpriseCode);
			strRet += string.Format("service_identifier: {0}\n", this.m_strServiceIdentifier);
			// mynumber_auth prints as a number, and as 0 when the element was missing.
			strRet += string.Format("mynumber_auth: {0}\n", this.m_nMyNumberAuth);

			return strRet;
		}
	}

	/// <summary>
	/// Maps the upload reply, keeping only the file_id of the stored item; file_id is null if the
	/// reply omits it.
	/// </summary>
	[XmlRoot("response")]
	public class CUploadFolder
	{
		/// <summary>
		/// The upload reply's only stored value; every other element in that reply is ignored.
		/// </summary>
		private string m_strFileId = null;
		/// <summary>
		/// The element name must be exactly file_id, since XmlSerializer matches names
		/// case-sensitively.
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			set { this.m_strFileId = value; }
			get { return this.m_strFileId; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			string strRet = null;
			strRet = "";

			strRet += "response:\n";
			// A missing file_id prints as "file_id: " with nothing after it, because string.Format
			// renders null as empty.
			strRet += string.Format("file_id: {0}\n", this.m_strFileId);

			// The returned dump always has exactly two lines.
			return strRet;
		}
	}

	/// <summary>
	/// Maps a folder listing with root "response", holding the parent_view_only flag and the
	/// folders and files groups.
	/// </summary>
	[XmlRoot("response")]
	public class CFileFolderListRoot
	{
		/// <summary>
		/// parent_view_only is read as an int and stays 0 when the element is absent.
		/// </summary>
		private int m_nParentViewOnly = 0;
		/// <summary>
		/// The flag is an int, so a value of "1" reads as 1; any non-numeric text fails
		/// deserialization of the whole listing.
		/// </summary>
		[XmlElement("parent_view_only")]
		public int ParentViewOnly
		{
			set { this.m_nParentViewOnly = value; }
			get { return this.m_nParentViewOnly; }
		}

		/// <summary>
		/// Folders holds the parsed folders element as one object; it stays null when the reply has
		/// no such element.
		/// </summary>
		private CFileFolderListFolders m_Folders = null;
		[XmlElement("folders")]
		public CFileFolderListFolders Folders
		{
			set { this.m_Folders = value; }
			get { return this.m_Folders; }
		}

		/// <summary>
		/// Files holds the parsed files element in the same way and is likewise null when absent.
		/// </summary>
		private CFileFolderListFiles m_Files = null;
		[XmlElement("files")]
		public CFileFolderListFiles Files
		{
			set { this.m_Files = value; }
			get { return this.m_Files; }
		}

		/// <summary>
		///  文字列を取得する
		/// </summary>
		public override string ToString()
		{
			string strRet = null;
			strRet = "";

			strRet += "response:\n";
			// parent_view_only prints as a number, 0 when absent.
			strRet += string.Format("parent_view_only: {0}\n", this.m_nParentViewOnly);
			// Folders and Files are null when the reply has no folders or files element, and
			// ToString then throws, so an empty listing must still carry both elements.
			strRet += string.Format("folders:\n{0}", this.m_Folders.ToString());
			// No newline is added after the folders text, so the line endings of the nested dump
			// decide where the "files:" label begins.
			strRet += string.Format("files:\n{0}", this.m_Files.ToString());

			// The result ends with whatever the files dump ends with, since nothing is appended
			// after it.
			return strRet;
		}
	}
}
