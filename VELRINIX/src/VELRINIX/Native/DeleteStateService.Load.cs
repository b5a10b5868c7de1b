namespace VELRINIX
{
    public partial class DeleteStateService
    {
        /// <summary>Loads the delete history saved for the account (an empty list without one).</summary>
        private unsafe void loadFromDat()
        {
            this._historyList = (this._accountId == null) ? NativeMemory.New<HistoryList>() : NativeSettingsStore.LoadHistoryList(this._accountId, "DeleteHistory");
        }

        /// <summary>
        /// Ends the instance for a reason (1 cancel, 4 shutdown): runs still in progress (status
        /// '0') are stopped (status '2') with the reason as stop code, the history is saved, and the
        /// instance is released.
        /// </summary>
        private static unsafe void unsetWithAnyFactor(int iFactor)
        {
            if (_self != null && _self._historyList != null)
            {
                for (int i = 0; i < _self._historyList->getCount(); i++)
                {
                    HistoryData* p_cHistoryData = _self._historyList->getHistoryData(i);
                    if ('0' != p_cHistoryData->getStatus()) continue;
                    p_cHistoryData->setStatus('2');
                    p_cHistoryData->setStopReasonCode((char)('0' + iFactor));
                }
                _self.saveToDat();
            }
            unset();
        }
    }
}
