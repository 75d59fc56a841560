/*
 * Repeatedly loads melting station configurations from the database and copies level values to
 * each station's controller, then sleeps for the configured interval. Any exception ends the
 * current pass and is logged to the database and the event log, and the loop carries on. StopWork
 * ends the loop after the current pass and sleep.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using DbUtilityLibrary;
using HC_DbUtilityLibrary;
using MeltingStationWindowsService.Properties;
using Settings = MeltingStationWindowsService.Properties.Settings;
using MeltingStationConfig = HC_DbUtilityLibrary.MeltingStationConfig;

namespace MeltingStationWindowsService
{
    public class Worker
    {
        private bool _running = true;
        private string axaptaConnectionString = Settings.Default.AxaptaDbConnection;

        public void DoWork()
        {
            _running = true;
            while (_running)
            {
                try
                {
                    List<MeltingStationConfig> configs = DbLayer.GetMeltingStationConfigurations(axaptaConnectionString);
                    foreach (MeltingStationConfig config in configs)
                    {
                        // Only entries with both addresses, a level register and a positive base
                        // address are used; the rest are skipped without logging.
                        if (!string.IsNullOrEmpty(config.IP) && !string.IsNullOrEmpty(config.IPLEVEL) && !string.IsNullOrEmpty(config.DataAddressLevel) && config.DataAddress > 0)
                        {
                            int levelPercentInController = UnitronicsHelper.ReadInt(config.IPLEVEL, config.DataAddressLevel);
                            // Targets are offsets from the base register: with DataAddress 50, the
                            // stored percent goes to 150 and the value just read goes to 250.
                            SocketPlcHelper.WriteIntData(config.IP, config.DataAddress + 100, config.LevelPercent);
                            SocketPlcHelper.WriteIntData(config.IP, config.DataAddress + 200, levelPercentInController);
                        }
                    }
                }
                catch (Exception ex)
                {
                    DbLayer.MeltingStationLog(ex.ToString(), axaptaConnectionString);
                    WinServiceLogger.Log(ex.ToString(), EventLogEntryType.Error);
                }
                // The sleep also runs after errors, so a failing pass is retried once per
                // interval, which is 30 seconds by default.
                Thread.Sleep(TimeSpan.FromSeconds(Settings.Default.intervalInSeconds));
            }
        }

        public void StopWork()
        {
            _running = false;
        }
    }
}
