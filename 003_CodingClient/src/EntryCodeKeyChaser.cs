using System;
using System.Text;

namespace CodingClient
{
    /// <summary>
    /// Collects the characters typed one after another into the entry code they spell, for
    /// example "1" then "2" gives "12". A character typed after a pause longer than KeyPause
    /// starts a new code, so a mistyped code does not block the next one.
    /// </summary>
    public class EntryCodeKeyChaser
    {
        public static readonly TimeSpan KeyPause = TimeSpan.FromSeconds(1);

        protected StringBuilder m_Current = new StringBuilder();
        protected DateTime m_LastKeyTime = DateTime.MinValue;

        /// <summary>
        /// Adds the character to the current code and returns the code so far.
        /// </summary>
        public string AppendChar(char newChar)
        {
            DateTime now = DateTime.Now;
            if (now - m_LastKeyTime > KeyPause)
            {
                ResetCurrent();
            }
            m_LastKeyTime = now;

            m_Current.Append(newChar);
            return m_Current.ToString();
        }

        /// <summary>
        /// Forgets the code so far; the next character starts a new one.
        /// </summary>
        public void ResetCurrent()
        {
            m_Current.Length = 0;
        }
    }
}
