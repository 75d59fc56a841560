/*
 * Declares the three values a LoggerMode can take: CONSOLE, FILE, DB.
 */
namespace HC_DbUtilityLibrary

{
public enum LoggerMode
{
CONSOLE,
FILE,
DB
}
}
