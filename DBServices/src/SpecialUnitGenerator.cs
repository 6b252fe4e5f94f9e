using System.Collections.Generic;

namespace DBServices
{
    /// <summary>
    /// Builds the multiplier table for a composite time unit, keyed by its parts from smallest to
    /// largest.
    /// </summary>
    public class SpecialUnitGenerator
    {
        /// <summary>
        /// Формирование специальных единиц измерения, задающих иерархию других единиц измерения с большим,
        /// чем 2 уровень иерархии. Пока мы генерируем только для трёх уровней.
        /// </summary>
        /// <param name="specialUnitType"></param>
        /// <returns>
        /// Набор пар 
        /// (ключ - вид единицы из набора специальных единиц и иерархии, 
        /// значение - множитель - количество единиц вида ключ в единице на более высоком уровне) 
        /// </returns>
        public static Dictionary<SpecialUnitPartValue, int> Generate(SpecialUnitValue specialUnitType)
        {
            Dictionary<SpecialUnitPartValue, int> dictResult = new Dictionary<SpecialUnitPartValue, int>();

            switch (specialUnitType)
            {
                //Друг в друге вложено 2 единицы с трёхуровневой иерархией.
                case SpecialUnitValue.HourMinute:
                    // The smallest part always gets multiplier 1. Each larger part stores how many
                    // of the previous part it holds, so an hour is 60 minutes and a minute is 60
                    // seconds.
                    dictResult.Add(SpecialUnitPartValue.Minute, 1);  
                    dictResult.Add(SpecialUnitPartValue.Hour, 60);
                    break;

                //Друг в друге вложено 3 единицы с трёхуровневой иерархией.
                case SpecialUnitValue.HourMinuteSecond:
                    dictResult.Add(SpecialUnitPartValue.Second, 1);  
                    dictResult.Add(SpecialUnitPartValue.Minute, 60);
                    // The Hour multiplier is 60 minutes, not 3600 seconds. To get seconds,
                    // multiply along the chain: 60 * 60 = 3600.
                    dictResult.Add(SpecialUnitPartValue.Hour, 60);
                    break;
            }

            // Any other unit type returns an empty dictionary, never null.
            return dictResult;
        }
    }
}
