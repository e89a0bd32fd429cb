/*
 * Wraps ADO.NET calls to SQL Server in methods that report failure through two ref strings instead
 * of throwing. returnCode starts at "0000" and becomes "1000" when the connection cannot be opened
 * or "2000" when the command fails; DBExecuteSQLTrans uses "1000" for every failure. The exception
 * message goes into returnValue. Most methods open their own connection from the passed string and
 * close it before returning. The Trans variants run on a connection and transaction supplied by
 * the caller, and DBExecuteDataReader may open a connection and hand it back. Every
 * stored-procedure overload funnels into one DataTable method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace MART_PDA_SERVER
{
    public class DBTools
    {
        /// <summary>
        /// Copy of StaticClass.connectionString taken when each instance is constructed; assigning
        /// the static field later does not change instances that already exist.
        /// </summary>
        private string connectionString = StaticClass.connectionString;

        public DBTools()
        {
        }

        /// <summary>
        /// Runs a non-query on the caller's connection and transaction and returns the affected-row
        /// count, or 0 with "1000" on any exception. It never commits, rolls back or closes
        /// anything, so the caller decides the transaction's outcome from returnCode.
        /// </summary>
        public int DBExecuteSQLTrans(string SQL, string[] parameterName, string[] parameterValue, SqlConnection SqlConnection, SqlTransaction sqlTransaction, ref string returnCode, ref string returnValue)
        {
            returnCode = "0000";
            returnValue = "";
            int result = 0;
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.CommandType = CommandType.Text;

            try
            {
                sqlCommand = new SqlCommand(SQL, SqlConnection,sqlTransaction);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.Clear();
                int parcmeterNameLength = parameterName.Length;
                int parcmeterValueLength = 100;
                byte[] buf;
                for (int i = 0; i < parcmeterNameLength; i++)
                {
                    // A name holding ":image" after its first character is bound as binary, e.g.
                    // "@pic:image" becomes "@pic" with Base64-decoded bytes. The stripped name is
                    // written back into the caller's array, so passing the same array again binds
                    // that slot as VarChar.
                    if (parameterName[i].IndexOf(":image") > 0)
                    {
                        parameterName[i] = parameterName[i].Replace(":image", "");
                        // Text that is not valid Base64 throws FormatException here, which ends up
                        // as returnCode "1000".
                        buf = Convert.FromBase64String(parameterValue[i]);
                        parcmeterValueLength = buf.Length;
                        sqlCommand.Parameters.Add(parameterName[i], SqlDbType.Image, parcmeterValueLength);
                        sqlCommand.Parameters[parameterName[i]].Value = buf;
                    }
                    else
                    {
                        // VarChar size is the value length but never below 100: a 7-character
                        // value gets 100, a 250-character value gets 250.
                        parcmeterValueLength = parameterValue[i].Length > 100 ? parameterValue[i].Length : 100;

                        sqlCommand.Parameters.Add(parameterName[i], SqlDbType.VarChar, parcmeterValueLength);
                        sqlCommand.Parameters[parameterName[i]].Value = parameterValue[i];
                    }
                }

                // Returns -1 for statements that report no row count, e.g. when SET NOCOUNT ON is
                // in effect.
                result = sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                returnCode = "1000";
                returnValue = ex.Message;
                return 0;
            }

            return result;
        }

        /// <summary>
        /// Opens a connection, runs a non-query with every value bound as VarChar, closes the
        /// connection and returns the affected-row count. Returns 0 with "1000" if the connection
        /// cannot be opened, or 0 with "2000" after closing it if binding or execution throws.
        /// Unlike the Trans variant, names get no ":image" handling.
        /// </summary>
        public int DBExecuteSQL(string connectString, string SQL, string[] parameterName, string[] parameterValue, ref string returnCode, ref string returnValue)
        {
            returnCode = "0000";
            returnValue = "";
            int result = 0;
            SqlConnection SqlConnection;
            Exception ex;


            // Opening is kept in its own try so the caller can tell a connection failure ("1000")
            // from a command failure ("2000").
            try
            {
                SqlConnection = new SqlConnection(connectString);
                SqlConnection.Open();
            }
            catch (Exception exc)
            {
                ex = exc;
                returnCode = "1000";
                returnValue = ex.Message;
                return 0;
            }

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.CommandType = CommandType.Text;


            try
            {
                sqlCommand = new SqlCommand(SQL, SqlConnection);
                sqlCommand.Parameters.Clear();
                int parcmeterNameLength = parameterName.Length;
                int parcmeterValueLength = 100;
                // parameterValue must have at least as many entries as parameterName; a shorter
                // array throws inside the try and gives "2000", and extra values are ignored.
                for (int i = 0; i < parcmeterNameLength; i++)
                {
                    parcmeterValueLength = parameterValue[i].Length > 100 ? parameterValue[i].Length : 100;

                    sqlCommand.Parameters.Add(parameterName[i], SqlDbType.VarChar, parcmeterValueLength);
                    sqlCommand.Parameters[parameterName[i]].Value = parameterValue[i];
                }

                result = sqlCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                ex = exc;
                SqlConnection.Close();
                returnCode = "2000";
                returnValue = ex.Message;
                return 0;
            }

            SqlConnection.Close();

            return result;
        }
        /// <summary>
        /// Wraps the core stored-procedure call with every parameter set to Input. The returned
        /// DataSet holds one table, or is empty when the call returned no table.
        /// </summary>
        public DataSet DBExecuteStoredProcedure(string connectString, string storedProcedureName, string[] parameterName, ref string[] parameterValue, SqlDbType[] parameterType, string tableName, ref string returnCode, ref string returnValue)
        {
            int parameterNameLength = parameterName.Length;
            ParameterDirection[] parameterDirection = new ParameterDirection[parameterNameLength];

            for (int i = 0; i < parameterNameLength; i++)
                parameterDirection[i] = ParameterDirection.Input;
            // With every direction set to Input, the core method writes nothing back, so
            // parameterValue comes back unchanged.
            DataTable dataTable = DBExecuteStoredProcedureDataTable(connectString, storedProcedureName, parameterName, ref parameterValue, parameterDirection, parameterType, tableName, ref returnCode, ref returnValue);
            DataSet dataSet = new DataSet();
            if (dataTable != null)
                dataSet.Tables.Add(dataTable);
            return dataSet;
        }

        /// <summary>
        /// Each row item is converted to its string form before the call. Output values are
        /// written back into parameterValueDataRow.
        /// </summary>
        public DataSet DBExecuteStoredProcedure(string connectString, string storedProcedureName, DataRow parameterNameDataRow, ref DataRow parameterValueDataRow, ParameterDirection[] parameterDirection, SqlDbType[] parameterType, string tableName, ref string returnCode, ref string returnValue)
        {
            // Each column of the name row maps to one parameter, so both rows, parameterDirection
            // and parameterType need matching lengths. Convert.ToString turns DBNull items into
            // empty strings.
            string[] parameterName = Array.ConvertAll<object, string>(parameterNameDataRow.ItemArray, Convert.ToString);
            string[] parameterValue = Array.ConvertAll<object, string>(parameterValueDataRow.ItemArray, Convert.ToString);
            DataTable dataTable = DBExecuteStoredProcedureDataTable(connectString, storedProcedureName, parameterName,
                ref parameterValue, parameterDirection, parameterType, tableName, ref returnCode, ref returnValue);
            // Every value, inputs included, is copied back as a string. If the call failed, the
            // row gets back its own original values in string form.
            parameterValueDataRow.ItemArray = parameterValue;
            DataSet dataSet = new DataSet();
            if (dataTable != null)
                dataSet.Tables.Add(dataTable);
            return dataSet;
        }

        /// <summary>
        /// Directions pass through unchanged. Output and InputOutput results come back in
        /// parameterValue.
        /// </summary>
        public DataSet DBExecuteStoredProcedure(string connectString, string storedProcedureName, string[] parameterName, ref string[] parameterValue, ParameterDirection[] parameterDirection , SqlDbType[] parameterType, string tableName, ref string returnCode, ref string returnValue)
        {
            DataTable dataTable = DBExecuteStoredProcedureDataTable(connectString, storedProcedureName, parameterName, ref parameterValue, parameterDirection, parameterType, tableName, ref returnCode, ref returnValue);
            DataSet dataSet = new DataSet();
            if (dataTable != null)
                dataSet.Tables.Add(dataTable);
            return dataSet;
        }
        /// <summary>
        /// Same as the Input-only DataSet overload but returns the bare table, which is null if the
        /// connection could not be opened.
        /// </summary>
        public DataTable DBExecuteStoredProcedureDataTable(string connectString, string storedProcedureName, string[] parameterName, string[] parameterValue, SqlDbType[] parameterType, string tableName, ref string returnCode, ref string returnValue)
        {
            int parameterNameLength = parameterName.Length;
            ParameterDirection[] parameterDirection = new ParameterDirection[parameterNameLength];

            for (int i = 0; i < parameterNameLength; i++)
                parameterDirection[i] = ParameterDirection.Input;
            DataTable dataTable = DBExecuteStoredProcedureDataTable(connectString, storedProcedureName, parameterName, ref parameterValue, parameterDirection, parameterType, tableName, ref returnCode, ref returnValue);
            return dataTable;
        }
        public DataTable DBExecuteStoredProcedureDataTable(string connectString, string storedProcedureName, DataRow parameterNameDataRow, ref DataRow parameterValueDataRow, ParameterDirection[] parameterDirection, SqlDbType[] parameterType, string tableName, ref string returnCode, ref string returnValue)
        {
            string[] parameterName = Array.ConvertAll<object, string>(parameterNameDataRow.ItemArray, Convert.ToString);
            string[] parameterValue = Array.ConvertAll<object, string>(parameterValueDataRow.ItemArray, Convert.ToString);
            // Values are converted into a local array here, so the row is only updated by the
            // ItemArray assignment that follows.
            DataTable dataTable = DBExecuteStoredProcedureDataTable(connectString, storedProcedureName, parameterName,
                ref parameterValue, parameterDirection, parameterType, tableName, ref returnCode, ref returnValue);
            parameterValueDataRow.ItemArray = parameterValue;
            return dataTable;
        }
        /// <summary>
        /// Core stored-procedure runner. It opens its own connection and binds each name with its
        /// own SqlDbType, size and direction. It fills a table named tableName from the first
        /// result set, then copies Output and InputOutput values back into parameterValue as
        /// strings. Returns null with "1000" if the connection cannot be opened. On any later
        /// exception it closes the connection and returns "2000".
        /// </summary>
        public DataTable DBExecuteStoredProcedureDataTable(string connectString, string storedProcedureName, string[] parameterName, ref string[] parameterValue, ParameterDirection[] parameterDirection, SqlDbType[] parameterType, string tableName, ref string returnCode, ref string returnValue)
        {
            returnCode = "0000";
            returnValue = "";
            DataTable dataTable = null;

            SqlConnection SqlConnection;
            Exception ex;


            try
            {
                SqlConnection = new SqlConnection(connectString);
                SqlConnection.Open();
            }
            catch (Exception exc)
            {
                ex = exc;
                returnCode = "1000";
                returnValue = ex.Message;
                return dataTable;
            }

            try
            {
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                SqlCommand sqlCommand = new SqlCommand(storedProcedureName, SqlConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                sqlCommand.Parameters.Clear();
                int parameterNameLength = parameterName.Length;
                int parameterValueLength = 100;

                for (int i = 0; i < parameterNameLength; i++)
                {
                    // Output parameters are sized from the value passed in as well, so they always
                    // get a size of at least 100.
                    parameterValueLength = parameterValue[i].Length > 100 ? parameterValue[i].Length : 100;

                    sqlCommand.Parameters.Add(parameterName[i], parameterType[i], parameterValueLength);
                    sqlCommand.Parameters[parameterName[i]].Value = parameterValue[i] == "" ? DBNull.Value.ToString() : parameterValue[i];
                    sqlCommand.Parameters[parameterName[i]].Direction = parameterDirection[i];
                }

                sqlDataAdapter.SelectCommand = sqlCommand;
                dataTable = new DataTable();

                // Output parameter values can only be read once the result reader is finished,
                // which Fill does before returning; the copy-back loop therefore has to run after
                // this call.
                sqlDataAdapter.Fill(dataTable);
                dataTable.TableName = tableName;

                for (int i = 0; i < parameterNameLength; i++)
                {
                    // A NULL output value comes back as an empty string through ToString.
                    if (parameterDirection[i] == ParameterDirection.Output || parameterDirection[i] == ParameterDirection.InputOutput)
                        parameterValue[i] = sqlCommand.Parameters[parameterName[i]].Value.ToString();
                }
            }
            catch (Exception exc)
            {
                ex = exc;
                SqlConnection.Close();

                returnCode = "2000";
                returnValue = ex.Message;
                // If the exception happened during Fill or the copy-back, the table already exists
                // and is returned together with "2000", so callers should check returnCode rather
                // than null.
                return dataTable;
            }
            SqlConnection.Close();

            return dataTable;
        }
        /// <summary>
        /// The DataSet is empty when the connection failed, but it holds a table whenever the query
        /// got as far as creating one, even with "2000".
        /// </summary>
        public DataSet DBExecuteSQLDataSet(string connectString, string SQL, string[] parameterName, string[] parameterValue, string tableName, ref string returnCode, ref string returnValue)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = DBExecuteSQLDataTable(connectString, SQL, parameterName, parameterValue, tableName, ref returnCode, ref returnValue);
            if (dataTable != null)
                dataSet.Tables.Add(dataTable);
            
            return dataSet;
        }

        /// <summary>
        /// Opens a connection and runs a parameterised text query. It loads the first result set
        /// into a table named tableName, closes the connection and returns the table. Returns null
        /// with "1000" if the connection cannot be opened, or "2000" after closing it for any later
        /// exception.
        /// </summary>
        public DataTable DBExecuteSQLDataTable(string connectString, string SQL, string[] parameterName, string[] parameterValue, string tableName, ref string returnCode, ref string returnValue)
        {
            returnCode = "0000";
            returnValue = "";
            DataTable dataTable = null;

            SqlConnection SqlConnection;
            Exception ex;


            try
            {
                SqlConnection = new SqlConnection(connectString);
                SqlConnection.Open();
            }
            catch (Exception exc)
            {
                ex = exc;
                returnCode = "1000";
                returnValue = ex.Message;
                return dataTable;
            }

            try
            {
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                SqlCommand sqlCommand = new SqlCommand(SQL, SqlConnection);
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                int parameterNameLength = parameterName.Length;
                int parameterValueLength = 100;


                for (int i = 0; i < parameterNameLength; i++)
                {
                    // A slot with an empty name is skipped and its value is never read, so a
                    // parameter can be left out while the two arrays stay parallel.
                    if (parameterName[i] != "")
                    {
                        parameterValueLength = parameterValue[i].Length > 100 ? parameterValue[i].Length : 100;

                        sqlCommand.Parameters.Add(parameterName[i], SqlDbType.VarChar, parameterValueLength);
                        sqlCommand.Parameters[parameterName[i]].Value = parameterValue[i];
                    }
                }

                SqlDataReader SqlReader = sqlCommand.ExecuteReader();
                sqlDataAdapter.SelectCommand = sqlCommand;
                dataTable = new DataTable();

                // DataTable.Load reads the first result set from the reader into the table.
                dataTable.Load(SqlReader);

                dataTable.TableName = tableName;
            }

            catch (Exception exc)
            {
                ex = exc;
                SqlConnection.Close();

                returnCode = "2000";
                returnValue = ex.Message;
                return dataTable;
            }
            SqlConnection.Close();

            return dataTable;
        }

        /// <summary>
        /// Returns an open reader for a text query. A null SqlConnection is replaced by a new
        /// connection opened from connectString and handed back through the ref. A non-null
        /// connection is used as is, must already be open, and connectString is then ignored.
        /// Neither the reader nor the connection is closed here, so the caller owns both. On
        /// failure it returns null with "1000" (open) or "2000" (command).
        /// </summary>
        public SqlDataReader DBExecuteDataReader(ref SqlConnection SqlConnection, string connectString, string SQL, string[] parameterName, string[] parameterValue, ref string returnCode, ref string returnValue)
        {
            returnCode = "0000";
            returnValue = "";
            SqlDataReader SqlReader = null;

            Exception ex;
            SqlCommand sqlCommand;

            if (SqlConnection == null)
            {
                try
                {
                    SqlConnection = new SqlConnection(connectString);
                    SqlConnection.Open();
                }
                catch (Exception exc)
                {
                    ex = exc;
                    returnCode = "1000";
                    returnValue = ex.Message;
                    return SqlReader;
                }
            }

            try
            {
                sqlCommand = new SqlCommand(SQL, SqlConnection);
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                int parcmeterNameLength = parameterName.Length;
                int parcmeterValueLength = 100;
                for (int i = 0; i < parcmeterNameLength; i++)
                {
                    parcmeterValueLength = parameterValue[i].Length > 100 ? parameterValue[i].Length : 100;

                    sqlCommand.Parameters.Add(parameterName[i], SqlDbType.VarChar, parcmeterValueLength);
                    sqlCommand.Parameters[parameterName[i]].Value = parameterValue[i];
                }

                SqlReader = sqlCommand.ExecuteReader();
            }
            catch (Exception exc)
            {
                ex = exc;
                returnCode = "2000";
                returnValue = ex.Message;
                return SqlReader;
            }

            return SqlReader;
        }
        /// <summary>
        /// Runs a reader on the caller's connection and transaction and returns it open, or null
        /// with "2000". The caller must close the reader before running another command on the same
        /// connection, unless multiple active result sets are enabled.
        /// </summary>
        public SqlDataReader DBExecuteDataReaderTrans(string SQL, string[] parameterName, string[] parameterValue, SqlConnection SqlConnection, SqlTransaction sqlTransaction, ref string returnCode, ref string returnValue)
        {
            returnCode = "0000";
            returnValue = "";
            SqlDataReader SqlReader = null;

            try
            {
                SqlCommand sqlCommand = new SqlCommand(SQL, SqlConnection,sqlTransaction);
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                int parcmeterNameLength = parameterName.Length;
                int parcmeterValueLength = 100;
                for (int i = 0; i < parcmeterNameLength; i++)
                {
                    parcmeterValueLength = parameterValue[i].Length > 100 ? parameterValue[i].Length : 100;

                    sqlCommand.Parameters.Add(parameterName[i], SqlDbType.VarChar, parcmeterValueLength);
                    sqlCommand.Parameters[parameterName[i]].Value = parameterValue[i];
                }

                SqlReader = sqlCommand.ExecuteReader();
            }
            catch (Exception exc)
            {
                returnCode = "2000";
                returnValue = exc.Message;
                return SqlReader;
            }

            return SqlReader;
        }
    }
}
