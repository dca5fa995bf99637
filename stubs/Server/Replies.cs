// Stand-in for the broker's server protocol (Obbera.Server): the pack kinds, client types and the
// reply records the program reads, with the fields its callers read.
using System;
using System.Data;

namespace Obbera.Server
{
    public enum PackKind { TSKey }

    public enum ClientType { Default, Windows, YES }
}

namespace Obbera.Server.RB4
{
    public class R_Result
    {
        public string ResultID;
        public string ResultMessage;
    }

    public class R_WebChangeURL : R_Result { public string WebChangeURl; }

    public class R_StatementWebURL : R_Result { public string StatementWebURL; }

    public class R_TotalAssetsPlatformChangeURL : R_Result { public string TotalAssetsPlatformChangeURL; }

    public class InputActivities_S
    {
        public string Function;
        public DateTime Date;
    }

    public class R_GetActivities_S_1809 : R_Result
    {
        public string Function, NotificationAction, Title, URL;
    }

    public class ApproveDayTradeAccountItem { public string Broker, Account; }

    public class R_GetApproveDayTradeAccount : R_Result
    {
        public int ApprovCount;
        public ApproveDayTradeAccountItem[] Items = new ApproveDayTradeAccountItem[0];
    }

    public class SmartTradeOffsetReplyItem { public string Broker, Account, IsOffset; }

    public class R_SmartTradeOffsetReply_S : R_Result { public SmartTradeOffsetReplyItem[] items = new SmartTradeOffsetReplyItem[0]; }

    public enum StatementType { Month }

    public class R_UserLogOnItem_1303 { public string Market, Broker, Account; }

    public class StatementItems_1303 { public string[] Market, BrokerAccount, Date; }

    public class StatementInformation_1303
    {
        public StatementType[] Type = new StatementType[0];
        public StatementItems_1303[] Items = new StatementItems_1303[0];
    }

    public class R_GetStatementStatus_1303 : R_Result
    {
        public R_UserLogOnItem_1303[] Items = new R_UserLogOnItem_1303[0];
        public StatementInformation_1303 Information = new StatementInformation_1303();
    }

    public class R_ResultDataSet : R_Result { public DataSet Data; }

    public class PositionItem_F { public string Mode, Commodity, Month, NetLotsBuy, NetLotSell, StrikePrice, CP; }

    public class R_GetPosition_F : R_Result { public PositionItem_F[] Items = new PositionItem_F[0]; }
}
