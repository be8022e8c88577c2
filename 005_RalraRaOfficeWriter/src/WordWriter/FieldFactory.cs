/*
 * Builds the parts of one field from a target, a result text and a numeric type: start, middle and
 * end descriptors, the code text and the displayed result. Type 88 parses the target as a URI when
 * constructed and reports a special part written through HyperlinkStorage. Type 59 gets a
 * MERGEFIELD code and a result wrapped in « and ». The static readField goes the other way,
 * choosing a FieldModel subclass from a descriptor group's field type.
 */
using System;
namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class FieldFactory
	{
		private const string HYPERLINK_PREFIX = "HYPERLINK";
		private const string MERGEFIELD_PREFIX = "MERGEFIELD";

		private readonly string _result;

		private readonly string _target;

		private readonly System.Uri _targetUrl;

		private readonly int _type;

		public FieldFactory(string target, string result, int type)
		{
			_target = target;
			_result = result;
			_type = type;

			if (type == 88)
			{
				// An invalid target for type 88 throws here, in the constructor; for other types
				// _targetUrl stays null.
				_targetUrl = new System.Uri(_target);
			}
		}

		public FieldDescriptor Middle
		{
			get
			{
				return new FieldDescriptor((sbyte)20, (sbyte)(-1));
			}
		}

		public FieldDescriptor Start
		{
			get
			{
				// Only Start carries the field type; Middle and End use fixed values.
				return new FieldDescriptor((sbyte)19, (sbyte)_type);
			}
		}

		public FieldDescriptor End
		{
			get
			{
				return new FieldDescriptor((sbyte)21, unchecked((sbyte)0x8C));
			}
		}

		public string FieldCode
		{
			get
			{
				switch (_type)
				{
					case 59:
						return MERGEFIELD_PREFIX + "  " + _target;
					
					case 88:
						string target = _target;
						string scheme = _targetUrl.Scheme;
                    
						// For a file-based hyperlink use only the path and query,
						// without the file:// prefix
						if (scheme.Equals("file"))
						{
							target = _targetUrl.PathAndQuery;
						}
                    
						return HYPERLINK_PREFIX + "  " + target;

					default:
						return _target;
				}
			}
		}

		public string SpecialString
		{
			get
			{
				return System.Convert.ToString('\u0001');
			}
		}

		public string ResultString
		{
			get
			{
				if (_type == 59)
				{
					return "\u00AB" + _result + "\u00BB";
				}

				return _result;
			}
		}

		public bool hasSpecial()
		{
			return _type == 88;
		}

		public int writeSpecial(HyperlinkStorage storage)
		{
			// Call only when hasSpecial() is true, because only type 88 sets _targetUrl.
			return storage.writeHyperlink(_targetUrl);
		}

		// Creates a FieldModel from a FieldDescriptorGroup.  This method acts as a factory
		// method to create the correct type of concrete FieldModel subclass out of
		// several choices based on the field type.
		public static FieldModel readField(WWDocument document, ElementModel parent, FieldDescriptorGroup group, int subDocStartCp)
		{
			// Any type other than 59 or 88 becomes a plain FieldModel.
			switch (group.FieldType)
			{
				case 59:
					return new MergeFieldModel(document, parent, group, subDocStartCp);

				case 88:
					return new HyperlinkModel(document, parent, group, subDocStartCp);

				default:
					return new FieldModel(document, parent, group, subDocStartCp);
			}
		}
	}
}
