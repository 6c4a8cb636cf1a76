/*
 * Returns a fixed bot interval given at construction; the value is not checked here, though
 * BotAction needs it to be at least 1.
 */
using Core.Domain;

namespace Infrastructure
{
    public class InMemoryBotConfiguration : BotConfiguration
    {
        private readonly int intervalToAct;

        public InMemoryBotConfiguration(int intervalToAct)
        {
            this.intervalToAct = intervalToAct;
        }

        public int IntervalToAct()
        {
            return intervalToAct;
        }
    }
}
