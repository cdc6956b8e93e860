using System.Collections.Generic;
using CodingClient.PostCodingServiceRef;

namespace CodingClient
{
    public class SelectedList
    {
        /// <summary>
        /// The list is created once and has no setter, so callers change its contents in place and
        /// never replace it.
        /// </summary>
        protected List<CodingAnswerPair> _TheList = new List<CodingAnswerPair>();
        /// <summary>Get the list of selected coding/answer pairs.
        /// </summary>        
        public List<CodingAnswerPair> TheList { get {return _TheList;}}
    }
}
