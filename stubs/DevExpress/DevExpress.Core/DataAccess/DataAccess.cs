// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Data sources keep their settings; nothing connects to a database or fills data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DataAccess
{
    public abstract partial class DataComponentBase : Component
    {
        protected DataComponentBase() { }
        protected DataComponentBase(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
    }

    public partial class ConfigureDataConnectionEventArgs : EventArgs
    {
        public ConfigureDataConnectionEventArgs(string connectionName, DataConnectionParametersBase connectionParameters) { ConnectionName = connectionName; ConnectionParameters = connectionParameters; }
        public string ConnectionName { get; }
        public DataConnectionParametersBase ConnectionParameters { get; set; }
    }
    public delegate void ConfigureDataConnectionEventHandler(object sender, ConfigureDataConnectionEventArgs e);
}

namespace DevExpress.DataAccess.ConnectionParameters
{
    public abstract partial class DataConnectionParametersBase { }

    public partial class CustomStringConnectionParameters : DataConnectionParametersBase
    {
        public CustomStringConnectionParameters() { }
        public CustomStringConnectionParameters(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }
    }

    public enum MsSqlAuthorizationType { Windows, SqlServer }

    public partial class MsSqlConnectionParameters : DataConnectionParametersBase
    {
        public MsSqlConnectionParameters() { }
        public MsSqlConnectionParameters(string serverName, string databaseName, string userName, string password, MsSqlAuthorizationType authorizationType)
        { ServerName = serverName; DatabaseName = databaseName; UserName = userName; Password = password; AuthorizationType = authorizationType; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public MsSqlAuthorizationType AuthorizationType { get; set; }
        public bool? Encrypt { get; set; }
        public bool? TrustServerCertificate { get; set; }
    }
}

namespace DevExpress.DataAccess.Sql
{
    public partial class SqlQuery
    {
        public string Name { get; set; }
        public List<QueryParameter> Parameters { get; } = new List<QueryParameter>();
    }
    public partial class CustomSqlQuery : SqlQuery
    {
        public CustomSqlQuery() { }
        public CustomSqlQuery(string name, string sql) { Name = name; Sql = sql; }
        public string Sql { get; set; }
    }
    public partial class QueryParameter
    {
        public QueryParameter() { }
        public QueryParameter(string name, Type type, object value) { Name = name; Type = type; Value = value; }
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }
    public partial class SqlQueryCollection : System.Collections.ObjectModel.Collection<SqlQuery> { }

    /// <summary>SQL data source settings (connection, queries); Fill does not run the queries.</summary>
    public partial class SqlDataSource : DataComponentBase, IListSource
    {
        public SqlDataSource() { }
        public SqlDataSource(IContainer container) : base(container) { }
        public SqlDataSource(string connectionName) { ConnectionName = connectionName; }
        public SqlDataSource(DataConnectionParametersBase connectionParameters) { ConnectionParameters = connectionParameters; }
        public string ConnectionName { get; set; }
        public DataConnectionParametersBase ConnectionParameters { get; set; }
        public SqlQueryCollection Queries { get; } = new SqlQueryCollection();
        public event ConfigureDataConnectionEventHandler ConfigureDataConnection;

        void Configure()
        {
            var e = new ConfigureDataConnectionEventArgs(ConnectionName, ConnectionParameters);
            ConfigureDataConnection?.Invoke(this, e);
            ConnectionParameters = e.ConnectionParameters;
        }
        /// <summary>
        /// Fill here only raises ConfigureDataConnection and keeps the connection parameters the
        /// handler sets. It never opens a connection or runs a query, unlike DevExpress, where Fill
        /// runs the queries and loads their results.
        /// </summary>
        public void Fill() => Configure();
        public void Fill(IEnumerable<DevExpress.XtraReports.Parameters.Parameter> parameters) => Configure();
        public void Fill(params string[] queries) => Configure();
        public Task FillAsync() { Configure(); return Task.CompletedTask; }
        public Task FillAsync(CancellationToken token) => FillAsync();
        public Task FillAsync(IEnumerable<DevExpress.XtraReports.Parameters.Parameter> parameters) => FillAsync();
        public Task FillAsync(IEnumerable<DevExpress.XtraReports.Parameters.Parameter> parameters, CancellationToken token) => FillAsync();
        public void ClearRows() { }
        public void Invalidate() { }
        public void RebuildResultSchema() { }
        bool IListSource.ContainsListCollection => true;
        /// <summary>
        /// GetList always gives an empty list in this stub, because no rows are ever loaded, while
        /// DevExpress gives the filled result.
        /// </summary>
        IList IListSource.GetList() => Array.Empty<object>();
    }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public partial class ObjectConstructorInfo
    {
        public ObjectConstructorInfo() { }
        public ObjectConstructorInfo(params Parameter[] parameters) { Parameters.AddRange(parameters); }
        public List<Parameter> Parameters { get; } = new List<Parameter>();
    }

    public partial class Parameter
    {
        public Parameter() { }
        public Parameter(string name, Type type, object value) { Name = name; Type = type; Value = value; }
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }

    public partial class ParameterList : System.Collections.ObjectModel.Collection<Parameter> { public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); } }

    /// <summary>Object data source: hands out the object (or list) it is given; a Type is only a schema.</summary>
    public partial class ObjectDataSource : DataComponentBase, IListSource
    {
        public ObjectDataSource() { }
        public ObjectDataSource(IContainer container) : base(container) { }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public ObjectConstructorInfo Constructor { get; set; }
        public ParameterList Parameters { get; } = new ParameterList();
        /// <summary>
        /// Fill does nothing in this stub, unlike DevExpress, which creates an instance when
        /// DataSource is a Type. GetList below therefore yields an empty list for a Type.
        /// </summary>
        public void Fill() { }
        public void RebuildResultSchema() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        bool IListSource.ContainsListCollection => false;
        IList IListSource.GetList()
        {
            var source = DataSource;
            if (source == null || source is Type) return Array.Empty<object>();
            if (!string.IsNullOrEmpty(DataMember))
                source = TypeDescriptor.GetProperties(source)[DataMember]?.GetValue(source);
            return source switch
            {
                null => Array.Empty<object>(),
                string s => new object[] { s },
                IList list => list,
                IEnumerable e => new ArrayList(new List<object>(System.Linq.Enumerable.Cast<object>(e))),
                var o => new[] { o },
            };
        }
    }
}
