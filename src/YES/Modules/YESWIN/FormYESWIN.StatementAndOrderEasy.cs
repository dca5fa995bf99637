/*
 * Runs the main form's electronic-document menu and the quick-order tool menus, and accepts
 * requests sent in from another process. checkStatement asks the trade service for the statement
 * status of the current UID. It keeps reminder timestamps and statement check lists in
 * Profile.Data under keys built from that UID, and sets checkStatementTimer to schedule its own
 * next run; the document menu handlers shorten that timer after the user acts. The quick-order
 * handlers share one gate: a guest or stock-account check, a risk notice, then a signed consent
 * remembered in isAcceptOrderEasySign before any order form opens. WndProc decrypts WM_COPYDATA
 * payloads and turns them into queued orders and quotes or window actions.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Obbera.Helper;
using YES.Forms;
using System.Diagnostics;
using YES.Trade;
using YES.Data;
using YES.Modules.Common.Realtime;
using YES.Flow;
using System.Drawing;
using YES.Modules.YESWIN.Order;
using YES.Modules.YESWIN.YDE;
using YES.Modules.Common.Statement;
using Quartet.Cores.Helper;
using Quartet.Cores.Muse;
using System.IO;
using System.Net;
using System.Text;
using Obbera.Server.RB4;
using Microsoft.Win32;
using System.Linq;
using System.Threading.Tasks;
using Obbera.Unportable;

namespace YES.Modules.YESWIN
{
    public sealed partial class FormYESWIN : FormMain
    {
        /// <summary>
        /// Works out the statement menu's caption, colour and item visibility, then applies them in
        /// one BeginInvoke. Every path sets checkStatementTimer (in seconds: 86400 is one day)
        /// except the UI update itself, so the caller uses that field to decide when to run this
        /// again.
        /// </summary>
        void checkStatement()
        {
            string toolStripMenuItemStatement_Text = "電子文件";
            Color toolStripMenuItemStatement_ForeColor = Color.Black;
            bool toolStripMenuItemElectronicDocumentApply_Visible;//toolStripMenuItemeElectronicDocumentApply
            bool toolStripMenuItemStatementApplyS_Visible;//toolStripMenuItemStatementApplyS
            bool toolStripMenuItemStatementApplyF_Visible;//toolStripMenuItemStatementApplyF
            string toolStripMenuItemStatementApplyS_Text;
            bool toolStripMenuItemStatementBrowse_Visible;//toolStripMenuItemStatementBrowse
            // Minutes since local midnight, e.g. 09:15 gives 9*60+15 = 555.
            int minuteOfDay = Watch.Time.Hour * 60 + Watch.Time.Minute;
            // Between 08:31 and 09:29 (510 and 570 are both excluded) the remote check is skipped.
            // Instead the next run is put off until 10:00 plus a random delay from
            // Utility.Random(3600).
            if (minuteOfDay > 510 && minuteOfDay < 570)
            {
                // (600 − minuteOfDay) minutes are turned into seconds; at 09:00 (540) this is
                // 60*60 = 3600 seconds until 10:00, plus the random delay.
                checkStatementTimer = (600 - minuteOfDay) * 60 + Utility.Random(3600);
                return;
            }
            try
            {
                bool remindToSign = false;
                bool remindToRead = false;

                // Only ApplyS and ApplyF start hidden; ApplyS's text and Browse's visibility start
                // from what the menu shows now, so they keep that state unless later steps change
                // it.
                toolStripMenuItemElectronicDocumentApply_Visible = true;
                toolStripMenuItemStatementApplyS_Visible = false;
                toolStripMenuItemStatementApplyF_Visible = false;
                toolStripMenuItemStatementApplyS_Text = this.toolStripMenuItemStatementApplyS.Text;
                toolStripMenuItemStatementBrowse_Visible = this.toolStripMenuItemStatementBrowse.Visible;

                // Any market "1" or "4" account shows the securities item with its change-address
                // caption; the loop stops at the first match.
                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    AccountData accountData = AccountList.CurrentList[i];
                    if (accountData.Market == "1" || accountData.Market == "4")
                    {
                        toolStripMenuItemStatementApplyS_Visible = true;
                        toolStripMenuItemStatementApplyS_Text = "變更電子月對帳單郵寄地址-證券/外國證券";
                        break;
                    }
                }
                // Asks only about monthly statements; the result lists items in Items and
                // delivered statements in Information.
                R_GetStatementStatus_1303 status = RemoteService.Trade.A_GetStatementStatus_1303(Conductor.Setup.Pack, AccountList.CurrentUID, AccountList.CurrentAccount.Password, true, new StatementType[] { StatementType.Month }, false);
                // Only result "00000" touches the reminders and the Browse item. Any other result
                // still applies the values gathered so far and waits a full day.
                if (status.ResultID == "00000")
                {
                    // Any returned item means something is still awaiting the consent signature.
                    if (status.Items.Length != 0)
                    {
                        remindToSign = true;
                    }

                    // Builds a fingerprint such as "1-9A00-1234567;" per item, so a change in the
                    // pending set can be spotted against the copy kept in the profile.
                    StringBuilder sb = new StringBuilder();
                    foreach (R_UserLogOnItem_1303 item in status.Items)
                    {
                        sb.AppendFormat("{0}-{1}-{2};", item.Market, item.Broker, item.Account);
                        // A pending securities item ("1" or "4") swaps the ApplyS caption to the
                        // subscribe text, overriding the caption set by the account loop; market
                        // "2" shows the futures item instead.
                        switch (item.Market)
                        {
                            case "1":
                            case "4":
                                toolStripMenuItemStatementApplyS_Visible = true;
                                toolStripMenuItemStatementApplyS_Text = "訂閱電子月對帳單-證券/外國證券";
                                break;
                            case "2":
                                toolStripMenuItemStatementApplyF_Visible = true;
                                break;
                        }
                    }

                    // Browse appears only when the counts differ; e.g. three accounts with one
                    // pending item shows it, three with three hides it.
                    if (AccountList.CurrentList.Count != status.Items.Length)
                    {
                        toolStripMenuItemStatementBrowse_Visible = true;
                    }
                    else
                    {
                        toolStripMenuItemStatementBrowse_Visible = false;
                    }

                    if (remindToSign)
                    {
                        // Both keys carry the UID, so each login has its own reminder clock and
                        // fingerprint.
                        string profileNotifyKey = string.Format("{0};StatementApplyNotify", YES.Trade.AccountList.CurrentUID);
                        string profileCheckKey = string.Format("{0};StatementApplyCheck", YES.Trade.AccountList.CurrentUID);
                        long notifyTime = Watch.Utc.Ticks;
                        var notifyOrg = Profile.Data[profileCheckKey];
                        string checkList = sb.ToString();
                        // A new or changed fingerprint restarts the reminder clock at now.
                        if ((string)notifyOrg != checkList)
                        {//表示變了或本來沒有
                            Profile.Data[profileCheckKey] = checkList;
                            Profile.Data[profileNotifyKey] = notifyTime;
                        }
                        else
                        {//都沒有變
                            // Unchanged fingerprint: reuse the stored time, or store now if none
                            // (or a non-long value) is kept.
                            notifyOrg = Profile.Data[profileNotifyKey];
                            if (notifyOrg is long)
                            {
                                notifyTime = (long)notifyOrg;
                                // After 120 days the clock is restarted, so an unchanged pending
                                // set is raised again for one more day.
                                if (Watch.Utc.Ticks - notifyTime >= TimeSpan.TicksPerDay * 120)
                                {
                                    notifyTime = Watch.Utc.Ticks;
                                    Profile.Data[profileNotifyKey] = notifyTime;
                                }
                            }
                            else
                            {
                                Profile.Data[profileNotifyKey] = notifyTime;
                            }
                        }
                        // The sign reminder shows only in the first day of its clock; e.g. a clock
                        // restarted 30 hours ago leaves remindToSign false.
                        if (Watch.Utc.Ticks - notifyTime >= TimeSpan.TicksPerDay)
                        {
                            remindToSign = false;
                        }
                    }

                    // Separate keys for the read reminder: a clock while a reminder is active and
                    // the list of statements already counted as seen.
                    string profileTimeKey = string.Format("{0};StatementBrowseNotifyTime", YES.Trade.AccountList.CurrentUID);
                    string profileListKey = string.Format("{0};StatementBrowseCheckList", YES.Trade.AccountList.CurrentUID);
                    // With no delivered statements there is nothing to read, and the stored list
                    // and clock are left as they are.
                    if (status.Information.Items.Length == 0)
                    {
                        remindToRead = false;
                    }
                    else if (Profile.Data[profileListKey] == null)
                    {
                        // No list stored yet: keep the clock, or start it now, and remind until it
                        // is a day old.
                        long notifyTime;
                        var notifyTimeObj = Profile.Data[profileTimeKey];
                        if (notifyTimeObj is long)
                        {
                            notifyTime = (long)notifyTimeObj;
                        }
                        else
                        {
                            notifyTime = Watch.Utc.Ticks;
                            Profile.Data[profileTimeKey] = Watch.Utc.Ticks;
                        }
                        if (Watch.Utc.Ticks - notifyTime < TimeSpan.TicksPerDay)
                        {
                            remindToRead = true;
                        }
                        else
                        {
                            // Once the day has passed, every monthly market "1" statement is
                            // written as "market-account-date;" into the seen list, so it stops
                            // triggering reminders.
                            var checkList = new StringBuilder();
                            for (int i = 0; i < status.Information.Type.Length; i++)
                            {
                                if (status.Information.Type[i] == StatementType.Month)
                                {
                                    var items = status.Information.Items[i];
                                    for (int x = 0; x < items.Market.Length; x++)
                                    {
                                        if (items.Market[x] == "1")
                                        {
                                            checkList.AppendFormat("{0}-{1}-{2};", items.Market[x], items.BrokerAccount[x], items.Date[x]);
                                        }
                                    }
                                }
                            }
                            Profile.Data[profileListKey] = checkList.ToString();
                            // Dropping the clock means the next unseen statement starts a fresh
                            // one-day reminder.
                            Profile.Data.Remove(profileTimeKey);
                        }
                    }
                    else
                    {
                        // A list exists, so remind only if some monthly market "1" statement is
                        // missing from it.
                        bool allListed = true;
                        string checkList = Profile.Data[profileListKey] as string;
                        for (int i = 0; i < status.Information.Type.Length; i++)
                        {
                            if (status.Information.Type[i] == StatementType.Month)
                            {
                                var items = status.Information.Items[i];
                                for (int x = 0; x < items.Market.Length; x++)
                                {
                                    if (items.Market[x] == "1")
                                    {
                                        // A plain substring test on "market-account-date"; break
                                        // leaves only the inner loop, but allListed stays false
                                        // once cleared.
                                        if (!checkList.Contains(string.Format("{0}-{1}-{2}", items.Market[x], items.BrokerAccount[x], items.Date[x])))
                                        {
                                            allListed = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // A missing statement gets the same one-day clock and snapshot handling as
                        // the first-time case.
                        if (!allListed)
                        {
                            long notifyTime;
                            var notifyTimeObj = Profile.Data[profileTimeKey];
                            if (notifyTimeObj is long)
                            {
                                notifyTime = (long)notifyTimeObj;
                            }
                            else
                            {
                                notifyTime = Watch.Utc.Ticks;
                                Profile.Data[profileTimeKey] = Watch.Utc.Ticks;
                            }
                            if (Watch.Utc.Ticks - notifyTime < TimeSpan.TicksPerDay)
                            {
                                remindToRead = true;
                            }
                            else
                            {
                                var newCheckList = new StringBuilder();
                                for (int i = 0; i < status.Information.Type.Length; i++)
                                {
                                    if (status.Information.Type[i] == StatementType.Month)
                                    {
                                        var items = status.Information.Items[i];
                                        for (int x = 0; x < items.Market.Length; x++)
                                        {
                                            if (items.Market[x] == "1")
                                            {
                                                newCheckList.AppendFormat("{0}-{1}-{2};", items.Market[x], items.BrokerAccount[x], items.Date[x]);
                                            }
                                        }
                                    }
                                }
                                Profile.Data[profileListKey] = newCheckList.ToString();
                                Profile.Data.Remove(profileTimeKey);
                            }
                        }
                    }
                }

                // The sign reminder changes both caption and colour; the read reminder only
                // recolours the default caption.
                if (remindToSign)
                {
                    toolStripMenuItemStatement_Text = "請簽署電子同意書";
                    toolStripMenuItemStatement_ForeColor = Color.Brown;
                }
                if (remindToRead)
                {
                    toolStripMenuItemStatement_ForeColor = Color.Brown;
                }

                // BeginInvoke puts the menu writes on the form's UI thread, so the remote call and
                // profile work above can run on another thread; the local copies carry the results
                // across.
                this.BeginInvoke(new Action(() =>
                {
                    Trace.WriteLine("H checkStatement InvokeRequired thread id:" + AppDomain.GetCurrentThreadId().ToString());
                    toolStripMenuItemStatement.ForeColor = toolStripMenuItemStatement_ForeColor;
                    toolStripMenuItemStatement.Text = toolStripMenuItemStatement_Text;
                    toolStripMenuItemElectronicDocumentApply.Visible = toolStripMenuItemElectronicDocumentApply_Visible;
                    toolStripMenuItemStatementApplyS.Visible = toolStripMenuItemStatementApplyS_Visible;
                    toolStripMenuItemStatementApplyF.Visible = toolStripMenuItemStatementApplyF_Visible;
                    toolStripMenuItemStatementApplyS.Text = toolStripMenuItemStatementApplyS_Text;
                    toolStripMenuItemStatementBrowse.Visible = toolStripMenuItemStatementBrowse_Visible;
                }));
                // Success, whatever the result code, schedules the next check one day later.
                checkStatementTimer = 86400;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // A failed call, e.g. a network exception, retries after 30 seconds plus a random
                // delay from Utility.Random(60).
                checkStatementTimer = 30 + Utility.Random(60);
            }
        }

        /// <summary>
        /// Opens the electronic document status for the current UID and resets the caption, keeping
        /// the brown read-statement caption if one is showing.
        /// </summary>
        private void toolStripMenuItemeElectronicDocumentApply_Click(object sender, EventArgs e)
        {
            Operator.OpenElectronicDocumentStatus(YES.Trade.AccountList.CurrentUID);
            if (this.toolStripMenuItemStatement.Text.Contains("/請讀取對帳單"))
            {
                this.toolStripMenuItemStatement.ForeColor = Color.Brown;
                this.toolStripMenuItemStatement.Text = "電子文件/請讀取對帳單";
            }
            else
            {
                this.toolStripMenuItemStatement.ForeColor = Color.Black;
                this.toolStripMenuItemStatement.Text = "電子文件";
            }
            // Ten minutes, so the menu soon reflects what the user may have just signed.
            checkStatementTimer = 600;
        }

        /// <summary>
        /// Opens the external signing page and asks for a recheck in ten minutes.
        /// </summary>
        private void toolStripMenuItemElectronicDocumentApplyFuture_Click(object sender, EventArgs e)
        {
            Windows.OpenWeb("https://www.broker.example/apisigning");
            checkStatementTimer = 600;
        }

        /// <summary>
        /// Opens the StamentBrowser form through GetBaseForm.
        /// </summary>
        private void toolStripMenuItemStatementApplyS_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(YES.Modules.Common.History.StamentBrowser));
        }

        /// <summary>
        /// Same action as the futures electronic-document item: the signing page plus a ten-minute
        /// recheck.
        /// </summary>
        private void toolStripMenuItemStatementApplyF_Click(object sender, EventArgs e)
        {
            Windows.OpenWeb("https://www.broker.example/apisigning");
            checkStatementTimer = 600;
        }

        /// <summary>
        /// Asks the trade service for a statement URL for the current account; a non-"00000" result
        /// opens nothing, and exceptions are only traced.
        /// </summary>
        private void toolStripMenuItemStatementWeb_Click(object sender, EventArgs e)
        {
            try
            {
                R_StatementWebURL reply = RemoteService.Trade.D_GetStatementWebURL_S(Conductor.Setup.Pack, YES.Trade.AccountList.CurrentUID, YES.Trade.AccountList.CurrentAccount.Password, YES.Trade.AccountList.CurrentAccount.Broker, YES.Trade.AccountList.CurrentAccount.Account);
                if (reply.ResultID == "00000")
                {
                    Windows.OpenWeb(reply.StatementWebURL);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Keeps a single FormStatementManager: a new one is created only when Instance is null,
        /// otherwise the open one is raised.
        /// </summary>
        private void toolStripMenuItemStatementBrowse_Click(object sender, EventArgs e)
        {
            if (FormStatementManager.Instance == null)
            {
                FormStatementManager form = new FormStatementManager();
                form.Show();
            }
            else
            {
                FormStatementManager.Instance.BringToFront();
            }
            // Keeps the sign caption if it is showing, otherwise resets to the plain caption, then
            // rechecks in ten minutes.
            if (this.toolStripMenuItemStatement.Text.Contains("請簽署電子同意書"))
            {
                this.toolStripMenuItemStatement.ForeColor = Color.Brown;
                this.toolStripMenuItemStatement.Text = "請簽署電子同意書";
            }
            else
            {
                this.toolStripMenuItemStatement.ForeColor = Color.Black;
                this.toolStripMenuItemStatement.Text = "電子文件";
            }
            checkStatementTimer = 600;
        }

        /// <summary>
        /// 線上即時歷史保證金查詢
        /// </summary>
        private void toolStripMenuItemCreditBrowser_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(YES.Modules.Common.History.CreditBrowser));
        }

        /// <summary>
        /// 動能策略單
        /// </summary>
        private void toolStripMenuItemOrderBaron_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(FormOrderBaron));
        }

        /// <summary>
        /// 電子書報
        /// </summary>
        private void toolStripMenuItemMarketPower_Click(object sender, EventArgs e)
        {
        }

        private void menuItemQueryD09_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(ForeignTax));
        }

        private void menuItemQueryD10_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(HistoryPL));
        }

        private void toolStripMenuItemCeilFloorTable_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(CeilFloorTable));
        }

        private void toolStripMenuItemChartPelvatec_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the basic quick-order form. Guests get it at once; others need a market "1"
        /// account, see the risk notice, and must have signed the consent.
        /// </summary>
        private void menuItemOrderEasy_Click(object sender, EventArgs e)
        {
            try
            {
                // The GUEST login skips the notice and the signature entirely.
                if (AccountList.CurrentUID == "GUEST")
                {
                    FormOrderEasy guestForm = new FormOrderEasy() { ownerForm = this };
                    guestForm.Show();
                    return;
                }

                bool hasStockAccount = false;

                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    if (AccountList.CurrentList[i].Market == "1")
                    {
                        hasStockAccount = true;
                        break;
                    }
                }

                if (hasStockAccount == false)
                {
                    Utility.ShowMessage("證券閃電快手僅開放國內證券下單", null, MessageBoxButtons.OK, null);
                    return;
                }


                // The notice is shown on every open, even when the consent was signed earlier.
                YES.Forms.FormNotice.Show("證券閃電快手風險預告", Management.Manager.ModulePath("Document", "閃電快手風險預告.htm"), true, "我已完整閱讀，接受且同意 貴公司所規定及警示之訊息。", false);
                // isAcceptOrderEasySign is shared by all quick-order variants, so one successful
                // signature covers every later open.
                if (isAcceptOrderEasySign == false)
                {
                    if (acceptOrderEasySign() == true)
                    {
                        isAcceptOrderEasySign = true;
                    }
                }


                // If signing fails or is cancelled the flag stays false and no form opens.
                if (isAcceptOrderEasySign == true)
                {
                    FormOrderEasy newform = new FormOrderEasy() { ownerForm = this };
                    newform.Show();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// VIP variant: guests get nothing, and after opening the form its prompt routine runs at
        /// once.
        /// </summary>
        private void menuItemOrderEasyVIP_Click(object sender, EventArgs e)
        {
            try
            {
                if (AccountList.CurrentUID == "GUEST")
                {
                    return;
                }

                bool hasStockAccount = false;

                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    if (AccountList.CurrentList[i].Market == "1")
                    {
                        hasStockAccount = true;
                        break;
                    }
                }

                if (hasStockAccount == false)
                {
                    Utility.ShowMessage("閃電快手VIP僅開放國內證券下單", null, MessageBoxButtons.OK, null);
                    return;
                }

                YES.Forms.FormNotice.Show("閃電快手VIP風險預告", Management.Manager.ModulePath("Document", "閃電快手風險預告.htm"), true, "我已完整閱讀，接受且同意 貴公司所規定及警示之訊息。", true);
                if (isAcceptOrderEasySign == false)
                {
                    if (acceptOrderEasySign() == true)
                    {
                        isAcceptOrderEasySign = true;
                    }
                }


                if (isAcceptOrderEasySign == true)
                {
                    FormOrderEasyVIP newform = new FormOrderEasyVIP() { ownerForm = this };
                    newform.Show();
                    newform.Process啟用提示訊息();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Opens several multi-VIP forms after the token check, notice and consent. With no count
        /// given it opens the remembered number minus the instances already open, but never fewer
        /// than one.
        /// </summary>
        async Task Open1316(int? count=null)
        {
            try
            {
                if (AccountList.CurrentUID == "GUEST")
                {
                    return;
                }

                // GetToken is called only when no token is held yet; a non-zero return is treated
                // as failure and stops here.
                if (!(Manager.TokenGet) && Manager.GetToken() != 0)
                {
                    MessageBox.Show("抱歉，目前無法取得資料，請稍後再試");
                    return;
                }

                YES.Forms.FormNotice.Show("閃電快手VIP風險預告", Management.Manager.ModulePath("Document", "閃電快手風險預告.htm"), true, "我已完整閱讀，接受且同意 貴公司所規定及警示之訊息。", true);
                if (isAcceptOrderEasySign == false)
                {
                    if (acceptOrderEasySign() == true)
                    {
                        isAcceptOrderEasySign = true;
                    }
                }


                if (isAcceptOrderEasySign == true)
                {
                    if (count==null)
                    {
                        // E.g. a stored count of 3 with 1 instance open opens 2 forms.
                        count = Setting<FormOrderEasyMutiVIP.FormOrderEasyMutiVIPRecordCount>.Instance.Count - FormOrderEasyMutiVIP.FormOrderEasyMutiVIPInstanceCount;
                    }

                    // A stored 1 with 2 open gives −1, which is raised to 1, so a click always
                    // opens at least one form.
                    if (count <= 0)
                    {
                        count = 1;
                    }

                    // ToList builds every form before any is shown.
                    var forms = Enumerable.Range(0, count.Value).Select(x =>
                    {
                        var newform = new FormOrderEasyMutiVIP(false) { ownerForm = this };
                      
                        return newform;

                    }).ToList();

                    // The delay yields back to the message loop before the forms are shown and
                    // their prompts started.
                    await Task.Delay(1);
                    foreach (var child in forms)
                    {
                        child.Show();
                        child.Process啟用提示訊息();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }

        /// <summary>
        /// Runs Open1316 with the default count.
        /// </summary>
        async private void menuItemOrderEasyMutiVIP_Click(object sender, EventArgs e)
        {
            await Open1316();
        }

        /// <summary>
        /// Downloads and installs the YW1nner package when _yW1nnerExePath is not an existing file,
        /// otherwise launches that file. The work runs on a pool thread so the menu returns at
        /// once.
        /// </summary>
        private void menuItemDownloadYW1nner_Click(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                try
                {
                    if (!File.Exists(_yW1nnerExePath))
                    {
                        // The installer is saved in the process's current directory, overwriting
                        // any earlier copy.
                        string downloadPath = System.Environment.CurrentDirectory + "\\" + "Obbera_YW1nner.msi";
                        using (WebClient webClient = new WebClient())
                        {
                            byte[] data = webClient.DownloadData("https://download.broker.example/ysite/yw1nner/install/obbera_yw1nner.msi");
                            using (FileStream fs = new FileStream(downloadPath, FileMode.Create))
                            {
                                // Writes the downloaded bytes one at a time into the new file.
                                for (int i = 0; i < data.Length; i++)
                                    fs.WriteByte(data[i]);
                            }
                        }
                        // Starts the saved .msi with the "/qf" argument.
                        System.Diagnostics.Process.Start(downloadPath, "/qf");
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(_yW1nnerExePath);
                    }
                }
                catch (Exception)
                {
                    // The message depends on the menu caption: the download-failed text when the
                    // caption contains the download word, otherwise the run-failed text.
                    if (menuItemDownloadYW1nner.Text.Contains("下載"))
                    {
                        Utility.ShowMessage("下載失敗，請稍後再試。", null, MessageBoxButtons.OK, null);
                    }
                    else
                    {
                        Utility.ShowMessage("執行失敗，請稍後再試。", null, MessageBoxButtons.OK, null);
                    }

                }
            });
            return;
        }

        /// <summary>
        /// Finds the YW1nner host path in the installer assembly keys under HKLM. It returns an
        /// empty string when no key matches.
        /// </summary>
        string GetYW1nnerExePath()
        {
            string yw1nnerExePath = string.Empty;
            var regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Installer\Assemblies\");
            var subKeys = regKey.GetSubKeyNames();
            foreach (var subKey in subKeys)
            {
                // Matching is case-insensitive through ToUpper; if several keys match, the last
                // one wins.
                if (subKey.ToUpper().Contains(@"|YW1NNER|YW1NNERHOST.EXE"))
                {
                    // Key names use '|' as the path separator, so e.g.
                    // "C:|Apps|YW1nner|YW1nnerHost.exe" becomes "C:\Apps\YW1nner\YW1nnerHost.exe".
                    yw1nnerExePath = subKey.Replace("|", @"\");
                }
            }
            regKey.Close();
            return yw1nnerExePath;
        }

        /// <summary>
        /// Stock VIP variant: same gate as the basic form for non-guests, then opens
        /// FormOrderEasyVIP without starting its prompt routine.
        /// </summary>
        private void menuItemOrderEasySVIP_Click(object sender, EventArgs e)
        {
            try
            {
                if (AccountList.CurrentUID == "GUEST")
                {
                    return;
                }

                bool hasStockAccount = false;

                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    if (AccountList.CurrentList[i].Market == "1")
                    {
                        hasStockAccount = true;
                        break;
                    }
                }

                if (hasStockAccount == false)
                {
                    Utility.ShowMessage("證券閃電快手VIP僅開放國內證券下單", null, MessageBoxButtons.OK, null);
                    return;
                }

                YES.Forms.FormNotice.Show("證券閃電快手VIP風險預告", Management.Manager.ModulePath("Document", "閃電快手風險預告.htm"), true, "我已完整閱讀，接受且同意 貴公司所規定及警示之訊息。", false);
                if (isAcceptOrderEasySign == false)
                {
                    if (acceptOrderEasySign() == true)
                    {
                        isAcceptOrderEasySign = true;
                    }
                }


                if (isAcceptOrderEasySign == true)
                {
                    FormOrderEasyVIP newform = new FormOrderEasyVIP() { ownerForm = this };
                    newform.Show();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Same gate as the stock VIP item, but opens FormOrderEasyOVIP.
        /// </summary>
        private void menuItemOrderEasyOVIP_Click(object sender, EventArgs e)
        {
            try
            {
                if (AccountList.CurrentUID == "GUEST")
                {
                    return;
                }

                bool hasStockAccount = false;

                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    if (AccountList.CurrentList[i].Market == "1")
                    {
                        hasStockAccount = true;
                        break;
                    }
                }

                if (hasStockAccount == false)
                {
                    Utility.ShowMessage("證券閃電快手VIP僅開放國內證券下單", null, MessageBoxButtons.OK, null);
                    return;
                }

                YES.Forms.FormNotice.Show("證券閃電快手VIP風險預告", Management.Manager.ModulePath("Document", "閃電快手風險預告.htm"), true, "我已完整閱讀，接受且同意 貴公司所規定及警示之訊息。", false);
                if (isAcceptOrderEasySign == false)
                {
                    if (acceptOrderEasySign() == true)
                    {
                        isAcceptOrderEasySign = true;
                    }
                }


                if (isAcceptOrderEasySign == true)
                {
                    FormOrderEasyOVIP newform = new FormOrderEasyOVIP() { ownerForm = this };
                    newform.Show();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Gets the consent from the user's certificate signature and records it with the trade
        /// service. It returns true only when both steps succeed.
        /// </summary>
        private bool acceptOrderEasySign(string VIP = "")
        {
            // The text carries a minute timestamp in invariant culture, e.g. "2024/03/05 09:12 …",
            // with VIP filling the variant slot; the server gets this same text with the
            // signature.
            string signText = Strings.Format("{0} 同意簽署閃電快手{1}下單預告", Watch.Time.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture), VIP);
            string signResult = TradeCenter.SignMessage(signText, AccountList.CurrentAccount.CANumber, AccountList.CurrentAccount.UID, this, true, false);
            // An empty signature means the user cancelled or signing failed; no message is shown
            // here.
            if (string.IsNullOrEmpty(signResult))
            {
                return false;
            }
            try
            {
                // A server reply that parses to zero, or falls back to zero because it is not a
                // number, counts as refusal; the throw sends it to the same catch as transport
                // errors, which shows the failure message.
                if (Strings.GetDecimal(RemoteService.Trade.A_SignMessage(Conductor.Setup.Pack, AccountList.CurrentAccount.UID, signText, signResult), decimal.Zero) == decimal.Zero)
                {
                    throw new Exception();
                }
            }
            catch
            {
                Utility.ShowMessage(string.Format("『同意簽署閃電快手{0}下單風險預告』勾選失敗，無法啟動閃電快手{0}系統，請洽客服人員!", VIP), null, MessageBoxButtons.OK, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same sign-and-record flow as acceptOrderEasySign, with the day-trading layout text and
        /// its own failure message.
        /// </summary>
        private bool acceptDayTradingSign()
        {
            string signText = Strings.Format("{0} 同意簽署當沖策略版面預告", Watch.Time.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture));
            string signResult = TradeCenter.SignMessage(signText, AccountList.CurrentAccount.CANumber, AccountList.CurrentAccount.UID, this, true, false);
            if (string.IsNullOrEmpty(signResult))
            {
                return false;
            }
            try
            {
                if (Strings.GetDecimal(RemoteService.Trade.A_SignMessage(Conductor.Setup.Pack, AccountList.CurrentAccount.UID, signText, signResult), decimal.Zero) == decimal.Zero)
                {
                    throw new Exception();
                }
            }
            catch
            {
                Utility.ShowMessage("『同意簽署當沖策略版面風險預告』勾選失敗，無法啟動當沖策略版面，請洽客服人員!", null, MessageBoxButtons.OK, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the base class's order form if there is one, otherwise opens FormOrder, and raises
        /// whichever it gets.
        /// </summary>
        public override BaseForm GetOrderFormBox(string screenid)
        {
            BaseForm orderForm = base.GetOrderFormBox(screenid);

            if (orderForm == null)
            {
                orderForm = GetBaseForm(typeof(YES.Modules.YESWIN.Order.FormOrder));
            }
            if (orderForm != null)
            {
                orderForm.BringToFront();
            }
            return orderForm;
        }

        /// <summary>
        /// Handles WM_COPYDATA from another process and passes every other message to the base
        /// class. The payload is a Unicode string encrypted with AesKey and AesIv, wrapping a JSON
        /// message whose Function picks the action.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                // lpData points to the sender's copied buffer, which is only valid during this
                // call, so it is read into a string at once.
                CopyDataStruct cds = (CopyDataStruct)Marshal.PtrToStructure(m.LParam, typeof(CopyDataStruct));
                string outData = Marshal.PtrToStringUni(cds.lpData);
                outData = AES.DecryptAES256(outData, AesKey, AesIv);
                Win32MessageOutputFormat message = JSONHelper.Deserialize<Win32MessageOutputFormat>(outData);

                if (message.Function == "Order")
                {
                    // An Order's OutData is encrypted a second time with the same key and IV
                    // before it is parsed as JSON.
                    OrderFormat agentOrder = JSONHelper.Deserialize<OrderFormat>(AES.DecryptAES256(message.OutData, AesKey, AesIv));

                    // The symbol is trimmed before lookup; anything that is not an SECTW entry
                    // gives null and the order is dropped.
                    SECTW item = MarketData.Instance[agentOrder.Symbol.Trim()] as SECTW;
                    BuySell side = BuySell.None;
                    // Only "B" means buy; any other side value, empty included, becomes a sell.
                    if (agentOrder.Side == "B")
                    {
                        side = BuySell.Buy;
                    }
                    else
                    {
                        side = BuySell.Sell;
                    }

                    if (item != null)
                    {
                        OrderListObject order = null;
                        AccountData account = null;

                        // The account must match broker, account and market code: "2" for AFT002
                        // futures, "1" otherwise. The loop does not stop, so the last match wins.
                        for (int i = 0; i < AccountList.CurrentList.Count; i++)
                        {
                            if (AccountList.CurrentList[i].Broker == agentOrder.Broker &&
                                AccountList.CurrentList[i].Account == agentOrder.Account &&
                                AccountList.CurrentList[i].Market == (item.Market == YES.Data.MarketType.AFT002 ? "2" : "1"))
                                account = AccountList.CurrentList[i];
                        }

                        // For SEC001 and SEC006 stock the share quantity is divided by LotShares,
                        // e.g. 2000 shares with 1000 per lot gives 2.
                        if (item.Market == YES.Data.MarketType.SEC001 || item.Market == YES.Data.MarketType.SEC006)
                        {
                            order = OrderListObject.Stk_OrderStraregy(account, TradeKind.StockOrder, item.Symbol, side, PriceFlag.RePrice, agentOrder.Price, agentOrder.Quantity / item.LotShares, "N", null, agentOrder.ScreenId);
                        }
                        if (item.Market == YES.Data.MarketType.AFT002)
                        {
                            // AFT002 futures pass the quantity unchanged; any other market leaves
                            // order null and nothing is sent.
                            order = OrderListObject.Reg_Order(account, TradeKind.TAIFut, item.Symbol, side, string.Empty, agentOrder.Price, agentOrder.Quantity, null);
                        }
                        // Both an order and a matching account are needed. The quote signal after
                        // this branch is queued for either target.
                        if (order != null && account != null)
                        {
                            // Screen ids containing "9004" go to the pre-order box; all others
                            // make sure a strategy or FormOrder window exists and queue an
                            // AddOrder signal.
                            if (agentOrder.ScreenId.Contains("9004"))
                            {
                                FormOrderBox formOrderBox = (this.GetBaseForm(typeof(FormOrderBox))) as FormOrderBox;
                                formOrderBox.ADD_c1PreOrderBox(order);
                            }
                            else
                            {
                                if (GetStrategyOrderForm() == null)
                                {
                                    GetBaseForm(typeof(FormOrder));
                                }
                                //發送委託內容
                                YES.Flow.SignalControl.QueueAction(YES.Flow.ActionSignals.AddOrder, order, this);
                            }

                            //發送報價內容
                            SignalControl.QueueAction(ActionSignals.NewQuote, item, this);
                        }
                    }
                }
                else if (message.Function == "Invoke")
                {
                    // "Invoke" opens or reuses the news pages form and tells it to show.
                    this.GetBaseForm(typeof(YES.Modules.Common.Realtime.NewsPages)).DoCommand(NewsPages.InvokeItem.Show);
                }
                else if (message.Function == "Toggle")
                {
                    // "Toggle" raises the strategy order form, opening FormOrder first when none
                    // exists.
                    BaseForm baseForm = GetStrategyOrderForm();
                    if (baseForm == null)
                    {
                        baseForm = GetBaseForm(typeof(FormOrder));
                    }
                    if (baseForm != null)
                    {
                        baseForm.BringToFront();
                    }
                }
                // The decrypted outer JSON is echoed to the console for every handled copy-data
                // message.
                Console.WriteLine(outData);
            }
            else
            {
                // Other messages, WM_COPYDATA excluded, go to the normal form processing.
                base.WndProc(ref m);
            }
        }
    }
}
