/*
 * Loads the user and role lists from the chat data layer into two observable collections as soon
 * as a ChatModel is constructed. getNotfData runs both queries and turns each row into one item,
 * with the first column as its name and the second parsed as its integer id. It fills the private
 * collections and then points the public backing fields at them. The SendToViewModel properties
 * hand out those same instances to the view model.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.Data;
using wns_datalayer;

namespace G_Chat.Model
{
    public class ChatModel
    {
        public ObservableCollection<ChatModelCollectionForUsers> _UserCollection;
        public ObservableCollection<ChatModelCollectionForRoles> _RoleCollection;
        public ObservableCollection<ChatModelCollectionForUsers> SendToViewModelOfUserCollection
        {
            get
            {
                return _UserCollection;
            }
            set
            {
                _UserCollection = UserCollection;
            }
        }

        public ObservableCollection<ChatModelCollectionForRoles> SendToViewModelOfRoleCollection
        {
            get
            {
                return _RoleCollection;
            }
            set
            {
                _RoleCollection = RoleCollection;
            }
        }

        ObservableCollection<ChatModelCollectionForUsers> UserCollection = new ObservableCollection<ChatModelCollectionForUsers>();
        ObservableCollection<ChatModelCollectionForRoles> RoleCollection = new ObservableCollection<ChatModelCollectionForRoles>();

        public ChatModel()
        {

            // Loading happens inside the constructor, so creating a ChatModel runs both data-layer
            // queries synchronously before it returns.
            getNotfData();
        }

        public void getNotfData()
        {
            DataTable dt;
            /// For User View
            DataTable roledt;
            /// For Role View

            Chat_datalayer objdata = new Chat_datalayer("RPOS7");

            dt = objdata.getListNameWise();
            roledt = objdata.getRoleNameWise();

            // Column 0 becomes the name and column 1 the id, so a row whose id cell is "12" yields
            // userid 12. Convert.ToInt32 throws if that text is not a whole number.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ChatModelCollectionForUsers objmc = new ChatModelCollectionForUsers();
                objmc.NameOfUser = dt.Rows[i][0].ToString();
                objmc.userid = Convert.ToInt32(dt.Rows[i][1].ToString());
                UserCollection.Add(objmc);
            }
            // The public field now references the filled collection itself, so the getter returns
            // this instance rather than a copy.
            _UserCollection = UserCollection;


            for (int i = 0; i < roledt.Rows.Count; i++)
            {
                ChatModelCollectionForRoles objmcR = new ChatModelCollectionForRoles();
                objmcR.NameOfRole = roledt.Rows[i][0].ToString();
                objmcR.roleid = Convert.ToInt32(roledt.Rows[i][1].ToString());
                RoleCollection.Add(objmcR);
            }
            _RoleCollection = RoleCollection;
        }




    }
}
