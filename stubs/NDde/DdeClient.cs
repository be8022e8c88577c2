// Stands in for NDde's DDE client together with the program at the other end of the link: the
// MSQuery query builder. It plays MSQuery plainly: the commands set the connection string, the
// query name and the SQL; the UI command shows a small prompt for the connection string and the
// SQL; the requested results are the connection string, the SQL and the column titles taken
// from the SQL's SELECT list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace NDde
{
    public class DdeException : Exception
    {
        public DdeException(string message) : base(message) { }
    }
}

namespace NDde.Client
{
    public class DdeClient
    {
        private readonly string _service;
        private readonly string _topic;
        private string _connectionString = "";
        private string _queryName = "";
        private string _sql = "";

        public DdeClient(string service, string topic)
        {
            _service = service;
            _topic = topic;
        }

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            // Only MSQuery's System topic connects here, whereas NDde connects to whatever DDE
            // server answers the service and topic and throws DdeException when none does.
            if (_service != "MSQuery" || _topic != "System")
                throw new DdeException("The client failed to connect to \"" + _service + "|" + _topic + "\".");
            IsConnected = true;
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        /// <summary>
        /// The timeout is ignored because the command runs at once in this process; NDde sends the
        /// command to the server and waits up to that many milliseconds.
        /// </summary>
        public void Execute(string command, int timeout)
        {
            Connected();
            string name = Regex.Match(command, @"^\[(\w+)").Groups[1].Value;
            switch (name)
            {
                case "ODBCLogon":
                    _connectionString = Argument(command);
                    break;
                case "SetQueryName":
                    _queryName = Argument(command);
                    break;
                case "BuildSQL":
                    _sql = Argument(command);
                    break;
                case "UserControl2":
                    // [UserControl2("ok", "cancel", 1, TRUE)]: TRUE lets the user give the connection
                    if (!ShowQueryPrompt(command.TrimEnd(']', ')', ' ').EndsWith("TRUE")))
                    {
                        _connectionString = "";
                        _sql = "";
                    }
                    break;
                default:
                    throw new DdeException("The command \"" + command + "\" is not known.");
            }
        }

        /// <summary>
        /// Runs the command synchronously and calls the callback before returning, unlike NDde,
        /// which returns while the command is still pending; any error is kept for EndExecute.
        /// </summary>
        public IAsyncResult BeginExecute(string command, AsyncCallback callback, object state)
        {
            Exception error = null;
            try
            {
                Execute(command, 0);
            }
            catch (Exception e)
            {
                error = e;
            }
            var result = new CompletedResult(state, error);
            if (callback != null)
                callback(result);
            return result;
        }

        public void EndExecute(IAsyncResult asyncResult)
        {
            var result = (CompletedResult)asyncResult;
            if (result.Error != null)
                throw new DdeException(result.Error.Message);
        }

        /// <summary>
        /// The timeout is ignored here too, because the answer comes from fields set by earlier
        /// commands rather than from a server.
        /// </summary>
        public string Request(string item, int timeout)
        {
            Connected();
            switch (item)
            {
                case "ConnectionString":
                    return _connectionString;
                case "ODBCSQLStatement":
                    return _sql;
                case "ColumnTitles":
                    return string.Join("\t", ColumnTitles(_sql));
                default:
                    throw new DdeException("The item \"" + item + "\" is not known.");
            }
        }

        private void Connected()
        {
            if (!IsConnected)
                throw new DdeException("The client is not connected.");
        }

        /// <summary>The text inside [Name("...")], a doubled quote read as one.</summary>
        private static string Argument(string command)
        {
            int start = command.IndexOf('"');
            int end = command.LastIndexOf('"');
            return start >= 0 && end > start ? command.Substring(start + 1, end - start - 1).Replace("\"\"", "\"") : "";
        }

        /// <summary>
        /// The titles of the SELECT list: the alias where one is given, else the column name
        /// without table or brackets.
        /// </summary>
        internal static List<string> ColumnTitles(string sql)
        {
            var titles = new List<string>();
            Match select = Regex.Match(sql ?? "", @"^\s*SELECT\s+(?:DISTINCT\s+|ALL\s+)?(?:TOP\s+\(?\d+\)?\s+(?:PERCENT\s+)?)?(.*?)\s+FROM\s", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!select.Success)
                select = Regex.Match(sql ?? "", @"^\s*SELECT\s+(?:DISTINCT\s+|ALL\s+)?(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!select.Success)
                return titles;

            foreach (string column in SplitTopLevel(select.Groups[1].Value))
            {
                string item = column.Trim();
                Match alias = Regex.Match(item, @"(?:\s+AS\s+|\)\s*|\s+)(\[[^\]]+\]|""[^""]+""|`[^`]+`|'[^']+'|\w+)$", RegexOptions.IgnoreCase);
                string title = alias.Success ? alias.Groups[1].Value : item.Substring(item.LastIndexOf('.') + 1);
                title = title.Trim('[', ']', '"', '`', '\'', ' ');
                if (title.Length > 0)
                    titles.Add(title);
            }
            return titles;
        }

        private static IEnumerable<string> SplitTopLevel(string list)
        {
            int depth = 0, start = 0;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '(') depth++;
                else if (list[i] == ')') depth--;
                else if (list[i] == ',' && depth == 0)
                {
                    yield return list.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return list.Substring(start);
        }

        /// <summary>MSQuery's window, plainly: the connection string and the SQL. False on cancel.</summary>
        private bool ShowQueryPrompt(bool askConnection)
        {
            using (var form = new Form())
            {
                form.Text = "Microsoft Query - " + _queryName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ClientSize = new Size(480, 250);

                var connectionLabel = new Label { Text = "ODBC connection string:", Location = new Point(12, 12), Size = new Size(456, 18) };
                var connection = new TextBox { Name = "ConnectionString", Text = _connectionString, ReadOnly = !askConnection, Location = new Point(12, 32), Size = new Size(456, 20) };
                var sqlLabel = new Label { Text = "SQL:", Location = new Point(12, 62), Size = new Size(456, 18) };
                var sql = new TextBox { Name = "Sql", Text = _sql, Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 82), Size = new Size(456, 120) };
                var ok = new Button { Name = "Ok", Text = "&Return", DialogResult = DialogResult.OK, Location = new Point(312, 215), Size = new Size(75, 23) };
                var cancel = new Button { Name = "Cancel", Text = "&Cancel", DialogResult = DialogResult.Cancel, Location = new Point(393, 215), Size = new Size(75, 23) };
                form.Controls.AddRange(new Control[] { connectionLabel, connection, sqlLabel, sql, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                _connectionString = connection.Text;
                _sql = sql.Text;
                return true;
            }
        }

        private class CompletedResult : IAsyncResult
        {
            private readonly ManualResetEvent _done = new ManualResetEvent(true);

            internal CompletedResult(object state, Exception error)
            {
                AsyncState = state;
                Error = error;
            }

            internal Exception Error { get; private set; }
            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return _done; } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }
}
