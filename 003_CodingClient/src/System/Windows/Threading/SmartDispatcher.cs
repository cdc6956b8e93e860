namespace System.Windows.Threading
{
    /// <summary>
    /// Runs an action on the UI thread from any thread: at once when called on the UI thread,
    /// otherwise queued on the UI thread's dispatcher, in which case it runs after BeginInvoke
    /// returns.
    /// </summary>
    public static class SmartDispatcher
    {
        public static void BeginInvoke(Action action)
        {
            Dispatcher dispatcher = Deployment.Current.Dispatcher;
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.BeginInvoke(action);
            }
        }
    }
}
