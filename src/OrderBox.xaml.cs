/*
 * Shows a near-expiry warning for one order's contract and subscribes quotes for that contract and
 * its underlying. Callers first set QuoteAPI, orderData, m_symbol and symbol_underlying, then call
 * SubSymbol. CheckEndDate saves the expiry date and days left, then shows or hides the warning
 * panel. The warning shares grid_msg with a second panel, so hiding it keeps the grid visible
 * while that panel is shown.
 */
using I4Framework;
using Newtonsoft.Json;
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace NewOrderBox
{
    /// <summary>
    /// OrderBox.xaml 的互動邏輯
    /// </summary>
    public partial class OrderBox : UserControl
    {
        public static int combobox_slice_selectindex = 0;
        static int m_tick = 0;
        public static int diff_servertime = 0;
        public static string server_date = "";
        public static int capacity = 512;

        /// <summary>
        /// Every subscription call goes through this handle, so it must be assigned before
        /// SubSymbol.
        /// </summary>
        public TCQuoteWrapperAPILib.TCQuoteAPIEx QuoteAPI;
        /// <summary>
        /// Its Symbol is the contract subscribed and logged, so it must be set before SubSymbol or
        /// CheckEndDate.
        /// </summary>
        public OrderBoxData orderData;

        /// <summary>
        /// Only its prefix is read here, to pick the warning text; it is read separately from
        /// orderData.Symbol.
        /// </summary>
        public String m_symbol;
        public String symbol_underlying;
        String m_end_date;
        int m_left_day;

        public OrderBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes the order's contract, then its underlying when it has one.
        /// </summary>
        public void SubSymbol()
        {
            SubSymbolAndGreeks();
            if (!String.IsNullOrEmpty(symbol_underlying))
                SubSymbolUnderlying();
        }

        /// <summary>
        /// Shows the near-expiry warning when the days left are at most mIn_left_day, else hides it.
        /// </summary>
        public void CheckEndDate(String end_date, int left_day, int mIn_left_day)
        {
            m_end_date = end_date;
            m_left_day = left_day;
            // With left_day 3 and mIn_left_day 3 the warning shows; with left_day 4 it hides.
            if (m_left_day <= mIn_left_day)
                ShowEndDateMsg();
            else
                HideEndDateMsg();
        }

        private void SubSymbolAndGreeks()
        {
            Func.SystemLogger(Define.LogStatus.系統事件, this, "SubSymbol:" + orderData.Symbol);
            Func.SystemLogger(Define.LogStatus.系統事件, this, "SubGreeks:" + orderData.Symbol);
            // Each return string is only logged, so a failed quote subscription still goes on to
            // the Greeks subscription.
            String ret = TCoreAPI.Quote.SubSymbol(QuoteAPI, 1, orderData.Symbol);
            Func.SystemLogger(Define.LogStatus.系統事件, this, "SubSymbol ret=" + ret);
            String ret_greeks = TCoreAPI.Quote.SubGreeks(QuoteAPI, orderData.Symbol, "");
            Func.SystemLogger(Define.LogStatus.系統事件, this, "SubGreeks ret=" + ret_greeks);

        }

        private void SubSymbolUnderlying()
        {
            Func.SystemLogger(Define.LogStatus.系統事件, this, "SubSymbolUnderlying:" + symbol_underlying);
            String ret = TCoreAPI.Quote.SubSymbol(QuoteAPI, 1, symbol_underlying);
            Func.SystemLogger(Define.LogStatus.系統事件, this, "SubSymbol Underlying ret=" + ret);
        }

        private void ShowEndDateMsg()
        {
            grid_msg.Visibility = Visibility.Visible;
            stackPanel_msg1.Visibility = Visibility.Visible;
            text_endDate.Text = m_end_date;

            // A symbol with neither prefix leaves text_context holding its earlier text.
            if (m_symbol.StartsWith("TC.F.")) //期貨
            {
                text_context.Text = Func.GetResource("NewOrderBox.k67", "期货合约临近到期日").ToString();
            }
            else if (m_symbol.StartsWith("TC.O.")) //選擇權
            {
                text_context.Text = Func.GetResource("NewOrderBox.k39", "期权合约临近到期日").ToString();
            }
            // With m_left_day 5 this reads "(5", then the resource text, then ")".
            text_leftday.Text = "(" + m_left_day + Func.GetResource("NewOrderBox.k40", "day to end").ToString() + ")";
            Func.SystemLogger(Define.LogStatus.系統事件, this, "m_left_day <= mIn_left_day Symbol = " + orderData.Symbol + " EndDate = " + text_leftday.Text);
        }

        private void HideEndDateMsg()
        {
            // grid_msg holds both message panels, so it collapses only when the second panel is
            // already collapsed.
            if (stackPanel_msg2.Visibility == Visibility.Collapsed)
                grid_msg.Visibility = Visibility.Collapsed;
            stackPanel_msg1.Visibility = Visibility.Collapsed;
        }

        private void CloseEndDateMsg()
        {
            // Follows the same rule as HideEndDateMsg, keeping grid_msg visible while the second
            // panel shows.
            if (stackPanel_msg2.Visibility == Visibility.Collapsed)
                grid_msg.Visibility = Visibility.Collapsed;
            stackPanel_msg1.Visibility = Visibility.Collapsed;
        }
    }
}
