/*
 * Keeps the latest error-counter tag and a readable list of active errors taken from incoming
 * tags, and raises property-change notices so bound views update.
 */
using AccuPocketCom;
using GalaSoft.MvvmLight;
using System.Linq;

namespace ServiceToolAccuPocket.ViewModel
{
    public class ErrorViewModel: ViewModelBase
    {
        public RXTag AccuErrorcounters { get; set; }

        public string[] ActiveErrors { get; set; }

        int[] AllErrors { get; set; }

        public void NewTag(RXTag tag)
        {
            switch((TagEnum)tag.Number)
            {
                case TagEnum.AccuErrorcounters:
                    {
                        this.AccuErrorcounters = tag;
                        RaisePropertyChanged("AccuErrorcounters");
                    }
                    break;
                case TagEnum.ActiveErrors:
                    {
                        // The first byte is a count of valid entries, and the remaining bytes are
                        // error codes, each shown as code and text. For example, bytes 2,5,7,0
                        // give three strings, and the loop below sets index 2 to null.
                        this.ActiveErrors = (tag.Value as byte[]).Skip(1).Select(e => string.Format("{0} - {1}", e, ErrorDb.GetErrorText(e))).ToArray();
                        this.AllErrors = (tag.Value as byte[]).Select(e => (int)e).ToArray();
                        for(int i= this.AllErrors[0]; i<ActiveErrors.Length; i++)
                        {
                            this.ActiveErrors[i] = null;
                        }
                        RaisePropertyChanged("ActiveErrors");
                    }
                    break;
            }
        }
    }
}
