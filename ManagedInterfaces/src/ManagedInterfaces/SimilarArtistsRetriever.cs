/*
 * Declares a retriever that returns similar artists for a name as a list, each with a settable
 * name and a float similarity, and with equality through IEquatable.
 */
using System;
using System.Collections.Generic;

namespace ManagedInterfaces
{
    public interface SimilarArtistInterface : IEquatable<SimilarArtistInterface>
    {
        string Name { get; set; }
        float Similarity { get; set; }

        string ToString();
    };

    public interface SimilarArtistsRetrieverInterface
    {
        List<SimilarArtistInterface> Retrieve(string artist);
    };
}
