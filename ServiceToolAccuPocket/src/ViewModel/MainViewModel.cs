/*
 * Runs the connection to the device over a COM port through AccuPTalk. Once connected, a
 * background task requests every TagEnum tag in a timed loop. Received tags and log books are
 * posted to the dispatcher of the thread that built this object. There, LogTag records each tag in
 * the static export object, followed by the AccuPocket and Error view models. Commands send single
 * tags back to the device. Connect sets IsConnected before starting the loop, and disconnect
 * clears it, which ends the loop.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using AccuPocketCom;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace ServiceToolAccuPocket.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// This is static, so it is shared with the window's export. Each connect replaces it with
        /// a new instance.
        /// </summary>
        public static Export.AccuPocket AccuPocket { get; set; }
        private AccuPTalk Apt { get; set; }
        
        public bool IsDisconnected
        {
            get { return !IsConnected; }
        }
        
        private bool _isConnected;
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                // Both names are raised because IsDisconnected is derived from this value. Without
                // the second, bindings to IsDisconnected would go stale.
                _isConnected = value;
                RaisePropertyChanged("IsConnected");
                RaisePropertyChanged("IsDisconnected");
            }
        }

        public string[] ComPorts
        {
            // The port list is queried again on every read, so it reflects ports present at that
            // moment.
            get { return AccuPTalk.GetPortNames(); }
        }
        
        public string SelectedComPort { get; set; }

        public double[] RefreshTimes
        {
            get
            {
                // The choices are in seconds. Each read returns a new array.
                return new double[]{0.5, 1, 2, 10};
            }
        }

        /// <summary>
        /// The loop reads this once per cycle, so a change takes effect after the current sleep.
        /// </summary>
        public double RefreshTime { get; set; }

        public string Title
        {
            get { return "Service Tool AccuPocket v" + Version; }
        }

        public string Version
        {
            get
            {
                var ver = Assembly.GetExecutingAssembly().GetName().Version;
                return ver.ToString(3);
            }
        }

        public delegate void TagReceivedEvent(RXTag tag);

        public TagReceivedEvent NewTagReceived { get; set; }
        
        public delegate void LogBookReceivedEvent(RXLogBook logBook);

        public LogBookReceivedEvent LogBookReceived { get; set; }

        private Dispatcher dispatcher;
        
        public MainViewModel()
        {
            // AptOnDataReceived posts to this dispatcher, so handlers run on the thread that
            // constructed this object.
            dispatcher = Dispatcher.CurrentDispatcher;
            RefreshTime = 1f;
            NewTagReceived += LogTag;
            // An empty handler keeps the delegate non-null, since BeginInvoke throws on a null
            // method.
            LogBookReceived += (logbook) => { };

            var locator = new ViewModelLocator();
            // Handlers run in the order they are added: LogTag first, then the AccuPocket view
            // model, then the Error view model. The locator resolves shared container instances.
            NewTagReceived += locator.AccuPocket.NewTag;
            NewTagReceived += locator.Error.NewTag;
        }

        /// <summary>
        /// The background refresh loop reads this flag to skip its requests.
        /// </summary>
        public bool logdataRequested = false;
        
        public void LogTag(RXTag tag)
        {
            // Tags arriving before the first connect have no export object and are ignored.
            if (AccuPocket == null)
                return;

            switch ((TagEnum) tag.Number)
            {
                case TagEnum.DatamatrixPowersource:
                    // Each byte becomes the char with the same code, e.g. {0x41, 0x42} gives "AB".
                    if (tag.Value != null)
                    {
                        AccuPocket.RefreshInformation(new Export.Information(tag.Number, tag.Name,
                            new string(((byte[]) tag.Value).Select(v => (char) v).ToArray())));
                    }
                    else
                    {
                        // With no value, a string holding one NUL character is recorded.
                        AccuPocket.RefreshInformation(new Export.Information(tag.Number, tag.Name,
                            new string(new byte[] {0}.Select(v => (char) v).ToArray())));
                    }
                    break;
                case TagEnum.DatamatrixUI:
                    // A missing value is recorded as a single NUL character, as in the power-source
                    // case.
                    AccuPocket.RefreshInformation(new Export.Information(tag.Number, tag.Name,
                        new string(((byte[]) tag.Value ?? new byte[] {0}).Select(v => (char) v).ToArray())));
                    break;
                default:
                    // All other tags are recorded through the RXTag-based constructor.
                    AccuPocket.RefreshInformation(new Export.Information(tag));
                    break;
            }
        }
        
        public ICommand ComPortConnectCommand
        {
            get
            {
                // The command can run only with a chosen port while no connection is open.
                return new RelayCommand<string>(port =>
                {
                    try
                    {
                        // The export is created before the link, so the first tags land in the new
                        // object.
                        AccuPocket = new Export.AccuPocket();
                        // The link of an earlier connection, paused at disconnect, is released.
                        if (Apt != null)
                            Apt.Dispose();
                        // The handler is attached and IsConnected set before RefreshTags. The
                        // loop's condition checks both IsConnected and this Apt, so both must be
                        // in place when it starts.
                        Apt = new AccuPTalk(port);
                        Apt.DataReceived += AptOnDataReceived;
                        IsConnected = true;
                        RefreshTags();
                    }
                    catch (Exception e)
                    {
                        // Any exception in the block shows the port-busy message. If it happens
                        // before IsConnected is set, the state stays disconnected.
                        ShowOpenError(port);
                    }
                }, port => port != null && IsDisconnected);
            }
        }

        /// <summary>
        /// Apart from the connect command, so that its code needs the WPF assemblies only once a port
        /// fails to open.
        /// </summary>
        static void ShowOpenError(string port)
        {
            MessageBox.Show("Please check if " + port + " is already used by another program!\nPlease close the other program and try again.", "Error opening " + port, MessageBoxButton.OK, MessageBoxImage.Error); 
        }
        
        public ICommand ComPortDisconnectCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The handler is detached first so data still arriving is not forwarded.
                    // Clearing IsConnected ends the refresh loop at its next check. The link is
                    // only paused, and the next connect disposes it.
                    Apt.DataReceived -= AptOnDataReceived;
                    IsConnected = false;
                    Apt.PauseComPort();
                });
            }
        }

        public ICommand FanStateChangedCommand
        {
            get
            {
                return new RelayCommand<int>(state =>
                {
                    // The state goes to AccuPTalk.SendTag as a boxed int. The bool commands below
                    // box a bool instead.
                    SendTag((int)TagEnum.FanState, state);
                });
            }
        }

        public ICommand ValueStateChangedCommand
        {
            get
            {
                return new RelayCommand<int>(state =>
                {
                    SendTag((int)TagEnum.ValveState, state);
                });
            }
        }

        public ICommand UITestCheckedCommand
        {
            get
            {
                return new RelayCommand<bool>(state =>
                {
                    SendTag((int) TagEnum.UITest, state);
                });
            }
        }
        
        public ICommand SetDummyErrorCommand
        {
            get
            {
                return new RelayCommand<bool>(state =>
                {
                    SendTag((int) TagEnum.SetDummyError, state);
                });
            }
        }
        
        public ICommand SetFactoryDefaultCommand
        {
            get
            {
                return new RelayCommand<bool>(state =>
                {
                    SendTag((int) TagEnum.SetFactoryDefault, state);
                });
            }
        }

        private void AptOnDataReceived(object sender, object message)
        {
            // Tags without error, and log books of any status, are forwarded; everything else is
            // dropped. Normal is BeginInvoke's default priority; the overload that names it is also
            // implemented by Mono's dispatcher.
            if (message is RXTag && ((RXTag) message).Status == RXTag.TagStatus.TAG_ERROR_NO)
            {
                // BeginInvoke queues the delegate and returns at once, so the receiving side never
                // waits for the handlers.
                dispatcher.BeginInvoke(DispatcherPriority.Normal, NewTagReceived, message);
            }
            else if (message is RXLogBook)
            {
                dispatcher.BeginInvoke(DispatcherPriority.Normal, LogBookReceived, message);
            }
        }

        /// <summary>
        /// Background loop: requests every TagEnum value once per cycle, then waits RefreshTime
        /// seconds, e.g. 0.5 gives 500 ms. It ends at disconnect, or when a new connection has
        /// replaced its link while it slept.
        /// </summary>
        private void RefreshTags()
        {
            AccuPTalk link = Apt;
            Task.Factory.StartNew(() =>
            {
                while (IsConnected && Apt == link)
                {
                    // While log data is requested the loop skips the requests but still sleeps,
                    // so it does not spin until the flag clears or the link closes.
                    if (logdataRequested == false)
                    {
                        // With 45 members, each cycle sends 45 requests.
                        var values = Enum.GetValues(typeof (TagEnum));
                        foreach (var nb in values)
                        {
                            Apt.RequestTag((int) nb);
                        }
                    }
                    // RefreshTime 2 gives 2000 ms. The cast truncates any fraction of a
                    // millisecond.
                    Thread.Sleep((int) (RefreshTime*1000));
                }
            });
        }

        void SendTag(int tagNr, object value)
        {
            // This assumes a link exists. Apt stays null until the first connect, and after a
            // disconnect it still holds the paused link.
            Apt.SendTag(tagNr, value);
        }

        public void GetLogBookBlock(int block)
        {
            // Without any connection so far, no request is sent.
            if (Apt == null)
                return;
            Apt.RequestLogBook();
        }

        #region Cleanup

        /// <summary>
        /// Disposes the current link, if any. It is reached through ViewModelLocator.Cleanup.
        /// </summary>
        public override void Cleanup()
        {
            if (Apt != null)
                Apt.Dispose();
        }

        #endregion
    }
}
