/*
 * Holds one agent's ID, first and last name, and a map of AgentProjectRoles, and gives agents a
 * display name and a sort order. The sort compares a primary key, the first name or the last name
 * when there is no first name, and then, only when both names are present, the last name. Both
 * names must be non-null, since their Length is read.
 */
namespace CodingClient
{
    using System;
    using System.Collections.Generic;        

    public class Agent : IComparable
    {
        protected long _AgentID;
        protected string _FirstName;
        protected string _LastName;        

        public long AgentID
        {
            get { return _AgentID; }
            set { _AgentID = value; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string Name
        {
            // An empty first name yields the last name alone, with no leading space; for example
            // "" and "Lee" give "Lee".
            get { return ((FirstName.Length > 0) ? String.Format("{0} {1}", FirstName, LastName) : String.Format("{0}", LastName)); }
        }

        /// <summary>
        /// Starts as an empty map, so ProjectRoles is never null unless a caller assigns null.
        /// </summary>
        protected Dictionary<long, AgentProjectRoles> _ProjectRoles = new Dictionary<long, AgentProjectRoles>();
        public Dictionary<long, AgentProjectRoles> ProjectRoles
        {
            get { return _ProjectRoles; }
            set { _ProjectRoles = value; }
        }        
            

        /*********************************
         *  IComparable implementation   *
         *********************************/


        #region IComparable

        public int CompareTo(object obj)
        {
            #region Input validation

            if (!(obj is Agent))
                throw new ArgumentException("Object is not an Agent");

            #endregion

            Agent other = obj as Agent;
            // An agent with only a last name sorts under that last name as its first key, so "Lee"
            // sorts among first names beginning with L.
            string otherFirstKey = ((other.FirstName.Length > 0) ? other.FirstName : other.LastName);
            string thisFirstKey = ((FirstName.Length > 0) ? FirstName : LastName);
            // The second key is the last name only when both names are present, otherwise empty;
            // for example "Ann Lee" gives "Ann"/"Lee" and "Lee" alone gives "Lee"/"".
            string otherSecondKey = ((other.FirstName.Length > 0) && (other.LastName.Length > 0) ? other.LastName : String.Empty);
            string thisSecondKey = ((FirstName.Length > 0) && (LastName.Length > 0) ? LastName : String.Empty);

            // Comparing "Ann Lee" with "Lee": the first keys "Ann" and "Lee" differ, so the result
            // is -1. Ties on the first key fall through to the second key, and 0 is returned only
            // when those are exactly equal.
            if (0 > String.Compare(thisFirstKey, otherFirstKey))
                return -1;
            else
                if (String.Compare(thisFirstKey, otherFirstKey) == 0)
                    if (0 > String.Compare(thisSecondKey, otherSecondKey))
                        return -1;
                    else
                        if (thisSecondKey == otherSecondKey)
                            return 0;
                        else
                            return 1;
                else
                    return 1;
        }

        #endregion
    }
}
