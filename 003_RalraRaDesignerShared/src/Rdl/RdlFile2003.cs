/*
 * Supports the 2003 report schema, where the embedded file lives in a Custom element tagged with
 * an Application attribute rather than in the custom property dictionary that the base class
 * serializes. The getter and the setter both match that attribute without regard to case, so they
 * find the same element.
 */
using System;
using System.Xml;

namespace RalraRa.DesignerShared.Rdl
{
   public class RdlFile2003 : RdlBaseFile
   {
      #region Constructors
      public RdlFile2003(string filename, XmlDocument document)
         : base(filename, document)
      {
      }
      #endregion

      #region Methods
      public override RdlVersion Version
      {
         get
         {
            return RdlVersion.v2003;
         }
      }

      /// <summary>
      /// Takes the first Custom element whose Application attribute matches and decodes its first
      /// child's text from Base64. It returns null when no element matches.
      /// </summary>
      public override byte[] GetEmbeddedFileBytes(string application)
      {
         var customNodes = RdlXmlDocument.GetElementsByTagName(XmlTags.Tags.Custom);

         foreach (XmlNode nd in customNodes)
         {
            if (nd.Attributes != null &&
                nd.Attributes[XmlTags.Attributes.Application] != null &&
                nd.Attributes[XmlTags.Attributes.Application].Value.Equals(application, StringComparison.InvariantCultureIgnoreCase))
            {
               return Convert.FromBase64String(nd.FirstChild.Value);
            }
         }
         return null;
      }

      /// <summary>
      /// Sets the embedded file object in the RdlXmlDocument.
      /// </summary>
      /// <param name="fileBytes">The file bytes.</param>
      public override void SetEmbeddedFileBytes(byte[] fileBytes, string application)
      {
         // Unlike the base setter, this leaves the custom property dictionary and its version key
         // untouched.
         var customNodes = RdlXmlDocument.GetElementsByTagName(XmlTags.Tags.Custom);

         foreach (XmlNode nd in customNodes)
         {
            if (nd.Attributes != null &&
                nd.Attributes[XmlTags.Attributes.Application] != null &&
                nd.Attributes[XmlTags.Attributes.Application].Value.Equals(application, StringComparison.InvariantCultureIgnoreCase) == true)
            {
               // Replacing the text in place keeps one Custom element per application instead of
               // adding a second one.
               nd.FirstChild.Value = Convert.ToBase64String(fileBytes);
               return;
            }
         }

         XmlElement customEle = RdlXmlDocument.CreateElement(XmlTags.Tags.Custom, Namespace);
         customEle.Attributes.Append(RdlXmlDocument.CreateAttribute(XmlTags.Attributes.Application));
         customEle.Attributes[XmlTags.Attributes.Application].Value = application;
         customEle.AppendChild(RdlXmlDocument.CreateTextNode(Convert.ToBase64String(fileBytes)));

         // The new element goes after the last Body element. With no Body, Item returns null and
         // InsertAfter puts the element first among the root's children.
         customNodes = RdlXmlDocument.GetElementsByTagName(XmlTags.Tags.Body);
         XmlNode refNode = customNodes.Item(customNodes.Count - 1);
         XmlNode retNode = RdlXmlDocument.DocumentElement.InsertAfter(customEle, refNode);
      }
      #endregion
   }
}
