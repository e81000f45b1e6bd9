/*
 * Transfers every selected table in every table group, timing each one and the whole run, and
 * reports both through status updates before raising the completion event. A separate helper reads
 * the first licensing record from either the export or the import licensing data access layer.
 */
using System;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.LicensingDataAccessLayer;
using NORSAVAN.QueryDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.ImportExportUtility.BP
{
  /// <summary>
  /// Contains methods and properties used for data transfer. (i.e., Exporting/Importing data)
  /// </summary>
  public partial class AB_DataHandler
  {
    #region Event Controls

    /// <summary>
    /// Fires when the data transfer process has completed
    /// </summary>
    public event EventHandler ae_OperationCompleted;
    #endregion

    #region Methods
    
     private AB_LicensingEntity _getVersion(bool export)
     {
       // The export flag picks the source: true queries the export side, false the import side.
       var accelDAL = export ? _exportDals.LicensingDalForSql : _importDals.LicensingDalForSql;
       var selectArgs = new AB_SelectInputArgs<AB_LicensingEntity>("FWLC",
                                                                   default(AB_SearchMethods),
                                                                   new AB_LicensingEntity(),
                                                                   new AB_LicensingEntity().am_BuildDefaultQuery(),
                                                                   1,
                                                                   true);
        // The cast uses as, so an unexpected return type gives null instead of throwing.
        var returnArgs = accelDAL.am_Select(selectArgs) as AB_SelectReturnArgs<AB_LicensingEntity>;
       
       // A null result or an empty record set returns null; otherwise only the first record is
       // used.
       if(returnArgs != null && returnArgs.ap_RecordSet.Any())
       {
         return returnArgs.ap_RecordSet[0];
       }
       return null;
   }

    public void am_TransferTables()
    {
      HiPerfTimer timer = new HiPerfTimer();
      int numTransferred = 0;
      timer.Start();
      foreach (var grp in AB_DataController.ap_TableGroups)
      {
        foreach (var tbl in grp.ap_TablesCollection)
        {
          if (tbl.ap_IsSelected)
          {
            // Each table gets its own timer, so its status line shows only that table's time,
            // while the outer timer covers the whole run.
            HiPerfTimer fileTimer = new HiPerfTimer();
            fileTimer.Start();
            numTransferred++;
            _transferTable(tbl);
            fileTimer.Stop();
            _StatusUpdated("Transfered file " + tbl.ap_TableName + " in " + fileTimer.Duration + " seconds");
          }
        }
      }
      timer.Stop();
      var overallStatusString = "Transferred " + numTransferred + " tables in " + timer.Duration + " seconds.";
      _StatusUpdated(overallStatusString);

      #region Event Firing

      // The null check covers the case with no subscribers. The event is raised only after the
      // overall status has been reported, and it is not reached if a transfer throws.
      if (ae_OperationCompleted != null)
      {
        ae_OperationCompleted(this, EventArgs.Empty);
      }

      #endregion
    }
    #endregion
  }
}
