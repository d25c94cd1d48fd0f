/*
 * Declares the login service, the account object it reports, and the callbacks it drives. Account
 * changes are pushed to registered listeners together with a keepSyncData flag. Facebook steps
 * report back through an IFbLoginCallback passed with each call. Both account-creation calls
 * return the shared creation-result enum.
 */
using System;
using System.Windows.Media;

namespace ManagedInterfaces
{
    public interface ITormeraAccountChangesListener
    {
        void onAccountChanged(ITormeraLoginAccount newAccount, bool keepSyncData);        
    }

    public interface ITormeraLoginAccount
    {
        bool IsAnonymous { get; }
        string Username { get; }
        string AuthenticationHeader { get; }
        string BaseUrl { get; }
        string EditAccountUrl { get; }
        string Password { get; }
    }        

    public interface ITormeraLogin
    {
        ITormeraLoginAccount getCurrentAccount();

        /// <summary>
        /// Both calls take the same listener object, so a caller keeps its reference in order to
        /// unregister later.
        /// </summary>
        void RegisterAccountChangesListener(ITormeraAccountChangesListener listener);
        void UnregisterAccountChangesListener(ITormeraAccountChangesListener listener);

        void openLogInDialog();
        void openSignUpDialog();
        void openSignUpFacebookDialog();        
        bool login(string username, string password);
        void tryLoginWithFb(IFbLoginCallback uiCallback);
        void disconnectFb(IFbLoginCallback uiCallback);
        EnumAccountCreationResult fbCreateTormeraUser(string username, string password);
        /// <summary>
        /// Unlike the dialog openers, logout takes a parent window handle.
        /// </summary>
        void logout(IntPtr parentHwnd);

        System.Windows.Media.ImageSource getCaptchaBitmap();
        /// <summary>
        /// The result can be WrongCaptcha, InvalidEmail, DuplicateEmail or another failure besides
        /// Success, so callers handle each case.
        /// </summary>
        EnumAccountCreationResult createAccount(string username, string password, string eMail, string captchaText);
        bool isValidUsername(string username);
        void onAuthenticationFailed();

        ITormeraLoginAccount getGlobalAnonymousAccount();
    }

    public interface IFbLoginCallback
    {           
        bool AskPasswordForUser(string username);            
        void CloseNotLoginedDlgAndShowLoginedDlg();
        void FbLogined(string fbUsername);
        void FbDisconnected();
        void ShowFbLoginFailedMessage(string message);
    }
}
