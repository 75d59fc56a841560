/*
 * Reuses open SQL Server Compact connections through two static collections: a stack of free
 * connections and a list of busy ones. GetPooledConnection pops a free connection or opens a new
 * one and records it as busy. FreePooledConnection moves a busy connection back onto the stack
 * without closing it. Both collections are created by the first GetPooledConnection call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace BRARENEX.BarcodeScanner.Services
{
    public class ConnectionPool
    {
        static Stack<SqlCeConnection> connectionPool;
        static List<SqlCeConnection> busyConnections;
        public static SqlCeConnection GetPooledConnection(string _connectionstring)
        {
            SqlCeConnection conn;

            if(connectionPool == null)
            {
                connectionPool = new Stack<SqlCeConnection>();
            }

            if (busyConnections == null)
            {
                busyConnections = new List<SqlCeConnection>();
            }

            conn = null;
            // Take SqlConnection from the pool
            lock (connectionPool)
            {
                if (connectionPool.Count < 1)
                {
                    // A new connection is opened only when the stack is empty, so the pool grows
                    // to the largest number of connections held at once.
                    conn = new SqlCeConnection(_connectionstring);
                    conn.Open();
                }
                else
                {
                    conn = connectionPool.Pop();
                }
            }

            // move conn from freepool to busy
            lock (busyConnections)
            {
                busyConnections.Add(conn);
            }

            // Return the SqlConnection
            return conn;
        }
        /// <summary>
        /// Must follow at least one GetPooledConnection call, which creates the collections; a
        /// connection not found in the busy list is neither removed nor pushed onto the free stack.
        /// </summary>
        public static void FreePooledConnection(SqlCeConnection conn)
        {
            SqlCeConnection busycon;
            // Return the SqlConnection to the pool
            lock (busyConnections)
            {
                for (int i = 0; i < busyConnections.Count; i++)
                {
                    busycon = busyConnections[i];
                    if (conn.Equals(busycon))
                    {
                        // move busycon from busypool to free pool
                        busyConnections.RemoveAt(i);
                        lock (connectionPool)
                        {
                            connectionPool.Push(busycon);
                        }
                    }
                }
            }
        }

    }
}
