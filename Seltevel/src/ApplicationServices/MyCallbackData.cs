/*
 * Bundles an ExecuteInApplicationContextCallback with the object meant as its argument, so both
 * can be carried as one value until the callback runs.
 */
using Teigha.Runtime;

namespace Seltevel.ApplicationServices
{
    //
    // Shared class for callbacks
    //

    public delegate void ExecuteInApplicationContextCallback(object param);

    class MyCallbackData
    {
        public ExecuteInApplicationContextCallback deleg;
        public object userData;


        /// <summary>
        /// Stores both arguments as given, with no null check on either.
        /// </summary>
        public MyCallbackData(ExecuteInApplicationContextCallback callback, object data)
        {
            deleg = callback;
            userData = data;
        }
    }
}
