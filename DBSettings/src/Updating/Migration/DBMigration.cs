/*
 * Base class for code-defined migrations. A subclass's Up queues SQL text through SQL(). ExecuteUp
 * then runs all queued queries in one transaction on the main database and calls
 * AfterAllQueryExecuted before committing. Any failure rolls everything back and rethrows, so a
 * migration is applied completely or not at all.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DBServices;
using DBSettings.Services;
using BaseLib;
using System.Data;

namespace DBSettings.Updating.Migration
{
    public abstract class DBMigration
    {
        /// <summary>
        /// Created anew by each ExecuteUp, so SQL works only while Up is running there; it is null
        /// before the first ExecuteUp.
        /// </summary>
        private List<string> _queryList  { get; set; }
        
        public void SQL(string query)
        {
            _queryList.Add(query);
        }

        protected abstract void Up();
        protected virtual void AfterAllQueryExecuted(IDBUpdatedState dbUpdatedState) { }

        /// <summary>
        /// Returns false only when no connection is available; failures to open the connection, run
        /// a query or run the hook are thrown to the caller.
        /// </summary>
        public bool ExecuteUp(IDBUpdatedState dbUpdatedState)
        {
            _queryList = new List<string>();
            Up();
            return execute(dbUpdatedState);
        }

        private bool execute(IDBUpdatedState dbUpdatedState)
        {
            SqlConnection connection = ConnectionManager.GetDBConnection(DbRegistrator.MainDB);
            if (connection == null) return false;

            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
            }
            catch
            {
                if (connection.State == ConnectionState.Open) connection.Close();
                throw;
            }

            try
            {
                foreach (string txtQuery in _queryList)
                {
                    executeQuery(txtQuery, connection, transaction);
                }
                // The hook runs before Commit, so its work counts toward the migration and an
                // exception from it rolls back the queued queries.
                AfterAllQueryExecuted(dbUpdatedState);
                transaction.Commit();

                return true;
            }
            catch (Exception e)
            {
                // A failed rollback must not hide the error that caused it.
                try { transaction.Rollback(); } catch { }
                throw e;
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }

        private void executeQuery(string txtQuery, SqlConnection connection, SqlTransaction transaction)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(txtQuery, connection, transaction);
                cmd.CommandTimeout = SavedConnectionSettings.LongTimeOut;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The failing query text is put into the message, with the original exception kept
                // as the inner exception.
                throw new Exception(string.Format("Execute query failed:\n{0}", txtQuery), e);
            }
        }
    }
}
