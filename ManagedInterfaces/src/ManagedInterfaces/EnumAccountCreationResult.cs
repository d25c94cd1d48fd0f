/*
 * Lists account-creation outcomes; values are implicit, so Success is 0 and reordering changes
 * every number.
 */
namespace ManagedInterfaces
{
    public enum EnumAccountCreationResult
    {
        Success,
        InternalError,
        ServerError,
        UserAlreadyExists,
        WeakPassword,
        InvalidEmail,
        DuplicateEmail,
        WrongCaptcha
    }   
}
