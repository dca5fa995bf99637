using System;
using System.Windows.Forms;

namespace YES.Trade
{
    public static class TradeCenter
    {
        public static readonly TimeSpan T1315 = new TimeSpan(13, 15, 0), T1329 = new TimeSpan(13, 29, 0);

        /// <summary>Signs a text with the customer's certificate; empty when it is not signed.</summary>
        public static string SignMessage(string text, string caNumber, string uid, Form owner, bool detached, bool withTime) =>
            Stubs.CertificateSigner.Sign(text, caNumber, uid);

        /// <summary>Signs an order with the account's certificate; false when it is not signed.</summary>
        public static bool SignOrder(ref OrderListObject order, AccountData account, Form owner)
        {
            order.Signature = SignMessage(order.SignedText, account?.CANumber, account?.UID, owner, false, false);
            return order.Signature.Length > 0;
        }
    }
}
