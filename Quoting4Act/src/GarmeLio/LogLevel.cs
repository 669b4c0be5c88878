/*
 * Five log severities with implicit values, running from DEBUG as 0 to FATAL as 4.
 */
namespace GarmeLio
{
  public enum LogLevel
  {
    DEBUG,
    INFO,
    WARNING,
    ERROR,
    FATAL,
  }
}
