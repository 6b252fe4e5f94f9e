/*
 * Two observation kinds; Nonconformity is 0, so it is the default.
 */
namespace DBServices.HSEQ
{
  public enum ObservationType
  {
    Nonconformity,
    Observation
  }
}
