/*
 * Loads change-tracking records for entities on demand. For any MainEntity that implements
 * IChangingEntity it loads the primary ChangeInfoRecord. For a ChangingEntity it builds a
 * TransformerChangeInfo, which combines that primary record with records gathered from queries the
 * entity supplies. Both paths end in loadUsersAndExImPackageInfoIfNeed, which fetches user and
 * export/import details only when asked and not already loaded. Loaded objects are cached on the
 * entity, so repeated calls reuse them.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using BaseLib;
using DBServices.EDM;

namespace DBServices.Base_Entity.ChEntities
{
    static internal class ChangeInfoLoader
    {
        /// <summary>
        /// Загрузка ChangeInfo и при необходимости - информации о пользователях и экспорте/импорте.
        /// </summary>
        /// <param name="loadUsersInfo"> - true если необходимо в случае наличия информация о пользователях, его организации.</param>
        /// <param name="loadLastExImPackageInfo">true если необходимо в случае наличия информация о экспорте/импорте.</param>
        public static void LoadChangeInfo<ChEntity>(ChEntity _entity, bool loadUsersInfo, bool loadLastExImPackageInfo) where ChEntity : MainEntity, IChangingEntity
        {
            // An IdChangeInfo of 0 means there is no change record; returning here also keeps a
            // null ChangeInfo away from loadUsersAndExImPackageInfoIfNeed.
            if (_entity.IdChangeInfo == 0) return;

            LoadChangeInfo(_entity);
            loadUsersAndExImPackageInfoIfNeed(_entity.ChangeInfo, loadUsersInfo, loadLastExImPackageInfo);                      
        }
        public static void LoadChangeInfo<ChEntity>(ChEntity _entity) where ChEntity : MainEntity, IChangingEntity
        {
            if (_entity.IdChangeInfo == 0) return;

            MainContext conT = _entity._currentContext;

            if (_entity.ChangeInfo == null)
            {
                // The record is read through the entity's own context; an already loaded
                // ChangeInfo is kept, so repeated calls do no extra loading.
                _entity.ChangeInfo = new ChangeInfoRecord(_entity.IdChangeInfo, conT); ;
            }
        }
        /// <summary>
        /// Загрузка информации необходимой для отображения информации об изменениях
        /// в представлении.
        /// </summary>        
        /// <param name="loadUsersInfo"> - true если необходимо в случае наличия информация о пользователях, его организации.</param>
        /// <param name="loadLastExImPackageInfo">true если необходимо в случае наличия информация о экспорте/импорте.</param>
        public static bool LoadTransformerChangeInfoForView(ChangingEntity entity,bool loadUsersInfo, bool loadLastExImPackageInfo)
        {            
            if (entity.ChangeInfoTransformer == null)
            {
                // CreateTransformerChangeInfo returns null when the entity supplies no queries, so
                // the transformer can still be null after this call.
                entity.ChangeInfoTransformer = CreateTransformerChangeInfo(entity);
            }          

            if (entity.ChangeInfoTransformer != null)
            {               
                loadUsersAndExImPackageInfoIfNeed(entity.ChangeInfoTransformer, loadUsersInfo, loadLastExImPackageInfo);
            }

            // True only when a transformer exists, whether it was cached earlier or built just
            // now.
            return entity.ChangeInfoTransformer != null;
        }

        static private TransformerChangeInfo CreateTransformerChangeInfo(ChangingEntity entity)
        {
            List<ChangeInfoRecord> additionalChangeInfoList = LoadAdditionalChangeInfoListForTransformer(entity);            
            // Null from the query step means the entity has no transformer view, while an empty
            // list still produces a transformer.
            if (additionalChangeInfoList == null) return null;

            //убеждаемся что запись основного ChangeInfo загружена.
            entity.LoadChangeInfo(false, false);
            return new TransformerChangeInfo(entity.ChangeInfo, additionalChangeInfoList);
        }

        static private List<ChangeInfoRecord> LoadAdditionalChangeInfoListForTransformer(ChangingEntity entity)
        {
            // A separate short-lived context is opened and disposed here, independent of the
            // entity's own context.
            using (MainContext con = MainEntity.CreateCurrentContext())
            {
                var queries = entity.GetQueriesForEntitiesForCreatingViewTransformerChangeInfo(con);
                if (queries == null) return null;

                List<ChangeInfoRecord> tmpList = new List<ChangeInfoRecord>();

                foreach (var q in queries)
                {
                    // ToList runs each query while the context is still open; for example, two
                    // queries returning 2 and 3 rows give a list of 5 records in query order.
                    var cil = q.Select(i => i.C_ChangeInfo).ToList();
                    foreach (var ci in cil)
                    {
                        ChangeInfoRecord cir = new ChangeInfoRecord(ci);
                        tmpList.Add(cir);
                    }
                }

                return tmpList;
            }
        }

        static private void loadUsersAndExImPackageInfoIfNeed(IChangeInfo changeInfo, bool loadUsersInfo, bool loadLastExImPackageInfo)
        {                        
            // The IsFullUserInfoLoaded check ensures users are loaded at most once per record.
            if (loadUsersInfo && !changeInfo.IsFullUserInfoLoaded) changeInfo.LoadUsers();
            
            // Export/import packages are never loaded when the module is independent, whatever the
            // flag says.
            if (loadLastExImPackageInfo && 
                !AppManager.CommonInfo.Module_IsIndependent && 
                !changeInfo.IsFullExImInfoLoaded)                
                changeInfo.LoadExImPackages();            
        }
    }
}
