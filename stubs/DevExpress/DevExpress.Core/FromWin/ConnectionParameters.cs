// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Added by the WinForms half (dxwin): a connection-parameters kind a view names and the Core half does not declare.
namespace DevExpress.DataAccess.ConnectionParameters
{
    public partial class Access97ConnectionParameters : DataConnectionParametersBase
    {
        public Access97ConnectionParameters() { }
        public Access97ConnectionParameters(string fileName, string userName, string password) { FileName = fileName; UserName = userName; Password = password; }
        public string FileName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
