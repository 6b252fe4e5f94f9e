/*
 * Holds the value types that carry observation statistics per questionnaire partition, per ship,
 * and per inspection row of the inspectors' summary table. Each struct is built from one of three
 * inputs: a wrapper object, a raw database entity that the constructor wraps, or just an id with
 * the object reference left null. The -1 value acts as a marker for a missing count or for a
 * placeholder entity, and these counts are copied as given, never computed here.
 */
using System.Collections.Generic;
using DBServices;
using DBServices.EDM;
using DBServices.NORREZA;
using DBServices.NORREZA.PlannedInspections;
using DBServices.UsualEntity;

namespace DBServices.NORREZA
{
	/// <summary>
	/// Методы получения статистических данных
	/// </summary>
	public static partial class Statistics
    {
        /// <summary>
        /// Placeholder observation type whose IdType is -1 and whose name is "Empty", so it is easy
        /// to tell apart from a real type.
        /// </summary>
        static norreza_ObservationType  emptyType = new norreza_ObservationType
            {
                IdType = -1, TypeName = "Empty"
            };
        /// <summary>
        /// Placeholder partition with both IdQuestPartition and Number set to -1 and the name
        /// "Empty".
        /// </summary>
        static norreza_QuestionnairePartition EmptyPartition = new norreza_QuestionnairePartition
            {
                IdQuestPartition = -1, Number = -1, Name = "Empty"
            };

        /// <summary>
        /// Структура для хранения статистических данных
        /// </summary>
        public struct StatisticObservByPartition
        {
            /// <summary>
            /// Раздел опросника
            /// </summary>
            public NORREZA_QuestionnairePartition Partition;
            /// <summary>
            /// Id раздела опросника
            /// </summary>
            internal int IdPartition;
            /// <summary>
            /// Количество наблюдений
            /// </summary>
            public int CountObserv_1;
            /// <summary>
            /// Количество наблюдений
            /// </summary>
            public int CountObserv_2;
            /// <summary>
            /// Количество наблюдений
            /// </summary>
            public int CountObserv_3;

            /// <summary>
            /// Main constructor that the entity overloads chain into; leaving out countObserv_3
            /// stores -1, which marks a two-count (closed/all) record rather than a three-count
            /// one.
            /// </summary>
            internal StatisticObservByPartition(
                NORREZA_QuestionnairePartition partition, int countObserv_1, int countObserv_2, int countObserv_3 = -1)
            {
                // IdPartition is read from the partition, so a null partition throws a
                // NullReferenceException here; use the id-only overload when there is no partition
                // object.
                Partition = partition; IdPartition = Partition.Id;
                CountObserv_1 = countObserv_1; CountObserv_2 = countObserv_2; CountObserv_3 = countObserv_3;
            }
            /// <summary>
            /// Two-count form for closed and total observations: it wraps the entity and passes -1
            /// as the third count. It differs from the four-argument overload only by arity.
            /// </summary>
            internal StatisticObservByPartition(
                norreza_QuestionnairePartition partitionEntity, int CountClosedObserv, int CountAllObserv)
                : this(new NORREZA_QuestionnairePartition(partitionEntity), CountClosedObserv, CountAllObserv, -1)
            { }
            /// <summary>
            /// Three-count form for company, crew and other observations, so CountObserv_1..3 mean
            /// company/crew/other rather than closed/all/-1.
            /// </summary>
            internal StatisticObservByPartition(
                norreza_QuestionnairePartition partitionEntity, int CountCompanyObserv, int CountCrewObserv, int CountOtherObserv)
                : this(new NORREZA_QuestionnairePartition(partitionEntity), CountCompanyObserv, CountCrewObserv, CountOtherObserv)
            { }
            /// <summary>
            /// Id-only form: Partition stays null, so code reading this record must use IdPartition
            /// instead of Partition.Id.
            /// </summary>
            internal StatisticObservByPartition(
                int idPartition, int CountClosedObserv, int CountAllObserv)
            {
                Partition = null; IdPartition = idPartition;
				// CountObserv_3 is -1, which matches the two-count entity overload.
				CountObserv_1 = CountClosedObserv; CountObserv_2 = CountAllObserv; CountObserv_3 = -1;
            }

        }

        /// <summary>
        /// Структура для хранения статистических данных
        /// </summary>
        public struct StatisticObservByShip
        {
            /// <summary>
            /// Null when the record was built from an id alone; IdShip is always set.
            /// </summary>
            public Ship Ship;
            internal int IdShip;
            /// <summary>
            /// Количество наблюдений
            /// </summary>
            public int CountObserv;
            /// <summary>
            /// Количество проверок
            /// </summary>
            public int CountInsp;


            internal StatisticObservByShip(
                Ship ship, int countObserv, int countInsp)
            {
                // Dereferences ship, so a null ship throws; the id-only overload exists for that
                // case.
                Ship = ship; IdShip = Ship.Id;
                CountObserv = countObserv; CountInsp = countInsp;
            }
            internal StatisticObservByShip(
                int idShip, int countObserv, int countInsp)
            {
                // Ship is left null, so consumers must key on IdShip.
                Ship = null; IdShip = idShip;
				CountObserv = countObserv; CountInsp = countInsp;
            }

        }

        #region Сводная таблица, о работе инспекторов

        /// <summary>
        /// Строка сводной таблицы, о работе инспекторов
        /// </summary>
        public struct StatisticSummaryTblObserv
        {
            /// <summary>
            /// Проверка
            /// </summary>
            public NORREZA_IPlannedInspection Inspection;
            /// <summary>
            /// Данные о наблюдениях по разделам опросника
            /// </summary>
            public List<StatisticObservByPartition> StatisticObservForPartitions;
            /// <summary>
            /// Количество закрытых наблюдений
            /// </summary>
            public int CountClosedObserv;
            /// <summary>
            /// Количество наблюдений
            /// </summary>
            public int CountAllObserv;
            /// <summary>
            /// Количество закрытых наблюдений о компании
            /// </summary>
            public int CountClosedObservCompany;
            /// <summary>
            /// Количество наблюдений о компании
            /// </summary>
            public int CountAllObservCompany;
            /// <summary>
            /// Количество закрытых наблюдений о экипаже
            /// </summary>
            public int CountClosedObservCrew;
            /// <summary>
            /// Количество наблюдений о экипаже
            /// </summary>
            public int CountAllObservCrew;


            /// <summary>
            /// Every other overload ends up here; the list is stored by reference, so later changes
            /// to the caller's list show up in this row.
            /// </summary>
            internal StatisticSummaryTblObserv(
                NORREZA_IPlannedInspection inspection, List<StatisticObservByPartition> statisticObserv,
                int countClosedObserv, int countAllObserv,
                int countClosedObservCompany, int countAllObservCompany,
                int countClosedObservCrew, int countAllObservCrew)
            {
                // LoadShip is called right away on the inspection, so a null inspection throws,
                // and any loading cost is paid when the row is built.
                Inspection = inspection; Inspection.LoadShip();
                StatisticObservForPartitions = statisticObserv;
                CountClosedObserv = countClosedObserv; CountAllObserv = countAllObserv;
                CountClosedObservCompany = countClosedObservCompany; CountAllObservCompany = countAllObservCompany;
                CountClosedObservCrew = countClosedObservCrew; CountAllObservCrew = countAllObservCrew;
            }
            /// <summary>
            /// Company inspections have no company/crew breakdown, so all four split counts are set
            /// to 0, not -1.
            /// </summary>
            internal StatisticSummaryTblObserv(
                norreza_InspCompany inspection, List<StatisticObservByPartition> statisticObserv,
                int countClosedObserv, int countAllObserv)
                : this(new NORREZA_InspectionCompany(inspection), statisticObserv,
                        countClosedObserv, countAllObserv, 0, 0, 0, 0)
            { }
            /// <summary>
            /// Wraps an inner-fleet inspection entity and passes all six counts through unchanged.
            /// </summary>
            internal StatisticSummaryTblObserv(
                norreza_InspFlotInner inspection, List<StatisticObservByPartition> statisticObserv,
                int countClosedObserv, int countAllObserv,
                int countClosedObservCompany, int countAllObservCompany, 
                int countClosedObservCrew, int countAllObservCrew)
                : this(new NORREZA_InspectionFlotInner(inspection), statisticObserv, 
                        countClosedObserv, countAllObserv, 
                        countClosedObservCompany, countAllObservCompany,
                        countClosedObservCrew, countAllObservCrew)
            { }
            /// <summary>
            /// Same as the inner-fleet overload, but wraps an outer-fleet inspection entity.
            /// </summary>
            internal StatisticSummaryTblObserv(
                norreza_InspFlotOuter inspection, List<StatisticObservByPartition> statisticObserv,
                int countClosedObserv, int countAllObserv,
                int countClosedObservCompany, int countAllObservCompany, 
                int countClosedObservCrew, int countAllObservCrew)
                : this(new NORREZA_InspectionFlotOuter(inspection), statisticObserv,
                        countClosedObserv, countAllObserv,
                        countClosedObservCompany, countAllObservCompany,
                        countClosedObservCrew, countAllObservCrew)
            { }
        }

        #endregion Сводная таблица, о работе инспекторов
    }
}
