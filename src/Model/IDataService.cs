using System;

namespace G_Chat.Model
{
    /// <summary>
    /// Create design time and run-time view services.
    /// </summary>
    public interface IDataService
    {
        /// <summary>
        /// Callers should check the exception argument before using the item.
        /// </summary>
        void GetData(Action<DataItem, Exception> callback);
    }
}
