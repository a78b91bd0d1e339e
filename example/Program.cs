namespace Telerik.RadTabStripUtils
{
	using System;
	using System.Xml;

	/// <summary>
	/// Validates the Xml file of the first argument against the XSD file of the second
	/// </summary>
	internal class Program
	{
		private static void Main( string[] args )
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load( args[0] );
			XmlDocumentValidator validator = new XmlDocumentValidator();
			if ( validator.ValidateDocument( xmlDoc, new XmlTextReader( args[1] ) ) )
			{
				Console.WriteLine( "valid" );
			}
			else
			{
				Console.WriteLine( "invalid: " + validator.LastValidationMessage );
			}
		}
	}
}
