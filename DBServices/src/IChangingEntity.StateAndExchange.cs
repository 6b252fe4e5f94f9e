/*
 * Declares a changing entity's exchange members: a nullable outer Id, its specificity and type
 * variant, a nullable state, and whether it was exported or imported.
 */
using DBServices.UsualEntity;

namespace DBServices
{
    public interface IChangingEntity : IChangingEntityBase, IEntity
    {
        int? IDOuter { get; set; }
        ChangingEntitySpecificity Specificity { get; }
        EntityTypeVariant EntityType { get; }

        EntityState? State { get; }
        bool CanBeUse { get; }
        bool HasBeenExported { get; }
        bool HasBeenImported { get; }
        bool HasBeenExportedOrImported { get; }
    }
}
