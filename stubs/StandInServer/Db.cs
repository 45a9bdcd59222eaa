// Stand-in server storage: one SQLite file holding the HIS, platform and centre tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class Db
    {
        private readonly SqliteConnection conn;

        public Db(string file, bool seed)
        {
            bool fresh = !File.Exists(file);
            conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string part in new[] { "platform", "his", "center" })
            {
                Script(File.ReadAllText(Path.Combine(dir, part + ".sql")));
                if (fresh && seed) Script(File.ReadAllText(Path.Combine(dir, "seed-" + part + ".sql")));
            }
        }

        // Runs a script of several statements (schema, seed).
        public void Script(string sql)
        {
            using (var cmd = new SqliteCommand(sql, conn)) cmd.ExecuteNonQuery();
        }

        private SqliteCommand Command(string sql, object[] values)
        {
            var cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] is JValue ? ((JValue)values[i]).Value : values[i]);
            return cmd;
        }

        // Rows of a query; values bind to @p0, @p1, ...
        public DataTable Query(string sql, params object[] values)
        {
            var dt = new DataTable();
            using (var cmd = Command(sql, values))
            using (var rd = cmd.ExecuteReader()) dt.Load(rd);
            return dt;
        }

        public int Exec(string sql, params object[] values)
        {
            using (var cmd = Command(sql, values)) return cmd.ExecuteNonQuery();
        }

        // Runs an INSERT and gives the new row's id.
        public long Insert(string sql, params object[] values)
        {
            Exec(sql, values);
            using (var cmd = new SqliteCommand("select last_insert_rowid()", conn)) return (long)cmd.ExecuteScalar();
        }

        // The columns of the table (ID only if asked) that the JSON object has a plain value for: quoted names; their values go to vals.
        private List<string> Columns(string table, JObject row, List<object> vals, bool withId)
        {
            var cols = new List<string>();
            foreach (DataRow c in Query("pragma table_info(" + table + ")").Rows)
            {
                string name = c["name"].ToString();
                JToken t = row.GetValue(name, StringComparison.OrdinalIgnoreCase);
                if ((name == "ID" && !withId) || t == null || t.Type == JTokenType.Object || t.Type == JTokenType.Array) continue;
                cols.Add("\"" + name + "\"");
                vals.Add(((JValue)t).Value);
            }
            return cols;
        }

        // Inserts the keys of a JSON object that are columns of the table; gives the new row's id.
        public long InsertObject(string table, JObject row)
        {
            var vals = new List<object>();
            List<string> cols = Columns(table, row, vals, true);
            return Insert("insert into " + table + " (" + string.Join(",", cols) + ") values (" + string.Join(",", cols.Select((c, i) => "@p" + i)) + ")", vals.ToArray());
        }

        // Rows of a query as JSON objects, each value as SQLite gives it; values bind to @p0, @p1, ...
        public JArray Select(string sql, params object[] values)
        {
            var rows = new JArray();
            using (var cmd = Command(sql, values))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read())
                {
                    var row = new JObject();
                    for (int i = 0; i < rd.FieldCount; i++)
                        row[rd.GetName(i)] = rd.IsDBNull(i) ? JValue.CreateNull() : new JValue(rd.GetValue(i));
                    rows.Add(row);
                }
            return rows;
        }

        // Sets the columns of row ID from the keys of a JSON object that are columns of the table (ID aside).
        public int UpdateObject(string table, JObject row, long id)
        {
            var vals = new List<object>();
            List<string> sets = Columns(table, row, vals, false).Select((c, i) => c + "=@p" + i).ToList();
            vals.Add(id);
            return sets.Count == 0 ? 0 : Exec("update " + table + " set " + string.Join(",", sets) + " where ID=@p" + (vals.Count - 1), vals.ToArray());
        }

        public static JArray Rows(DataTable dt)
        {
            return JArray.FromObject(dt);
        }

        // The HIS and platform reply shapes: errorCode 0 with a result, or -1 with a message.
        public static JObject Ok(JToken result)
        {
            return new JObject { ["errorCode"] = 0, ["errorMessage"] = "", ["result"] = result };
        }

        public static JObject Error(string message)
        {
            return new JObject { ["errorCode"] = -1, ["errorMessage"] = message };
        }
    }
}
