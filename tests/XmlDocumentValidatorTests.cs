/*
 * Tests XmlDocumentValidator's return value and the LastValidationFailed and LastValidationMessage
 * state it keeps after a call; each test parses inline XML and validates it through a shared
 * helper against one constant schema.
 */
namespace Telerik.RadTabStripUtils
{
	using System.IO;
	using System.Xml;
	using Xunit;

	/// <summary>
	/// Tests of XmlDocumentValidator
	/// </summary>
	public class XmlDocumentValidatorTests
	{
		/// <summary>
		/// Requires a TabStrip root with one or more Tab elements, each with a Text attribute of
		/// one or more Unicode letters, so 'Über' matches but digits or spaces would not.
		/// </summary>
		private const string Schema = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>"
			+ "<xs:element name='TabStrip'><xs:complexType><xs:sequence>"
			+ "<xs:element name='Tab' maxOccurs='unbounded'><xs:complexType>"
			+ "<xs:attribute name='Text' use='required'><xs:simpleType><xs:restriction base='xs:string'>"
			+ "<xs:pattern value='\\p{L}+'/></xs:restriction></xs:simpleType></xs:attribute>"
			+ "</xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>";

		private static bool Validate( XmlDocumentValidator validator, string xml )
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml( xml );
			// A new schema reader is built from the constant on every call.
			return validator.ValidateDocument( xmlDoc, new XmlTextReader( new StringReader( Schema ) ) );
		}

		[Fact]
		public void FittingDocumentWithLettersOutsideAsciiIsValid()
		{
			XmlDocumentValidator validator = new XmlDocumentValidator();
			Assert.True( Validate( validator, "<TabStrip><Tab Text='Home'/><Tab Text='Über'/></TabStrip>" ) );
			Assert.False( validator.LastValidationFailed );
		}

		[Fact]
		public void OnlyTheLastViolationIsReported()
		{
			XmlDocumentValidator validator = new XmlDocumentValidator();
			// Two faults: the Tab lacks Text, and Page is not allowed; the asserted message names
			// Page, the later one.
			Assert.False( Validate( validator, "<TabStrip><Tab/><Page/></TabStrip>" ) );
			Assert.True( validator.LastValidationFailed );
			Assert.StartsWith( "The element 'TabStrip' has invalid child element 'Page'.", validator.LastValidationMessage );
		}

		[Fact]
		public void EachCallClearsThePreviousResult()
		{
			XmlDocumentValidator validator = new XmlDocumentValidator();
			Assert.False( Validate( validator, "<TabStrip><Tab/></TabStrip>" ) );
			Assert.True( Validate( validator, "<TabStrip><Tab Text='Home'/></TabStrip>" ) );
			// The first call's failure message does not survive the successful second call.
			Assert.Equal( string.Empty, validator.LastValidationMessage );
		}
	}
}
