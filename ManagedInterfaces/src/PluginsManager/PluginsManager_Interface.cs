/*
 * Declares disposable impediment objects, each with a requester, an int id and a Processed
 * callback, plus login and captcha kinds. It also declares a queue data model that holds
 * impediments in an MTObservableCollection and removes them by id, and records that describe
 * plugin import outcomes.
 */
namespace PluginsManager
{
    using System;

    public interface IManagedImpediment : IDisposable
    {
        string requester { get; }
        int id { get; }
        /// <summary>
        /// The bool reports whether the impediment was solved; RemoveImpediment on the queue takes
        /// the same id and flag.
        /// </summary>
        void Processed(bool bSolvedOk);
    }

    /// <summary>
    /// Credentials and the save choice are write-only, so a handler fills them in but cannot read
    /// them back; isRetry is the only readable extra.
    /// </summary>
    public interface ILoginImpediment : IManagedImpediment, IDisposable
    {
        string username { set; }
        string password { set; }
        bool isRetry { get; }
        bool shouldSave { set; }
    }  
    
    /// <summary>
    /// The captcha source is read as a URI string, and the answer is write-only.
    /// </summary>
    public interface ICaptchaImpediment : IManagedImpediment, IDisposable
    {
        string captchaUri { get; }
        string solution { set; }
    }  

    public interface IImpedimentQueueDataModel : IDisposable
    {
        void Init();
        MTObservableCollection<IManagedImpediment> impediments { get; }
        void RemoveImpediment(int id, bool bSolvedOk);
        void Refresh();
    } 

    /// <summary>
    /// Both enums start at 1, so a default-initialized field of either type holds 0, which names no
    /// member.
    /// </summary>
    public enum ePluginImportedItemCode
    {
        code_import_success = 1,
        code_import_partial,
        code_import_failed
    }

    public enum ePluginImportedItemError
    {
        err_success = 1,
        err_file_not_found,
        err_unknown_file_type,
        err_corrupted_aplp,
        err_failed_to_load,
        err_failed_create_aplp_folder,
        err_unknown
    }

    public interface IPluginImportedItem
    {
        ePluginImportedItemCode OutcomeCode { get; set; }
        ePluginImportedItemError ErrCode { get; set; }
        string SourcePath { get; set; }
        string Name { get; set; }
        string Outcome { get; set; }
    } 
}
