/*
 * Wraps a row that links a user to a partition as a MainEntity, exposing both ids with change
 * notifications and the linked partition as a lazily created PMS_Partition. GetAllForUser reads
 * all of a user's rows in one short-lived context with their partitions loaded eagerly, so
 * Partition and ToString can show the partition name afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using BaseLib;
using DBServices.EDM;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using BaseLib.Tree;

namespace DBServices
{
    #region PartitionDBService

    namespace PMS
    {
        public class PMS_User_Partition : MainEntity
        {
            #region Краткий вариант

            #region Properties

            #region Mains

            internal static string EntitySetName { get { return "pms_User_Partitions"; } }
            internal static string EntityName { get { return "pms_User_Partition"; } }

            /// <summary>
            /// Typed view of the base class's stored entity object; assigning it replaces that
            /// object.
            /// </summary>
            private EDM.pms_User_Partition _entity { get { return (EDM.pms_User_Partition)this._entityObj; } set { this._entityObj = value; } }

            #endregion

            #region Свойства базовой сущности

            public override int Id
            {
                get { return _entity.Id; }
                // The id comes from the database row, so writes are dropped.
                set { } /* Ignored */
            }

            public Int32 IdUser
            {
                get { return _entity.IdUser; }
                set
                {
                    // Written straight to the entity with no check that the user exists.
                    _entity.IdUser = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IdUser"));
                }
            }

            public Int32 IdPartition
            {
                get { return _entity.IdPartition; }
                set
                {
                    _entity.IdPartition = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IdPartition"));
                }
            }

            #endregion

            #region Дочерние сущности

            private PMS_Partition _Partition;
            public PMS_Partition Partition
            {
                get
                {
                    // The wrapper is made only when the reference has been loaded; otherwise null
                    // is returned and the check is repeated on the next read.
                    if (_Partition == null && _entity.pms_PartitionReference.IsLoaded)
                        _Partition = new PMS_Partition(_entity.pms_Partition);
                    return _Partition;
                }
                set
                {
                    // Only the wrapper is replaced; IdPartition on the entity is not changed by
                    // this setter.
                    _Partition = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Partition"));
                }
            }

            #endregion

            #endregion

            #region Constructors

            /// <summary>
            /// A new object starts with a fresh, empty entity.
            /// </summary>
            public PMS_User_Partition() : base(EntitySetName) { _entity = new EDM.pms_User_Partition(); }
            public PMS_User_Partition(int id) : base(EntitySetName, id) { }
            internal PMS_User_Partition(EDM.pms_User_Partition entity) : base(EntitySetName, entity) { }

            #endregion

            #region Overrides

            protected override void createContextAndEntity(int id)
            {
                _context = CreateCurrentContext();
                // First throws if no row has this id.
                _entity = _context.pms_User_Partitions.Where(item => item.Id == id).First();
            }

            internal override MainEntity GetNewMainEntityObject()
            {
                return new PMS_User_Partition();
            }

            #endregion

            /// <summary>Возвращает список разделов, доступных пользователю</summary>
            public static ObservableCollection<PMS_User_Partition> GetAllForUser(int idUser)
            {
                ObservableCollection<PMS_User_Partition> list = new ObservableCollection<PMS_User_Partition>();
                using (EDM.MainContext context = CreateCurrentContext())
                    foreach (var entityItem in context.pms_User_Partitions.Include(PMS_Partition.EntityName).Where(p=>p.IdUser==idUser))
                    {
                        list.Add(new PMS_User_Partition(entityItem));
                    }
                return list;
            }

            /// <summary>
            /// This shows the section name once Partition is loaded, and falls back to the base text
            /// for a row read without its section.
            /// </summary>
            public override string ToString()
            {
                if (Partition == null)
                    return base.ToString();
                // Reached only when the partition is loaded.
                return Partition.Name.ToString();
            }
        }

            #endregion

        #endregion
    }
}
