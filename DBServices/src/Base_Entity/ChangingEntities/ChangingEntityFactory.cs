/*
 * Builds an editing copy of a changing entity from its self-imitator, cast back to the same type,
 * then attached with a null context.
 */
namespace DBServices.Base_Entity.ChangingEntities
{
    public static class ChangingEntityFactory
    {
        public static ChEntity CreateImitatorForEdition<ChEntity>(ChEntity sourceEntity) where ChEntity : ChangingEntity
        {
            ChEntity rezult = sourceEntity.CreateSelfImitator() as ChEntity;
            rezult.AttachEntityToNewContext(null);
            return rezult;
        }
    }
}
