/*
 * Holds the data-binding scope used while a template is parsed: the template data, a map from each
 * data source to its DataRows, and, for a repeat block, its default data source, rows and binding
 * advancer. The public constructor makes the root scope, which defaults to data source index 1 but
 * has no default rows. SetRepeatBlock makes a child scope that shares the same map and defaults to
 * the block's source. Add sends formulas either to the current advancer or to another source's
 * rows, and every source touched is marked UseMe so that PreiterateDataSources initializes it.
 * StartGroup and EndGroup swap the advancer while a group block is open.
 */
using System.Collections.Generic;
using System.Text;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Formulas;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data
{
    internal class DataParameter
    {
        /// <summary>
        /// If any formulas exist for a particular DataSource, it needs to be present here
        /// </summary>
        private readonly Dictionary<DataSource, DataRows> allDataRows;

        private readonly WordTemplateData data;
        private readonly DataRows defaultDataRows;
        private readonly DataSource defaultDataSource;
        private readonly string defaultDataSourceName;
        /// <summary>
        /// Counter handed out by IncrementColumn; it starts at 0 in every child scope.
        /// </summary>
        private int column;

        private IRepeatingAdvancer bindingAdvancer;

        public DataParameter(WordTemplateData data)
        {
            this.data = data;
            allDataRows = new Dictionary<DataSource, DataRows>();
            
            defaultDataSource = data.DataSource.getByIndex(1);
            defaultDataSourceName = "";
            // A null defaultDataRows is what marks this as the root scope, outside any repeat
            // block.
            defaultDataRows = null;
        }

        private DataParameter(DataParameter contaniningData, DataSource defaultDataSource, string defaultDataSourceName,
                              int maxRepetitions)
        {
            data = contaniningData.data;
            allDataRows = contaniningData.allDataRows;
            this.defaultDataSource = defaultDataSource;
            this.defaultDataSourceName = defaultDataSourceName;
            // Reuses the rows already registered for this source, so two blocks on one source
            // share them and the later block's maxRepetitions overwrites the earlier value.
            defaultDataRows = GetDataRows(defaultDataSource);
            defaultDataRows.MaxRepetitions = maxRepetitions;
            bindingAdvancer = defaultDataRows.RepeatBlockAdvancer;
            column = 0;
        }

        private DataRows GetDataRows(DataSource dataSource)
        {
            // The binding is built on every call but used only when the source has no rows yet;
            // new rows are marked UseMe at once.
            DataSourceBinding binding = new DataSourceBinding(dataSource);
            DataRows rows;
            if (!allDataRows.TryGetValue(dataSource, out rows))
            {
                allDataRows[dataSource] = rows = new DataRows(binding);
                rows.UseMe = true;
            }
            return rows;
        }

        public DataSourceStorage Storage
        {
            get { return data.DataSource; }
        }

        public DataRows DefaultDataRows
        {
            get { return defaultDataRows; }
        }

        public DataSource DefaultDataSource
        {
            get { return defaultDataSource; }
        }

        public string DefaultDataSourceName
        {
            get { return defaultDataSourceName; }
        }

        public IRepeatingAdvancer BindingAdvancer
        {
            get { return bindingAdvancer; }
        }

        public int IncrementColumn()
        {
            // Post-increment: the first call returns 0 and the next returns 1.
            return column++;
        }

        public void Add(IDataSourceReference reference, IFormula formula)
        {
            bool isDefault;
            DataSource dataSource = DetermineDataSource(reference, out isDefault);
            DataRows rows;
            // Only inside a repeat block does a default-source formula go to the current advancer;
            // at the root the default source takes the else branch like any other source.
            if (isDefault && defaultDataRows != null)
            {
                rows = defaultDataRows;
                BindingAdvancer.Add(formula);
                rows.FormulaBeforeEndOfRepeatBlock = true;
            }
            else
            {
                if (dataSource == null)
                {
                    // Reached when DetermineDataSource returns no source for the reference.
                    throw new SAException();
                }
                rows = GetDataRows(dataSource);
                rows.AddFormula(formula);
            }
            rows.UseMe = true;
        }

        public string DataSources()
        {
            StringBuilder builder = new StringBuilder();
            foreach (string s in Storage.Names)
            {
                builder.Append(s);
                builder.Append(", ");
            }
            // Drops the trailing ", ": names A and B give "A, B", and no names give "".
            if (builder.Length > 0)
                return builder.ToString(0, builder.Length - 2);
            return "";
        }

        public string RepeatBlocks()
        {
            StringBuilder builder = new StringBuilder();
            foreach (RepeatBlock r in data.RangeStorage.ranges)
            {
                builder.Append(r.Name);
                builder.Append(", ");
            }
            if (builder.Length > 0)
                return builder.ToString(0, builder.Length - 2);
            return "";
        }

        public void PreiterateDataSources()
        {
            foreach (DataRows dataRows in allDataRows.Values)
            {
                if (dataRows.UseMe)
                    dataRows.Initialize();
            }
        }

        public DataSource DetermineDataSource(IDataSourceReference reference, out bool isDefaultDataSource)
        {
            if (reference.OrdinalDataSource)
            {
                // For an ordinal default reference, isDefaultDataSource is true only when a
                // default source exists; otherwise the source falls back to index 1.
                if (reference.IsDefaultDataSource)
                {
                    isDefaultDataSource = defaultDataSource != null;
                    return defaultDataSource ?? Storage.getByIndex(1);
                }
                isDefaultDataSource = false;
                return Storage.getByIndex(reference.DataSourceNumber);
            }
            isDefaultDataSource = false;
            // At the root the name is "", so a named reference with an empty name matches the root
            // default.
            if (reference.DataSourceName == defaultDataSourceName)
            {
                isDefaultDataSource = true;
                return defaultDataSource;
            }
            DataSource dataSource;
            int maxRepetitions;
            // Repeat block names are checked before data source names, so a block hides a source
            // with the same name.
            if (TryGetRepeatBlock(reference.DataSourceName, out dataSource, out maxRepetitions))
            {
                return dataSource;
            }
            return Storage.getByName(reference.DataSourceName);
        }

        private bool TryGetRepeatBlock(string name, out DataSource dataSource, out int maxRepetitions)
        {
            // The first block with exactly this name wins.
            foreach (RepeatBlock b in data.RangeStorage.ranges)
                if (b.Name == name)
                {
                    dataSource = b.mDataSource;
                    maxRepetitions = b.mMaxRepetition;
                    return true;
                }
            maxRepetitions = 0;
            dataSource = null;
            return false;
        }

        public bool SetRepeatBlock(string name, out DataParameter bookmarkData, out int maxRepetitions)
        {
            // Any name containing GLOBAL_HF_BOOKMARK_NAME is reduced to that constant before the
            // lookup.
            if (name.Contains(MSWordMailMergeBookmarkAnalyzer.GLOBAL_HF_BOOKMARK_NAME))
            {
                name = MSWordMailMergeBookmarkAnalyzer.GLOBAL_HF_BOOKMARK_NAME;
            }
            DataSource dataSource;
            if (TryGetRepeatBlock(name, out dataSource, out maxRepetitions))
            {
                bookmarkData = new DataParameter(this, dataSource, name, maxRepetitions);
                return true;
            }
            bookmarkData = null;
            return false;
        }

        public IRepeatingAdvancer StartGroup(IRepeatingAdvancer groupBlockAdvancer)
        {
            // Returns the outer advancer, which the caller passes back to EndGroup to restore it,
            // so nested groups must end in reverse order.
            IRepeatingAdvancer oldBindingAdvancer = bindingAdvancer;
            bindingAdvancer = groupBlockAdvancer;
            return oldBindingAdvancer;
        }

        public void EndGroup(IRepeatingAdvancer outerAdvancer)
        {
            bindingAdvancer = outerAdvancer;
        }
    }
}
