/*
 * Deserializes a "response" XML string into Root. Any exception, including the
 * ArgumentNullException that StringReader throws for null input, is written to the debug output
 * and turns into a null result.
 */
namespace Bratadex.Xml
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using Bratadex.Xml.Data.Office.Update.List;

	public class Parser
	{
		public static Root LoadOfficeUpdateList(string strXml)
		{
			Root xmlRoot = null;
			Exception ex = null;

			xmlRoot = null;

			try
			{
				XmlSerializer serializer = null;
				object obj = null;
				StringReader stringReader = null;

				stringReader = new StringReader(strXml);

				// A new serializer is built on every call.
				serializer = new XmlSerializer(typeof(Root));
				obj = serializer.Deserialize(stringReader);

				// Null if the document's root does not map to Root, although a mismatched root
				// element usually throws first and lands in the catch.
				xmlRoot = obj as Root;
			}
			catch (Exception exp)
			{
				ex = exp;
				System.Diagnostics.Debug.WriteLine(ex);
				return null;
			}

			return xmlRoot;
		}
	}
}
