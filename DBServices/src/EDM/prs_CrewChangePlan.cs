using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DBServices.EDM
{
    /// <summary>
    /// Таблица хрянит список дат, на когда запланирована смена экипажа
    /// </summary>    
    public partial class prs_СrewСhangePlan
    {
        /// <summary>
        /// Starts with an empty set so callers can add contracts without a null check.
        /// </summary>
        public prs_СrewСhangePlan()
        {
            this.prs_PersonContracts = new HashSet<prs_PersonContract>();
        }

        /// <summary>
        /// Primary key of one planned crew change date for a ship.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// +++
        /// </summary>
        public int IdShip { get; set; }

        /// <summary>
        /// +++
        /// </summary>
        public System.DateTime PlanDate { get; set; }
    
        /// <summary>
        /// Used in: Добавить/изменить состав экипажа и поиск
        /// </summary>
        public virtual ICollection<prs_PersonContract> prs_PersonContracts { get; set; }
    }
}
