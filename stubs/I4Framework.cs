// Stand-in for the trading program's I4Framework library, which cannot be had here: only the
// members the order box calls. Logs go to the console; resources come from the running application.
using System;
using System.Windows;

namespace I4Framework
{
    public static class Define
    {
        public enum LogStatus
        {
            系統事件,
        }
    }

    public static class Func
    {
        public static void SystemLogger(Define.LogStatus status, object sender, String msg)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + status + " " + sender?.GetType().Name + " " + msg);
        }

        public static object GetResource(String key, String defaultValue)
        {
            return Application.Current?.TryFindResource(key) ?? defaultValue;
        }
    }
}
