/*
 * Sends one line on a background task and measures the round trip into MAINCNT.AccessTimer. Lines
 * whose transmit text is empty are skipped. Mode is not changed, so MAINCNT relies on the stored
 * Sending task to hold off other sends in the meantime.
 */
using SetDataFunction;
using System;
using System.Threading.Tasks;

namespace MainCntFunction
{
    public class OneLineClass
    {
        private QueryPerfCounter AccessTimer;

        public OneLineClass()
        {
            AccessTimer = new QueryPerfCounter();
        }

        public void Send(int LINE)
        {
            // An empty line starts no task, so Sending keeps its previous task.
            if (SETDATA.Lines[LINE].TxData.Text != "")
            {
                Action action = new Action(() =>
                {
                    AccessTimer.Start();
                    int STS = MAINCNT.Send(LINE);
                    // The access time is published only for RXEND or TIMEOUT; other statuses leave
                    // the previous value.
                    if ((STS == ComPortFunction.COMPORT.RXEND) || (STS == ComPortFunction.COMPORT.TIMEOUT))
                    {
                        MAINCNT.AccessTimer = AccessTimer.Duration();
                    }
                });
                MAINCNT.Sending = Task.Run(action);
            }
        }
    }
}
