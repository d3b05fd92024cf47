using System;

namespace NewOrderBox
{
    /// <summary>
    /// The order the box is entering; the box reads only its contract symbol.
    /// </summary>
    public class OrderBoxData
    {
        public String Symbol;
    }
}
