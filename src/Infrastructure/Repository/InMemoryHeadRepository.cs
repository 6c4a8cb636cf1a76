/*
 * Holds a single head reference; Retrieve yields null until the first Save and returns the live
 * object after that.
 */
using Core.Actions;
using Core.Domain;
using Presentation;

namespace Infrastructure.Repository
{
    public class InMemoryHeadRepository : HeadRepository
    {
        private Head head;

        public void Save(Head head)
        {
            this.head = head;
        }

        public Head Retrieve()
        {
            return head;
        }
    }
}
