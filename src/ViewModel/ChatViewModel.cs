/*
 * Holds the state behind the chat window. A ViewModelComm message tells it which user or role to
 * talk to. It then sends typed text through the chat data layer and reloads the conversation. The
 * constructor subscribes to the default Messenger, and each message received sets the target id
 * and kind, fetches the customer id and builds a routing key from all three. SendFunction stores
 * the text under the current session and keeps the session id returned. It then rebuilds
 * MessageList from that session's rows and clears the input. If no selection message has arrived,
 * the insert uses id 0 and a null routing key.
 */
using G_Chat.Model;
using G_Chat.Properties;
using GalaSoft.MvvmLight;//ViewModelBase
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using wns_datalayer;

namespace G_Chat.ViewModel
{
    /// <summary>
    /// This class contains properties that the chat View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    /// 
    public class ChatViewModel : ViewModelBase
    {
        /// <summary>
        /// The target's id and its "U" or "R" kind, copied from the last ViewModelComm received.
        /// </summary>
        public int UserOrRoleId { get; set; }
        public string UserOrRole { get; set; }
        public string CustomerId { get; set; }
        public string RoutingKey { get; set; }
        public string CurrentText { get; set; }

        private ObservableCollection<MessageItem> MessageListCollection;
        public ObservableCollection<MessageItem> _MessageList;

        /// <summary>
        /// Starts at 0 and is overwritten by each insertChatInfo result. The next send passes that
        /// value back in.
        /// </summary>
        public long sessionId { get; set; }

        public RelayCommand<System.Windows.Window> ChatViewClose { get; private set; }
        public RelayCommand<String> SendCommand { get; private set; }

        public ObservableCollection<MessageItem> MessageList
        {
            get
            {
                return _MessageList;
            }
            set
            {
                _MessageList = MessageListCollection;
            }
        }
        

        /// <summary>
        /// Initializes a new instance of the ChatViewModel class.
        /// </summary>

        public ChatViewModel()
        {
            {
                
                /* Getting Data from Main View Model */
                Chat_datalayer obj = new Chat_datalayer("RPOS7");
                // Replaces the container's ChatViewModel registration, so the locator's next
                // ChatView lookup builds a new instance instead of returning this one.
                ViewModelLocator.UnregisterChatViewModel();
                Messenger.Default.Register<ViewModelComm>(this, (selectedMsg) =>
                {

                    UserOrRoleId = selectedMsg.id;
                    UserOrRole = selectedMsg.UserOrRole;
                    CustomerId = obj.getCustomerId();
                    RoutingKey = obj.genRoutingKey(UserOrRole, UserOrRoleId.ToString(), CustomerId);


                });

               
            }

            ChatViewClose = new RelayCommand<Window>(CloseWindow);
            SendCommand = new RelayCommand<string>(SendFunction);


            
        }

        //Function called after pressing send button
        private void SendFunction(String message)
        {
            // Empty text sends nothing and leaves the current list untouched.
            if (message.Length == 0)
            {
                return;
            }
            else
            {
                Chat_datalayer obj = new Chat_datalayer("RPOS7");
                ViewModelLocator.UnregisterChatViewModel();
                MessageListCollection = new ObservableCollection<MessageItem>();
                // The returned id replaces sessionId, so the reload below and the following send
                // both use it.
                sessionId = obj.insertChatInfo(sessionId, message, "O", UserOrRoleId.ToString(), RoutingKey);
                DataTable dt1 = obj.getChatMessageList(sessionId.ToString());
                // Column 0 becomes the message text and column 1 its status. The whole list is
                // rebuilt on every send rather than appended to.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    MessageItem item = new MessageItem();
                    item.message = dt1.Rows[i][0].ToString();
                    item.status = dt1.Rows[i][1].ToString();
                    MessageListCollection.Add(item);
                }
                _MessageList = MessageListCollection;

                // The backing field is assigned directly, so the change has to be raised by name
                // for bindings to re-read the list.
                RaisePropertyChanged("MessageList");
                
                // Clearing the text and raising its name tells bindings that CurrentText is now
                // null.
                CurrentText = null;
                RaisePropertyChanged("CurrentText");
            }

        }


        /// <summary>
        /// Opens a new MainWindow before closing the given one. A null argument does nothing.
        /// </summary>
        private void CloseWindow(Window window)
        {
            if (window != null)
            {
                MainWindow view = new MainWindow();
                view.Show();
                window.Close();
            }

        }



    }

    /// <summary>
    /// One conversation row, holding the message text and the status string read from the data
    /// layer.
    /// </summary>
    public class MessageItem
    {

        public string message { get; set; }
        public string status { get; set; }

    }

}
