namespace Capture {
    // Interface to provide DataModel functionality for CaptureBusinessLogic
    // Group of all other application states which are more global
    public interface ICaptureStatusDataModel {
        /// <summary>
        /// Counters for caught, new and in-process items.
        /// </summary>
        int CaughtItems { get; set; }
        int NewItems { get; set; }
        int ProcessingItems { get; set; }
    }
}
