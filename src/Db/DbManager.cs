/*
 * Stores production batches in a SQLite file in the program directory. BatchTable opens a new
 * connection for every query or command and closes it when done. The first Open on an instance
 * creates the table if it is missing. Query maps each row to a ProductBatch by column position, so
 * the Columns constant, the SELECTs and the reader indexes must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Com.Welrivex.Db
{
    /// <summary>
    /// 数据库（SQLite，位于程序目录下）
    /// </summary>
    public static class DbManager
    {
        public static string ConnectionString { get; } =
            "Data Source=" + Path.Combine(SysParam.AppDir, "welrivex.db");

        /// <summary>生产批次表</summary>
        public static BatchTable Batch { get; } = new BatchTable();
    }

    /// <summary>
    /// 生产批次
    /// </summary>
    public class ProductBatch
    {
        public long Id { get; set; }
        /// <summary>批次号</summary>
        public string Code { get; set; }
        /// <summary>计划数量</summary>
        public int PlanQty { get; set; }
        /// <summary>状态，EmBatchState</summary>
        public int State { get; set; }
        public DateTime CreateTime { get; set; }
    }

    /// <summary>
    /// 生产批次表
    /// </summary>
    public class BatchTable
    {
        private const string Columns = "Id, Code, PlanQty, State, CreateTime";
        /// <summary>
        /// Set after the first CREATE TABLE so later connections on this instance skip it.
        /// </summary>
        private bool _created;

        public List<ProductBatch> GetListByState(int state) =>
            Query($"SELECT {Columns} FROM ProductBatch WHERE State = $state ORDER BY Id", ("$state", state));

        /// <summary>全部批次，最新的在前</summary>
        public List<ProductBatch> GetList() => Query($"SELECT {Columns} FROM ProductBatch ORDER BY Id DESC");

        /// <summary>最新的批次，没有时为null</summary>
        public ProductBatch GetNewest()
        {
            // LIMIT 1 with Id DESC picks the row with the highest Id. An empty table gives an
            // empty list and so null.
            var list = Query($"SELECT {Columns} FROM ProductBatch ORDER BY Id DESC LIMIT 1");
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// The caller supplies Id. Because Id is INTEGER PRIMARY KEY, inserting an Id that already
        /// exists fails.
        /// </summary>
        public void Insert(ProductBatch batch) =>
            Execute($"INSERT INTO ProductBatch ({Columns}) VALUES ($id, $code, $qty, $state, $time)",
                ("$id", batch.Id), ("$code", batch.Code), ("$qty", batch.PlanQty), ("$state", batch.State), ("$time", batch.CreateTime));

        public void UpdateState(ProductBatch batch) =>
            Execute("UPDATE ProductBatch SET State = $state WHERE Id = $id", ("$state", batch.State), ("$id", batch.Id));

        /// <summary>
        /// Readers use indexes 0 to 4, matching Columns: Id, Code, PlanQty, State, CreateTime.
        /// CreateTime is stored as TEXT and parsed back by GetDateTime.
        /// </summary>
        private List<ProductBatch> Query(string sql, params (string, object)[] args)
        {
            var list = new List<ProductBatch>();
            using (var conn = Open())
            using (var reader = Command(conn, sql, args).ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(new ProductBatch
                    {
                        Id = reader.GetInt64(0),
                        Code = reader.GetString(1),
                        PlanQty = reader.GetInt32(2),
                        State = reader.GetInt32(3),
                        CreateTime = reader.GetDateTime(4)
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Returns nothing, so callers cannot tell whether UpdateState matched a row. An unknown Id
        /// simply changes nothing.
        /// </summary>
        private void Execute(string sql, params (string, object)[] args)
        {
            using (var conn = Open())
                Command(conn, sql, args).ExecuteNonQuery();
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, (string, object)[] args)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (name, value) in args)
                cmd.Parameters.AddWithValue(name, value);
            return cmd;
        }

        // 首次使用时建表
        private SqliteConnection Open()
        {
            var conn = new SqliteConnection(DbManager.ConnectionString);
            conn.Open();
            // Runs on the already open connection, so the table exists before the caller's command
            // runs.
            if (!_created)
            {
                Command(conn, "CREATE TABLE IF NOT EXISTS ProductBatch (Id INTEGER PRIMARY KEY, Code TEXT NOT NULL, " +
                    "PlanQty INTEGER NOT NULL, State INTEGER NOT NULL, CreateTime TEXT NOT NULL)", new (string, object)[0]).ExecuteNonQuery();
                _created = true;
            }
            return conn;
        }
    }
}
