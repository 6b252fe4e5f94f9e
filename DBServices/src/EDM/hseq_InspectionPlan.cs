using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DBServices.EDM
{    
    /// <summary>
    /// План проверок
    /// </summary>    
    public partial class hseq_InspectionPlan
    {

        /// <summary>
        /// Primary key of one planned inspection; FactDate stays null until the inspection is done.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Судно +++
        /// </summary>
        public int IdShip { get; set; }

        /// <summary>
        /// Название проверки +++
        /// </summary>
        public int IdInspectionName { get; set; }

        /// <summary>
        /// Планируемая дата проверки +++
        /// </summary>
        public System.DateTime PlanDate { get; set; }

        /// <summary>
        /// Фактическая дата проверки
        /// </summary>
        public Nullable<System.DateTime> FactDate { get; set; }
    

        /// <summary>
        /// Название проверки +++
        /// </summary>
        public virtual hseq_InspectionName hseq_InspectionName { get; set; }
    }
}
