// Stand-in for wns_datalayer.Chat_datalayer, the RPOS7 system's data layer over its database:
// the store is a DataSet kept as the XML file named after the database, beside the program.
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace wns_datalayer
{
    public class Chat_datalayer
    {
        private readonly DataSet _store;
        private readonly string _path;

        public Chat_datalayer(string database)
        {
            _store = new DataSet(database);
            AddTable("Users", "UserName", typeof(string), "UserId", typeof(int));
            AddTable("Roles", "RoleName", typeof(string), "RoleId", typeof(int));
            AddTable("Customer", "CustomerId", typeof(string));
            AddTable("ChatSession", "SessionId", typeof(long), "ToId", typeof(string), "RoutingKey", typeof(string));
            AddTable("ChatMessage", "SessionId", typeof(long), "Message", typeof(string), "Status", typeof(string));
            _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, database + ".xml");
            _store.ReadXml(_path, XmlReadMode.IgnoreSchema);
        }

        /* Columns given as name, type, name, type... */
        private void AddTable(string name, params object[] columns)
        {
            var table = _store.Tables.Add(name);
            for (int i = 0; i < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
        }

        /* Users: column 0 the name, column 1 the id, in name order */
        public DataTable getListNameWise()
        {
            return new DataView(_store.Tables["Users"], "", "UserName", DataViewRowState.CurrentRows).ToTable();
        }

        /* Roles: column 0 the name, column 1 the id, in name order */
        public DataTable getRoleNameWise()
        {
            return new DataView(_store.Tables["Roles"], "", "RoleName", DataViewRowState.CurrentRows).ToTable();
        }

        public string getCustomerId()
        {
            return _store.Tables["Customer"].Rows[0]["CustomerId"].ToString();
        }

        public string genRoutingKey(string userOrRole, string id, string customerId)
        {
            return string.Join(".", customerId, userOrRole, id);
        }

        /* Session 0 opens a new session; the message is appended and the store saved */
        public long insertChatInfo(long sessionId, string message, string status, string toId, string routingKey)
        {
            var sessions = _store.Tables["ChatSession"];
            if (sessionId == 0)
            {
                sessionId = sessions.Rows.Cast<DataRow>().Select(row => (long)row["SessionId"]).DefaultIfEmpty().Max() + 1;
                sessions.Rows.Add(sessionId, toId, routingKey);
            }
            _store.Tables["ChatMessage"].Rows.Add(sessionId, message, status);
            _store.WriteXml(_path);
            return sessionId;
        }

        /* The session's messages in the order sent: column 0 the message, column 1 the status */
        public DataTable getChatMessageList(string sessionId)
        {
            var view = new DataView(_store.Tables["ChatMessage"], "SessionId = " + long.Parse(sessionId), "", DataViewRowState.CurrentRows);
            return view.ToTable(false, "Message", "Status");
        }
    }
}
