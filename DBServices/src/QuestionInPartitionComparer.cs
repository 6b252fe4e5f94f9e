/*
 * Orders dotted numeric strings part by part as integers, so "1.9" comes before "1.10"; null is
 * treated as an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBServices
{
    /// <summary>
    /// Сравнивает строки "n.n.n...", целые n сравниваются как числа.
    /// </summary>
    public class QuestionInPartitionComparer : IComparer<string>
    {
        #region IComparer<string> Members

        public int Compare(string id1, string id2)
        {
            if (id1 == null)
                id1 = string.Empty;

            if (id2 == null)
                id2 = string.Empty;

            var splittedInt1 = id1.Split('.');
            var splittedInt2 = id2.Split('.');

            int i = -1;
            int j = -1;
            int result;

            do
            {
                i++;
                j++;

                // A missing part stays -1, so a shorter prefix sorts first: "1.2" against "1.2.1"
                // ends by comparing -1 with 1. A part that fails to parse becomes 0, so null, ""
                // and "0" compare equal.
                var value1 = -1;
                var value2 = -1;

                if (i < splittedInt1.Count())
                    int.TryParse(splittedInt1[i], out value1);

                if (j < splittedInt2.Count())
                    int.TryParse(splittedInt2[j], out value2);

                result = Comparer<int>.Default.Compare(value1, value2);
            }
            while (result == 0 && i < splittedInt1.Count() && j < splittedInt2.Count());

            return result;
        }
        #endregion
    }
}
