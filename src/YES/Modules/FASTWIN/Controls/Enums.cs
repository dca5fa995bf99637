/*
 * Declares two enums whose members carry explicit integer values starting at zero.
 */
namespace YES.Modules.FASTWIN.Controls
{
    public enum InventoryType
    {
        現貨 = 0,
        融資 = 1,
        融券 = 2,
    }

    public enum VisibleWhatPrice
    {
        Price = 0,
        BidPrice = 1,
        AskPrice = 2,
    }

}
