/*
 * Declares a unit of work with one parameterless Run method.
 */
namespace Utils
{
    public interface Task
    {
        void Run();
    }
}
