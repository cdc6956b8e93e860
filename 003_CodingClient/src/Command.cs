/*
 * Records one logged operation: its session, interview, question, keys, data type and the data
 * before and after. Its formatting properties turn the stored strings into display text according
 * to DataType: closed answers become entry codes, dates become localized text, and numeric and
 * open answers are shown as stored.
 */
namespace CodingClient
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    
    public class Command
    {
        public long SessionID { get; set; }
        public Session Session { get; set; }
        public long OperationID { get; set; }
        public long InterviewID { get; set; }
        public OperationType Type { get; set; }
        public List<long> Keys { get; set; }
        public long QuestionID { get; set; }
        public DataType DataType { get; set; }
        public long SurveyID { get; set; }
        public long CodingGroupID { get; set; }
        public DateTime Time { get; set; }
        public string Data { get; set; }
        public string DataBefore { get; set; }

        public string FormattedDataBefore
        {
            get { return FormatData(DataBefore); }
        }

        public string FormattedDataAfter
        {
            get { return FormatData(Data); }
        }

        /// <summary>
        /// An empty source becomes the NoValue resource text, and a null source throws because
        /// Length is read. Closed data is a semicolon list of modality IDs with empty entries
        /// dropped, so "3;;7;" gives {"3","7"}. Dates are OLE Automation numbers parsed with en-US
        /// rules, where '.' is the decimal point, and displayed in the UI language's culture. Any
        /// other DataType throws.
        /// </summary>
        private string FormatData(string source)
        {
            if (source.Length == 0)
                return CodingClient.Resources.Res.NoValue;

            switch (DataType)
            {
                case DataType.QT_CLOSED:
                    ObservableCollection<string> modalityIDs = source.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToObservableCollection<string>() ;
                    return StaticUtilities.GetEntryCodesString(modalityIDs);
                case DataType.QT_DATE:
                    {
                        double oaDate = Convert.ToDouble(source, new CultureInfo("en-US"));
                        return DateTime.FromOADate(oaDate).ToString(new CultureInfo(CodingSettings.Current.UILanguage));
                    }                    
                case DataType.QT_NUMERIC:
                    return source;                    
                case DataType.QT_OPEN:
                    return source;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Shows the raw strings, not the formatted ones.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Before:{0}{1}After:{2}", DataBefore, Environment.NewLine, Data);
        }
    }
}
