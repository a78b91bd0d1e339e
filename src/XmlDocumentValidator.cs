namespace Telerik.RadTabStripUtils
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Schema;
	using System.Data;

	/// <summary>
	/// Validates an Xml document against an XSD
	/// </summary>
	internal class XmlDocumentValidator
	{
		#region ctor

		/// <summary>
		/// Initializes the instance of the XmlDocumentValidator
		/// </summary>
		internal XmlDocumentValidator()
		{
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Validates an Xml documet against an XSD.
		/// IMPORTANT: Each call to the method clears the LastValidationMessage property.
		/// </summary>
		/// <param name="xmlDoc">The Xml document to validate</param>
		/// <param name="xsdDoc">The XSD document</param>
		/// <returns>True, if the XML document does not violate the schema, else - false</returns>
		internal bool ValidateDocument( XmlDocument xmlDoc, XmlTextReader xsdDoc )
		{
			ClearValidationResult();

			XmlSchemaCollection mySchemas = new XmlSchemaCollection();
			// Add the schema for the default namespace
			mySchemas.Add( "", xsdDoc );

			// The document is re-read from its serialized text so the validating reader sees every
			// node.
			XmlTextReader xmlFragmentReader = new XmlTextReader( new StringReader( xmlDoc.OuterXml ) );
			XmlValidatingReader myReader = new XmlValidatingReader( xmlFragmentReader );
			// Array of XmlSchema objects.
			myReader.Schemas.Add( mySchemas );
			// The ValidationEventHandler is invoked in response to the Schema
			// validation errors that occur when the XmlValidatingReader loads the data.
			myReader.ValidationEventHandler += new ValidationEventHandler( ValidationErrorHandler );
			// Parse the XML file.
			while ( myReader.Read() )
			{
			}
			myReader.Close();

			// Failure is judged only by whether a message was stored during this call, since the
			// message was reset at the start.
			return ( this.LastValidationFailed == false );
		}

		#region Properties

		/// <summary>
		/// Gets the message, describing the last validation failure
		/// </summary>
		public string LastValidationMessage
		{
			get
			{
				return this.validationMessage;
			}
		}

		/// <summary>
		/// Returns true, if the last validation failed
		/// </summary>
		public bool LastValidationFailed
		{
			get
			{
				// An empty message is the sole signal of success, so a handler that stored an
				// empty message would leave a failure unreported.
				return this.validationMessage != string.Empty;
			}
		}

		#endregion

		#endregion

		#region Protected

		// The following method stores the last validation error.
		private void ValidationErrorHandler( object sender, ValidationEventArgs args )
		{
			// Each error overwrites the previous one, so only the last message is kept, and any
			// message at all marks the validation as failed.
			this.validationMessage = args.Message;
		}

		private void ClearValidationResult()
		{
			this.validationMessage = string.Empty;
		}

		protected string validationMessage = string.Empty;

		#endregion
	}
}
