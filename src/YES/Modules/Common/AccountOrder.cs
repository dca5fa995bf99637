using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using YES.Trade;

namespace YES.Modules.Common
{
    /// <summary>A list of the signed-in customer's accounts of one market.</summary>
    public class AccountOrder : ComboBox
    {
        /// <summary>The chosen account.</summary>
        [Browsable(false)]
        public AccountData account
        {
            get => SelectedItem as AccountData;
            set => SelectedItem = value;
        }

        /// <summary>The chosen account's place in the list, -1 for none.</summary>
        [Browsable(false)]
        public int Index
        {
            get => SelectedIndex;
            set => SelectedIndex = value;
        }

        /// <summary>Lists the accounts of a market ("1" securities, "2" futures, "4" foreign) and chooses the first.</summary>
        public void ChangeMarket(string market)
        {
            Items.Clear();
            Items.AddRange(AccountList.CurrentList.Where(a => a.Market == market).ToArray<object>());
            if (Items.Count > 0)
                SelectedIndex = 0;
        }
    }
}
