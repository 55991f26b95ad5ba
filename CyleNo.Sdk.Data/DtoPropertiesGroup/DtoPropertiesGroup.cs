/*
 * Converts tabular data into a list of property groups, one item per row, and builds DataTables
 * back from those items. Each SetPropertiesGroup overload first stores the column names in
 * Headers, then a matching private SetPropertyResources overload builds one
 * DtoPropertyGroupResources per accepted row from Headers and that row, and appends it. The
 * GetDataTable overloads go the other way: they take column names from the first item (or from a
 * given dictionary), type the columns by name or Type, and copy each item's values in by position.
 * Loading methods append to what the list already holds; they never clear it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CyleNo.Sdk.Data.DtoPropertiesGroup
{
    /// <summary>
    /// A list in which each item holds the values of one table row, keyed by the column names in
    /// Headers.
    /// </summary>
    public class DtoPropertiesGroup : List<DtoPropertyGroupResources>
    {
        /// <summary>
        /// Return data type names, that we can create with DataTypes
        /// </summary>
        public static List<String> DataTypes = new List<string>(new string[]
        {
            "Boolean",
            "Byte",
            "DateTime",
            "Double",
            "Guid",
            "Int16",
            "Int32",
            "Int64",
            "String",
            "UInt16",
            "UInt32",
            "UInt64",
        });

        /// <summary>
        /// Column names from the most recent load, in column order. Every SetPropertyResources
        /// overload reads it, so it must be set before them.
        /// </summary>
        private List<string> Headers { get; set; }


        /// <summary>
        /// Main method to set
        /// </summary>
        /// <param name="rowstringname">To get the table rows with element figure like geometry name</param>
        /// <param name="table">DataTable</param>
        public virtual bool SetPropertiesGroup(string rowstringname, DataTable table)
        {
            // A null table returns false before Headers is changed.
            if (table == null) return false;

            Headers = SetPropertiesHeaders(table.Columns);

            if (Headers == null)
            {
                return false;
            }

            // Rows are filtered by rowstringname. The value "all" (any case) keeps every row;
            // otherwise only rows with a cell equal to it are kept.
            bool setres = SetPropertyResources(table.Rows, rowstringname);
            return setres;

        }

        /// <summary>
        /// Main method to set from a list of object arrays
        /// </summary>
        /// <param name="proplists">list of object arrays or loaded from file data</param>
        /// <param name="colname">list of column headers</param>

        public virtual bool SetPropertiesGroup(IList<object[]> proplists, List<string> colname)
        {
            // Every array is checked before any state changes, so a false return here leaves
            // Headers and the list as they were. For example, with 3 headers, an array of length 2
            // returns false.
            if (proplists == null || colname == null) return false;

            foreach (var props in proplists)
            {
                if (props == null || props.Length != colname.Count) return false;
            }

            // Copies the caller's list, so later changes to colname do not alter Headers.
            Headers = new List<string>(colname);

            if (Headers == null)
            {
                return false;
            }

            // An empty proplists passes the checks above but returns false in this call, after
            // Headers has already been replaced.
            bool setres = SetPropertyResources(proplists);
            return setres;

        }

        /// <summary>
        /// Main method to fill properties
        /// </summary>
        /// <param name="table">DataTable</param>
        /// <param name="filteredrowlist">List of filtered rows</param>
        public virtual bool SetPropertiesGroup(DataTable table, List<DataRow> filteredrowlist)
        {
            if (table == null) return false;

            // Headers comes from the table's columns, but the rows read come only from
            // filteredrowlist.
            Headers = SetPropertiesHeaders(table.Columns);

            if (Headers == null)
            {
                return false;
            }

            // A null filteredrowlist returns false, yet Headers has already been replaced.
            bool setres = SetPropertyResources(filteredrowlist);
            return setres;

        }

        /// <summary>
        /// Convert this propertle list in DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public virtual DataTable GetDataTable()
        {
            // Uses the fixed table name "undefined".
            return GetDataTable("undefined");
        }

        /// <summary>
        /// Convert this propertle list in DataTable
        /// </summary>
        /// <param name="tableName">DataTable name</param>
        /// <returns>DataTable</returns>
        public virtual DataTable GetDataTable(string tableName)
        {
            // An empty list yields null, not an empty table.
            if (this.Count == 0) return null;

            DataTable table = new DataTable();
            table.TableName = tableName;

            DtoPropertyGroupResources pr = this[0];

            // Column names and their order follow the enumeration order of the first item's pairs.
            // Every column is typed Object, so any value is accepted.
            foreach (var pair in pr)
            {
                table.Columns.Add(pair.Key, System.Type.GetType("System.Object"));
            }

            foreach (var prop in this)
            {
                DataRow row = table.NewRow();
                // The array is sized from the first item. Values are placed by position, not by
                // key, so items are expected to list their pairs in the same order and count as
                // the first. An item with more pairs throws IndexOutOfRangeException.
                object[] objarr = new object[pr.Count];
                int j = 0;
                foreach (var pair in prop)
                {
                    objarr[j] = pair.Value; j++;
                }

                row.ItemArray = objarr;
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Convert this propertle list in DataTable
        /// </summary>
        /// <param name="tableName">DataTable name</param> 
        /// <param name="columnsType">List with data types of columns, for all objects</param>
        /// <returns>DataTable</returns>
        public virtual DataTable GetDataTable(string tableName, List<string> columnsType)
        {
            // A null or empty list of types returns null.
            if (this.Count == 0 || columnsType == null) return null;

            DtoPropertyGroupResources pr = this[0];
            // The type list must match the first item's pair count, e.g. 4 pairs with 3 type names
            // throws.
            if (pr.Count != columnsType.Count)
            {
                throw new ApplicationException(String.Format("Incorrect count of columns!"));
            }

            DataTable table = new DataTable();
            table.TableName = tableName;
            int i = 0;
            foreach (var pair in pr)
            {
                // Type names are matched case-sensitively. "Int32" gives an Int32 column, while
                // "int32" or "Decimal" gives Object.
                Type type = GetPropertyHeaderType(columnsType[i]);
                table.Columns.Add(pair.Key, type);
                i++;
            }

            foreach (var prop in this)
            {
                DataRow row = table.NewRow();
                object[] objarr = new object[pr.Count];
                int j = 0;
                foreach (var pair in prop)
                {
                    objarr[j] = pair.Value; j++;
                }

                // With typed columns, ItemArray converts each value to its column's type. A value
                // that cannot be stored throws here, after earlier rows were already added to this
                // table.
                row.ItemArray = objarr;
                table.Rows.Add(row);
            }

            return table;
        }


        /// <summary>
        ///  Convert this propertle list in DataTable
        /// </summary>
        /// <param name="tableName">DataTable name</param> 
        /// <param name="columnsNameAndType">Dictionary column name and data type string representation of this column, recomended, that columns names must be the same as attributes keys</param>
        /// <returns>DataTable</returns>
        public virtual DataTable GetDataTable(string tableName, Dictionary<string, string> columnsNameAndType)
        {

            // A null dictionary returns null, while an empty one throws.
            if (columnsNameAndType == null) return null;

            if (columnsNameAndType.Count == 0)
            {
                throw new ApplicationException(String.Format("Incorrect count of columns in table!"));
            }
            if (this.Count != 0)
            {
                // With items present, only the dictionary's values are used, in its enumeration
                // order. Column names still come from the first item's keys, so the dictionary's
                // keys are ignored.
                List<string> valueslist = new List<string>(columnsNameAndType.Values);
                DataTable restablevalues = GetDataTable(tableName, valueslist);
                return restablevalues;
            }

            // With no items, the result is a schema-only table. For example,
            // {"Id":"Int32","Note":"X"} gives columns Id (Int32) and Note (Object) with no rows.
            var table = new DataTable();
            table.TableName = tableName;

            foreach (var pair in columnsNameAndType)
            {
                Type type = GetPropertyHeaderType(pair.Value);
                table.Columns.Add(pair.Key, type);

            }

            return table;
        }

        /// <summary>
        ///  Convert this propertle list in DataTable
        /// </summary>
        /// <param name="tableName">DataTable name</param> 
        /// <param name="columnsNameAndType">Dictionary column name and data type, recomended, that columns names must be the same as attributes keys</param>
        /// <returns>DataTable</returns>
        public virtual DataTable GetDataTable(string tableName, Dictionary<string, Type> columnsNameAndType)
        {

            // Unlike the string-typed overload, an empty list returns null here, even when column
            // types are given.
            if (this.Count == 0 || columnsNameAndType == null) return null;

            DtoPropertyGroupResources pr = this[0];
            if (pr.Count != columnsNameAndType.Count)
            {
                throw new ApplicationException(String.Format("Incorrect count of columns!"));
            }

            DataTable table = new DataTable { TableName = tableName };
            // Column names are the dictionary keys, not the items' keys. Values are still filled
            // in by position, so the dictionary's order must match the items' pair order.
            foreach (var pair in columnsNameAndType)
            {
                table.Columns.Add(pair.Key, pair.Value);
            }

            foreach (var prop in this)
            {
                DataRow row = table.NewRow();
                object[] objarr = new object[pr.Count];
                int j = 0;
                foreach (var pair in prop)
                {
                    objarr[j] = pair.Value; j++;
                }

                row.ItemArray = objarr;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Returns null only for a null collection. Otherwise it returns the column names in column
        /// order.
        /// </summary>
        private List<String> SetPropertiesHeaders(DataColumnCollection columncoll)
        {
            if (columncoll == null) return null;

            List<String> colnames = new List<string>();
            foreach (DataColumn col in columncoll)
            {
                colnames.Add(col.ColumnName);
            }

            return colnames;
        }

        private bool SetPropertyResources(DataRowCollection rowcoll, String rowstringname)
        {
            if (rowcoll == null) return false;

            foreach (DataRow row in rowcoll)
            {
                // A null rowstringname throws NullReferenceException here. Contains compares cells
                // with Equals, so a string cell must match exactly, including case, and a
                // non-string cell such as the integer 5 never equals "5".
                if (rowstringname.ToLowerInvariant() == "all" || row.ItemArray.Contains(rowstringname))
                {
                    DtoPropertyGroupResources prn = new DtoPropertyGroupResources();
                    if (!prn.SetPropertyValues(Headers, row))
                    {
                        // Items added before the failing row stay in the list.
                        throw new ApplicationException(String.Format("Error by reading from DataRow!"));
                    }

                    this.Add(prn);
                }
            }

            // Returns true even when no row matched.
            return true;
        }

        private Type GetPropertyHeaderType(string ptype)
        {
            Type res = null;
            // Any name outside DataTypes, including null, maps to Object. None of the branches
            // below then match it.
            if (!DataTypes.Contains(ptype))
            {
                res = System.Type.GetType("System.Object");
            }

            if (ptype == "Boolean")
            {
                res = System.Type.GetType("System.Boolean");
            }
            else if (ptype == "Byte")
            {
                res = System.Type.GetType("System.Byte");
            }
            else if (ptype == "DateTime")
            {
                res = System.Type.GetType("System.DateTime");
            }
            else if (ptype == "Double")
            {
                res = System.Type.GetType("System.Double");
            }
            else if (ptype == "Guid")
            {
                res = System.Type.GetType("System.Guid");
            }
            else if (ptype == "Int16")
            {
                res = System.Type.GetType("System.Int16");
            }
            else if (ptype == "Int32")
            {
                res = System.Type.GetType("System.Int32");
            }
            else if (ptype == "Int64")
            {
                res = System.Type.GetType("System.Int64");
            }
            else if (ptype == "String")
            {
                res = System.Type.GetType("System.String");
            }
            else if (ptype == "UInt16")
            {
                res = System.Type.GetType("System.UInt16");
            }
            else if (ptype == "UInt32")
            {
                res = System.Type.GetType("System.UInt32");
            }
            else if (ptype == "UInt64")
            {
                res = System.Type.GetType("System.UInt64");
            }

            return res;
        }

        /// <summary>
        /// Rows are converted in list order, without checking which table they come from.
        /// </summary>
        private bool SetPropertyResources(List<DataRow> filteredrowlist)
        {
            if (filteredrowlist == null) return false;

            foreach (DataRow row in filteredrowlist)
            {
                DtoPropertyGroupResources prn = new DtoPropertyGroupResources();
                if (!prn.SetPropertyValues(Headers, row))
                {
                    throw new ApplicationException(String.Format("Error by reading from DataRow!"));
                }

                this.Add(prn);
            }

            return true;
        }

        private bool SetPropertyResources(IList<object[]> proplists)
        {
            // Fails on an empty list or when Headers is unset, before anything is added.
            if (proplists == null || proplists.Count == 0 || Headers == null) return false;
            int len = -1;
            // This first pass validates every array before any item is added, so a false return
            // leaves the list unchanged. Each array must be non-empty and have exactly
            // Headers.Count elements.
            foreach (var props in proplists)
            {
                if (props == null || props.Length == 0 || props.Length != Headers.Count()) return false;

                if (len < 0)
                {
                    len = props.Length;
                }
                else
                {
                    if (len != props.Length) return false;
                }
            }

            foreach (var props in proplists)
            {
                DtoPropertyGroupResources prn = new DtoPropertyGroupResources();
                // A failure throws, and items built from earlier arrays remain in the list.
                if (!prn.SetPropertyValues(Headers, props))
                {
                    throw new ApplicationException(String.Format("Error by reading from list of properties!"));
                }

                this.Add(prn);
            }

            return true;
        }

    } // class

    /// <summary>
    /// Exception whose message is the given reason.
    /// </summary>
    public class TableNameBadRequestException : Exception
    {
        public TableNameBadRequestException(String reason) : base(reason)
        {
        }
    }


} // namespace
