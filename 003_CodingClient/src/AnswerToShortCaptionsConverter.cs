using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace CodingClient
{
    /// <summary>
    /// Shows the answer to a closed question as the short captions of its values, in the order of
    /// the values and joined with "; ". The captions are looked up in the answer's own question,
    /// so this serves context questions as well as the target question. Values that name no
    /// modality, or a deleted one, are left out; null gives "".
    /// </summary>
    public class AnswerToShortCaptionsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Answer answer = value as Answer;
            if (null == answer || null == answer.Question)
            {
                return string.Empty;
            }

            List<string> captions = new List<string>();
            foreach (string modalityID in answer.Values)
            {
                long id;
                Modality modality = long.TryParse(modalityID, out id) ? answer.Question.GetModality(id) : null;
                if (null != modality && !modality.IsDeleted)
                {
                    captions.Add(modality.LocalisedShortCaption);
                }
            }
            return string.Join("; ", captions.ToArray());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
