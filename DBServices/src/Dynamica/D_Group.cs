/*
 * Wraps rows of the Groups set, each holding a list of tank wrappers that only GetAllWithTanks or
 * LoadTanks fill and that otherwise stays null. GetAllWithTanks reads every group together with
 * its tanks in one eager-loaded query. AddGroupList uses that result inside one transaction to
 * delete every tank reached through a group and then every group, and afterwards adds the given
 * groups. Contexts collected from those calls are accepted after completion and disposed in a
 * finally block.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using DBServices.EDM.DYNAMICA;
namespace DBServices.Dynamica
{
    public class D_Group : DynamicaEntity<EDM.DYNAMICA.Group>
    {
        internal static string EntitySetName { get { return "Groups"; } }
        internal static string EntityName { get { return "Group"; } }

        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public string Name { get { return _entity.Name; } set { _entity.Name = value; } }
        public bool IsOther { get { return _entity.IsOther; } set { _entity.IsOther = value; } }
        public bool IsCargoVariantsInputModeNotAvailable { get { return _entity.IsCargoVariantsInputModeNotAvailable; } set { _entity.IsCargoVariantsInputModeNotAvailable = value; } }
        public decimal? FreeSurfaceTotal { get { return _entity.FreeSurfaceTotal; } set { _entity.FreeSurfaceTotal = value; } }
        private List<D_NameCalibratedTable> _Tanks;
        public List<D_NameCalibratedTable> Tanks
        {
            get { return _Tanks; }
            set { _Tanks = value; }
        }

        public D_Group() { }
        public D_Group(int id) : base(id) { }
        internal D_Group(EDM.DYNAMICA.Group entity) : base(entity) { }

        protected override void loadEntityById(int id)
        {
            _entity = _context.Groups.Single(item => item.Id == id);
        }

        internal override DynamicaEntity<EDM.DYNAMICA.Group> GetNewDynamicaEntityObject()
        {
            return new D_Group();
        }

        public static List<D_Group> GetAllWithTanks()
        {
            List<D_Group> groupList = new List<D_Group>();
            using (var _context = DynamicaContext.CreateCurrentContext())
            {
                // Include takes the navigation path as a string and relies on
                // D_NameCalibratedTable.EntitySetName matching the NameCalibratedTables property
                // of Group, so group.NameCalibratedTables is filled before the context is
                // disposed.
                List<EDM.DYNAMICA.Group> allGroupWithTanks = _context.Groups.Include(D_NameCalibratedTable.EntitySetName).ToList();
                foreach (EDM.DYNAMICA.Group group in allGroupWithTanks)
                {
                    D_Group d_Group = new D_Group(group);
                    // A group with no tanks gets an empty list, not null.
                    d_Group.Tanks = new List<D_NameCalibratedTable>();
                    foreach (NameCalibratedTable tank in group.NameCalibratedTables)
                    {
                        d_Group.Tanks.Add(new D_NameCalibratedTable(tank));
                    }
                    groupList.Add(d_Group);
                }
            }
            return groupList;
        }
        /// <summary>
        /// Replaces Tanks with the result of a fresh query by this group's Id, discarding any list
        /// set earlier.
        /// </summary>
        public void LoadTanks()
        {
            Tanks= D_NameCalibratedTable.GetAllForGroup(this);
        }
        /// <summary>
        /// Only the group rows of the given list go through AddInTransact here. Tanks whose IdGroup
        /// is null are not reached through any group, so they are not deleted.
        /// </summary>
        public static void AddGroupList(List<D_Group> groupList)
        {
            List<D_Group> allGroup =D_Group.GetAllWithTanks();
            using (System.Transactions.TransactionScope scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> contexts = new List<UsedContext>();
                try
                {
                    if (allGroup != null && allGroup.Count > 0)
                    {
                        foreach (var group in allGroup)
                        {
                            if (group.Tanks != null&&group.Tanks.Count>0)
                            {
                                foreach (var tank in group.Tanks)
                                {
                                    // Inside the same transaction, each group's tanks are deleted
                                    // before the group itself.
                                    tank.DeleteWithImitatorInTransact(ref contexts);
                                }
                            }

                            group.DeleteWithImitatorInTransact(ref contexts);
                        }
                    }
                    foreach (var group in groupList)
                    {
                        group.AddInTransact(ref contexts);
                    }
                    scope.Complete();
                    foreach (var contextItem in contexts)
                        ((IObjectContextAdapter)contextItem.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (var contextItem in contexts)
                        contextItem.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Returns Name, which may be null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
