/*
 * Orders dot-separated codes such as "1.2.10" part by part. Each part is compared by its leading
 * number and then by the rest of its text, so "1.10" sorts after "1.9". Before the comparison,
 * FuncArrayProcessing splits one mixed part per code into a number and a text element, using the
 * same digit-letter split as the part comparison. When all shared parts are equal, the code with
 * fewer parts comes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace DBServices.Services
   {
   /// <summary>
   /// Компаратор чисел с плавающей точкой.
   /// </summary>
   public class MultipleNumberComparer : IComparer<String>
      {
  

      public int Compare(string number1, string number2)
          {
          // Null is treated as the empty string, so null and "" compare equal.
          if (number1 == null) number1 = string.Empty;
          if (number2 == null) number2 = string.Empty;

          string [] id1Nums = number1.Split('.');
          string[] id2Nums = number2.Split('.');

          id1Nums = FuncArrayProcessing(id1Nums);
          id2Nums = FuncArrayProcessing(id2Nums);

          int id1Count = id1Nums.Count();
          int id2Count = id2Nums.Count();
          int mCount = -1;
          int compPartRes = 0;

          // Walks the parts that both codes have and stops at the first part that differs.
          do
              {
              mCount++;
              if (mCount < id1Count && mCount < id2Count)
                  {
                  compPartRes = compareNumPart(id1Nums[mCount], id2Nums[mCount]);
                  if (compPartRes != 0)
                      {
                      break;
                      }
                  }

              } while (mCount < id1Count && mCount < id2Count);

          // Example: "1.2" against "1.2.1" has equal shared parts and fewer parts, so the result
          // is -1.
          if (compPartRes == 0 && id1Count == id2Count)
              return 0;
          else if (compPartRes == 0)
              return (id1Count < id2Count) ? -1 : 1;
          else
              return compPartRes;
          }
      private int compareNumPart(string numPart1, string numPart2)
          {
          int digitPart1 = 0;
          string letterPart1 = null;
          getDigitAndLetterParts(numPart1, out digitPart1, out letterPart1);
       

          int digitPart2 = 0;
          string letterPart2 = null;
          getDigitAndLetterParts(numPart2, out digitPart2, out letterPart2);

          // Numbers decide first, and equal numbers fall back to comparing the remaining text. For
          // example, "2" against "2a" gives -1 because the empty text sorts before "a".
          if (digitPart1 != digitPart2)
              {
              return (digitPart1 < digitPart2) ? -1 : 1;
              }
          else
              {
           return letterPart1.CompareTo(letterPart2);
              }
          }

      private void getDigitAndLetterParts(string part, out int digitPart, out string letterPart)
          {
          string dPart = string.Empty;

          letterPart = string.Empty;
          digitPart = 0;
          if (part.Count() == 0)
              return;
            // A part that starts with '0' gets no number: the whole part becomes text with number
            // 0, so "007" sorts before "7". Otherwise digits are taken only up to the first
            // non-digit, and every later character is text, e.g. "12b3" gives 12 and "b3", while
            // "a5" is all text with number 0.
            bool check = (!char.IsDigit(part[0]) ||  part[0].CompareTo('0') != 0);
          foreach (char ch in part.ToCharArray())
              {
              if (check && char.IsDigit(ch))
                  {
                  dPart += ch;
                  }
              else
                  {
                  check = false;
                  letterPart += ch;
                  }
              }
          // A digit run too large for int fails to parse and leaves the number at 0.
          int.TryParse(dPart, out digitPart);
          }

      /// <summary>
      /// Only the first part that is not a plain integer is split, and then the loop stops. For
      /// example, ["3", "2a"] becomes ["3", "2", "a"], while a text-only part such as "a" stays a
      /// single element.
      /// </summary>
      private string[] FuncArrayProcessing(string[] id1Nums)
          {
          List<string> nums = new List<string>(id1Nums);
          for (int i = 0; i < nums.Count(); i++)
              {
              int itHehe1 = 0;
              string wasd = string.Empty;
              if (!int.TryParse(nums[i], out itHehe1))
                  {
                  getDigitAndLetterParts(nums[i], out itHehe1, out wasd);
                  nums.RemoveRange(i, 1);
                  string[] numRange = new string[0];
                  if (itHehe1 != 0 && !string.IsNullOrEmpty(wasd))
                      {
                      numRange = new string[]{itHehe1.ToString(), wasd};
                      }
                  else if (itHehe1 == 0)
                      {
                      numRange = new string[]{  wasd};
                      }
                  else
                      {
                      numRange = new string[]{ itHehe1.ToString(), };

                      }

                  nums.InsertRange(i, numRange);
                  break;
                  }
              }

          id1Nums = nums.ToArray();
          return id1Nums;
          }
      }
   }
