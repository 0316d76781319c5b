/*
 * Runs SQL against a SQLite file kept next to the program, opening a fresh connection for each
 * call and disposing it and the command when the call ends. The constructor creates the file and
 * runs the schema script only when the file is missing. Both Execute methods build their command
 * through CreateCommand, which attaches any parameters.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace SqlLiteHelper
{
    /* GALROLOR.db 位于程序目录, 不存在时按 GALROLOR.sql 建库 */
    public class SQLiteHelper
    {
        /// <summary>
        /// The file name is appended directly, so BaseDirectory must end with a path separator.
        /// </summary>
        private static readonly string m_sDBFile = AppDomain.CurrentDomain.BaseDirectory + "GALROLOR.db";
        private static readonly string m_sSchemaFile = AppDomain.CurrentDomain.BaseDirectory + "GALROLOR.sql";

        public SQLiteHelper()
        {
            // An existing file is used as it is, without checking its schema.
            if (!File.Exists(m_sDBFile))
            {
                SQLiteConnection.CreateFile(m_sDBFile);
                ExecuteNonQuery(File.ReadAllText(m_sSchemaFile));
            }
        }

        public DataSet ExecuteDataSet(string strSQL)
        {
            return ExecuteDataSet(strSQL, null);
        }

        public DataSet ExecuteDataSet(string strSQL, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection m_Connection = new SQLiteConnection("Data Source=" + m_sDBFile))
            using (SQLiteCommand m_Command = CreateCommand(m_Connection, strSQL, parameters))
            {
                DataSet m_DataSet = new DataSet();
                // Fill opens and closes the connection itself and adds one table per result set.
                new SQLiteDataAdapter(m_Command).Fill(m_DataSet);
                return m_DataSet;
            }
        }

        public int ExecuteNonQuery(string strSQL)
        {
            return ExecuteNonQuery(strSQL, null);
        }

        public int ExecuteNonQuery(string strSQL, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection m_Connection = new SQLiteConnection("Data Source=" + m_sDBFile))
            using (SQLiteCommand m_Command = CreateCommand(m_Connection, strSQL, parameters))
            {
                // Unlike Fill, ExecuteNonQuery needs the connection opened first. It returns the
                // affected row count.
                m_Connection.Open();
                return m_Command.ExecuteNonQuery();
            }
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection m_Connection, string strSQL, SQLiteParameter[] parameters)
        {
            SQLiteCommand m_Command = new SQLiteCommand(strSQL, m_Connection);
            // A null array means the command has no parameters.
            if (parameters != null)
                m_Command.Parameters.AddRange(parameters);
            return m_Command;
        }
    }
}
