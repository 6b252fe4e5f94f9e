/*
 * Extends IChangingEntityBase with ownership, template and export or import flags. It adds loaders
 * for change info, full change info and actual state, and creates removing commands for one ship
 * or a list.
 */
using DBServices.EDM;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;

namespace DBServices
{
    public interface PMS_IChangingEntityExpansion : IChangingEntityBase
    {
        bool IsOwnedByParticularShip { get; }
        bool IsTemplateEntity { get; }
        bool HasBeenExportedOrImported { get; }
        bool HasBeenExported { get; }
        bool HasProposeItemOnCreate { get; }
        void LoadChangeInfo();
        void LoadFullChangeInfo(bool loadLastExImPackageInfo);
        void LoadActualState();
        /// <summary>
        /// LoadCopy and IsRequiredNotifyAboutChangesMadeByImport both take an int actualPeriod_D.
        /// </summary>
        void LoadCopy(int actualPeriod_D);
        bool IsRequiredNotifyAboutChangesMadeByImport(int actualPeriod_D);
        /// <summary>
        /// idShip may be null. The per-ship variant below takes a List&lt;Ship&gt; and a date but
        /// no isReject flag.
        /// </summary>
        void CreateRemovingCommand(int? idShip, DateTime cmdDate, bool isReject);
        void CreateRemovingCommandForEachShip(List<Ship> shipList, DateTime cmdDate);
    }
}
