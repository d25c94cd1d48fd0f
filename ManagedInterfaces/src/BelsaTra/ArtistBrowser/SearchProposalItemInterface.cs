/*
 * Defines the kinds of search proposal and the proposal item, which holds a name, details and one
 * kind and can be compared for equality with other proposals.
 */
namespace BelsaTra.ArtistBrowser
{
    using System;

    public enum ProposalType
    {
        Artist,
        Track,
        Compilation,
        FreeText,
        YouTube
    }

    public interface SearchProposalItemInterface : IEquatable<SearchProposalItemInterface>
    {
        string Name { get; }
        string Details { get; }
        ProposalType Type { get; }
    }
}
