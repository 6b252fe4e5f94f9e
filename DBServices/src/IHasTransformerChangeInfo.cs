/*
 * Same shape as PMS_IHasTransformerChangeInfo, but uses the general ChangingEntity type.
 */
using System.Collections.Generic;
using BaseLib;

namespace DBServices
{
    public interface IHasTransformerChangeInfo
    {
        TransformerChangeInfo ChangeInfoTransformer { get; set; }
        bool IsUsingChangeInfoCommon { get; }

        List<ChangingEntity> SecondaryChangingEntitiesForMerging { get; }
    }
}
