/*
 * Stores and reads module items by calling the stored procedure that shares each method's name.
 * Every public method passes its arguments to ExecuteReader or ExecuteNonQuery, and CreateCommand
 * turns them into positional parameters of a CALL statement. Readers keep their connection open
 * until the caller closes them, while non-queries open and dispose their own connection.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace YourCompany.Modules._123livehelp
{
    /// <summary>
    /// The 123livehelp data provider on the site's database: each method calls the stored
    /// procedure of its name
    /// </summary>
    public class SqlDataProvider : DataProvider
    {
        #region Private Methods

        private string ConnectionString
        {
            // Read on each call from the SiteSqlServer entry of the application's configuration,
            // so that entry must exist.
            get { return ConfigurationManager.ConnectionStrings["SiteSqlServer"].ConnectionString; }
        }

        private MySqlCommand CreateCommand(MySqlConnection connection, string procedure, object[] values)
        {
            MySqlCommand command = connection.CreateCommand();
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Names are positional, so the values must come in the procedure's own parameter
                // order.
                names[i] = "@p" + i;
                command.Parameters.AddWithValue(names[i], values[i]);
            }
            // For example, Get_123livehelp with values 5 and 7 gives "CALL Get_123livehelp(@p0,
            // @p1)", with @p0 = 5 and @p1 = 7.
            command.CommandText = "CALL " + procedure + "(" + string.Join(", ", names) + ")";
            return command;
        }

        private IDataReader ExecuteReader(string procedure, params object[] values)
        {
            MySqlConnection connection = new MySqlConnection(ConnectionString);
            connection.Open();
            // The connection is not disposed here: CloseConnection closes it when the caller
            // closes the reader, so a reader that is never closed keeps its connection open.
            return CreateCommand(connection, procedure, values).ExecuteReader(CommandBehavior.CloseConnection);
        }

        private void ExecuteNonQuery(string procedure, params object[] values)
        {
            // Disposing closes the connection even when the procedure throws.
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                CreateCommand(connection, procedure, values).ExecuteNonQuery();
            }
        }

        #endregion

        #region Public Methods

        public override IDataReader Get_123livehelps(int ModuleId)
        {
            return ExecuteReader("Get_123livehelps", ModuleId);
        }

        public override IDataReader Get_123livehelp(int ModuleId, int ItemId)
        {
            return ExecuteReader("Get_123livehelp", ModuleId, ItemId);
        }

        public override void Add_123livehelp(int ModuleId, string Content, int UserId)
        {
            ExecuteNonQuery("Add_123livehelp", ModuleId, Content, UserId);
        }

        public override void Update_123livehelp(int ModuleId, int ItemId, string Content, int UserId)
        {
            ExecuteNonQuery("Update_123livehelp", ModuleId, ItemId, Content, UserId);
        }

        public override void Delete_123livehelp(int ModuleId, int ItemId)
        {
            ExecuteNonQuery("Delete_123livehelp", ModuleId, ItemId);
        }

        #endregion
    }
}
