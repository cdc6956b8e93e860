/*
 * Checks that the coding service pushes question changes over its TCP duplex endpoint only to
 * clients subscribed to the changed question. Each Listener opens its own duplex channel with
 * itself as the callback target and queues every callback it receives. The test subscribes
 * listeners, updates question 1008 through the fixture's HTTP channel, and takes from the queues
 * with timeouts. The service's listener count, polled until it settles, confirms subscription,
 * unsubscription and the dropping of an aborted client.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using CodingClient.PostCodingServiceRef;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Question-change subscriptions through the client's own duplex contract and data contracts
    /// (003 PostCodingServiceRef), over the service's TCP duplex endpoint: the client's polling
    /// duplex binding has no server side here, and Mono's DuplexClientBase, under the generated
    /// PostCodingServiceDuplexClient, dispatches no callbacks, so a DuplexChannelFactory opens
    /// the client's contract.
    /// </summary>
    [Collection("Service")]
    public class QuestionChanges
    {
        /// <summary>
        /// One running service process, shared by every class in the "Service" collection.
        /// </summary>
        readonly ServiceFixture service;

        public QuestionChanges(ServiceFixture service)
        {
            this.service = service;
        }

        class Listener : CodingClient.PostCodingServiceRef.IPostCodingServiceDuplexCallback
        {
            public readonly CodingClient.PostCodingServiceRef.IPostCodingServiceDuplex Channel;
            /// <summary>
            /// Callbacks arrive on another thread, so tests use TryTake with a timeout instead of
            /// reading a plain list.
            /// </summary>
            public readonly BlockingCollection<UpdatedQuestionInfo> Informed = new BlockingCollection<UpdatedQuestionInfo>();

            public Listener(string address)
            {
                // The InstanceContext wrapping this object is what routes the service's Inform
                // calls back to this listener.
                Channel = new DuplexChannelFactory<CodingClient.PostCodingServiceRef.IPostCodingServiceDuplex>(new InstanceContext(this), new NetTcpBinding(SecurityMode.None), new EndpointAddress(address)).CreateChannel();
            }

            public void Inform(UpdatedQuestionInfo info)
            {
                Informed.Add(info);
            }

            public void Subscribe(string token, params long[] questionIDs)
            {
                // Calling End directly on Begin's result makes the subscription synchronous.
                // SurveyID 100 matches the survey that UpdateMaxResponse changes.
                Channel.EndSubscribeToQuestionChanges(Channel.BeginSubscribeToQuestionChanges(new SubscribeToQuestionChangesMsgIn { Token = token, SurveyID = 100, QuestionIDs = new ObservableCollection<long>(questionIDs) }, null, null));
            }

            public void UnSubscribe(string token, params long[] questionIDs)
            {
                Channel.EndUnSubscribeToQuestionChanges(Channel.BeginUnSubscribeToQuestionChanges(new UnSubscribeToQuestionChangesMsgIn { Token = token, SurveyID = 100, QuestionIDs = new ObservableCollection<long>(questionIDs) }, null, null));
            }

            public void Abort()
            {
                ((ICommunicationObject)Channel).Abort();
            }
        }

        int ListenersCount()
        {
            return service.Service.GetListenersCount();
        }

        void WaitForListeners(int count)
        {
            // Polls up to 100 times at 100 ms, about ten seconds. The final assertion then reports
            // the actual count if it never settled.
            for (int i = 0; i < 100 && ListenersCount() != count; i++)
                Thread.Sleep(100);
            Assert.Equal(count, ListenersCount());
        }

        void UpdateMaxResponse(string token, int maxResponse)
        {
            // Builds a minimal closed question 1008 whose only varying attribute is MaxResponse.
            XElement question = new XElement("Question", new XAttribute("ID", 1008), new XAttribute("MaxResponse", maxResponse), new XAttribute("ElementType", "question"),
                new XAttribute("QuestionType", "closed"), new XElement("Modalities"));
            Assert.True(service.Service.UpdateQuestion(new CodingService.UpdateQuestionMsgIn { Token = token, SurveyID = 100, QuestionXML = question.ToString() }).Success);
        }

        [Fact]
        public void SubscribersOfAChangedQuestionAreInformed()
        {
            string token = service.Login(1, "coder");
            string duplex = service.Endpoint("/duplexTCP");
            Listener first = new Listener(duplex), second = new Listener(duplex), other = new Listener(duplex);
            first.Subscribe(token, 1008);
            second.Subscribe(token, 1008);
            other.Subscribe(token, 1004);
            // Two listeners watch 1008 and one watches 1004, and each counts as one listener.
            WaitForListeners(3);

            UpdateMaxResponse(token, 2);
            UpdatedQuestionInfo info;
            Assert.True(first.Informed.TryTake(out info, TimeSpan.FromSeconds(10)));
            Assert.Equal(1008, info.QuestionID);
            Assert.Equal(2, (int)XElement.Parse(info.QuestionXML).Attribute("MaxResponse"));
            Assert.True(second.Informed.TryTake(out info, TimeSpan.FromSeconds(10)));

            first.UnSubscribe(token, 1008);
            WaitForListeners(2);
            // MaxResponse is 2 again, yet second is still informed, so a notification follows each
            // update, not only a changed value.
            UpdateMaxResponse(token, 2);
            Assert.True(second.Informed.TryTake(out info, TimeSpan.FromSeconds(10)));
            // A one-second wait is enough here because this is a check that nothing arrives.
            Assert.False(first.Informed.TryTake(out info, TimeSpan.FromSeconds(1)));
            // The subscriber to 1004 has heard nothing through all the updates to 1008.
            Assert.Empty(other.Informed);

            // A client whose channel is gone is dropped at the next change.
            second.Abort();
            other.UnSubscribe(token, 1004);
            // This leaves only the aborted second listener subscribed, so the count is 1.
            // Informing it fails, it is dropped, and the count reaches 0.
            UpdateMaxResponse(token, 2);
            WaitForListeners(0);
            first.Abort();
            other.Abort();
        }
    }
}
