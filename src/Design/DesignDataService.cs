/*
 * Hands a fixed placeholder DataItem to the callback with no error, for use when the locator
 * detects design mode.
 */
using GalaSoft.MvvmLight;
using System;
using G_Chat.Model;

namespace G_Chat.Design
{
    /// <summary>
    /// Create design time view models
    /// </summary>
    public class DesignDataService : IDataService
    {
        public void GetData(Action<DataItem, Exception> callback)
        {
            var item = new DataItem("Welcome to MVVM Light [design]");
            callback(item, null);
        }
    }
}
