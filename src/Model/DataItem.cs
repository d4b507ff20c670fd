using System;

namespace G_Chat.Model
{
    /// <summary>
    /// A sample data item class that contains only
    /// a title.
    /// </summary>
    public class DataItem
    {
        /// <summary>
        /// Gets or sets the item's title.
        /// </summary>
        public string Title { get; private set; }

        public DataItem(string title)
        {
            // Title is set only here, because its setter is private.
            Title = title;
        }
    }

    /// <summary>
    /// A base implementation for a data service, that
    /// is meant to be overriden either in design mode
    /// or at runtime.
    /// </summary>
    public class DataService : IDataService
    {
        public void GetData(Action<DataItem, Exception> callback)
        {
            var item = new DataItem("Welcome to MVVM Light");
            // The callback runs before GetData returns; a null exception signals success.
            callback(item, null);
        }
    }
}
