using System.Windows;

namespace Mesa4_BIOSUpdater
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        // Called by App each time a later copy is launched.
        public void BringToForeground()
        {
            // A minimized window would stay on the taskbar after Activate.
            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }

            Activate();
            // Windows may only flash the taskbar button for Activate, since another process had
            // the foreground; briefly topmost lifts the window above the others all the same.
            Topmost = true;
            Topmost = false;
            Focus();
        }
    }
}
