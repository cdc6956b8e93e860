using System;
using System.Collections.Generic;

namespace CodingService
{
    /// <summary>
    /// One entry per connected client, pairing its callback channel with its question
    /// subscriptions.
    /// </summary>
    public class ClientCallBackInfo
    {
        //store client call back interface and client session id
        public IPostCodingServiceDuplexCallback ClientCallbackChannel = null;
        public string SessionID = String.Empty;

        //store client sublist information send by user
        public List<UpdatedQuestionInfo> ClientSubscriptionLists = new List<UpdatedQuestionInfo>();
    }
}
