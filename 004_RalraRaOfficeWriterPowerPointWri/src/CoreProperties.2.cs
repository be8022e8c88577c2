namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
  using System;
  using System.Globalization;
  using System.IO;
  using System.Xml;

  /// <summary>
  /// Core document properties of a presentation package, read from its metadata XML and written
  /// back with cp, dc and dcterms prefixes. Every string is null when absent and every date is null
  /// when unset; null members are left out of the output.
  /// </summary>
  internal class CoreProperties : ElementBase
  {
    private string category;
    private string contentStatus;
    private DateTime? created;
    private string creator;
    private string description;
    private string identifier;
    private string keywords;
    private string language;
    private string lastModifiedBy;
    private DateTime? lastPrinted;
    private DateTime? modified;
    private string revision;
    private string subject;
    private string title;
    private string version;

    public CoreProperties ()
    {
      created = null;
      lastPrinted = null;
      modified = null;
    }

    public CoreProperties (XmlReader reader)
    {
      // The reader is expected to sit before the root element of the properties part.
      Read(reader);
    }

    private void Read (XmlReader reader)
    {
      // The first Read moves onto the root, so the loop below only visits elements inside it.
      reader.Read();
      while (reader.Read()) {
        // Text, whitespace and end tags are skipped; only element nodes carry values.
        if (reader.NodeType != XmlNodeType.Element) {
          continue;
        }
        // Matching is by local name only, so the same name under any prefix or namespace fills the
        // same field, and a name that comes twice keeps the later value. Unknown names are
        // ignored.
        switch (reader.LocalName) {
          case "category":
            category = reader.ReadString();
            break;
          case "contentStatus":
            contentStatus = reader.ReadString();
            break;
          case "created":
            // Parsing uses the invariant culture, so a W3CDTF value such as 2020-01-02T03:04:05Z
            // reads the same on every machine. Text that does not parse throws FormatException and
            // ends the whole read.
            created = new DateTime?(DateTime.Parse(reader.ReadString(), CultureInfo.InvariantCulture));
            break;
          case "creator":
            creator = reader.ReadString();
            break;
          case "description":
            description = reader.ReadString();
            break;
          case "identifier":
            identifier = reader.ReadString();
            break;
          case "keywords":
            keywords = reader.ReadString();
            break;
          case "language":
            language = reader.ReadString();
            break;
          case "lastModifiedBy":
            lastModifiedBy = reader.ReadString();
            break;
          case "lastPrinted":
            lastPrinted = new DateTime?(DateTime.Parse(reader.ReadString(), CultureInfo.InvariantCulture));
            break;
          case "modified":
            modified = new DateTime?(DateTime.Parse(reader.ReadString(), CultureInfo.InvariantCulture));
            break;
          case "revision":
            revision = reader.ReadString();
            break;
          case "subject":
            subject = reader.ReadString();
            break;
          case "title":
            title = reader.ReadString();
            break;
          case "version":
            version = reader.ReadString();
            break;
        }
      }
    }

    public string Category
    {
      get { return category; }
      set { category = value; }
    }

    /// <summary>
    /// Has no setter; the value can only come from read XML or from Clone.
    /// </summary>
    public string ContentStatus
    {
      get { return contentStatus; }
    }

    public DateTime? Created
    {
      get { return created; }
      set { created = value; }
    }

    public string Creator
    {
      get { return creator; }
      set { creator = value; }
    }

    public string Description
    {
      get { return description; }
      set { description = value; }
    }

    /// <summary>
    /// Read-only like ContentStatus; only Read and Clone set it.
    /// </summary>
    public string Identifier
    {
      get { return identifier; }
    }

    public string Keywords
    {
      get { return keywords; }
      set { keywords = value; }
    }

    /// <summary>
    /// Read-only; only Read and Clone set it.
    /// </summary>
    public string Language
    {
      get { return language; }
    }

    public string LastModifiedBy
    {
      get { return lastModifiedBy; }
      set { lastModifiedBy = value; }
    }

    public DateTime? LastPrinted
    {
      get { return lastPrinted; }
      set { lastPrinted = value; }
    }

    public DateTime? Modified
    {
      get { return modified; }
      set { modified = value; }
    }

    /// <summary>
    /// Read-only; only Read and Clone set it.
    /// </summary>
    public string Revision
    {
      get { return revision; }
    }

    public string Subject
    {
      get { return subject; }
      set { subject = value; }
    }

    public string Title
    {
      get { return title; }
      set { title = value; }
    }

    public string Version
    {
      get { return version; }
      set { version = value; }
    }

    /// <summary>
    /// Writes the opening tag with the cp prefix. Namespace declarations are added only when
    /// writeNamespaces is set, one per context entry; an empty prefix becomes the default xmlns.
    /// </summary>
    public override void WriteElement (TextWriter writer, string name, WriteContext context, bool writeNamespaces)
    {
      writer.Write("<cp:");
      writer.Write(name);
      WriteAttributes(writer);
      if (writeNamespaces) {
        foreach (string prefix in context.GetNamespaces().Keys) {
          writer.Write(" xmlns");
          if (prefix != "") {
            writer.Write(":");
            writer.Write(prefix);
          }
          writer.Write("=\"");
          writer.Write(context.GetNamespaces()[prefix]);
          writer.Write("\"");
        }
      }
      writer.Write(">");
    }

    public override void WriteElement (TextWriter writer, string name, WriteContext context)
    {
      writer.Write("</cp:");
      writer.Write(name);
      writer.Write(">");
    }

    /// <summary>
    /// All values are written as child elements by WriteProperties, so this element has no direct
    /// content.
    /// </summary>
    public override void WriteAttributes (TextWriter writer)
    {
    }

    /// <summary>
    /// Each member becomes one child element on its own CRLF line, in a fixed order. A string is
    /// written when it is not null, even when it is empty.
    /// </summary>
    public override void WriteChildren (TextWriter writer, WriteContext context)
    {
      if (Category != null) {
        writer.Write("\r\n");
        writer.Write("<cp:category>");
        WriteValue(writer, (object) Category);
        writer.Write("</cp:category>");
      }
      if (ContentStatus != null) {
        writer.Write("\r\n");
        writer.Write("<cp:contentStatus>");
        WriteValue(writer, (object) ContentStatus);
        writer.Write("</cp:contentStatus>");
      }
      if (Created.HasValue) {
        writer.Write("\r\n");
        // Created and Modified carry xsi:type dcterms:W3CDTF, so the context must declare the
        // dcterms and xsi prefixes. The layout of the date text depends on WriteValue.
        writer.Write("<dcterms:created xsi:type=\"dcterms:W3CDTF\">");
        WriteValue(writer, (object) Created.Value);
        writer.Write("</dcterms:created>");
      }
      if (Creator != null) {
        writer.Write("\r\n");
        writer.Write("<dc:creator>");
        WriteValue(writer, (object) Creator);
        writer.Write("</dc:creator>");
      }
      if (Description != null) {
        writer.Write("\r\n");
        writer.Write("<dc:description>");
        WriteValue(writer, (object) Description);
        writer.Write("</dc:description>");
      }
      if (Identifier != null) {
        writer.Write("\r\n");
        writer.Write("<dc:identifier>");
        WriteValue(writer, (object) Identifier);
        writer.Write("</dc:identifier>");
      }
      if (Keywords != null) {
        writer.Write("\r\n");
        writer.Write("<cp:keywords>");
        WriteValue(writer, (object) Keywords);
        writer.Write("</cp:keywords>");
      }
      if (Language != null) {
        writer.Write("\r\n");
        writer.Write("<dc:language>");
        WriteValue(writer, (object) Language);
        writer.Write("</dc:language>");
      }
      if (LastModifiedBy != null) {
        writer.Write("\r\n");
        writer.Write("<cp:lastModifiedBy>");
        WriteValue(writer, (object) LastModifiedBy);
        writer.Write("</cp:lastModifiedBy>");
      }
      if (LastPrinted.HasValue) {
        writer.Write("\r\n");
        // lastPrinted is written without an xsi:type, unlike created and modified.
        writer.Write("<cp:lastPrinted>");
        WriteValue(writer, (object) LastPrinted.Value);
        writer.Write("</cp:lastPrinted>");
      }
      if (Modified.HasValue) {
        writer.Write("\r\n");
        writer.Write("<dcterms:modified xsi:type=\"dcterms:W3CDTF\">");
        WriteValue(writer, (object) Modified.Value);
        writer.Write("</dcterms:modified>");
      }
      if (Revision != null) {
        writer.Write("\r\n");
        writer.Write("<cp:revision>");
        WriteValue(writer, (object) Revision);
        writer.Write("</cp:revision>");
      }
      if (Subject != null) {
        writer.Write("\r\n");
        writer.Write("<dc:subject>");
        WriteValue(writer, (object) Subject);
        writer.Write("</dc:subject>");
      }
      if (Title != null) {
        writer.Write("\r\n");
        writer.Write("<dc:title>");
        WriteValue(writer, (object) Title);
        writer.Write("</dc:title>");
      }
      if (Version != null) {
        writer.Write("\r\n");
        writer.Write("<cp:version>");
        WriteValue(writer, (object) Version);
        writer.Write("</cp:version>");
      }
    }

    protected override void ResetState ()
    {
    }

    protected override void InitializeState ()
    {
    }

    protected override void ClearState ()
    {
    }

    /// <summary>
    /// Field-wise copy. All members are strings or nullable dates, so the copy shares no mutable
    /// state with this instance.
    /// </summary>
    public override ElementBase CloneElement ()
    {
      CoreProperties copy = new CoreProperties();
      copy.category = this.category;
      copy.contentStatus = this.contentStatus;
      copy.created = this.created;
      copy.creator = this.creator;
      copy.description = this.description;
      copy.identifier = this.identifier;
      copy.keywords = this.keywords;
      copy.language = this.language;
      copy.lastModifiedBy = this.lastModifiedBy;
      copy.lastPrinted = this.lastPrinted;
      copy.modified = this.modified;
      copy.revision = this.revision;
      copy.subject = this.subject;
      copy.title = this.title;
      copy.version = this.version;
      return copy;
    }
  }
}
