/*
 * Holds a Context string that must be empty or numeric. The setter throws ValidationException
 * carrying the Res.InvalidNumericInput text when other text arrives.
 */
using System.ServiceModel;
using System.ComponentModel.DataAnnotations;
using CodingClient.PostCodingServiceRef;
using CodingClient.Resources;
using System.Text.RegularExpressions;

namespace CodingClient
{
    public class NumericContextBindableElement 
    {
        #region Constants
        /// <summary>
        /// Matches digits with at most one dot, such as "12", "3.5", ".5" or "7.". A lone "." and
        /// the empty string also match.
        /// </summary>
        protected readonly string NumericPattern = @"^[0-9]*\.?[0-9]*$";
        #endregion

        #region Properties

        /// <summary>get and set the Context property
        /// <para/>a non-empty value that is not numeric raises a validation error
        /// </summary>
        public string Context
        {
            get
            {
                return _Context;
            }
            set 
            {
                // Assigning the current value again skips both storing and validation. The new
                // value is stored before the check, so after a rejected input Context still
                // returns the rejected text. A null that differs from the current value throws
                // NullReferenceException at value.Length.
                if (value != _Context)
                {
                    _Context = value;

                    Regex r = new Regex(NumericPattern);
                    if (value.Length > 0 && !r.Match(value).Success)
                    {
                        throw new ValidationException(Res.InvalidNumericInput);
                    }
                }
            }
        }

        private string _Context = string.Empty;

        #endregion
    }
}
