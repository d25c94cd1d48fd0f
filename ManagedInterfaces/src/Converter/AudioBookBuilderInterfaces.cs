/*
 * File-addition callbacks: the started one hands over a progress object with read-only uint
 * counters per outcome, the finished one takes no arguments.
 */
namespace Converter {
    public delegate void FileAdditionStartedDelegate (IConverterFileAdditionProgress progress);

    public delegate void FileAdditionFinishedDelegate ();

    // IConverterFileAdditionProgress = Interface to access converter file addition progress information
    public interface IConverterFileAdditionProgress {
        uint AddedCount { get; }
        uint DuplicateCount { get; }
        uint NotProtectedCount { get; }
        uint NotSupportedCount { get; }
        uint AlreadyCopiedCount { get; }
    }

}
