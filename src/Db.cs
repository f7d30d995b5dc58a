/*
 * Runs SQL against PostgreSQL: each call opens its own connection from the "ShiftMaster"
 * connection string and builds a command that binds the values positionally, then disposes both.
 * Select fills a DataSet, Count reads a single scalar from Select's result, and Execute runs
 * statements that return no rows.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;

/// <summary>
/// Runs the data classes' SQL on the PostgreSQL database of the "ShiftMaster" connection string
/// in Web.config. The values are passed as the parameters @p0, @p1, ... in their order.
/// </summary>
internal static class Db
{
    public static DataSet Select(string sql, params object[] values)
    {
        using (NpgsqlConnection connection = Open())
        using (NpgsqlCommand command = Command(connection, sql, values))
        {
            DataSet ds = new DataSet();
            // Fill adds one table per result set, so the rows of the first query end up in
            // Tables[0].
            new NpgsqlDataAdapter(command).Fill(ds);
            return ds;
        }
    }

    public static int Count(string sql, params object[] values)
    {
        // This expects at least one row, which a count(*) query always returns.
        return Convert.ToInt32(Select(sql, values).Tables[0].Rows[0][0]);
    }

    public static void Execute(string sql, params object[] values)
    {
        using (NpgsqlConnection connection = Open())
        using (NpgsqlCommand command = Command(connection, sql, values))
        {
            command.ExecuteNonQuery();
        }
    }

    private static NpgsqlConnection Open()
    {
        NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["ShiftMaster"].ConnectionString);
        connection.Open();
        return connection;
    }

    private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] values)
    {
        NpgsqlCommand command = new NpgsqlCommand(sql, connection);
        for (int i = 0; i < values.Length; i++)
        {
            // Null is swapped for DBNull.Value so it is sent as SQL NULL, e.g. values {5, null}
            // bind p0 = 5 and p1 = NULL.
            command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
        }
        return command;
    }
}
