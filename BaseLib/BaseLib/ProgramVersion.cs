using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseLib
{
    /// <summary>
    /// Version of a program: a list of numbers written with dots (e.g. 1.0.5).
    /// </summary>
    public struct ProgramVersion
    {
        private readonly List<int> _numbers;

        /// <summary>
        /// Components of the version, the most significant first.
        /// </summary>
        public List<int> Numbers
        {
            get { return _numbers ?? new List<int>(); }
        }

        public ProgramVersion(params int[] numbers)
        {
            _numbers = (numbers ?? new int[0]).ToList();
        }

        /// <summary>
        /// Parses the dotted text. Text that is not a version gives an empty list of numbers.
        /// </summary>
        public ProgramVersion(string text)
        {
            _numbers = new List<int>();
            if (string.IsNullOrWhiteSpace(text))
                return;

            foreach (var part in text.Trim().Split('.'))
            {
                int number;
                if (!int.TryParse(part, out number) || number < 0)
                {
                    _numbers.Clear();
                    return;
                }
                _numbers.Add(number);
            }
        }

        public override string ToString()
        {
            return string.Join(".", Numbers);
        }
    }

    /// <summary>
    /// Compares versions number by number; missing trailing numbers count as 0 (1.2 == 1.2.0).
    /// </summary>
    public class ProgramVersionComparer : IComparer<ProgramVersion>
    {
        public int Compare(ProgramVersion x, ProgramVersion y)
        {
            int count = Math.Max(x.Numbers.Count, y.Numbers.Count);
            for (int i = 0; i < count; i++)
            {
                int a = i < x.Numbers.Count ? x.Numbers[i] : 0;
                int b = i < y.Numbers.Count ? y.Numbers[i] : 0;
                if (a != b)
                    return a.CompareTo(b);
            }
            return 0;
        }
    }
}
