/*
 * Shared timing and size settings for the client. Fields without readonly can be reassigned at run
 * time, and every later reader sees the new value.
 */
using System;
using System.Windows;

namespace CodingClient
{
    public static class GlobalConstants
    {
        public static int INTERVIEW_CHUNK_CNT = 100;
        public static int SAVE_BITE_SIZE = 100;
        public static TimeSpan AUTO_SAVE_INTERVAL = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Applied by ServiceProxyFactory as the duplex binding's inactivity timeout.
        /// </summary>
        public   static readonly TimeSpan WS_INACTIVITY_TIMEOUT = TimeSpan.FromMinutes(60);
        /// <summary>
        /// ServiceProxyFactory uses this as both receive and operation timeout on the basic client,
        /// but only as receive timeout on the duplex client.
        /// </summary>
        public static TimeSpan WS_TIMEOUT = TimeSpan.FromSeconds(30);
        public  static readonly TimeSpan WS_DBL_CLICK = TimeSpan.FromMilliseconds(500);
        public  static readonly Int32 MAX_INTERVIEW_CNT = 1000000;
        public static readonly TimeSpan FADE_TRANSITION_TIME = TimeSpan.FromMilliseconds(400);
        public static TimeSpan KEEP_ALIVE_INTERVAL = System.TimeSpan.FromSeconds(30);
        public static TimeSpan GET_REMAINING_SESSION_TIME_INTERVAL = System.TimeSpan.FromSeconds(30);
        public static  bool IS_AUTO_COMPLETE_AGENTS = true;
    }
}
