/*
 * Keeps one running instance: the first launch holds a named mutex and waits on a named event in
 * the background, while later launches signal that event and exit, bringing the first window
 * forward.
 */
using System;
using System.Windows;
using System.Threading;

namespace Mesa4_BIOSUpdater
{
    public partial class App : Application
    {
        const string UniqueEventName = "{5B3C5EF1-9E53-46A3-8F5A-E1C6C5B8AEB0}";
        const string UniqueMutexName = "{7E022302-8C88-4B0B-AF54-31495AF3B56E}";
        EventWaitHandle eventWaitHandle;
        volatile Mutex mutex;

        private void OnAppStartup(object sender, StartupEventArgs e)
        {
            bool isFirstInstance;
            // isFirstInstance is false when another process already created this mutex.
            mutex = new Mutex(true, UniqueMutexName, out isFirstInstance);
            eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, UniqueEventName);

            if (isFirstInstance)
            {
                Thread thread = new Thread(detectAnInstanceLaunched);
                thread.IsBackground = true;
                thread.Start();
                new MainWindow().Show();
            }
            else
            {
                eventWaitHandle.Set();
                eventWaitHandle.Dispose();
                mutex.Dispose();
                Shutdown();
            }

        }

        void detectAnInstanceLaunched()
        {
            // AutoReset means each Set from a later launch wakes this loop once.
            while (eventWaitHandle.WaitOne())
            {
                // Window calls must run on the UI thread, not this worker.
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(() => ((MainWindow)Application.Current.MainWindow).BringToForeground()));
            }
        }
    }
}
