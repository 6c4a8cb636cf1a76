/*
 * Supplies the exclusive upper bound, in seconds, of the bot's wait.
 */
namespace Core.Domain
{
    public interface BotConfiguration
    {
        int IntervalToAct();
    }
}
