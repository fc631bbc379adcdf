/*
 * Checks each failure message as a transaction commits, showing a dialog and rolling back once a
 * failure has had three or more resolution attempts, or rolling back silently on the
 * CannotMakeTypeCB failure.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using System.Collections.Generic;


namespace ElveVio.Revit.Extentions.Forms
{
  public class CantReplaceWarningSwallower : IFailuresPreprocessor
  {
    public FailureProcessingResult PreprocessFailures( FailuresAccessor failuresAccessor )
    {
      IList<FailureMessageAccessor> fmas = failuresAccessor.GetFailureMessages();
      foreach (FailureMessageAccessor failure in fmas)
      {
        // The first message reaching three attempts ends the loop, so later messages are not
        // checked.
        int count = failuresAccessor.GetAttemptedResolutionTypes( failure ).Count;
        if ( count >= 3 )
        {
          TaskDialog.Show( "Error", "Cannot resolve failures - transaction will be rolled back." );
          return FailureProcessingResult.ProceedWithRollBack;
        }
        // Roll back on any family duplicate warning issues.
        if ( failure.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB )
        {
          return FailureProcessingResult.ProceedWithRollBack;
        }
      }
      // Reached when no message met either condition, including when there are no messages.
      return FailureProcessingResult.Continue;
    }
  }
}
