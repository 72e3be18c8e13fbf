/*
 * Defines a two-state off/on setting whose underlying values are 0 and 1.
 */
namespace ellevo.impact.acquire
{
  public enum TImageResultConfiguration
  {
    ircOff = 0,
    ircOn = 1
  }
}
