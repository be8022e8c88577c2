/*
 * Declares how template data is addressed and read while writing. Column and data-source
 * references name their target either by ordinal number or by name. IWritingBinding is a forward
 * cursor that yields typed values through IWritingData, and the advancer and formula contracts
 * step repeating data row by row.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    /// <summary>
    /// OrdinalColumn decides whether ColumnNumber or ColumnName identifies the column; only one of
    /// the two applies to a given reference.
    /// </summary>
    interface IDataColumnReference
    {
        bool OrdinalColumn { get; }
        int ColumnNumber { get; }
        string ColumnName { get; }
        bool Optional { get; }
    }

    /// <summary>
    /// OrdinalDataSource picks between DataSourceNumber and DataSourceName, and IsDefaultDataSource
    /// flags a reference to the default source.
    /// </summary>
    interface IDataSourceReference
    {
        bool OrdinalDataSource { get; }
        bool IsDefaultDataSource { get; }
        int DataSourceNumber { get; }
        string DataSourceName { get; }
    }

    /// <summary>
    /// Forward cursor: Next advances and returns whether it succeeded, AfterLast reports having run
    /// past the end, and GetData returns the value at the current position.
    /// </summary>
    interface IWritingBinding
    {
        bool AfterLast { get; }

        IWritingData GetData();

        bool Next();
    }

    /// <summary>
    /// GetDataType reports the stored type, so a caller can choose the matching typed getter, such
    /// as GetLong or GetDate.
    /// </summary>
    interface IWritingData
    {
        RalraRa.OfficeWriter.Shared.MarkerData.Types GetDataType();
        string GetColumnName();
        string GetString();
        long GetLong();
        float GetFloat();
        int GetInt();
        short GetShort();
        double GetDouble();
        bool GetBoolean();
        System.DateTime GetDate();
        byte[] GetBytes();
    }
}

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers
{
    interface IBindingAdvancer
    {
        void SetData();
        bool SetZeroRepetitions();
        IEnumerable<bool> PreIterateRow();
    }

    /// <summary>
    /// Adds row stepping, pre-iteration and registration of nested advancers and formulas;
    /// PreIterateNext moves forward, while PreIteratePeek only looks ahead.
    /// </summary>
    interface IRepeatingAdvancer : IBindingAdvancer
    {
        ISimpleBinding PreIteratingBinding { get; }
        bool UseMe { get; }
        bool AfterLast { get; }
        int ColumnCount { get; }
        /// <summary>
        /// Indexes the current row's MarkerData by column position; ColumnCount bounds the index.
        /// </summary>
        MarkerData this[int i] { get; }

        void StartFirstRepetition();

        bool NestedNext();

        bool Next();

        bool PreIterateNext();
        bool PreIteratePeek(); // 'peek' is the canonical term used to signifiy strictly looking (e.g. it doesn't move the fielpointer)

        void Add(IBindingAdvancer advancers);
        void Remove(IBindingAdvancer bindingAdvancer);
        void Add(Formulas.IFormula formula);

        void NextWritingSet();

        /// <summary>
        /// The match is reported through a callback that receives the GroupBlockAdvancer rather
        /// than through a return value.
        /// </summary>
        void MatchGroupBlockAdvancer(IDataColumnReference reference, System.Action<GroupBlockAdvancer> setGroupBlockAdvancer);

        void NestedMatchGroupBlockAdvancer(IDataColumnReference reference, System.Action<GroupBlockAdvancer> setGroupBlockAdvancer);

        bool HasNext();
    }
}

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas
{
    /// <summary>
    /// Formula contract fed one ISimpleBinding at a time through AddValue; NextSet and
    /// NextWritingSet move it on to a new set of values.
    /// </summary>
    interface IFormula
    {
        void AddValue(RalraRa.OfficeWriter.Shared.ISimpleBinding binding);

        void NextSet();

        void NextWritingSet();
    }
}
