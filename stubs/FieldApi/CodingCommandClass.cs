// Stand-in for the field API's COM class BraroVex.CodingCommandClass (004), which can't be created
// on Mono: a plain managed command object that the service fills and hands to the field server
// stand-in.
namespace BraroVex
{
    public class CodingCommandClass : CodingCommand
    {
        public int InterviewID { get; set; }
        public int QuestionID { get; set; }
        public string LoopID { get; set; }
        public short DataType { get; set; }
        public string Data { get; set; }
    }
}
