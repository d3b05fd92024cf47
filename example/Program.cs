/*
 * Builds an order box for one contract symbol and an underlying symbol, calls its setup methods,
 * then hosts it in a WPF window whose run loop blocks until closed.
 */
using NewOrderBox;
using System;
using System.Windows;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// WPF requires the thread that creates Application and Window to be single-threaded
        /// apartment; without this attribute their construction throws.
        /// </summary>
        [STAThread]
        static void Main()
        {
            OrderBox box = new OrderBox();
            box.QuoteAPI = new TCQuoteWrapperAPILib.TCQuoteAPIEx();
            box.orderData = new OrderBoxData { Symbol = "TC.O.TXO.202612.C23000" };
            box.m_symbol = box.orderData.Symbol;
            box.symbol_underlying = "TC.F.TXF.202612";
            box.SubSymbol();
            box.CheckEndDate("20261216", 3, 5);
            new Application().Run(new Window { Title = "OrderBox", Content = box, Width = 400, Height = 120 });
        }
    }
}
