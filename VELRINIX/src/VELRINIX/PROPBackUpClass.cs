namespace VELRINIX
{
    /// <summary>
    /// Called by the done screens of an edit and a delete (FBSPROP0072, FBSPROP0081) before they
    /// return to the employee list: the files of the main screen may have changed (an image picked
    /// from the online storage is copied into the record), so the main screen is repainted.
    /// </summary>
    public static class PROPBackUpClass
    {
        public static void GetDataUpdate()
        {
            Module1.RefreshMainForm();
        }
    }
}
