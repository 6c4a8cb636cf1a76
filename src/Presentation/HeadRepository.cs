/*
 * Saves and returns the current head for the game actions.
 */
using Core.Domain;

namespace Presentation
{
    public interface HeadRepository
    {
        void Save(Head head);
        Head Retrieve();
    }
}
