/*
 * Static data access over an OrmLite SQL Server connection factory that InitDataHelper must create
 * first; each operation opens and disposes its own connection. Select works by example, turning
 * every non-null field of the passed object into an AND-joined equality test built by
 * buildSelectClause, and GetChild reuses it after copying a parent's key into a blank child.
 * Change inserts or updates depending on whether the primary key is empty and writes the final key
 * back, Delete removes by key, and PermissionPerClass reads permission attributes from a named
 * type.
 */
using RenlaLio.ApplicationObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.Service;
using ServiceStack.ServiceInterface;
using ServiceStack.OrmLite;
using System.Data;
using System.Data.SqlClient;
using ServiceStack;

namespace KonsultApp.DataAccess
{
    public static class DataHelper
    {
        private static string _connectionString;

        /// <summary>
        /// Null until InitDataHelper runs, so a data call before that fails on a null reference,
        /// which Delete catches and turns into false.
        /// </summary>
        public static OrmLiteConnectionFactory DbProvider { get; set; }

        static DataHelper()
        {
        }

        /// <summary>
        /// Calling it again replaces the factory, and later calls use the new connection string.
        /// </summary>
        public static void InitDataHelper(string connectionString)
        {
            _connectionString = connectionString;
            DbProvider = new OrmLiteConnectionFactory(_connectionString, SqlServerDialect.Provider);
        }
        public static void TestDB()
        {
        }

        /// <summary>
        /// Builds a blank C, sets the first field whose foreign key references P to the parent's
        /// primary key and lets Select fetch the matches; for a client with Id 7,
        /// GetChild&lt;Project, Client&gt; sets ClientId to 7 and filters on "[ClientId] = {0}".
        /// The other fields of C must default to null to stay out of the filter, as the nullable
        /// and string properties here do. Returns null when no field of C references P.
        /// </summary>
        public static List<C> GetChild<C, P>(P parent) where C : new()
        {
            C returnObject = new C();

            object pKey = ModelDefinition<P>.Definition.PrimaryKey.GetValue(parent);

            foreach (var field in ModelDefinition<C>.Definition.FieldDefinitions)
            {
                if (field.ForeignKey != null)
                {
                    if (field.ForeignKey.ReferenceType == typeof(P))
                    {
                        field.SetValue(returnObject, pKey);
                        return Select(returnObject);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The non-null fields of request become WHERE text with {n} placeholders, and criteria
        /// supplies the values OrmLite puts in them; bCheckType is false, so Guid and Boolean
        /// values get no extra quotes.
        /// </summary>
        public static List<T> Select<T>(T request) where T : new()
        {
            using (IDbConnection connection = DbProvider.OpenDbConnection())
            {
                try
                {
                    List<object> criteria = new List<object>();
                    string searchClause = "";
                    if (buildSelectClause<T>(request, out searchClause, out criteria, false))
                    {
                        var selectList = connection.Select<T>(searchClause, criteria.ToArray());
                        System.Diagnostics.Debug.WriteLine(connection.GetLastSql());
                        return selectList;
                    }
                    else return null;
                }
                catch (Exception ex)
                {
                    // Logs the statement that failed before the exception leaves; the using block
                    // still closes the connection.
                    System.Diagnostics.Debug.WriteLine(connection.GetLastSql());
                    throw ex;
                }
            }
        }



        /// <summary>
        /// Inserts when the primary key is empty, meaning null, DBNull, an empty string, the text
        /// "0" or Guid.Empty, and updates otherwise. A Client with Id null is inserted and then
        /// takes the value of GetLastInsertId, while one with Id 5 is updated by that key.
        /// </summary>
        public static void Change<T>(ref T item) where T : new()
        {
            using (IDbConnection connection = DbProvider.OpenDbConnection())
            {
                Type pKeyType = ModelDefinition<T>.Definition.PrimaryKey.FieldType;

                object pValue = ModelDefinition<T>.Definition.PrimaryKey.GetValue(item);
                bool bAutoIncrement = ModelDefinition<T>.Definition.PrimaryKey.AutoIncrement;
                bool bInsert = false;
                bool bInsertDone = false;
                object d = new object();
                if (pValue == null || pValue == DBNull.Value || pValue.ToString() == "" || pValue.ToString() == "0" || Guid.Empty.Equals(pValue))
                {
                    bInsert = true;
                    // We Need to reset the PKey to a non-zero number or else Orm Lite will ignore the value 
                    //  When adding
                    if (pKeyType == typeof(string))
                    {
                        d = Guid.NewGuid().ToString();
                        bInsertDone = true;
                        ModelDefinition<T>.Definition.PrimaryKey.SetValue(item, d);
                    }
                    if (pKeyType == typeof(Guid))
                    {
                        d = Guid.NewGuid();
                        bInsertDone = true;
                        ModelDefinition<T>.Definition.PrimaryKey.SetValue(item, d);
                    }
                }

                object newPValue = pValue;
                if (bInsert)
                {
                    connection.Insert<T>(item);
                    System.Diagnostics.Debug.WriteLine(connection.GetLastSql());
                    // Only auto-increment keys take the database-assigned id; a non-auto-increment
                    // key inserted as zero or null keeps that value.
                    if (bAutoIncrement)
                    {
                        newPValue = connection.GetLastInsertId();
                        ModelDefinition<T>.Definition.PrimaryKey.SetValue(item, newPValue);
                    }
                    // A generated string or Guid key wins over the last insert id when both paths
                    // ran.
                    if (bInsertDone)
                    {
                        newPValue = d;
                    }
                }
                else
                {
                    connection.Update<T>(item);
                    System.Diagnostics.Debug.WriteLine(connection.GetLastSql());
                    newPValue = pValue;
                }
                // Every branch ends here, so the caller's item carries the key it was stored
                // under.
                ModelDefinition<T>.Definition.PrimaryKey.SetValue(item, newPValue);
            }
        }

        /// <summary>
        /// Returns true once DeleteById returns, whatever number of rows it removed; any exception,
        /// including a missing factory or a failed connection, is logged and yields false instead
        /// of propagating.
        /// </summary>
        public static bool Delete<T>(T item) where T : new()
        {
            bool bRetVal = false;
            try
            {
                using (IDbConnection connection = DbProvider.OpenDbConnection())
                {
                    object pValue = ModelDefinition<T>.Definition.PrimaryKey.GetValue(item);
                    connection.DeleteById<T>(pValue);
                    System.Diagnostics.Debug.WriteLine(connection.GetLastSql());
                    bRetVal = true;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception executing delete: " + e.Message);
            }
            return bRetVal;
        }

        /// <summary>
        /// Type.GetType needs an assembly-qualified name for types outside the calling assembly and
        /// mscorlib, and an unknown name gives an empty list. Each RequiredPermissionAttribute adds
        /// one pair per permission and per method name in ApplyTo, whose text form separates
        /// combined values with commas; permissions ["Edit"] applied to Get and Post give ("Get",
        /// "Edit") and ("Post", "Edit").
        /// </summary>
        public static List<UserRightsPerClass> PermissionPerClass(string className)
        {
            List<UserRightsPerClass> allowedCombinations = new List<UserRightsPerClass>();

            var type = Type.GetType(className);
            if (type != null)
            {
                object[] attribs = type.GetCustomAttributes(true);

                foreach (object attrib in attribs)
                {
                    var attribute = attrib as RequiredPermissionAttribute;
                    if (attribute != null)
                    {
                        foreach (string permission in attribute.RequiredPermissions)
                        {
                            foreach (string methodName in attribute.ApplyTo.ToString().Split(','))
                            {
                                allowedCombinations.Add(new UserRightsPerClass(methodName.Trim(), permission));
                            }
                        }
                    }
                }
            }
            return allowedCombinations;
        }

        /// <summary>
        /// Appends one "[column] = {n}" test per non-null field, joined with AND, where n is that
        /// value's index in criteria and the column name follows aliases. A Client with ClientName
        /// "X" and Active true gives "[Client] = {0} AND [Active] = {1}" with criteria ["X", true].
        /// With bCheckType true, Guid and Boolean placeholders are wrapped in single quotes, and an
        /// empty string counts as a criterion because it isn't null.
        /// </summary>
        private static bool buildSelectClause<T>(T request, out string searchClause, out List<object> criteria, bool bCheckType = true)
        {
            bool allFine = true;
            criteria = new List<object>();
            searchClause = "";
            foreach (var field in ModelDefinition<T>.Definition.FieldDefinitions)
            {
                if (field.GetValue(request) != null)
                {
                    criteria.Add(field.GetValue(request));
                    if (searchClause.Length > 0)
                        searchClause += " AND ";
                    if ((criteria[criteria.Count - 1].GetType() == typeof(Guid) || criteria[criteria.Count - 1].GetType() == typeof(Boolean)) && bCheckType)
                    {
                        searchClause += "[" + field.FieldName + "] = '{" + (criteria.Count() - 1) + "}'";
                    }
                    else
                    {
                        searchClause += "[" + field.FieldName + "] = {" + (criteria.Count() - 1) + "}";
                    }
                }
            }
            return allFine;

        }

    }
}
