namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Defines how data from a DataSource are imported
    /// into a Word paragraph, and how they will be formatted.
    /// See WordDocument.ImportData for more details.
	/// </summary>
	public sealed class DataImportPropertiesModel
	{
		private bool _useColumnNames = true;

        /// <summary>
        /// If true (Default), then the first row of the data will be transposed
        /// into headings for the table. If false, no headings will be 
        /// used and tables will contain only data rows.
        /// </summary>
        public bool UseColumnNames
		{
			get
			{
				return _useColumnNames;
			}
			
			set
			{
				_useColumnNames = value;
			}		
		}

        /// <summary>
        /// Specifies the maximum number of rows to write to a table.
        /// </summary>
        public int MaxRows
		{
			get
			{
				return _maxRows;
			}
			
			set
			{
				_maxRows = value;
			}		
		}

        /// <summary>
        /// Specifies the maximum number of columns to write to a table.
        /// </summary>
        public int MaxColumns
		{
			get
			{
				return _maxColumns;
			}
			
			set
			{
				_maxColumns = value;
			}		
		}

        /// <summary>
        /// A reference to an AutoFormatter object that defines the styling 
        /// that will be applied to the imported data.  Null if no styling
        /// will be applied.
        /// </summary>
        public AutoFormatter AutoFormatter
		{
			get
			{
				return _formatter;
			}
			
			set
			{
				_formatter = value;
			}		
		}
		
		private AutoFormatter _formatter;
		private int[] _columnIndexFilter;
		private string[] _columnNameFilter;
		private bool _autoFit;
		private int _maxRows;
		private int _maxColumns;


        /// <summary>
        /// Restricts the columns of data imported from the DataSource to those
        /// whose indices are in this array.
        /// </summary>
        public int[] ColumnIndexFilter
		{
			get
			{
				return _columnIndexFilter;
			}
			
			set
			{
				// Index and name filters are mutually exclusive; the most recent setter wins.
				_columnIndexFilter = value;
				_columnNameFilter = null;
			}		
		}

        /// <summary>
        /// Restricts the columns of data imported from the DataSource to those
        /// whose names are in this array.
        /// </summary>
        public string[] ColumnNameFilter
		{
			get
			{
				return _columnNameFilter;
			}
			
			set
			{
				// Clears the index filter for the same reason.
				_columnNameFilter = value;
				_columnIndexFilter = null;
			}		
		}

        /// <summary>
        /// If true, the table will automatically resize itself to accomodate the
        /// widest data.
        /// </summary>
        public bool AutoFit
		{
			get
			{
				return _autoFit;
			}
			
			set
			{
				_autoFit = value;
			}		
		}
	}
}
