using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using RalraRa.DesignerShared.Rdl;

namespace RalraRa.DesignerShared.Rdl
{
   /// <summary>
   /// Base for all supported report schema versions; the constructor reads custom properties,
   /// connections, data sets and formulas from the document, and Serialize writes them back before
   /// every save or byte read.
   /// </summary>
   public abstract class RdlBaseFile : IRdlFile
   {
     #region Properties

     #region Public

     /// <summary>
     /// Element names of report-level properties, read and written through GetReportProperty and
     /// SetReportProperty.
     /// </summary>
     public static class Properties
     {
       public const string Author = "Author";
       public const string Description = "Description";
     }

        /// <summary>
      /// Gets the file name without the extension.
      /// </summary>
      public string RdlFileName
      {
         get
         {
            return Path.GetFileNameWithoutExtension(FilePath);
         }
      }

      /// <summary>
      /// Gets or sets the file path including the file name.
      /// </summary>
      public string FilePath { get; set; }

      /// <summary>
      /// Gets or sets the report's Author.
      /// </summary>
      public string Author
      {
         get
         {
            return this.GetReportProperty(Properties.Author);
         }
         set
         {
            this.SetReportProperty(Properties.Author, value);
         }
      }

      /// <summary>
      /// Gets or sets the report's Description.
      /// </summary>
      public string Description
      {
         get
         {
            return this.GetReportProperty(Properties.Description);
         }
         set
         {
            this.SetReportProperty(Properties.Description, value);
         }
      }

      /// <summary>
      /// Gets or sets the list of Data Sources in the document.
      /// </summary>
      public List<DataSource> DataSources { get; set; }

      /// <summary>
      /// Gets the list of Connections in the document.
      /// </summary>
      public List<Connection> Connections
      {
         get
         {
            return _connections;
         }
      }

      /// <summary>
      /// Gets the list of Formulas in the document.
      /// </summary>
      public List<Formula> Formulas
      {
         get
         {
            return this._formulas;
         }
      }

      /// <summary>
      /// Gets or sets whether the RDL file has been saved.
      /// </summary>
      public bool RdlSaved { get; set; }

    /// <summary>
    /// Gets or sets whether the report was opened from the disk.
    /// </summary>
    public bool OpenedFromDisk { get; set; }


      /// <summary>
      /// Gets byte representation of this RDL document.
      /// </summary>
      public byte[] Bytes
      {
         get
         {
            // Serialize runs first so the bytes include pending custom properties, data sets and
            // formulas; reading this property therefore changes the document.
            Serialize();
            UTF8Encoding enc = new UTF8Encoding();
            return enc.GetBytes(RdlXmlDocument.OuterXml);
         }
      }

      /// <summary>
      /// Gets the underlying report's XML Document.
      /// </summary>
      public XmlDocument RdlXmlDocument { get; private set; }

      /// <summary>
      /// Returns a XDocument of the report.  XDocument essentially the same as XMLDocument
      /// with more methods and properties to use the CLR and LINQ.
      /// </summary>
      public XElement RdlXDocument
      {
         get
         {
            // Parses a fresh copy on every call, so edits made to the returned element never reach
            // RdlXmlDocument.
            return XElement.Parse(RdlXmlDocument.OuterXml);
         }
      }

    public bool SavedWithDesignerDialog { get; set; }

    /// <summary>
    /// Determines if the RdlVersion is supported by this installation of Office Writer for SSRS.
    /// </summary>
    public bool IsSupported
      {
        get
        {
          // Only the 2005 schema is excluded among known versions; Unknown is never produced by
          // CreateRdlFile, which throws instead.
          return this.Version != RdlVersion.Unknown && this.Version != RdlVersion.v2005;
        }
      }
    #endregion

    #region Protected

      /// <summary>
      /// Any report item whose name contains this prefix is treated as generated and is removed and
      /// rebuilt on each Serialize.
      /// </summary>
      protected const String DATASOURCE_PREFIX = "data_placeholder_";

      protected System.Xml.Linq.XNamespace _schema;
      #endregion

    #region Private
    private Dictionary<string, string> _customProperties;
      private List<Formula> _formulas;
      private List<Connection> _connections;
      #endregion
      #endregion

      #region Constructors

    protected RdlBaseFile(String fileName, XmlDocument document)
      {
         RdlXmlDocument = document;
         FilePath = fileName;
         
         // The namespace comes from the first Report element's xmlns attribute; CreateRdlFile has
         // already checked that this attribute maps to a known schema.
         _schema = (XNamespace)document.GetElementsByTagName(XmlTags.Tags.Report)[0].Attributes[XmlTags.Attributes.XmlNamespace].Value;

         // Order matters: connections must load before GetDataSources, which looks up each data
         // set's connection by name in _connections.
         LoadCustomProperties();
         LoadConnections();
         DataSources = GetDataSources();
         LoadFormulas();
      }

      #endregion

      #region Methods
      /// <summary>
      /// Saves the file to the specified location.
      /// </summary>
      /// <param name="filename">The filename.</param>
      public void Save(string filename)
      {
         // Serialize writes in-memory state into the document before it is written to disk.
         Serialize();
         RdlXmlDocument.Save(filename);
         FilePath = filename;
         RdlSaved = true;
      }

      /// <summary>
      /// Imports the xml from a string.
      /// </summary>
      /// <param name="xmlString">The XML string.</param>
      protected XmlNode ImportNodeFromString(String xmlString)
      {
         XmlDocument doc = new XmlDocument();
         // Adds the report namespace to the first tag of the fragment, so imported elements match
         // the document's default namespace instead of the empty one. The fragment must contain a
         // ">".
         xmlString = xmlString.Insert(xmlString.IndexOf(">"), " xmlns='" + Namespace + "'");
         doc.LoadXml(xmlString);

         return RdlXmlDocument.ImportNode(doc.DocumentElement, true);
      }

    protected virtual XmlNode GetReportItems()
    {
      // Creates Body and ReportItems if they are missing, so Serialize always has a container to
      // write into.
      var bodyNode = this.GetOrCreateChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.Body);
      return this.GetOrCreateChildNode(bodyNode, XmlTags.Tags.ReportItems);
    }

    /// <summary>
    /// Adds the connection.
    /// </summary>
    /// <param name="conn">The conn.</param>
    public virtual void AddConnection(Connection conn)
    {
      XmlNode dataSourcesNode = this.GetOrCreateChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.DataSources);
      // Values are escaped because they are placed inside an XML template string before parsing.
      dataSourcesNode.AppendChild(this.ImportNodeFromString(String.Format(XmlTags.Templates.Connection, SecurityElement.Escape(conn.Name), SecurityElement.Escape(conn.Provider), SecurityElement.Escape(conn.ConnectString), conn.UseIntegratedSecurity ? "true" : "false")));

      _connections.Add(conn);
    }

      /// <summary>
      /// Adds a new datasource.
      /// </summary>
      /// <param name="ds">The ds.</param>
    public virtual void AddNewDataSource(DataSource ds)
      {
         XmlNode dataSetsNode = this.GetOrCreateChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.DataSets);
         XmlElement datasetElement = RdlXmlDocument.CreateElement(XmlTags.Tags.DataSet, Namespace);
         datasetElement.SetAttribute(XmlTags.Attributes.Name, ds.Name);
         this.SerializeDataSetElement(datasetElement, ds);
         dataSetsNode.AppendChild(datasetElement);
         // The in-memory list is updated only after the element is appended, so both stay in step.
         DataSources.Add(ds);
      }

      /// <summary>
      /// Serializes the dataset element.
      /// </summary>
      /// <param name="datasetElement">The dataset element.</param>
      /// <param name="ds">The data source.</param>
      private void SerializeDataSetElement(XmlNode datasetElement, DataSource ds)
    {
      // <Query>
      datasetElement.AppendChild(this.ImportNodeFromString(String.Format(XmlTags.Templates.DatasetQuery, SecurityElement.Escape(ds.Connection == null ? String.Empty : ds.Connection.Name), SecurityElement.Escape(ds.Query))));

      // <Fields>
      XmlElement fieldsEle = RdlXmlDocument.CreateElement(XmlTags.Tags.Fields, Namespace);
      // Field elements get a DataField equal to the field name and, when known, the field type
      // as rd:TypeName, which GetFieldTypeName reads back.
      datasetElement.AppendChild(fieldsEle);

      foreach (Field f in ds.Fields)
      {
        XmlElement fldElement = RdlXmlDocument.CreateElement(XmlTags.Tags.Field, Namespace);
        fldElement.SetAttribute(XmlTags.Attributes.Name, f.Name);

        XmlElement dataFieldElement = RdlXmlDocument.CreateElement(XmlTags.Tags.DataField, Namespace);
        dataFieldElement.AppendChild(RdlXmlDocument.CreateTextNode(f.Name));

        fieldsEle.AppendChild(fldElement);
        fldElement.AppendChild(dataFieldElement);

        if (!String.IsNullOrEmpty(f.TypeName))
        {
          XmlElement typeNameElement = RdlXmlDocument.CreateElement(XmlTags.Namespaces.ReportDesignerPrefix, XmlTags.Tags.TypeName, XmlTags.Namespaces.ReportDesigner);
          typeNameElement.AppendChild(RdlXmlDocument.CreateTextNode(f.TypeName));
          fldElement.AppendChild(typeNameElement);
        }
      }
    }

      /// <summary>
      /// Updates the Data Source.
      /// </summary>
      /// <param name="ds">The ds.</param>
    public virtual void UpdateDataSource(DataSource ds)
      {
         XmlNode dataSetsNode = this.GetChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.DataSets);
         XmlNode datasetEle = null;

         // Select the correct data set to update
         foreach (XmlNode node in dataSetsNode.ChildNodes)
         {
            // Matches on the Name attribute only; if names repeat, only the first matching data
            // set is updated.
            if (node.LocalName == XmlTags.Tags.DataSet && node.Attributes != null && node.Attributes[XmlTags.Attributes.Name] != null && node.Attributes[XmlTags.Attributes.Name].Value == ds.Name)
            {
               datasetEle = node;
               break;
            }
         }

         // When no data set of that name exists, nothing happens and the call does not add one.
         if (datasetEle != null)
         {
            // Clears the old children so the query and fields are rebuilt from scratch; the Name
            // attribute stays.
            datasetEle.InnerXml = "";
            this.SerializeDataSetElement(datasetEle, ds);
         }
      }

      /// <summary>
      /// Removes the data source.
      /// </summary>
      /// <param name="ds">The ds.</param>
      public virtual void RemoveDataSource(DataSource ds)
      {
         XmlNode dataSetsNode = this.GetChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.DataSets);
         // Tolerates a missing DataSets node; the in-memory entry is removed either way.
         XmlNode dataSet = dataSetsNode == null ? null : dataSetsNode.ChildNodes.Cast<XmlNode>().FirstOrDefault(node => node.LocalName == XmlTags.Tags.DataSet && node.Attributes != null && node.Attributes[XmlTags.Attributes.Name] != null && node.Attributes[XmlTags.Attributes.Name].Value == ds.Name);
         if (dataSet != null)
         {
            dataSetsNode.RemoveChild(dataSet);
         }

         DataSources.Remove(ds);
      }

 
      /// <summary>
      /// Rewrites every generated placeholder item from current state: custom properties, the
      /// caption textbox, one region per data set and two textboxes per formula.
      /// </summary>
      protected virtual void Serialize()
    {
      // Code to serialize Custom Properties and data sources
      if (_customProperties.Count > 0)
      {
        // Skipped when there are no custom properties, so an existing CustomProperties node is
        // left unchanged in that case.
        XmlNode customPropsNode = this.GetOrCreateChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.CustomProperties);
        customPropsNode.RemoveAll();
        foreach (KeyValuePair<String, String> pair in _customProperties)
        {
          XmlElement nameEle = RdlXmlDocument.CreateElement(XmlTags.Tags.Name, Namespace);
          nameEle.AppendChild(RdlXmlDocument.CreateTextNode(pair.Key));

          XmlElement valueEle = RdlXmlDocument.CreateElement(XmlTags.Tags.Value, Namespace);
          valueEle.AppendChild(RdlXmlDocument.CreateTextNode(pair.Value));

          XmlElement custEle = RdlXmlDocument.CreateElement(XmlTags.Tags.CustomProperty, Namespace);
          custEle.AppendChild(nameEle);
          custEle.AppendChild(valueEle);

          customPropsNode.AppendChild(custEle);
        }
      }

      // Subclasses return a different location for report items, since later schemas nest Body
      // under ReportSections.
      XmlNode reportItemsNode = this.GetReportItems();

      // Removal is done after the scan because removing children while enumerating ChildNodes
      // would skip nodes.
      List<XmlNode> nodesToRemove = new List<XmlNode>();

      foreach (XmlNode node in reportItemsNode.ChildNodes)
      {
        if (this.IsOfficeWriterItem(node))
        {
          nodesToRemove.Add(node);
        }
      }

      // Wipe out nodes that we want to replace.
      foreach (XmlNode node in nodesToRemove)
      {
        reportItemsNode.RemoveChild(node);
      }

      // Add the textbox data placeholder node, which is to be used for data connections
      XmlNode textboxNode = this.ImportNodeFromString(XmlTags.Templates.Textbox);
      reportItemsNode.AppendChild(textboxNode);

      // The index is passed so each data set gets a distinct generated name; positions follow the
      // DataSources order.
      for (int index = 0; index < DataSources.Count; index++)
      {
        reportItemsNode.AppendChild(RdlXmlDocument.ImportNode(DataSources[index].Serialize(index, Namespace).DocumentElement, true));
      }

      for (int index = 0; index < _formulas.Count; index++)
      {
        // Formula i becomes a name textbox and a value textbox; LoadFormulas reads them back by
        // counting from 0, so indices must stay contiguous.
        reportItemsNode.AppendChild(this.ImportNodeFromString(String.Format(XmlTags.Templates.FormulaTextbox, "_name_", index, System.Security.SecurityElement.Escape(_formulas[index].Name))));
        reportItemsNode.AppendChild(this.ImportNodeFromString(String.Format(XmlTags.Templates.FormulaTextbox, "_value_", index, System.Security.SecurityElement.Escape(_formulas[index].Value))));
      }
    }


      /// <summary>
      /// This method will need to be overridden by any Rdl File Version which has a different RDL Namespace to use.
      /// Namespaces will work for schemas prefixed at http://schemas.microsoft.com/sqlserver/reporting/
      /// </summary>
      public abstract RdlVersion Version { get; }

      /// <summary>
      /// Gets the rdl namespace to use with the prefix.
      /// </summary>
      public string Namespace
    {
      get
      {
        return this._schema.NamespaceName;
      }
    }

      /// <summary>
      /// Retrieves the custom embedded file (for this application) from the RDL.
      /// </summary>
      public virtual byte[] GetEmbeddedFileBytes(string application)
      {
         // Returns null, not an empty array, when no embedded file exists for this key.
         if (!_customProperties.ContainsKey(application))
         {
            return null;
         }

         // Throws FormatException if the stored value is not valid Base64.
         return Convert.FromBase64String(_customProperties[application]);
      }

    /// <summary>
    /// Sets the custom embedded file (for this application) into the RDL.
    /// </summary>
    /// <param name="fileBytes">The file bytes.</param>
    public virtual void SetEmbeddedFileBytes(byte[] fileBytes, string application)
    {
      if (_customProperties.ContainsKey(application))
      {
        _customProperties[application] = Convert.ToBase64String(fileBytes);
      }
      else
      {
        _customProperties.Add(application, Convert.ToBase64String(fileBytes));
      }

      // check for OfficeWriter_Designer.NET_Version and replace with the current build version
      if (this._customProperties.ContainsKey("OfficeWriter_Designer.NET_Version"))
      {
        this._customProperties["OfficeWriter_Designer.NET_Version"] = AssemblyInformation.Version;
      }
      else
      {
        this._customProperties.Add("OfficeWriter_Designer.NET_Version", AssemblyInformation.Version);
      }

      // check for the old version key and if it's there, kill it because we don't want it.
      this._customProperties.Remove("OfficeWriter_Designer_Version");

      // if it somehow the key ends up emtpy, kill it because we don't want it.
      this._customProperties.Remove(String.Empty);
    }

      /// <summary>
      /// Initializes the custom properties.
      /// </summary>
      private void LoadCustomProperties()
      {
         _customProperties = new Dictionary<string, string>();
         XmlNode customPropsNode = GetOrCreateChildNode(RdlXmlDocument.DocumentElement, XmlTags.Tags.CustomProperties);

         // Nodes without both Name and Value children are skipped silently.
         if (customPropsNode.HasChildNodes)
         {
            foreach (XmlNode customPropNode in customPropsNode.ChildNodes)
            {
               if (customPropNode.HasChildNodes)
               {
                  XmlNode nameNode = GetChildNode(customPropNode, XmlTags.Tags.Name);
                  XmlNode valueNode = GetChildNode(customPropNode, XmlTags.Tags.Value);
                  if (nameNode != null && valueNode != null && nameNode.InnerText != null && valueNode.InnerText != null)
                  {
                     // Add throws on a duplicate name, so a report with two custom properties of
                     // the same name fails to load.
                     _customProperties.Add(nameNode.InnerText, valueNode.InnerText);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Gets a child node of the parentNode with the given tag name.
      /// </summary>
      /// <param name="parentNode">The parent node.</param>
      /// <param name="tagName">Name of the tag.</param>
      protected XmlNode GetChildNode(XmlNode parentNode, string tagName)
      {
         if (parentNode == null)
         {
            return null;
         }

         // Tag names compare case-insensitively against the prefixed Name; a namespace prefix in
         // the document stops a match.
         if (String.IsNullOrEmpty(tagName))
         {
            throw new ArgumentNullException("The passed tag name is null or empty.");
         }

         foreach (XmlNode node in parentNode.ChildNodes)
         {
            if (node.Name.Equals(tagName, StringComparison.CurrentCultureIgnoreCase))
            {
               return node;
            }
         }

         return null;
      }

      /// <summary>
      /// Gets a child node of the parentNode with the given tag name. Creates a new node if no such node exists.
      /// </summary>
      /// <param name="parentNode">The parent node.</param>
      /// <param name="tagName">Name of the tag.</param>
      protected XmlNode GetOrCreateChildNode(XmlNode parentNode, string tagName)
      {
         if (parentNode == null)
         {
            throw new ArgumentNullException("The passed parent node is null.");
         }

         if (String.IsNullOrEmpty(tagName))
         {
            throw new ArgumentNullException("The passed tag name is null or empty.");
         }

         XmlNode node = GetChildNode(parentNode, tagName);
         if (node == null)
         {
            // The new element is appended last among the parent's children; schema order is not
            // enforced.
            node = RdlXmlDocument.CreateElement(tagName, Namespace);
            parentNode.AppendChild(node);
         }
         return node;
      }

      /// <summary>
      /// Gets a list of the Data Sources in the document.
      /// </summary>
      protected List<DataSource> GetDataSources()
      {
        // Get List of Root DataSets
        var result = new List<DataSource>();

        // Only direct DataSet children of the root DataSets element are read; nested data sets are
        // ignored.
        var rootDataSets = RdlXDocument.Elements(_schema + XmlTags.Tags.DataSets).Elements().Select(e => e).ToList();

        foreach (var rootDataSet in rootDataSets)
        {
          // Throws if a data set lacks a Name attribute.
          var newDataSource = new DataSource(rootDataSet.Attribute(XmlTags.Attributes.Name).Value);

          var queryElement = rootDataSet.Descendants(_schema + XmlTags.Tags.Query).FirstOrDefault();

          if (queryElement != null)
          {

            var connElement = queryElement.Descendants(_schema + XmlTags.Tags.DataSourceName).FirstOrDefault();
            var connName = connElement == null ? null : connElement.Value;

            if (!String.IsNullOrEmpty(connName))
            {
              // Connection stays null when the named data source is not found in _connections.
              newDataSource.Connection = _connections.FirstOrDefault(c => c.Name == connName);
            }

            var cmdTextElement = queryElement.Descendants(_schema + XmlTags.Tags.CommandText).FirstOrDefault();
            var cmdText = cmdTextElement == null ? null : cmdTextElement.Value;

            if (!String.IsNullOrEmpty(cmdText))
            {
              newDataSource.Query = cmdText;
            }
          }

          var fields = rootDataSet.Elements(_schema + XmlTags.Tags.Fields).Elements().Select(e => e).ToList();

          int i = 0;
          // Duplicate field names are kept once, first occurrence wins. For example, fields A, B,
          // A yield A and B.
          while (i < fields.Count())
          {
            if (!newDataSource.Fields.Any(field => field.Name == fields.ElementAt(i).Attribute(XmlTags.Attributes.Name).Value))
            {
              newDataSource.Fields.Add(new Field(fields.ElementAt(i).Attribute(XmlTags.Attributes.Name).Value, GetFieldTypeName(fields.ElementAt(i))));
            }
            i++;
          }

          // look for relevant Tablix items
          var dataRegion = this.RdlXDocument.Descendants(this._schema + XmlTags.Tags.Tablix).FirstOrDefault(el => (string)el.Attribute(XmlTags.Attributes.Name) == DATASOURCE_PREFIX + newDataSource.Name);
          if (dataRegion != null)
          {
            //// if there are properties here relevant to this data set, set those properties...
            var customProperties = dataRegion.Descendants(_schema + XmlTags.Tags.CustomProperty).ToList();

            foreach (var customProperty in customProperties)
            {
              // Throws if a custom property has no Value element.
              var cpValue = customProperty.Element(_schema + XmlTags.Tags.Value).Value;
              switch (cpValue)
              {
                case "Repeat_Block":
                  newDataSource.IsRepeatBlock = true;
                  break;
              }

              // The repeat block's range, written by Tablix as BeginCP and EndCP.
              switch ((string)customProperty.Element(_schema + XmlTags.Tags.Name))
              {
                case "BeginCP":
                  newDataSource.BeginCP = int.Parse(cpValue);
                  break;
                case "EndCP":
                  newDataSource.EndCP = int.Parse(cpValue);
                  break;
              }
            }
          }

          result.Add(newDataSource);
        }

        return result;
      }

    /// <summary>
    /// Gets the type name of a field.
    /// </summary>
    /// <param name="fieldElement"></param>
    private String GetFieldTypeName(XElement fieldElement)
    {
      // Case-insensitive match on the local name, at any depth below the field; an empty string
      // means no type.
      XElement typeElement = fieldElement.Descendants().FirstOrDefault(element => element.Name.LocalName.ToLower() == XmlTags.Tags.TypeName.ToLower());

      if (typeElement == null)
      {
        return String.Empty;
      }

      return typeElement.Value;
    }

    /// <summary>
    /// Loads the formulas.
    /// </summary>
    private void LoadFormulas()
    {
      _formulas = new List<Formula>();

      int i = 0;
      // Formulas are found by counting placeholder names name_0, name_1, and so on; the first gap
      // stops loading.
      XElement formulaTextbox = RdlXDocument.Descendants(_schema + XmlTags.Tags.Textbox).Where(el => (string)el.Attribute(XmlTags.Attributes.Name) == RalraRa.DesignerShared.Rdl.RdlBaseFile.DATASOURCE_PREFIX + "name_" + i).FirstOrDefault<XElement>();

      while (formulaTextbox != null)
      {
        string formulaName = formulaTextbox.Descendants(_schema + XmlTags.Tags.Value).FirstOrDefault<XElement>().Value;

        // A name textbox without a matching value textbox throws here.
        XElement ele = RdlXDocument.Descendants(_schema + XmlTags.Tags.Textbox).Where(el => (string)el.Attribute(XmlTags.Attributes.Name) == RalraRa.DesignerShared.Rdl.RdlBaseFile.DATASOURCE_PREFIX + "value_" + i).FirstOrDefault<XElement>();
        string formulaValue = ele.Descendants(_schema + XmlTags.Tags.Value).FirstOrDefault<XElement>().Value;

        _formulas.Add(new Formula(formulaName, formulaValue));

        i++;
        formulaTextbox = RdlXDocument.Descendants(_schema + XmlTags.Tags.Textbox).Where(el => (string)el.Attribute(XmlTags.Attributes.Name) == RalraRa.DesignerShared.Rdl.RdlBaseFile.DATASOURCE_PREFIX + "name_" + i).FirstOrDefault<XElement>();
      }
    }

      /// <summary>
      /// Loads the connections.
      /// </summary>
      private void LoadConnections()
      {
         _connections = new List<Connection>();

         List<XElement> dataSources = RdlXDocument.Elements(_schema + XmlTags.Tags.DataSources).Elements().Select(e => e).ToList();
         foreach (XElement ds in dataSources)
         {
            //   <DataSource>
            //      <ConnectionProperties>
            //         <ConnectString>Initial Catalog=AdventureWorks;Data Source=(local)</ConnectString>
            //         <DataProvider>SQL</DataProvider>
            //      </ConnectionProperties>
            //      <Name>AdventureWorks</Name>
            //   </DataSource>

            string name = ds.Attribute(XmlTags.Attributes.Name).Value;
            XElement connectionProp = ds.Descendants(_schema + XmlTags.Tags.ConnectionProperties).FirstOrDefault();
            string provider = string.Empty;
            string connectString = string.Empty;

            if (connectionProp != null)
            {
               XElement providerElement = connectionProp.Descendants(_schema + XmlTags.Tags.DataProvider).FirstOrDefault();
               if (providerElement != null)
               {
                  provider = providerElement.Value;
               }

               XElement connectStringElement = connectionProp.Descendants(_schema + XmlTags.Tags.ConnectString).FirstOrDefault();
               if (connectStringElement != null)
               {
                  connectString = connectStringElement.Value;
               }
            }

            // Integrated security is not read back here.
            _connections.Add(new Connection(name, provider, connectString));
         }
      }

    /// <summary>
    /// Returns whether or not an XmlNode is an OfficeWriter item
    /// </summary>
    /// <param name="node"></param>
    protected bool IsOfficeWriterItem(XmlNode node)
    {
      // Throws when the item has no Name attribute.
      string itemName = node.Attributes["Name"].Value;

      if(itemName == "RalraRa_Application_Caption_textbox" || itemName.Contains(DATASOURCE_PREFIX))
      {
        return true;
      }
      return false;
    }

    /// <summary>
      /// Returns the requested property from the XmlDocument
      /// </summary>
      protected string GetReportProperty(string property)
      {
         // Searches the whole document by tag name, so a nested element of the same name could be
         // returned instead of the report-level one.
         XmlNodeList nodes = RdlXmlDocument.GetElementsByTagName(property);
         if (nodes.Count != 0)
         {
            return nodes[0].InnerText;
         }

         return String.Empty;
      }

      /// <summary>
      /// Sets the specified property on the XmlDocument
      /// </summary>
      protected void SetReportProperty(string propertyName, string value)
      {
         XmlNodeList nodes = RdlXmlDocument.GetElementsByTagName(propertyName);
         foreach (XmlNode node in nodes)
         {
            if (node.Name.Equals(propertyName, StringComparison.InvariantCultureIgnoreCase))
            {
               node.InnerText = value;
               return;
            }
         }

         // Property does not exist, so add it
         XmlElement newPropNode = RdlXmlDocument.CreateElement(propertyName, Namespace);
         newPropNode.InnerText = value;

         // A missing property is appended as the last child of the root.
         RdlXmlDocument.DocumentElement.InsertAfter(newPropNode, RdlXmlDocument.DocumentElement.LastChild);
      }

      /// <summary>
      /// Fully loads an RDL from bytes.
      /// </summary>
      /// <returns>Returns the generated RdlFile object.</returns>
      public static RdlBaseFile LoadRdlFile(string desiredFilename, byte[] fileBytes)
      {
        XmlDocument rdlXmlDocument = new XmlDocument();
        // No resolver is set, so external entities and DTDs are not fetched while loading.
        rdlXmlDocument.XmlResolver = null;
        rdlXmlDocument.Load(new MemoryStream(fileBytes));
        return CreateRdlFile(desiredFilename, rdlXmlDocument);
      }

      /// <summary>
      /// Fully loads an RDL from an XML file.
      /// </summary>
      /// <param name="fileName">Name of the file.</param>
      /// <returns>Returns the generated RdlFile object.</returns>
      public static RdlBaseFile LoadRdlFile(string fileName)
      {
         XmlDocument rdlXmlDocument = new XmlDocument();
         rdlXmlDocument.XmlResolver = null;
         rdlXmlDocument.Load(fileName);
         return CreateRdlFile(fileName, rdlXmlDocument);
      }

      /// <summary>
      /// Creates a new RDL File object using the default RDL Template.
      /// </summary>
      /// <returns>Returns the generated RDL File object.</returns>
      public static RdlBaseFile CreateRdlFile()
      {
         XmlDocument rdlXmlDocument = new XmlDocument();
         rdlXmlDocument.LoadXml(RdlTemplate.Xml);
         // New reports get a default file name until first saved.
         return CreateRdlFile("report.rdl", rdlXmlDocument);
      }

      /// <summary>
      /// Creates a new Rdl File object from the supplied XmlDocument
      /// </summary>
      /// <param name="doc">The XmlDocument.</param>
      /// <returns>Returns the generated RDL File object.</returns>
      protected static RdlBaseFile CreateRdlFile(String desiredFileName, XmlDocument doc)
      {
         var reportNodes = doc.GetElementsByTagName(XmlTags.Tags.Report);

         if (reportNodes.Count < 1 || reportNodes[0].Attributes == null || reportNodes[0].Attributes[XmlTags.Attributes.XmlNamespace] == null)
           throw new XmlException("This file is not a properly formed RDL file.");

         // The namespace string picks the schema class; any other namespace, or a missing xmlns,
         // is rejected.
         string xmlns = reportNodes[0].Attributes[XmlTags.Attributes.XmlNamespace].Value;

        switch (xmlns)
         {
            case "http://schemas.microsoft.com/sqlserver/reporting/2003/10/reportdefinition":
               return new RdlFile2003(desiredFileName, doc);
            case "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition":
               return new RdlFile2005(desiredFileName, doc);
            case "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition":
               return new RdlFile2008(desiredFileName, doc);
            case "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition":
               return new RdlFile2010(desiredFileName, doc);
            case "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition":
               return new RdlFile2016(desiredFileName, doc);
            default:
              throw new XmlException("This file is not a properly formed RDL file.");
         }
      }
      #endregion
   }

}
