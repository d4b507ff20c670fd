using GalaSoft.MvvmLight;
using wns_datalayer;

namespace G_Chat.Model
{
    /*Class variables for data objects */
    public class ChatModelCollectionForUsers
    {

        /// <summary>
        /// These classes raise no change notifications, so bound views miss later edits.
        /// </summary>
        public int userid { get; set; }
        public string NameOfUser { get; set; }
        
    }

    /*Class variables for Role View */
    public class ChatModelCollectionForRoles
    {

        public int roleid { get; set; }
        public string NameOfRole { get; set; }
        
    }
}
