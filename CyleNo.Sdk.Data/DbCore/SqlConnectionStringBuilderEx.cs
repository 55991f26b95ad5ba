/*
 * Builds a SQL connection string from five settable parts, rebuilt on every read of
 * ConnectionString.
 */
using System.Linq;
using System.Text;

namespace CyleNo.Sdk.Data.DbCore
{
    public class SqlConnectionStringBuilderEx
    {
        public string DataSource { get; set; }
        public string InitialCatalog { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public int ConnectTimeout { get; set; }

        /// <summary>
        /// ConnectionString
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // Values go in as they stand, in fixed order: DataSource "srv", InitialCatalog
                // "db", UserID "u", Password "p" and ConnectTimeout 30 give "Data Source=srv;
                // Initial Catalog=db; User Id=u; Password=p; Connect timeout=30"; a null string
                // appends nothing.
                StringBuilder sb = new StringBuilder();
                sb.Append("Data Source=");
                sb.Append(DataSource);
                sb.Append("; Initial Catalog=");
                sb.Append(InitialCatalog);
                sb.Append("; User Id=");
                sb.Append(UserID);
                sb.Append("; Password=");
                sb.Append(Password);
                sb.Append("; Connect timeout=");
                sb.Append(ConnectTimeout);

                return sb.ToString();
            }
        }
    }
}
