/*
 * Carries one person or access event filled by DbLayer, where each query sets only some of the
 * properties and the rest keep their defaults. DateAsString formats Date as day.month.year with
 * 24-hour time.
 */
using System;
using System.Drawing;

namespace HC_DbUtilityLibrary
{
  public class EntityPerson
  {
    public int Id { get; set; }
    public DateTime Date { get; set; }
    public string DateAsString { get { return  Date.ToString("dd.MM.yyyy HH:mm:ss"); }}
    public string Name { get; set; }
    public DateTime Birthday { get; set; }
    public Image Photo { get; set; }
    public string ReaderId { get; set; }
    public string Comment { get; set; }
    public bool ShowSystemCheck { get; set; }
    public int SecurityEntryId { get; set; }
    public bool IsEntering { get; set; }
    public string Department { get; set; }
    public int nEventIdn { get; set; }
  }
}
