/*
 * Id and name pair with no relations.
 */
namespace DBServices.EDM.DYNAMICA
{
    public partial class CriterionsName
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
