using AccuPocketCom;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;

namespace ServiceToolAccuPocket.ViewModel
{
    public class LogViewModel : ViewModelBase
    {
        string _logBookStatus;
        int nextBlock;

        public Action<int> GetBlock { get; set; }

        public string LogBookStatus
        {
            get
            {
                return _logBookStatus;
            }
            set
            {
                _logBookStatus = value;
                RaisePropertyChanged("LogBookStatus");
            }
        }

        public ObservableCollection<LogBookEntry> LogBookEntries { get; set; }

        public LogViewModel()
        {
            // A do-nothing default so block requests before the owner sets GetBlock cause no null
            // call.
            GetBlock = (int block) => { };
            LogBookEntries = new ObservableCollection<LogBookEntry>();
        }

        /// <summary>
        /// A new command is created on every read.
        /// </summary>
        public System.Windows.Input.ICommand RefreshCommand => new RelayCommand(OnRefreshCommand);

        void OnRefreshCommand()
        {
            Refresh();
        }

        /// <summary>
        /// A busy block is requested again, any other non-success status ends the read and is
        /// shown, and a successful block is added and the next one requested. A reply for a block
        /// that is already listed, such as a second answer to a repeated request, is dropped.
        /// </summary>
        public void LogBookReceived(RXLogBook logBook)
        {
            if (logBook.BlockNumber < nextBlock)
            {
                return;
            }
            if (logBook.Status == RXLogBook.LogBookStatus.LOGBOOK_ERROR_BUSY)
            {
                this.GetBlock(logBook.BlockNumber);
            }
            else if (logBook.Status != RXLogBook.LogBookStatus.LOGBOOK_ERROR_NO)
            {
                LogBookStatus = logBook.Status.ToString();
            }
            else
            {
                foreach (LogBookEntry entry in logBook.Entrys)
                {
                    LogBookEntries.Add(entry);
                }
                nextBlock = logBook.BlockNumber + 1;
                // Blocks run from 0 to 92, so reading stops after LogBook.MaxBlocks (93) blocks.
                if (nextBlock < LogBook.MaxBlocks)
                {
                    this.GetBlock(nextBlock);
                }
            }
        }

        /// <summary>
        /// Clearing first keeps entries from an earlier read out of the new list; the read always
        /// starts again at block 0.
        /// </summary>
        public void Refresh()
        {
            LogBookStatus = null;
            LogBookEntries.Clear();
            nextBlock = 0;
            this.GetBlock(0);
        }
    }
}
