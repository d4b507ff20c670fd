/*
 * Drives the start window. It loads the user and role lists, switches which list is visible and
 * announces the chosen entry to the chat view model. The constructor builds a ChatModel, which
 * queries the data layer, takes its two collections and creates the commands. UserFunction and
 * RolesFunction set ContolVariable to "U" or "R" and swap the two visibility strings. Either
 * selection command then sends a ViewModelComm over the default Messenger with the clicked id and
 * that letter, and ChatViewModel's subscription picks it up. The letter sent is whatever the last
 * list button set.
 */
using G_Chat.Model;
using G_Chat.Properties;
using GalaSoft.MvvmLight;//ViewModelBase
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.ObjectModel;
using System.Windows;



namespace G_Chat.ViewModel
{
    /// <summary>
    /// This class contains properties that the main View can data bind to.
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
    public class MainViewModel : ViewModelBase
    {
        public RelayCommand UserCommand { get; private set; }
        public RelayCommand RoleCommand { get; private set; }
        public RelayCommand<int> ListBoxBtnUserCommand { get; private set; }
        public RelayCommand<int> ListBoxBtnRoleCommand { get; private set; }
        public RelayCommand<System.Windows.Window> MainWindowClose { get; private set; }


        /// <summary>
        /// Holds "U" or "R". It starts as "U" and becomes the UserOrRole of each outgoing
        /// ViewModelComm.
        /// </summary>
        public string ContolVariable { get; private set; }
        /// <summary>
        /// Visibility is stored as strings. Exactly one of the two is "Visible" after construction
        /// and after either switch.
        /// </summary>
        public string ControlListBoxUser { get; private set; }
        public string ControlListBoxRole { get; private set; }
        public string ChatControl { get; private set; }
        public string ListBoxItemsControl { get; set; }

        private readonly IDataService _dataService;

        public ObservableCollection<ChatModelCollectionForUsers> _userObjects;
        public ObservableCollection<ChatModelCollectionForRoles> _rolesObjects;

        public ObservableCollection<ChatModelCollectionForUsers> UserObjects
        {
            get
            {
                return _userObjects;
            }
            set
            {
                // Assigning the instance already held is a no-op.
                if (_userObjects == value)
                {
                    return;
                }

                _userObjects = value;
            }
        }

        public ObservableCollection<ChatModelCollectionForRoles> RolesObjects
        {
            get
            {
                return _rolesObjects;
            }
            set
            {
                if (_rolesObjects == value)
                {
                    return;
                }

                _rolesObjects = value;
            }
        }

        /* ################################## UserBtn*/
        public void UserFunction()
        {
            // Marks users as the current kind, so later selections are sent with "U".
            ContolVariable = "U";

            ControlListBoxRole = "Hidden";
            ControlListBoxUser = "Visible";
            // The auto-properties raise nothing themselves. These calls are what make bindings
            // pick up the swapped visibility.
            RaisePropertyChanged("ControlListBoxUser");
            RaisePropertyChanged("ControlListBoxRole");
                       
        }

        /* ################################### RoleBtn*/
        public void RolesFunction()
        {
            // Marks roles as the current kind, so later selections are sent with "R".
            ContolVariable = "R";
            
            ControlListBoxRole = "Visible";
            ControlListBoxUser = "Hidden";
            RaisePropertyChanged("ControlListBoxUser");
            RaisePropertyChanged("ControlListBoxRole");
            
        }

        /* ################################## ListBox data selection for User*/
        public void ListBoxUserSelectionFunction(int userid)
        {
            // The default Messenger delivers this only to recipients already registered for
            // ViewModelComm. If no ChatViewModel exists yet, the selection reaches no one.
            ViewModelComm connection = new ViewModelComm() { id = userid, UserOrRole = ContolVariable};
            Messenger.Default.Send<ViewModelComm>(connection);
            
        }

        /* ################################### ListBox data selection for Roles*/
        public void ListBoxRoleSelectionFunction(int roleid)
        {
            // Same as the user case. The id is paired with whatever letter ContolVariable
            // currently holds.
            ViewModelComm connection = new ViewModelComm() { id = roleid, UserOrRole = ContolVariable };
            Messenger.Default.Send<ViewModelComm>(connection);
            
        }

        /// <summary>
        /// Generate Instances of ChatModel
        /// </summary>

        ChatModel obj;
        
        /// <summary>
        /// Initializes a new instance of the MainViewModel class.
        /// </summary>
        public MainViewModel(IDataService dataService)
        {
            // Building the ChatModel runs its data-layer queries, so constructing this view model
            // does database work.
            _dataService = dataService;
            /* Generating instance of ChatModel*/
            obj = new ChatModel();
            /* Default Variable for maintaining View states*/
            ContolVariable = "U";
            /* Copying data of ChatModel*/
            _userObjects = obj.SendToViewModelOfUserCollection;
            // Both fields reference the very collections the model filled, not copies.
            _rolesObjects = obj.SendToViewModelOfRoleCollection;

            /* Default Control Settings*/
            ControlListBoxRole = "Hidden";
            ControlListBoxUser = "Visible";
            // Nothing can be subscribed to PropertyChanged while the constructor runs, so the
            // initial values reach the view when its bindings first read them.
            RaisePropertyChanged("ControlListBoxUser");
            RaisePropertyChanged("ControlListBoxRole");
            /* Bindding Command Handles*/
            UserCommand = new RelayCommand(UserFunction);
            RoleCommand = new RelayCommand(RolesFunction);
            // The list commands take the clicked item's integer id as their parameter.
            ListBoxBtnUserCommand = new RelayCommand<Int32>(ListBoxUserSelectionFunction);
            ListBoxBtnRoleCommand = new RelayCommand<Int32>(ListBoxRoleSelectionFunction);
            MainWindowClose = new RelayCommand<Window>(CloseWindow);

        }

        /// <summary>
        /// Re-registers MainViewModel, so the next Main lookup creates a fresh instance. It then
        /// closes the given window, and a null argument does nothing.
        /// </summary>
        void CloseWindow(Window window)
        {
            if (window != null)
            {
                ViewModelLocator.UnregisterViewModel();
                window.Close();
            }           
            
        }

        /// <summary>
        /// Adds nothing beyond the base class cleanup.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();
        }

    }

    /// <summary>
    /// The message sent from the start window's view model to ChatViewModel. It carries the
    /// selected id and "U" or "R" for user or role.
    /// </summary>
    public class ViewModelComm
    {
        public int id { get; set; }
        public string UserOrRole { get; set; }


    }
}
