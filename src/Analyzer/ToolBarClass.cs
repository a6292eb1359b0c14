/*
 * Tool strip that creates seven items and adds them in order, which fixes their left-to-right
 * order on the strip. Its public fields let the form wire up item events. TimeEv passes each timer
 * tick to five items, while Clear and Close get none.
 */
using System.Windows.Forms;

namespace Analyzer
{
    public class ToolBarClass : ToolStrip
    {
        public SendClass Send;
        public RepeatClass Repeat;
        public LoggingClass Logging;
        public ScrollSwClass ScrollSw;
        public BinAscClass BinAsc;
        public ClearClass Clear;
        public CloseClass Close;

        public ToolBarClass()
        {
            Name = "ToolBar";
            Text = "ToorBar";
            Send = new SendClass();
            Items.Add(Send);
            Repeat = new RepeatClass();
            Items.Add(Repeat);
            Logging = new LoggingClass();
            Items.Add(Logging);
            ScrollSw = new ScrollSwClass();
            Items.Add(ScrollSw);
            BinAsc = new BinAscClass();
            Items.Add(BinAsc);
            Clear = new ClearClass();
            Items.Add(Clear);
            Close = new CloseClass();
            Items.Add(Close);
        }

        public void TimeEv()
        {
            Send.TimeEv();
            Repeat.TimeEv();
            Logging.TimeEv();
            ScrollSw.TimeEv();
            BinAsc.TimeEv();
        }
    }
}
