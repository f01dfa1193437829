// Plain stand-in for Unity's ad service (UnityEngine.Advertisements): an ad is always ready, and
// showing one prints that it was shown.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;

        public static void Show() => Console.WriteLine("advertisement shown");
    }
}
