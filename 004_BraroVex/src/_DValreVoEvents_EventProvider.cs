/*
 * Lets managed handlers subscribe to the outgoing events of a COM object that exposes connection
 * points, by turning each add_/remove_ call into an Advise or Unadvise on that object's connection
 * point for the _DValreVoEvents interface. The constructor keeps only a weak reference to the
 * container; the connection point is looked up lazily by Init on the first add, and again after
 * the last sink has been removed. Each add creates its own sink helper carrying one delegate and
 * the cookie returned by Advise, and the matching remove finds it by delegate equality. All add
 * and remove calls lock on the instance, so they run one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
namespace BraroVex
{

// A wrapper class for implementing the event sink interface of interface 'Syvonix_FieldApi'.
internal sealed class _DValreVoEvents_EventProvider : 
    _DValreVoEvents_Event, IDisposable
{
    /// <summary>
    /// Null until the first add, and set back to null when the last sink is removed; add methods
    /// test it to decide whether Init must run first.
    /// </summary>
    System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Needs the container behind the weak reference to still be alive, since Target is cast and
    /// called directly. It also replaces the sink list with a new empty one, which is only sound
    /// because it runs only when no connection point is held.
    /// </summary>
    private void Init()
    {
        // Get the connection point.
        System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;

        // Identifies the outgoing event interface whose connection point is requested.
        Guid g = typeof(_DValreVoEvents).GUID;


        ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out tmpConnectionPoint);
        // Kept in a field so later Advise and Unadvise calls reuse one connection point instead of
        // asking the container again.
        m_ConnectionPoint = tmpConnectionPoint;

        // Create a list to store the event sinks.
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    // class storing information about the event sinks added through _DValreVoEvents_Event.add_* methods.
    System.WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds one sink helper per successful add, in the order added; it is null before the first
    /// add and after the last remove.
    /// </summary>
    System.Collections.ArrayList m_aEventSinkHelpers;

    // Event NewInterview.
    public void add_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate)
    {
        // The same instance lock guards every add and remove, so the lazy Init, the list and the
        // connection point field change together.
        lock (this)
        {
            if (m_ConnectionPoint == null)
                Init();

            // Create a new sink and register it with the connection point.
            _DValreVoEvents_SinkHelper EventSinkHelper = new _DValreVoEvents_SinkHelper();
            int Cookie = 0;
            // Advise runs before the sink is stored, so if it throws, nothing is added to the
            // list.
            m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
            // The cookie is the only handle Unadvise accepts, so it must stay with the sink for
            // the matching remove.
            EventSinkHelper.m_dwCookie = Cookie;
            EventSinkHelper.m_NewInterviewDelegate = NewInterviewDelegate;            

            // Store the event sink helper for future access.
            m_aEventSinkHelpers.Add(EventSinkHelper);
        }
    }
    /// <summary>
    /// Removes at most one subscription per call: the first sink whose NewInterview delegate equals
    /// the argument. A handler added twice needs two removes, and a handler that was never added
    /// leaves everything unchanged.
    /// </summary>
    public void remove_NewInterview(_DValreVoEvents_NewInterviewEventHandler NewInterviewDelegate)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                // The count is read before any removal, so a value of 1 means this removal empties
                // the list.
                int numEventSinkHelpers = m_aEventSinkHelpers.Count;

                for (int i = 0; i < numEventSinkHelpers; i++)
                {
                    _DValreVoEvents_SinkHelper EventSinkHelper = (_DValreVoEvents_SinkHelper)m_aEventSinkHelpers[i];

                    // The null check skips sinks created for the other three events, since each
                    // helper carries only the delegate it was added with.
                    if (EventSinkHelper.m_NewInterviewDelegate != null && EventSinkHelper.m_NewInterviewDelegate.Equals(NewInterviewDelegate))
                    {
                        // Removing inside the loop is sound because the loop breaks right after,
                        // so the shifted indexes are never used.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

                        // Example: with three sinks, removing one leaves two and keeps the
                        // connection point. With one sink, the COM reference is released and both
                        // fields reset, so the next add calls Init again.
                        if (numEventSinkHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }                            

                        break;
                    }
                }
            }
        }
    }

    // Event QuestionChanged.
    public void add_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
                Init();

            // Create a new sink and register it with the connection point.
            _DValreVoEvents_SinkHelper EventSinkHelper = new _DValreVoEvents_SinkHelper();
            int Cookie = 0;
            m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
            EventSinkHelper.m_dwCookie = Cookie;
            EventSinkHelper.m_QuestionChangedDelegate = QuestionChangedDelegate;            

            // Store the event sink helper for future access.
            m_aEventSinkHelpers.Add(EventSinkHelper);
        }
    }
    /// <summary>
    /// Same search and teardown as remove_NewInterview, matching on the QuestionChanged delegate
    /// slot.
    /// </summary>
    public void remove_QuestionChanged(_DValreVoEvents_QuestionChangedEventHandler QuestionChangedDelegate)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int numEventSinkHelpers = m_aEventSinkHelpers.Count;

                for (int i = 0; i < numEventSinkHelpers; i++)
                {
                    _DValreVoEvents_SinkHelper EventSinkHelper = (_DValreVoEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (EventSinkHelper.m_QuestionChangedDelegate != null && EventSinkHelper.m_QuestionChangedDelegate.Equals(QuestionChangedDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

                        if (numEventSinkHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }                            

                        break;
                    }
                }
            }
        }
    }

    // Event SurveyModified.
    public void add_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
                Init();

            // Create a new sink and register it with the connection point.
            _DValreVoEvents_SinkHelper EventSinkHelper = new _DValreVoEvents_SinkHelper();
            int Cookie = 0;
            m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
            EventSinkHelper.m_dwCookie = Cookie;
            EventSinkHelper.m_SurveyModifiedDelegate = SurveyModifiedDelegate;            

            // Store the event sink helper for future access.
            m_aEventSinkHelpers.Add(EventSinkHelper);
        }
    }
    /// <summary>
    /// Same search and teardown as remove_NewInterview, matching on the SurveyModified delegate
    /// slot.
    /// </summary>
    public void remove_SurveyModified(_DValreVoEvents_SurveyModifiedEventHandler SurveyModifiedDelegate)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int numEventSinkHelpers = m_aEventSinkHelpers.Count;

                for (int i = 0; i < numEventSinkHelpers; i++)
                {
                    _DValreVoEvents_SinkHelper EventSinkHelper = (_DValreVoEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (EventSinkHelper.m_SurveyModifiedDelegate != null && EventSinkHelper.m_SurveyModifiedDelegate.Equals(SurveyModifiedDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

                        if (numEventSinkHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }                            

                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same Advise-then-store sequence as the other add methods, filling the NewInterview2 slot of
    /// a fresh sink.
    /// </summary>
    public void add_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate)
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
                Init();

            // Create a new sink and register it with the connection point.
            _DValreVoEvents_SinkHelper EventSinkHelper = new _DValreVoEvents_SinkHelper();
            int Cookie = 0;
            m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
            EventSinkHelper.m_dwCookie = Cookie;
            EventSinkHelper.m_NewInterview2Delegate = NewInterview2Delegate;            

            // Store the event sink helper for future access.
            m_aEventSinkHelpers.Add(EventSinkHelper);
        }
    }

    /// <summary>
    /// Same search and teardown as the other remove methods, matching on the NewInterview2 delegate
    /// slot.
    /// </summary>
    public void remove_NewInterview2(_DValreVoEvents_NewInterview2EventHandler NewInterview2Delegate)
    {
        lock (this)
        {
            if (m_aEventSinkHelpers != null)
            {
                int numEventSinkHelpers = m_aEventSinkHelpers.Count;

                for (int i = 0; i < numEventSinkHelpers; i++)
                {
                    _DValreVoEvents_SinkHelper EventSinkHelper = (_DValreVoEvents_SinkHelper)m_aEventSinkHelpers[i];

                    if (EventSinkHelper.m_NewInterview2Delegate != null && EventSinkHelper.m_NewInterview2Delegate.Equals(NewInterview2Delegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);

                        if (numEventSinkHelpers == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;

                        }                            

                        break;
                    }
                }
            }
        }
    }

    // Constructor.
    public _DValreVoEvents_EventProvider(Object obj)
    {
        // The cast fails at once if obj is not a connection point container. The weak reference
        // lets the COM object be collected even while this provider exists, with no tracking after
        // resurrection.
        m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)obj, false);
    }


    public void Dispose()
    {
        // Calls Finalize on this instance through reflection, as Finalize is protected and cannot
        // be called directly.
        typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
        // Keeps the runtime from finalizing the object again after Dispose has already invoked
        // Finalize.
        GC.SuppressFinalize(this);		
    }
}

}
