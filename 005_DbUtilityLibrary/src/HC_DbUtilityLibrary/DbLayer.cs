/*
 * Reads and writes entry-security data through Entity Framework models and runs plain ADO.NET
 * queries for a melting-station service. Init builds an entity connection string and caches it in
 * a static field. LoadSettings, SaveNotes, GetPeopleWithinZones and GetSecurityEntries all read
 * that field, so Init must run first, and until then the string is empty. RegisterCar builds its
 * own connection from fixed config names, and the melting-station methods take a SQL Server
 * connection string from the caller. Each method opens and disposes its own context or connection.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;
using DbUtilityLibrary;

namespace HC_DbUtilityLibrary
{
  public class DbLayer
  {
    /// <summary>
    /// Shared by every caller in the process, so calling Init again with another section switches
    /// all later queries.
    /// </summary>
    static string _connectionString = string.Empty;

    /// <summary>
    /// Gets the connection string.
    /// </summary>
    /// <returns></returns>
    static string GetConnectionString()
    {
      return _connectionString;
    }


    /// <summary>
    /// Inits the specified configuration section.
    /// </summary>
    /// <param name="configSection">The configuration section.</param>
    public static void Init(string configSection)
    {

      System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

      System.Configuration.ConfigurationSectionGroup appSettingsGroup = config.SectionGroups["applicationSettings"];
      // Throws NullReferenceException if the applicationSettings group is missing, and
      // InvalidCastException if the named section is not a client settings section.
      System.Configuration.ClientSettingsSection appSettingsConfigSection = (System.Configuration.ClientSettingsSection)appSettingsGroup.Sections[configSection];
      System.Configuration.SettingElementCollection settings = appSettingsConfigSection.Settings;

      System.Configuration.ConnectionStringsSection connectionStringsSection = config.GetSection("connectionStrings") as System.Configuration.ConnectionStringsSection;

      // Decrypts a protected connectionStrings section in the loaded configuration object so the
      // plain string can be read; the file itself is not saved here.
      if (connectionStringsSection.SectionInformation.IsProtected)
      {
        connectionStringsSection.SectionInformation.UnprotectSection();
      }


      // The key is the section name plus ".DbConnectionString", so section "App.Settings" reads
      // "App.Settings.DbConnectionString". A missing key throws here.
      string sqlConnectionString = connectionStringsSection.ConnectionStrings[configSection+".DbConnectionString"].ConnectionString;

      // Wraps the SQL Server string with the ModelBioEntrySecurity metadata so an entity context
      // can open it.
      EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
      entityBuilder.Metadata = "res://*/ModelBioEntrySecurity.csdl|res://*/ModelBioEntrySecurity.ssdl|res://*/ModelBioEntrySecurity.msl";
      entityBuilder.Provider = "System.Data.SqlClient";
      entityBuilder.ProviderConnectionString = sqlConnectionString;
      _connectionString = entityBuilder.ConnectionString;
    }



    /// <summary>
    /// Loads the settings.
    /// </summary>
    /// <param name="readerId">The reader id.</param>
    public static void LoadSettings(int readerId)
    {
      // Keeps a per-reader scan counter and a scan number chosen for a check, and starts a new
      // round when the counter reaches the configured amount. Readers without a settings row, or
      // with an amount of 0 or less, stay unchanged.
      using (BioEntrySecurityEntities context = new BioEntrySecurityEntities(GetConnectionString()))
      {
        int scanAmountWithinCheck = 0;
        int newScanNumber = 0;
        int calculatedScanNumberToCheck = 0;
        var settings = context.Settings.Where(e => e.ReaderId == readerId);
        if (settings.Count() > 0)
        {
          // If several rows exist for one reader, only the first returned is used.
          Settings settingSource = settings.First();
          scanAmountWithinCheck = settingSource.ScanAmountWithinCheck;
          newScanNumber = settingSource.CurrentScanNumber;
          calculatedScanNumberToCheck = settingSource.CalculatedScanNumberToCheck;

          if (scanAmountWithinCheck > 0)
          {
            // Example: with amount 10, counter 10 resets the counter to 0 and stores a new check
            // number, while counter 4 saves nothing.
            if (newScanNumber >= scanAmountWithinCheck)
            {
              
              // Setting both values to 0 makes the loop below run; since Next(n)+1 is at least 1,
              // it runs once.
              settingSource.CurrentScanNumber = calculatedScanNumberToCheck = newScanNumber = 0;

              // The draw is in 1..scanAmountWithinCheck. For example, with 10 it is 1 to 10.
              while (calculatedScanNumberToCheck <= newScanNumber)
              {
                Random r = new Random();
                calculatedScanNumberToCheck = r.Next(scanAmountWithinCheck) + 1;                
              }

              settingSource.CalculatedScanNumberToCheck = calculatedScanNumberToCheck;
              context.SaveChanges();
            }
          }
        }
      }
    }

    /// <summary>
    /// Saves the notes.
    /// </summary>
    /// <param name="securityEntryId">The security entry id.</param>
    /// <param name="note">The note.</param>
    public static void SaveNotes(int securityEntryId, string note)
    {
      // First throws InvalidOperationException when no entry has the given id, and then nothing is
      // saved.
      using (BioEntrySecurityEntities context = new BioEntrySecurityEntities(GetConnectionString()))
      {
        var entries = context.SecurityEntry.Where(se => se.Id == securityEntryId);
        SecurityEntry entry = entries.First();
        entry.Comment = note;
        context.SaveChanges();        
      }
    }
 
    /// <summary>
    /// Gets the people within zones.
    /// </summary>
    /// <returns></returns>
    public static List<EntityPerson> GetPeopleWithinZones()
    {
      List<EntityPerson> entries = new List<EntityPerson>();
      using (BioEntrySecurityEntities context = new BioEntrySecurityEntities(GetConnectionString()))
      {
        // Copies every usersIN row, sorted by name, into new objects, so the list stays usable
        // after the context is disposed.
        var list = from e in context.usersIN orderby e.EmployeeName select e;
        foreach (usersIN user in list)
        {
          EntityPerson entity = new EntityPerson();
          // EmployeeId is text here; a non-numeric value makes Int32.Parse throw and the whole
          // call fails.
          entity.Id = Int32.Parse(user.EmployeeId);
          entity.Name = user.EmployeeName;
          entity.Date = user.Date;
          entity.IsEntering = user.IsEntering;
          entries.Add(entity);
        }

        return entries;
      }
    }

    /// <summary>
    /// Gets the security entries.
    /// </summary>
    /// <param name="start">The start.</param>
    /// <param name="end">The end.</param>
    /// <param name="readerId">The reader id.</param>
    /// <param name="employeeId">The employee id.</param>
    /// <returns></returns>
    public static List<EntityPerson> GetSecurityEntries(DateTime start, DateTime end, string readerId = null, string employeeId = null)
    {
      List<EntityPerson> entries = new List<EntityPerson>();
      using (BioEntrySecurityEntities context = new BioEntrySecurityEntities(GetConnectionString()))
      {
        // Both date bounds are inclusive. The query is only composed here and runs when the
        // foreach below enumerates it.
        var list = context.SecurityEntry.Where(e => e.Date >= start && e.Date <= end);
        // A null or empty reader or employee filter is skipped, so then only the date range
        // applies.
        if (!string.IsNullOrEmpty(readerId))
        {
          list = list.Where(e => e.ReaderId == readerId);
        }
        if (!string.IsNullOrEmpty(employeeId))
        {
          list = list.Where(e => e.EmployeeId == employeeId);
        }

        list = list.OrderBy(e=>e.Date);

        foreach (SecurityEntry security in list)
        {
          EntityPerson entity = new EntityPerson();
          entity.Date = security.Date;
          entity.Id = Int32.Parse(security.EmployeeId);
          entity.Name = security.EmployeeName;
          entity.Comment = security.Comment;
          entity.ReaderId = security.ReaderId;
          entity.IsEntering = security.IsEntering;
          entries.Add(entity);
        }
        return entries;
      }
    }

    /// <summary>
    /// Registers the car.
    /// </summary>
    /// <param name="code">The code.</param>
    /// <param name="readerId">The reader id.</param>
    /// <param name="_lastReadedId">The _last readed id.</param>
    /// <returns></returns>
    public static string RegisterCar(string code, int readerId, int _lastReadedId)
    {
      string name = string.Empty;
      string empId = string.Empty;
      // Does not use the string from Init: it builds a connection to the BioStar model from a
      // fixed section and key on every call, and it unprotects the section in memory the same way
      // Init does.
      System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

      System.Configuration.ConfigurationSectionGroup appSettingsGroup = config.SectionGroups["applicationSettings"];
      System.Configuration.ClientSettingsSection appSettingsConfigSection = (System.Configuration.ClientSettingsSection)appSettingsGroup.Sections["HC_BioEntry_Security.Properties.Settings"];
      System.Configuration.SettingElementCollection settings = appSettingsConfigSection.Settings;

      System.Configuration.ConnectionStringsSection connectionStringsSection = config.GetSection("connectionStrings") as System.Configuration.ConnectionStringsSection;

      if (connectionStringsSection.SectionInformation.IsProtected)
      {
        connectionStringsSection.SectionInformation.UnprotectSection();
      }


      string sqlConnectionString = connectionStringsSection.ConnectionStrings["HC_BioEntry_Security.Properties.Settings.BiostarDbConnectionString"].ConnectionString;

      EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
      entityBuilder.Metadata = "res://*/ModelBioStar.csdl|res://*/ModelBioStar.ssdl|res://*/ModelBioStar.msl";
      entityBuilder.Provider = "System.Data.SqlClient";
      entityBuilder.ProviderConnectionString = sqlConnectionString;

      using (BioStarEntities context = new BioStarEntities(entityBuilder.ConnectionString))
      {
        
        EntityConnection conn = context.Connection as EntityConnection;
        // The lookup runs as raw SQL on a separate SqlConnection built from the context's store
        // connection string.
        using (SqlConnection c = new SqlConnection(conn.StoreConnection.ConnectionString))
        {
          c.Open();

          // Matches the code against the user ID or the fifth custom field, with spaces trimmed on
          // both sides; the code is passed as parameters.
          using (SqlCommand cmd = new SqlCommand(@"SELECT u.sUserID AS EMPLID, u.sUserName AS NAME 
                                                                    FROM [biostar].[dbo].[TB_USER] as u, [biostar].[dbo].[TB_USER_CUSTOMINFO] as c 
                                                                    WHERE u.nUserIdn=c.nUserIdn and ( 
                                                                        LTRIM(rtrim(u.sUserID))=LTRIM(rtrim(@s1))
                                                                        or 
                                                                        LTRIM(rtrim(c.sFieldValue5))=LTRIM(rtrim(@s2))
                                                                    )", c))
          {
            cmd.Parameters.AddWithValue("@s1", code);
            cmd.Parameters.AddWithValue("@s2", code);

            using (SqlDataReader myReader = cmd.ExecuteReader())
            {
              // If several users match, the last row read wins.
              while (myReader.Read())
              {
                empId = myReader.GetString(0);
                name = myReader.GetString(1);
              }
            }
          }
        }

        // An event is written only when both ID and name were found; otherwise nothing is saved.
        if (!string.IsNullOrEmpty(empId) && !string.IsNullOrEmpty(name))
        {
          // Takes the time from the database server through the CurrentDateTime() function, not
          // from the local clock.
          DateTime currentTime = context.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
          TB_EVENT_LOG rec = new TB_EVENT_LOG();
          rec.createdDate = currentTime;
          // nDateTime holds the same time as seconds since 1970-01-01.
          rec.nDateTime = (int)(currentTime - new DateTime(1970, 1, 1)).TotalSeconds;
          rec.nEventIdn = 45;
          // The new event log id is the caller's last read id plus one; this method does not query
          // for it.
          rec.nEventLogIdn = _lastReadedId + 1;
          rec.nIsLog = 0;
          rec.nIsUseTA = 0;
          rec.nReaderIdn = readerId;
          rec.nTNAEvent = 0;
          rec.nType = 0;
          // A non-numeric user ID throws here, before the record is added.
          rec.nUserID = Int32.Parse(empId);

          context.AddToTB_EVENT_LOG(rec);
          context.SaveChanges();
        }
        


      }
      // Returns the matched name, or an empty string when no user matched.
      return name;
    }

   

    /// <summary>
    /// Gets the melting station configurations.
    /// </summary>
    /// <param name="dbConnection">The database connection.</param>
    /// <returns></returns>
    public static List<MeltingStationConfig> GetMeltingStationConfigurations(string dbConnection)
    {
      List<MeltingStationConfig> ret = new List<MeltingStationConfig>();
      // Uses the connection string passed in, not the one built by Init.
      using (SqlConnection conn = new SqlConnection(dbConnection))
      {
        conn.Open();

        using (SqlCommand cmd = new SqlCommand(@"select MELTINGSTATIONID,MEMORYADDR,CONTROLLERIP,
                                                                msLevelServIP, msLevelMemoryAddr, msLevel 
                                                                from hc_meltingstation", conn))
        {
          cmd.Parameters.Clear();
          using (SqlDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              MeltingStationConfig config = new MeltingStationConfig();
              config.Id = reader[0].ToString();
              // Columns are read by position. The int casts throw InvalidCastException on NULL or
              // non-int values, while the ToString columns turn NULL into an empty string.
              config.DataAddress = (int)reader[1];
              config.IP = reader[2].ToString();
              config.IPLEVEL = reader[3].ToString();
              config.DataAddressLevel = reader[4].ToString();
              config.LevelPercent = (int)reader[5];
              ret.Add(config);
            }
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Melting the station log.
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <param name="dbConnection">The database connection.</param>
    public static void MeltingStationLog(string msg, string dbConnection)
    {
      using (SqlConnection conn = new SqlConnection(dbConnection))
      {
        conn.Open();

        // Each call inserts one row with a new GUID id, the server time from getdate() and a fixed
        // source name.
        using (SqlCommand cmd = new SqlCommand(@"insert into log (Id, Date, Text, sname) values(@id, getdate(), @msg, 'sulatusService')", conn))
        {
          cmd.Parameters.Clear();
          cmd.Parameters.AddWithValue("@id", Guid.NewGuid());
          cmd.Parameters.AddWithValue("@msg", msg);
          cmd.ExecuteNonQuery();
        }
      }
    }
  }
}
