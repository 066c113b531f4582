/*
 * Starts a PB import, takes each edited value, then cancels or confirms it.
 */
namespace PMod.Overworld.UI
{
    internal interface ImportPbUI
    {
        void StartPbImport(RunID runId);

        void PbImportValueChange(StringEventData value);

        void CancelPbImport(RunID runId);

        void ConfirmPbImport(RunID runId);
    }
}
