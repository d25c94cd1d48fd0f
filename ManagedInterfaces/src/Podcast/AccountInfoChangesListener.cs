/*
 * Declares read-only podcast and episode views; an episode's IsAudio is a nullable bool with null
 * as a third state, and each episode carries a state object.
 */
namespace Podcast
{   
    public interface IPodcastItem 
    {
        string Name { get; }
        string Url { get; }
        string ArtworkPath { get; }
    }

    public interface IEpisodeItem
    {
        string Title { get; }
        string Url { get; }
        bool? IsAudio { get; }
        string Description { get; }
        SolneTor.ManagedSolneTortate SolneTortate { get; }
    }
}
