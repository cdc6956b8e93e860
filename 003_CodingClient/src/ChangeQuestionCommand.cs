using System;
using System.Xml.Linq;
using System.Linq;

namespace CodingClient
{
    public abstract class ChangeQuestionCommand : CommandBase
    {
        public Question Question;

        /// <summary>
        /// Keeps a copy of left and appends any right modality whose ID is missing from it. Where
        /// an ID is shared, left wins. Both inputs stay unmodified because added elements are
        /// copies.
        /// </summary>
        public static XElement Merge(XElement left, XElement right)
        {
            var merged = MergeSurface(left, right);
            // Both questions need a Modalities element, and every modality ID must parse as Int32.
            // If right repeats a missing ID, only its first occurrence is added.
            foreach (var rightModalityElement in right.Element("Modalities").Elements("Modality"))
            {
                //if left and right don't have the same modality add the right modality to the left
                if (merged.Element("Modalities").Elements().FirstOrDefault(m => Convert.ToInt32(m.Attribute("ID").Value) == Convert.ToInt32(rightModalityElement.Attribute("ID").Value)) == null)
                {
                    merged.Element("Modalities").Add(new XElement(rightModalityElement));
                }
            }

            return merged;
        }

        /// <summary>
        /// This should be used when element is a frozenQuestion.  This will always use the right element in collision conditions
        /// </summary>
        public static XElement MergeFromFrozen(XElement left, XElement right)
        {
            var merged = MergeSurface(left, right);
            foreach (var rightModalityElement in right.Element("Modalities").Elements("Modality"))
            {
                XElement existing = merged.Element("Modalities").Elements().FirstOrDefault(m => Convert.ToInt32(m.Attribute("ID").Value) == Convert.ToInt32(rightModalityElement.Attribute("ID").Value));
                //if left and right don't have the same modality add the right modality to the left
                if (existing == null)
                {
                    merged.Element("Modalities").Add(new XElement(rightModalityElement));
                }
                else 
                {
                    existing.ReplaceWith(new XElement(rightModalityElement));
                }
            }

            return merged;
        }

        /// <summary>
        /// Requires two Question elements whose integer IDs are equal, so "7" and "07" match.
        /// Returns a deep copy of left, so the merge never alters the caller's tree.
        /// </summary>
        private static XElement MergeSurface(XElement left, XElement right)
        {
            if (left.Name != "Question" || right.Name != "Question")
            {
                throw new ArgumentException("Not all elements are of type Question");
            }

            if (left.Attribute("ID") == null || right.Attribute("ID") == null)
            {
                throw new ArgumentException("Elements do not have ID values");
            }

            if (Convert.ToInt32(left.Attribute("ID").Value) != Convert.ToInt32(right.Attribute("ID").Value))
            {
                throw new ArgumentException("Elements are not for the same question");
            }

            return new XElement(left);
        }
    }
}
