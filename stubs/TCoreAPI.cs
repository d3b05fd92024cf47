// Stand-in for the quote API (TCQuoteWrapperAPILib and TCoreAPI), which cannot be had here: there
// is no quote server behind it. It keeps the subscriptions asked of it and answers each request
// with its number in that list.
using System;
using System.Collections.Generic;
using TCQuoteWrapperAPILib;

namespace TCQuoteWrapperAPILib
{
    public class TCQuoteAPIEx
    {
        public readonly List<String> Subscriptions = new List<String>();
    }
}

namespace TCoreAPI
{
    public static class Quote
    {
        public static String SubSymbol(TCQuoteAPIEx api, int type, String symbol)
        {
            return Subscribe(api, "Symbol", type, symbol, null);
        }

        public static String SubGreeks(TCQuoteAPIEx api, String symbol, String greeks)
        {
            return Subscribe(api, "Greeks", 0, symbol, greeks);
        }

        static String Subscribe(TCQuoteAPIEx api, String kind, int type, String symbol, String greeks)
        {
            api.Subscriptions.Add(kind + " " + type + " " + symbol + " " + greeks);
            return api.Subscriptions.Count.ToString();
        }
    }
}
