/*
 * Wraps either a real entity or a special id and name pair, so both can sit in one list; id and
 * name come from the entity when one is set, otherwise from the pair.
 */
using System;
using System.Collections.Generic;

namespace DBServices
{
    public class EntityItem<EntityType> where EntityType : dbEntity
    {
        EntityType _entity;
        KeyValuePair<int, string> _specialItem;

        /// <summary>
        /// With no entity the pair is used, and an unset pair gives id 0 and a null name.
        /// </summary>
        public int IdItem { get { return (_entity != null ? _entity.Id : _specialItem.Key); } }
        public string NameItem { get { return (_entity == null ? _specialItem.Value : _entity.ToString()); } }
        public TypeItem Type 
        {
            get {
                // The kind comes only from the id: an id equal to the value of None or All gives
                // that kind, any other id gives Specific.
                switch ( (TypeItem)IdItem )
                {
                    case TypeItem.None:
                        return TypeItem.None;
                    case TypeItem.All:
                        return TypeItem.All;
                    default:
                        return TypeItem.Specific;
                }
            }
        }
        public EntityType Entity { get { return _entity; } }
        public EntityItem(EntityType entity){ _entity = entity; }
        public EntityItem(KeyValuePair<int, string> specialItem) { _specialItem = specialItem; }
        public EntityItem(TypeItem type, string name){ _specialItem = new KeyValuePair<int,string>((int)type, name); }

        public override string ToString() { return NameItem; }
    }
}
