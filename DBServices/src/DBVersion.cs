/*
 * Internal enum for choosing a database target; SQLServer is 0, so it is the default.
 */
namespace DBServices
{
  internal enum DBVersion
  {
    SQLServer,
    LocalDB
  }
}
