/*
 * Change-info members shared by changing entities: the record id, the record, the merged
 * transformer, and the view that prefers the transformer.
 */
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices
{
    public partial interface IChangingEntityBase
    {
        int IdChangeInfo { get; set; }
        ChangeInfoRecord ChangeInfo { get; set; }
        TransformerChangeInfo ChangeInfoTransformer { get; set; }
        IChangeInfo ChangeInfoForViewing { get; }
    }
}
