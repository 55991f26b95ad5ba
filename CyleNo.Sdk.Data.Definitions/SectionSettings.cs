/*
 * Declares an empty settings class whose public parameterless constructor does nothing.
 */
namespace CyleNo.Sdk.Data.Definitions
{
  public class SectionSettings
  {
      public SectionSettings()
      {
      }
  }
}
