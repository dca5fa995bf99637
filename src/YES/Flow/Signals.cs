/*
 * The signal kinds and payloads that flow between the manager, windows and panels, and the call
 * that posts an action onto the manager's thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using YES.Data;

namespace YES.Flow
{
    public enum ActionSignals
    {
        DailyBeginning, MarketReady, Tick, UpdateUI, AddOrder, NewQuote, Order, OrderReply, BetaHedgeReload,
        Session_Refresh, SubscribeSEC, SymbolChanged, DisplayFavoriteItem, ValueChanged
    }

    public enum DataSignals { CandleDataUpdated, TickDataOnly }

    /// <summary>
    /// QuoteSignal.Fields lists which of these changed; Subscriber sends all of them.
    /// </summary>
    public enum QuoteFields { Price, Reference, RisingF, Open, High, Low, Settlement }

    public delegate void ActionEventDelegate(ActionSignal e);

    public delegate void DataEventDelegate(DataSignal e);

    public delegate void QuoteEventDelegate(QuoteSignal e);

    public class ActionSignal
    {
        public ActionSignals Action;
        /// <summary>
        /// Source varies by action: for example a list of securities for ValueChanged, or an order
        /// for OrderReply.
        /// </summary>
        public object Source;
    }

    public class DataSignal
    {
        public DataSignals Data;
        public object Source;
    }

    public class QuoteSignal
    {
        public SECItem Source;
        public List<QuoteFields> Fields = new List<QuoteFields>();
    }

    /// <summary>Hands an action to every part of the program on the user interface thread.</summary>
    public static class SignalControl
    {
        public static void QueueAction(ActionSignals action, object data, Form sender)
        {
            var signal = new ActionSignal { Action = action, Source = data };
            // BeginInvoke returns at once, and the action is raised later on the thread that owns
            // the manager's handle; this needs that handle to exist, which CreateMainForm
            // provides.
            Manager.Instance.BeginInvoke(new MethodInvoker(() => Manager.RaiseAction(signal)));
        }
    }
}
