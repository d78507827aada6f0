/*
 * A WPF window that runs command-line tools for each button and digit key. Each transaction
 * handler passes a fixed argument string to loadparm.exe through a hidden cmd.exe and blocks until
 * it exits, and most then open a visible console that shows file p and pauses. KeyButton sends the
 * digits 1 to 9, from the top row or the numpad, to the same handlers as the buttons. Other
 * handlers register or unregister two DLLs with regsvr32, or open pinpad.ini.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LoadTest
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys other than 1 to 9 do nothing. Passing e to the click handlers works because
        /// KeyEventArgs derives from RoutedEventArgs.
        /// </summary>
        private void KeyButton(object sender, KeyEventArgs e)
        {
            switch(e.Key)
            {
                case Key.NumPad1:
                case Key.D1:
                    CloseBatch_Click(sender, e);
                    break;
                case Key.NumPad2:
                case Key.D2:
                    TestConection_Click(sender, e);
                    break;
                case Key.NumPad3:
                case Key.D3:
                    Purchase_Click(sender, e);
                    break;
                case Key.NumPad4:
                case Key.D4: 
                    Cancel_Click(sender, e);
                    break;
                case Key.NumPad5:
                case Key.D5:
                    Help_Click(sender, e);
                    break;
                case Key.NumPad6:
                case Key.D6:
                    Regdll_Click(sender, e);
                    break;
                case Key.NumPad7:
                case Key.D7:
                    UnRegDll_Click(sender, e);
                    break;
                case Key.NumPad8:
                case Key.D8:
                    PrintUposMenu_Click(sender, e);
                    break;
                case Key.NumPad9:
                case Key.D9:
                    PinPadIni_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// s is appended unquoted after a space, so cmd splits it at spaces: "1 100" gives
        /// loadparm.exe two arguments. WaitForExit blocks the UI thread until the tool finishes.
        /// </summary>
        private void ProccessStart(string s)
        {
            ProcessStartInfo cmdsi = new ProcessStartInfo();
            Process cmd = new Process();
            cmdsi.FileName = "cmd.exe";
            cmdsi.Arguments = "/C loadparm.exe " + s;
            // CreateNoWindow only takes effect when UseShellExecute is false.
            cmdsi.UseShellExecute = false;
            cmdsi.CreateNoWindow= true;
            cmd.StartInfo = cmdsi;
            cmd.Start();
            cmd.WaitForExit();
            cmd.Dispose();
        }

        private void CloseBatch_Click(object sender, RoutedEventArgs e)
        {
            ProccessStart("7");
            // This runs only after ProccessStart returns, so the console opens once loadparm.exe
            // has exited. It is not awaited, so the window stays responsive while pause waits for
            // a key. Dispose frees the handle without ending the process.
            Process.Start("cmd.exe", "/C color F0 && type p && pause").Dispose();
        }

        private void TestConection_Click(object sender, RoutedEventArgs e)
        {
            ProccessStart("47 2");
            Process.Start("cmd.exe", "/C color F0 && type p && pause").Dispose();
        }

        private void Purchase_Click(object sender, RoutedEventArgs e)
        {
            ProccessStart("1 100");
            Process.Start("cmd.exe", "/C color F0 && type p && pause").Dispose();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            ProccessStart("8 100");
            Process.Start("cmd.exe", "/C color F0 && type p && pause").Dispose();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            ProccessStart("36");
            Process.Start("cmd.exe", "/C color F0 && type p && pause").Dispose();
        }

        private void Regdll_Click(object sender, RoutedEventArgs e)
        {
            ProcessStartInfo cmdsi = new ProcessStartInfo();
            Process cmd = new Process();
            cmdsi.FileName = "cmd.exe";
            // One regsvr32 call handles both DLLs. The cmd window is hidden, but regsvr32 still
            // shows its own result dialogs because /s is not given.
            cmdsi.Arguments = "/C regsvr32 sbrf.dll sbrfcom.dll";
            cmdsi.UseShellExecute = false;
            cmdsi.CreateNoWindow = true;
            cmd.StartInfo = cmdsi;
            cmd.Start();
            cmd.WaitForExit();
            cmd.Dispose();
        }

        private void UnRegDll_Click(object sender, RoutedEventArgs e)
        {
            ProcessStartInfo cmdsi = new ProcessStartInfo();
            Process cmd = new Process();
            cmdsi.FileName = "cmd.exe";
            cmdsi.Arguments = "/C regsvr32 /u sbrf.dll sbrfcom.dll";
            cmdsi.UseShellExecute = false;
            cmdsi.CreateNoWindow = true;
            cmd.StartInfo = cmdsi;
            cmd.Start();
            cmd.WaitForExit();
            cmd.Dispose();
        }

        private void PrintUposMenu_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other loadparm handlers, this one does not open the console that shows p.
            ProccessStart("11");
        }

        private void PinPadIni_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other handlers, this one does not wait.
            Process.Start("pinpad.ini");
        }
    }
}
