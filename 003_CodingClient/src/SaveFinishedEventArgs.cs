/*
 * Event data for a finished save: the save's UniqueId, its project, a success flag and a message.
 * The constructor sets all four, and each stays publicly settable.
 */
using System;
using System.Xml;
namespace CodingClient
{
    public class SaveFinishedEventArgs : EventArgs
    {
        public UniqueId ID { get; set; }
        public Int64 ProjectID { get; set; }
        public Boolean Success { get; set; }
        public string Message { get; set; }
        public SaveFinishedEventArgs(UniqueId id, Int64 projectID, Boolean success, string message)
        {
            ID = id;
            ProjectID = projectID;
            Success = success;
            Message = message;
        }
    }
}
