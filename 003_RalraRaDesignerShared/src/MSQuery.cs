/*
 * Drives an external query tool over DDE to create or edit an ODBC query and reads the result
 * back. Run connects, starting the tool from its registry path if the first DDE connect fails. It
 * then sends logon and optional query-setup commands synchronously and opens the tool's UI
 * asynchronously. MsQueryCallback reads the connection string, SQL and column titles and builds
 * Connection and DataSource; each of its paths ends at OnComplete, which disconnects, kills a
 * process this instance started and calls the callback with QueryCreated. Connect bypasses
 * OnComplete: when the tool can't be found or started, it throws to the caller.
 */
using System;
using System.Diagnostics;
using NDde;
using NDde.Client;
using Microsoft.Win32;

namespace RalraRa.DesignerShared
{
    public class MSQuery
    {
        /// <summary>
        /// The flag receives QueryCreated, and the resulting Connection and DataSource are
        /// reachable through the first argument.
        /// </summary>
        public delegate void Callback(MSQuery query, Boolean completedSuccessfully);

        #region MSQuery Commands

        private const String RunUICommand = "[UserControl2(\"&Return to OfficeWriter Designer\", " +
            "\"&Cancel and Return to OfficeWriter Designer\", 1, {0})]";

        private const String EnableParametersCommand = "[EnableParameters(TRUE)]";
        private const String ShowCriteriaPaneCommand = "[ViewPane(3)]";
        private const String SetParameterNameCommand = "[SetParameterName({0},[{1}])]";
        private const String SetQueryNameCommand = "[SetQueryName(\"{0}\")]";
        private const String SetWindowStateCommand = "[SetWindowState(1)]";
        private const String ODBCLogonCommand = "[ODBCLogon (\"{0}\", 0)]";
        private const String BuildODBCCommand = "[BuildODBC(\"{0}\")]";
        private const String LogonCommand = "[LogonNow(1)]";
        private const String OpenQueryCommand = "[Open(\"{0}\")]";
        private const String BuildSQLCommand = "[BuildSQL(\"{0}\")]";
        private const String ExitCommand = "[Exit(FALSE)]";
        private const String EnableOLAPCubesCommand = "[EnableTensor(TRUE)]";

        #endregion

        #region Results from MSQuery

        private const String ConnectionStringResult = "ConnectionString";
        private const String SqlResult = "ODBCSQLStatement";
        private const String ParameterNamesResult = "ParameterNames2";
        private const String ColumnTitlesResult = "ColumnTitles";

        #endregion

        #region DDE.Client parameters

        private const String MSQueryService = "MSQuery";
        private const String Topic = "System";
        private const String TRUE = "TRUE";
        private const String FALSE = "FALSE";
        private const String ODBCProvider = "ODBC";

        private const Int32 DefaultTimeout = 10000;   // 10 seconds.
        private const Int32 UIStartupTimeout = 60000; // 60 seconds.

        #endregion

        #region MSQuery Registry key and value names

        public const String MSQueryLocationKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Shared Tools\MSQuery";
        public const String MSQueryLocationKeyValue = "Path";

        #endregion

        /// <summary>
        /// Each Run resets _callback, Connection, DataSource and QueryCreated, so one instance
        /// holds one query session at a time.
        /// </summary>
        private Callback _callback;
        /// <summary>
        /// Created once and reused across runs; Disconnect leaves it allocated but disconnected.
        /// </summary>
        private DdeClient _msQuery;
        /// <summary>
        /// Set only when this instance launched the tool, so Disconnect kills only a process it
        /// started, never one already running.
        /// </summary>
        private Process _process;
        private readonly string _defaultConnectionName;
        private readonly string _defaultDatasetName;
        public Connection Connection { get; private set; }
        public DataSource DataSource { get; private set; }
        public Boolean ConnectionIsNew { get; private set; }
        public Boolean QueryCreated { get; private set; }

        public MSQuery(String defaultConnectionName, String defaultDatasetName)
        {
            _defaultConnectionName = defaultConnectionName;
            _defaultDatasetName = defaultDatasetName;
        }

        #region Public methods

        /// <summary>
        /// Needs provider "ODBC" and a non-empty connect string; "ODBC" with an empty string
        /// returns false.
        /// </summary>
        public static Boolean Supports(Connection c)
        {
            return c != null && c.Provider == ODBCProvider && !String.IsNullOrEmpty(c.ConnectString);
        }

        /// <summary>
        /// A data source also needs non-empty query text.
        /// </summary>
        public static Boolean Supports(DataSource ds)
        {
            return ds != null && !String.IsNullOrEmpty(ds.Query) && Supports(ds.Connection);
        }

        public void CreateQuery(Connection conn, Callback callback)
        {
            Run(conn, null, callback);
        }

        public void EditQuery(DataSource ds, Callback callback)
        {
            Run(ds.Connection, ds, callback);
        }

        #endregion

        #region Non-DDE

        private void Run(Connection conn, DataSource ds, Callback callback)
        {
            _callback = callback;

            // With no connection, no logon is sent and the connection string is read back in
            // MsQueryCallback instead.
            ConnectionIsNew = conn == null;
            Connection = conn;
            DataSource = ds;

            QueryCreated = false;

            Connect();

            if (!IsConnected())
            {
                OnComplete();
                return;
            }

            if (Connection != null)
            {
                // If logon fails, Execute has already called OnComplete, so returning here is
                // enough. The same holds for the two dataset commands below.
                if (!Execute(String.Format(ODBCLogonCommand, Connection.ConnectString)))
                {
                    return;
                }
            }
            // Quotes in the SQL are doubled because the command wraps it in quotes, so a "b" is
            // sent as a ""b"".
            if (ds != null)
            {
                if (!Execute(String.Format(SetQueryNameCommand, ds.Name)) ||
                    !Execute(String.Format(BuildSQLCommand, ds.Query.Replace("\"", "\"\""))))
                {
                    return;
                }
            }

            // Returns without blocking; the fourth command argument is TRUE only when no
            // connection is known, and MsQueryCallback continues when the tool returns.
            ExecuteAsync(String.Format(RunUICommand, Bool(Connection == null)), MsQueryCallback);
        }

        private String Bool(Boolean val)
        {
            return val ? TRUE : FALSE;
        }

        private void Connect()
        {
            if (_msQuery == null)
            {
                _msQuery = new DdeClient(MSQueryService, Topic);
            }

            // A DdeException is taken to mean the tool is not running; it is started and the
            // connect is tried once more, and a second failure escapes.
            try
            {
                _msQuery.Connect();
            }
            catch (DdeException)
            {
                if (StartMSQuery())
                {
                    _msQuery.Connect();
                }
                else
                {
                    throw new MSQueryNotFoundException();
                }
            }
        }

        Boolean StartMSQuery()
        {
            try
            {
                // A missing registry value returns false, which Connect turns into
                // MSQueryNotFoundException.
                var location = Registry.GetValue(MSQueryLocationKey, MSQueryLocationKeyValue, null);
                if (location == null) return false;
                _process = new Process();
                _process.StartInfo = new ProcessStartInfo
                {
                    FileName = location.ToString()
                };
                _process.Start();
                // Waits up to 60 seconds for the started tool to become idle for input before
                // Connect retries.
                if (!_process.WaitForInputIdle(UIStartupTimeout))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void TryIgnore(Action a)
        {
            try
            {
                a();
            }
            catch (Exception) { }
        }

        private void Disconnect()
        {
            if (IsConnected())
            {
                TryIgnore(() => _msQuery.Disconnect());
            }
            if (_process != null && !_process.HasExited)
            {
                TryIgnore(() => _process.Kill());
            }
            _process = null;
        }

        private Boolean IsConnected()
        {
            return _msQuery != null && _msQuery.IsConnected;
        }

        private void MsQueryCallback(IAsyncResult result)
        {
            try
            {
                // Any exception when ending the command closes the session with QueryCreated still
                // false.
                _msQuery.EndExecute(result);
            }
            catch (Exception)
            {
                OnComplete();
                return;
            }

            if (!IsConnected())
            {
                OnComplete();
                return;
            }

            // The connection string is read back only when none was given; an empty or failed read
            // ends the session.
            if (Connection == null)
            {
                String connString = GetResult(ConnectionStringResult);
                if (String.IsNullOrEmpty(connString))
                {
                    OnComplete();
                    return;
                }
                Connection = CreateConnection(connString);
            }

            String sql = GetResult(SqlResult);
            // Holds the column titles; both it and the SQL must be non-empty for the query to
            // count as created.
            String params_ = GetResult(ColumnTitlesResult);
            if (String.IsNullOrEmpty(sql) || String.IsNullOrEmpty(params_))
            {
                OnComplete();
                return;
            }

            DataSource = UpdateDataSource(sql, params_);

            QueryCreated = true;
            OnComplete();
        }

        DataSource UpdateDataSource(String query, String columns)
        {
            // Edits the existing data source in place, or makes a new one with the default dataset
            // name; its fields are then replaced.
            DataSource ds = (DataSource) DataSource ?? new DataSource(_defaultDatasetName);
            ds.Connection = Connection;
            ds.Query = query;

            ds.Fields.Clear();

            // Titles split on newlines and tabs, so Id<tab>Name<newline>Total gives fields Id,
            // Name and Total.
            var colNames = columns.Split('\n', '\t');
            foreach (var colName in colNames)
            {
                var field = new Field(colName, String.Empty);
                ds.Fields.Add(field);
            }
            return ds;
        }

        private Connection CreateConnection(String ddeItem)
        {
            // New connections get the default name and the ODBC provider, with the connection
            // string the tool returned.
            return new Connection(_defaultConnectionName, ODBCProvider, ddeItem);
        }

        private String GetResult(String itemToGet)
        {
            try
            {
                var result = _msQuery.Request(itemToGet, DefaultTimeout);
                // Trailing NUL characters from the DDE data are stripped; any exception yields
                // null, which callers treat as a missing result.
                return result != null ? result.TrimEnd('\0') : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private Boolean ExecuteAsync(String command, AsyncCallback callback)
        {
            try
            {
                _msQuery.BeginExecute(command, callback, _msQuery);
                return true;
            }
            catch (Exception)
            {
                OnComplete();
                return false;
            }
        }

        /// <summary>
        /// Blocks up to 10 seconds; on failure it ends the session itself, so callers only need to
        /// return when it yields false.
        /// </summary>
        private Boolean Execute(String command)
        {
            try
            {
                _msQuery.Execute(command, DefaultTimeout);
                return true;
            }
            catch (Exception)
            {
                OnComplete();
                return false;
            }
        }

        /// <summary>
        /// Disconnects before calling back, so the callback sees a finished session; with no
        /// callback the result is dropped.
        /// </summary>
        private void OnComplete()
        {
            Disconnect();

            if (_callback != null)
            {
                _callback(this, QueryCreated);
            }
        }

        public class MSQueryNotFoundException : Exception
        {
            public MSQueryNotFoundException()
                : base()
            { }
        }

        #endregion
    }
}
