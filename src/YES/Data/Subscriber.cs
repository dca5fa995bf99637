/*
 * Keeps a map from each security to the objects that follow its quotes and pulls fresh quotes from
 * the quote server. Quotes are pulled when a security is first subscribed and on each Tick action.
 * Each quote is written into the security, then sent to its BaseControl owners, and one
 * ValueChanged action covers the whole batch. The map is shared with the Tick handler, so every
 * access to it is under its lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using YES.Flow;

namespace YES.Data
{
    /// <summary>
    /// Quote subscriptions. A subscribed security's quote arrives from the quote server when it is subscribed and
    /// at every Tick after; it goes to the owners' QuoteEvent (a disposed owner's subscription ends), then
    /// ValueChanged goes to the open windows.
    /// </summary>
    public static class Subscriber
    {
        static readonly Dictionary<SECItem, List<object>> owners = new Dictionary<SECItem, List<object>>();

        static Subscriber()
        {
            // The static constructor hooks Tick once, on first use of the class; securities are
            // copied under the lock so the server call runs outside it.
            Manager.ActionEvent += e =>
            {
                if (e.Action != ActionSignals.Tick)
                    return;
                List<SECItem> items;
                lock (owners) items = owners.Keys.ToList();
                Arrive(items);
            };
        }

        public static void Subscribe(SECItem item, DataType type, object owner)
        {
            if (item == null)
                return;
            lock (owners)
            {
                if (!owners.TryGetValue(item, out var list))
                    owners[item] = list = new List<object>();
                // Subscribing the same owner twice leaves one entry, so a single Unsubscribe ends
                // it.
                if (!list.Contains(owner))
                    list.Add(owner);
            }
            // An owner control reached off its UI thread gets no immediate quote and waits for the
            // next Tick instead; any other owner gets one at once.
            if (!(owner is Control control && control.InvokeRequired))
                Arrive(new List<SECItem> { item });
        }

        /// <summary>Ends the owner's subscription.</summary>
        public static void Unsubscribe(SECItem item, DataType type, object owner, bool all)
        {
            lock (owners)
                if (item != null && owners.TryGetValue(item, out var list))
                {
                    list.Remove(owner);
                    // Dropping the empty entry removes the security from the next Tick's batch.
                    if (list.Count == 0)
                        owners.Remove(item);
                }
        }

        static void Arrive(List<SECItem> items)
        {
            // An empty batch makes no server call and raises no ValueChanged.
            if (items.Count == 0)
                return;
            // Quote rows are keyed by symbol; a security the server returned no row for is
            // skipped.
            var rows = Stubs.QuoteServer.Quotes(items.Select(i => i.Symbol)).Rows.Cast<DataRow>().ToDictionary(r => (string)r["Symbol"]);
            foreach (var item in items.Where(i => rows.ContainsKey(i.Symbol)))
            {
                MarketData.Quote(item, rows[item.Symbol]);
                // Every signal lists all QuoteFields, since the whole quote is replaced.
                var signal = new QuoteSignal { Source = item, Fields = Enum.GetValues(typeof(QuoteFields)).Cast<QuoteFields>().ToList() };
                var list = new List<object>();
                lock (owners)
                    if (owners.TryGetValue(item, out var found))
                    {
                        // Disposed controls are pruned here, which ends their subscriptions
                        // without an explicit Unsubscribe.
                        found.RemoveAll(o => o is Control closed && closed.IsDisposed);
                        list.AddRange(found);
                    }
                // Only BaseControl owners get QuoteEvent; other owners such as DetailItem react to
                // the ValueChanged below.
                foreach (var control in list.OfType<BaseControl>())
                    control.RaiseQuote(signal);
            }
            // Source is the whole batch, skipped securities included, so listeners test whether it
            // contains their own security.
            Manager.RaiseAction(new ActionSignal { Action = ActionSignals.ValueChanged, Source = items });
        }
    }
}
