using System.Runtime.Serialization;

namespace CodingService
{
    /// <summary>
    /// One question change: the survey and question it names and the question's XML
    /// </summary>
    [DataContract]
    public class UpdatedQuestionInfo
    {
        /// <summary>
        /// Survey ID
        /// </summary>
        [DataMember]
        public long SurveyID { get; set; }
        /// <summary>
        /// Question ID
        /// </summary>
        [DataMember]
        public long QuestionID { get; set; }
        /// <summary>
        /// XML of the question as it stands after the change
        /// </summary>
        [DataMember]
        public string QuestionXML { get; set; }
    }
}
